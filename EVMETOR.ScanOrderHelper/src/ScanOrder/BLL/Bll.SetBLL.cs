/*
 * Handles shop-level endpoints: activation, a connectivity and version test, a feature-support
 * check and storing the shop ID. Each public endpoint fills the request through BLL.GetReqData and
 * rejects a blank ShopID. It then resolves a database connection string, runs stored procedures or
 * simple queries against that database, and returns a typed response serialized to JSON.
 * GetConStrByUserId builds a connection string from a shop user's stored configuration row,
 * checking the auth code when asked. pr_wxsf_sys_param is the shared writer that SetShopId uses.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using System.Runtime.Serialization.Json;
using System.IO;
using Assistant.ScanOrderHelper.BLL;
using System.Reflection;
using System.Diagnostics;

namespace Assistant.ScanOrder.BLL
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute]
    public class MyShop
    {
        public string Active<T>(T request)
        {
            GLog.WriteLog("进入激活接口");
            var req = request as Request<MyShopActiveRequest>;
            var rsp = new Response<MyShopActiveResponse>();
            var data = new MyShopActiveResponse();

            // GetReqData must run before ShopID is checked, because the check reads fields on req.
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid!");

            GLog.WriteLog("激活接口-开始解码");
            var data_str = DESEncrypt.Decrypt(req.Data.request_data);//DES解密
            GLog.WriteLog("激活接口-解码完成");
            // The decrypted text holds one value per line in a fixed order: user id, shop id,
            // modn, public key. Fewer than four lines makes the indexing below throw.
            var dataarr = data_str.Split('\n');
            var wxsfcfg = new wxsfcfg();
            wxsfcfg.shop_user_id = dataarr[0];
            wxsfcfg.shop_id = dataarr[1];
            wxsfcfg.modn = dataarr[2];
            wxsfcfg.pub_key = dataarr[3];
            GLog.WriteLog("激活接口-准备获取连接字符串");
            string singleChain;
            // Passing vali as false skips comparing the stored auth code, so a row whose auth_code
            // is still blank can still be resolved.
            var con = GetConStrByUserId(wxsfcfg.shop_user_id, false, req.AuthCode, out singleChain);
            GLog.WriteLog("激活接口-准备测试数据库连接");
            var db = new DAL.DbUtility(con);
            // This query only proves the connection works. If it throws, the method exits before
            // the activation state and auth code are written.
            string sqlCmd = "select getdate()";
            var cmd = db.GetSqlStringCommond(sqlCmd);
            db.ExecuteDataTable(cmd);
            GLog.WriteLog("激活接口-准备写入授权码和更新激活状态");
            // The shop id decoded from line two is overwritten here by the request's ShopID before
            // the config is saved.
            wxsfcfg.shop_id = req.ShopID;
            wxsfcfg.active = "1";
            wxsfcfg.auth_code = req.AuthCode;
            ConfigBll.UpdateCfgAuthCode(wxsfcfg);

            rsp.Code = Codes.SUCCESS;
            // data is sent back empty; success is carried by Code alone.
            rsp.Data = data;
            GLog.WriteLog("激活接口-准备返回结果JSON");
            var serializer = new DataContractJsonSerializer(rsp.GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, rsp);
                ms.Flush();

                GLog.WriteLog("激活接口-return JSON");
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }


        /// <summary>
        /// Looks up the configuration row for a shop user and auth code, optionally checks the auth
        /// code, and builds a connection string from the row's database fields. singleChain is an
        /// extra output that is null unless the row matches one product and mode combination.
        /// </summary>
        public static string GetConStrByUserId(string shopUserId, bool vali, string authCode, out string singleChain)
        {
            singleChain = null;
            if (string.IsNullOrEmpty(authCode))
                throw new Exception("未提供授权码");

            // Only the first row returned is used, even if several match.
            var table = ConfigBll.SelectByUserId(shopUserId, authCode );

            if (table == null || table.Rows.Count == 0)
                throw new Exception("此用户没有配置:" + shopUserId + "." + Environment.MachineName + "." + authCode);

            DataRow row = table.Rows[0];

            if (vali)
            {
                if (row["auth_code"].ToString().Trim() == string.Empty)
                    throw new Exception("本地未激活");

                // The comparison trims both sides and ignores case, so a stored " ab12 " matches
                // "AB12".
                if (row["auth_code"].ToString().Trim().ToUpper() != authCode.Trim().ToUpper())
                {
                    if (AppContext.IsDebug)
                    {
                        // Only the two lengths are logged, never the codes themselves.
                        GLog.WriteLog(string.Format("本地授权码长度:{0} WEB授权码长度:{1}", row["auth_code"].ToString().Trim().Length, authCode.Trim().Length));
                    }
                    throw new Exception("授权码错误");
                }
            }

            var dbPwdInDb = string.Empty;
            // A DBNull or non-string db_pwd yields null through "as", and the password then stays
            // empty rather than being decrypted.
            var dbPwd = row["db_pwd"] as string;
            if (!string.IsNullOrEmpty(dbPwd))
            {
                dbPwdInDb = AppContext.DESDecrypt(row["db_pwd"].ToString());
            }

            string prodMode =  row["prod_mode"] as string;
            string evmetorType = row["evmetor_prod_type"] as string;

            // Both conditions must hold. For example, evmetor_prod_type "issplazav5" with
            // prod_mode "0" leaves singleChain null.
            if (evmetorType == "issplazav5" && prodMode == "1")
            {
                singleChain = evmetorType;
            }

            return BLL.GetConStr(row["db_ip"].ToString(), row["db_inst"].ToString(), row["db_port"].ToString(), 
                row["db_name"].ToString(), row["db_uid"].ToString(), dbPwdInDb, evmetorType);
        }

        public string Test<T>(T request)
        {
            var req = request as Request<MyShopTestRequest>;
            var rsp = new Response<MyShopTestResponse>();
            var data = new MyShopTestResponse();
            rsp.Data = data;

            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");

            var card_id = req.Data != null ? req.Data.card_id : null;

            // card_id is passed only when the request carries Data, so a test call without a body
            // still resolves a connection.
            var con = BLL.GetConStr(req.ShopID, true, req.AuthCode, card_id);
            // The version reported is that of the helper executable sitting in the same directory
            // as the running assembly.
            var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
            string helperPath = Path.Combine(dir, BLL.helperExeName);
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(helperPath);
            data.helper_ver = fileVersion.FileVersion;

            try
            {
                var db = new DAL.DbUtility(con);
                // Counts stored procedures with this name first, so databases without
                // pr_wxsf_get_prod_ver skip the call instead of failing on it.
                var cmd2 = db.GetSqlStringCommond("select count(1) from sysobjects where name ='pr_wxsf_get_prod_ver' and type='P'");
                var str_is_zx = db.ExecuteScalar(cmd2);
                var int_is_zx = SIString.TryInt(str_is_zx);
                if (int_is_zx >= 1)
                {
                    var cmd  = db.GetStoredProcCommond("pr_wxsf_get_prod_ver");
                    var dt = db.ExecuteDataTable(cmd);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        data.prod_ver = SIString.TryStr(dt.Rows[0]["prod_ver"]);
                        data.prod_name = SIString.TryStr(dt.Rows[0]["prod_name"]);
                        if (string.IsNullOrEmpty(data.prod_ver))
                        {
                            GLog.WriteLog("prod_ver:" + data.prod_ver);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Version lookup failures are only logged. They do not affect rsp.Code, which is
                // decided by the "select 1" probe below.
                GLog.WriteLog("获取产品版本时出错：" + ex.Message);
            }



            var sqlCmd = "select 1";
            try
            {
                var db = new DAL.DbUtility(con);
                var cmd = db.GetSqlStringCommond(sqlCmd);
                db.ExecuteNonQuery(cmd);
                rsp.Code = Codes.SUCCESS;
            }
            catch (Exception ex)
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "连接失败：" + ex.Message;
            }

            //检查各项配置参数，便于接口调试
            if (req.Data != null && !string.IsNullOrEmpty(req.Data.card_id)
                && !string.IsNullOrEmpty(req.Data.openid))
            {
                data.mem_exists = Member.CheckMemberEx(con, "0", req.Data.card_id, "") ? "1" : "0";
                data.mem_bind = Member.CheckMemberOpenid(con, req.Data.card_id, req.Data.openid) ? "1" : "0";
                data.mem_save = Member.CheckMemberSave(con, req.Data.card_id) ? "1" : "0";
                data.mem_status = Member.CheckMemberStatus(con, "0", req.Data.card_id) ? "1" : "0";
            }

            var serializer = new DataContractJsonSerializer(rsp.GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, rsp);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        public string ChkFun<T>(T req) where T : Request<MyShopChkFunRequest>
        {
            var rsp = new Response<MyShopChkFunResponse>();
            var data = new MyShopChkFunResponse();
            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new System.Exception("no shopid");

            // branch_no is passed here, so a missing req.Data throws before the try block.
            var con = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, req.Data.branch_no);
            data.fun_key = req.Data.fun_key;

            try
            {
                var db = new DAL.DbUtility(con);
                var cmd = db.GetStoredProcCommond("pr_wxsf_get_prod_fun");
                db.AddInParameter(cmd, "@fun_key", System.Data.DbType.String,
                    req.Data.fun_key == null ? "0" : req.Data.fun_key);

                var returnValue = db.ExecuteScalar(cmd);
                // fun_support becomes 1 only when the procedure's scalar result reads exactly "1";
                // any other value leaves it at its default.
                if (SIString.TryStr(returnValue) == "1")
                {
                    data.fun_support = 1;
                }
            }
            catch (Exception ex)
            {
                rsp.Message = ex.Message;
                data.msg = ex.Message;
            }


            // Code is set to SUCCESS even when the lookup threw. The error text is carried only in
            // rsp.Message and data.msg.
            rsp.Code = Codes.SUCCESS;
            rsp.Data = data;
            var serializer = new DataContractJsonSerializer(rsp.GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, rsp);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }

        }

        public string SetShopId<T>(T req) where T : Request<MyShopSetShopIdRequest>
        {
            var rsp = new Response<MyShopSetShopIdResponse>();
            var data = new MyShopSetShopIdResponse();

            BLL.GetReqData(req);
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
                throw new Exception("no shopid");

            var con = BLL.GetConStr(req.ShopID, true, req.AuthCode);

            try
            {
                SetShopId(con, req.ShopID);
                rsp.Code = Codes.SUCCESS;
                // Code and Data are set only on success. After an exception, Code keeps its
                // default and Data is null, and only Message is filled.
                rsp.Data = data;
            }
            catch (Exception ex)
            {
                rsp.Message = ex.Message;
            }

            var serializer = new DataContractJsonSerializer(rsp.GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, rsp);
                ms.Flush();
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        //更新shopid到系统参数表
        public static void SetShopId(string conStr, string ShopID)
        {
            // Writes the shop ID into the system parameter table under the key "wx_shopid", with
            // oper_type "0".
            pr_wxsf_sys_param(conStr, "0",
                "wx_shopid",
                "商户ID", ShopID);
        }

        /// <summary>
        /// 系统参数表
        /// </summary>
        public static void pr_wxsf_sys_param(string conStr,string oper_type, string sys_var_id, string sys_var_name, string sys_var_value)
        {
            // Opens the given database and calls the pr_wxsf_sys_param procedure with all four
            // values as string parameters. Any database error propagates to the caller.
            var db = new DbUtility(conStr);
            var cmd = db.GetStoredProcCommond("pr_wxsf_sys_param");
            db.AddInParameter(cmd, "@oper_type", System.Data.DbType.String, oper_type);
            db.AddInParameter(cmd, "@sys_var_id", System.Data.DbType.String, sys_var_id);
            db.AddInParameter(cmd, "@sys_var_name", DbType.String, sys_var_name);
            db.AddInParameter(cmd, "@sys_var_value", DbType.String, sys_var_value);
            db.ExecuteNonQuery(cmd);
        }
    }
}
