/*
 * Holds process-wide start-up state and drives the mini-program and branch MQ services, choosing
 * steps by SqlEnvironment.BranchType and Focus. InitConfigValue loads services, database settings
 * and parameters, then records the HQ registration check in IsRegist. CheckIsRegist puts the local
 * helper record into ServerConfig.Current, and IsActice reads that record later. StartBus
 * initialises the foundation, proves it with a GUID round trip, then starts the branch service.
 * StopBus shuts the same pieces down. Failures are mostly logged and turned into false or an
 * inactive state rather than thrown.
 */
using Assistant.Kernel;
using Assistant.Model.Common;
using Assistant.Garlario.Branch;
using Assistant.Garlario.Core;
using Assistant.Garlario.DAL;
using Assistant.Garlario.Model;
using Assistant.Win.Controls;
using MassTransit;
using Newtonsoft.Json;
using JalviNo.ClientService;
using JalviNo.ClientService.Common;
using JalviNo.ClientService.Foundation;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using Assistant.Garlario.RequestService;
using Assistant.Garlario.Models;

namespace Assistant.Garlario
{
    public static class XCXAppContext
    {
        /// <summary>
        /// 是否启动成功
        /// </summary>
        public static bool IsInit { get; set; }

        /// <summary>
        /// 是否注册
        /// </summary>
        public static bool IsRegist { get; set; }

        /// <summary>
        /// 是否激活小程序
        /// </summary>
        public static bool IsActice
        {
            get
            {
                // Stays false until CheckIsRegist has found a helper record, and also while that
                // record's ActiveState is anything but "1".
                if (ServerConfig.Current.xcx_Mq_Helper != null && ServerConfig.Current.xcx_Mq_Helper.ActiveState == "1")
                {
                    return true;
                }
                return false;
            }
        }

        public static IBusControl Bus { get; set; }

        public static WCTUserModel CurrentUser { get; set; }

        public static DataTable DtMain { get; set; }

        public static bool O2OStatus { get; set; } = false;

        /// <summary>
        /// Guards GlobalFoundation.InitServices so repeated InitConfigValue calls start the
        /// services only once per process.
        /// </summary>
        public static bool IsLoadService { get; set; } = false;

        /// <summary>
        /// 初始化数据库连接
        /// </summary>
        public static void InitConfigValue()
        {
            #region 判断连接
            // ShowMain and StartBus use the same condition. For example, BranchType "2" with Focus
            // "1" skips this block but still reaches the registration check below.
            if (SqlEnvironment.BranchType == "1" || SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                if (!IsLoadService)
                {
                    GlobalFoundation.InitServices();
                    IsLoadService = true;
                }
                //检查授权  用来检查注册信息，如果存在则系统启动直接启动所有服务
                ConfigFrom.InitDbServer();
                //检查参数
                try
                {
                    // A parameter failure is only logged, so the registration check still runs.
                    // InitDbServer above has no catch, so its exceptions reach the caller.
                    ConfigFrom.InitParamter();
                }
                catch (Exception ex)
                {
                    LoggerXCX.Info(ex.ToString());
                }
            }
            if (SqlEnvironment.BranchType == "2")
            {
                try
                {
                    // Any exception while checking HQ registration counts as not registered.
                    IsRegist = BranchRabbitMqManage.CheckHqRegist();
                }
                catch (Exception)
                {
                    IsRegist = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 区分是否已经轻应用连接并更改主页面显示状态
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsRegist()
        {
            // A local helper record wins over everything else. It is also stored in ServerConfig
            // so that IsActice and TestMQServer can read it.
            xcx_mq_helper xcal_helper = DAL_xcx_mq_helper.GetModel();
            if (xcal_helper != null)
            {
                ServerConfig.Current.xcx_Mq_Helper = xcal_helper;
                return true;

            }
            else if (SqlEnvironment.BranchType == "2")
            {
                // Only BranchType "2" falls back to querying the HQ database. Every other type
                // without a local record returns false.
                string hq_connetcionstr = CommDbCreater.GetHqConnection();//获取connetionstring  
                SqlDbHelper hqSqlHelp = new SqlDbHelper(hq_connetcionstr);
                // ISNULL turns a NULL value into an empty string, which fails the check below
                // just as a missing row does.
                var obj = hqSqlHelp.ExecuteQueryAsSingle("SELECT ISNULL(PValue,'') FROM sys_Assistant_paramter WHERE Pkey='XCX.User'", System.Data.CommandType.Text);
                if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
                {
                    return true;
                }
                else
                {
                    // Reached when the XCX.User row is missing or its value is empty, so a state of
                    // "1" alone still counts as registered.
                    obj = hqSqlHelp.ExecuteQueryAsSingle("SELECT ISNULL(PValue,'0') FROM sys_Assistant_paramter WHERE Pkey='XCX.State'", System.Data.CommandType.Text);
                    // The ISNULL default of '0' means a NULL state fails this check, the same as a
                    // missing row.
                    if (obj != null && obj.ToString() == "1")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 动态显示扫码盒主页面
        /// </summary>
        public static bool ShowMain()
        {
            if (SqlEnvironment.BranchType == "1" || SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                FrmHQMain frm = new FrmHQMain();
                // ShowDialog blocks until the form closes. The form's _IsReLoad flag is then
                // passed back, while other branch types return true without showing anything.
                frm.ShowDialog();
                return frm._IsReLoad;
            }
            return true;
        }

        private static void TestMQServer(string shopId)
        {
            ScanBarcodeManage scan = new ScanBarcodeManage();
            // A fresh GUID is sent through the test URL, and the MQ link counts as working only if
            // the service returns State true with that same GUID as Data. Any other reply throws,
            // and StartBus catches it.
            string str = Guid.NewGuid().ToString();
            string url = scan.GetTestMQURL(str);
            string rsp = CommFunc.InovkeQuery("", url, "get", shopId, "0000-center");
            var result = JsonConvert.DeserializeObject<APIResult<String>>(rsp);
            if (result.State && result.Data.Equals(str))
            {
                LogUtils.Log($"测试MQ启动成功!auth_code={ServerConfig.Current.xcx_Mq_Helper.AutoCode}");
            }
            else
            {
                throw new Exception("MQ通信测试失败");
            }
        }

        /// <summary>
        /// 初始化MQ连接前执行
        /// </summary>
        /// <returns></returns>
        public static bool StartBus()
        {
            // Becomes true only after both Initialize and the round-trip test succeed.
            bool success = false;//默认启动MQ服务失败
            if (SqlEnvironment.BranchType == "1" || SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                try
                {
                    string shopId = ServerConfig.Current.ScanBarCodeShopId;
                    string branchNo = ServerConfig.Current.BranchNo;
                    string regMobile = ServerConfig.Current.ScanBarCodeTel;

                    // If the mobile or shop id is missing, initialisation is skipped without a
                    // message and the method returns false.
                    if (!string.IsNullOrEmpty(regMobile) && !string.IsNullOrEmpty(shopId))
                    {
                        GlobalFoundation.Initialize(regMobile, shopId, branchNo);
                        TestMQServer(shopId);
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    // Writes an inactive state of "0" through DAL_xcx_mq_helper, tells the user,
                    // and logs the failure twice.
                    DAL_xcx_mq_helper.UpdateActive("", "0");
                    MsgBox.Information($"小程序MQ启动失败，原因(激活MQ出现异常：{ex.Message.ToString()};请检查网络或MQ服务配置!)", "");
                    LogUtils.Log($"小程序MQ启动失败，原因(激活MQ出现异常：{ex.Message.ToString()};请检查网络或MQ服务配置!)");
                    LoggerXCX.Info("小程序启动MQ失败:" + ex.ToString());
                }
            }
            // Runs whatever happened above, and BranchType "0" passes through both blocks. The
            // return value reflects only the first block.
            if (SqlEnvironment.BranchType == "2" || SqlEnvironment.BranchType == "0")
            {
                bool startService = BranchRabbitMqManage.CheckHqRegist();
                if (startService)
                {
                    BranchRabbitMqManage.StartMqService();
                    IsRegist = true;
                }
            }
            return success;
        }

        /// <summary>
        /// 停止MQ连接前执行
        /// </summary>
        /// <returns></returns>
        public static bool StopBus()
        {
            if (SqlEnvironment.BranchType == "1" || SqlEnvironment.BranchType == "0")
            {
                try
                {
                    // Exceptions are only logged, so the branch service below is still stopped.
                    RabbitMqFoundation.StopRabbitBus();
                }
                catch (Exception ex)
                {
                    LoggerXCX.Info("停止MQ失败:" + ex.ToString());
                }
            }
            if (SqlEnvironment.BranchType == "2" || SqlEnvironment.BranchType == "0")
            {
                // This call has no catch, so its exceptions reach the caller. Otherwise the method
                // returns true.
                BranchRabbitMqManage.StopMqService();
            }
            return true;
        }
    }
}
