/*
 * Sets up configuration in two stages. InitDbServer loads local parameters; if that fails, it logs
 * the connection string and rethrows. It then asks the database for the branch and company
 * numbers, and a failure there is only logged. InitParamter reads the stored helper record. When
 * one exists, it copies the record's registration and login fields into ServerConfig.Current,
 * marks the application registered and seeds the stored XCX user credentials.
 */
using Assistant.Garlario.Core;
using Assistant.Kernel;
using System;

namespace Assistant.Garlario.DAL
{
    using Assistant.Model.Common;
    using Assistant.Garlario.Model;
    using PetaPoco;

    /// <summary>
    /// 获取本地文档配置，并为系统注册Config
    /// </summary>
    public static class ConfigFrom
    {
        public static void InitDbServer()
        {
            try
            {
                LoadXmlPara();
            }
            catch (Exception ex)
            {
                LoggerXCX.QrError("获取本地XML数据库连接配置失败：" + ServerConfig.Current.ConnectionString + "\r\n" + ex.ToString());
                // Rethrown, so the branch lookup below never runs when loading fails.
                throw;
            }

            try
            {
                //初始化当前门店号
                UTmpOrderdishQuService uTmpOrderdishQuService = new UTmpOrderdishQuService();
                string vchCompany = string.Empty;
                ServerConfig.Current.BranchNo = uTmpOrderdishQuService.GetWXBranchNo(out vchCompany);
                ServerConfig.Current.VchCompany = vchCompany;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so BranchNo and VchCompany keep their previous values and
                // InitDbServer returns normally.
                LoggerXCX.QrError("连接数据库失败：" + ServerConfig.Current.ConnectionString + "\r\n" + ex.ToString());
            }


        }

        private static void LoadXmlPara()
        {
        }






        /// <summary>
        /// 初始化系统参数
        /// </summary>
        public static void InitParamter()
        {
            // Cleared first, so a missing helper record leaves the application unregistered even
            // if an earlier call had registered it.
            XCXAppContext.IsRegist = false;
            var xcxHelper = DAL_xcx_mq_helper.GetModel();
            //读取参数
            if (xcxHelper != null)
            {
                ServerConfig.Current.xcx_Mq_Helper = xcxHelper;
                ServerConfig.Current.AutoCode = xcxHelper.AutoCode;
                ServerConfig.Current.ScanBarCodeShopId = xcxHelper.ShopId;
                ServerConfig.Current.ProductName = xcxHelper.ProductName;
                ServerConfig.Current.ScanBarCodeTel = xcxHelper.PhoneNo;
                ServerConfig.Current.ScanUserName = xcxHelper.UserName;
                ServerConfig.Current.ScanPwd = xcxHelper.PassWord;
                // Set before the try below, so a failure while building the user or writing the
                // stored key values does not undo registration.
                XCXAppContext.IsRegist = true;
                //全局配置会员信息
                try
                {
                    XCXAppContext.CurrentUser = new WCTUserModel
                    {
                        User = xcxHelper.PhoneNo,
                        UserType = "XCX",
                        UserPwd = xcxHelper.PassWord,
                    };
                    string v = DbValueHelper.GetkeyValue("XCX.User", "");
                    // XCX.User and XCX.Psw are seeded only when no user is stored yet, so values
                    // already saved are kept rather than overwritten with the helper record's.
                    if (string.IsNullOrEmpty(v))
                    {
                        DbValueHelper.SetKeyValue("XCX.User", xcxHelper.PhoneNo, "");
                        DbValueHelper.SetKeyValue("XCX.Psw", xcxHelper.PassWord, "");
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
