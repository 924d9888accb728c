/*
 * Starts and controls the client. Init sets up logging, the product code and the service endpoints
 * from appSettings. Start resolves a database connection, from saved config or from a dialog, then
 * licenses the point of sale through IssO2O and creates the shared Form1. The static form field
 * ties later calls together: ShowConfig, Close and XSKKeZhiUploadData all act on the form that
 * Start created. SetServiceAssembly makes Start skip the database and license steps. The other
 * methods manage config files, the shop code and assemblies in the parent folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviNo.Dinner.WCT3.KZClientService;
using System.Windows.Forms;
using System.Configuration;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Config;
using JalviNo.Dinner.KZClient;
using System.Reflection;
using System.IO;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using JalviNo.Dinner.WCT3.KZClientService.Utils;
using System.Data.SqlClient;
using JalviNo.Dinner.WCT3.KZClientService.Common;

namespace JalviNo.Dinner.KZClient
{
    public class Bootup
    {
        /// <summary>
        /// Holds the single Form1 created by Start. It is null before Start and after Close, and
        /// ShowConfig and Close both check for that.
        /// </summary>
        static Form1 form;
        /// <summary>
        /// Bound to form.XskUploadData by Start; until then XSKKeZhiUploadData does nothing.
        /// </summary>
        static Action XSKKeZhiUploadDataAction;

        /// <summary>
        /// 初始化  Winfrom必须使用此方法初始化
        /// </summary>
        /// <param name="isText"></param>
        public static void Init(bool isText )
        {


            JALVINO.Client.SocketLogger.Info("日志启动");
            ClientLogger.Init();
            SetProduct(ProductCode.食通天8);
            ClientContext.Current.DBType = ClientDBType.SqlServer;
            //切换服务助手联网方式
            ClientContext.Current.HelperMode = "3";
            // Each endpoint falls back to its built-in default only when its key is absent from
            // appSettings. A key that is present with an empty value is used as is.
            ClientContext.Current.APIUrl = ConfigurationManager.AppSettings.AllKeys.Contains("APIUrl") ? ConfigurationManager.AppSettings["APIUrl"] : "http://203.0.113.10/";
            ClientContext.Current.KZAPIUrl = ConfigurationManager.AppSettings.AllKeys.Contains("KZAPIUrl") ? ConfigurationManager.AppSettings["KZAPIUrl"] : "http://203.0.113.20:8086/";
            ClientContext.Current.KZAPIUrl2 = ConfigurationManager.AppSettings.AllKeys.Contains("KZAPIUrl2") ? ConfigurationManager.AppSettings["KZAPIUrl2"] : "http://203.0.113.20:8087/";
            ClientContext.Current.KZAPIUrl3 = ConfigurationManager.AppSettings.AllKeys.Contains("KZAPIUrl3") ? ConfigurationManager.AppSettings["KZAPIUrl3"] : "http://203.0.113.20:8085/";
            ClientContext.Current.KZSocketServerIP = ConfigurationManager.AppSettings.AllKeys.Contains("KZSocketServerIP") ? ConfigurationManager.AppSettings["KZSocketServerIP"] : "203.0.113.10";
            // A port value that is present but not numeric makes Convert.ToInt32 throw, and Init
            // has no catch for it.
            ClientContext.Current.KZSocketServerPort = ConfigurationManager.AppSettings.AllKeys.Contains("KZSocketServerPort") ? Convert.ToInt32(ConfigurationManager.AppSettings["KZSocketServerPort"]) : 3721;
        }
        /// <summary>
        /// Removes four known assemblies from the folder above the application base directory,
        /// logging each one it finds. The first exception stops the sequence, and the catch then
        /// tries once more to delete only the file being handled, so the files after it stay in
        /// place. If the base directory has no parent, filePath is still empty and the retry finds
        /// nothing.
        /// </summary>
        public static void DeleteFiles()
        {
            string filePath = string.Empty;
            try
            {

                //处理上层dll和helper
                DirectoryInfo txzService = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                string parentPath = txzService.Parent.FullName;
                ClientLogger.Info(string.Format("获取到上级路径 :{0}", parentPath));
                filePath = Path.Combine(parentPath, "JalviNo.Dinner.WCT3.KZClientService.dll");
                if (File.Exists(filePath))
                {
                    ClientLogger.Info(string.Format("上层目录存在文件 :{0}  即将删除", filePath));
                    File.Delete(filePath);
                }
                filePath = Path.Combine(parentPath, "SolvaLin.dll");
                if (File.Exists(filePath))
                {
                    ClientLogger.Info(string.Format("上层目录存在文件 :{0}  即将删除", filePath));
                    File.Delete(filePath);
                }
                filePath = Path.Combine(parentPath, "JalviNo.Dinner.KZSocketMiddleware.dll");
                if (File.Exists(filePath))
                {
                    ClientLogger.Info(string.Format("上层目录存在文件 :{0}  即将删除", filePath));
                    File.Delete(filePath);
                }
                filePath = Path.Combine(parentPath, "JalviNo.Dinner.WCT3.KZClientMiddleWare.dll");
                if (File.Exists(filePath))
                {
                    ClientLogger.Info(string.Format("上层目录存在文件 :{0}  即将删除", filePath));
                    File.Delete(filePath);
                }

            }
            catch (Exception ex)
            {
                ClientLogger.Info(string.Format("删文件报错了：{0}", ex.ToString()));
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception ex2)
                {
                    ClientLogger.Info(string.Format("更新名称报错了：{0}", ex2.ToString()));
                }
            }
        }
        /// <summary>
        /// 启动
        /// 
        /// </summary>
        public static bool Start(bool showForm=false)
        {
            DataBaseConfig dbCfg = null;
            // When an outside service assembly has been set, the whole database and license setup
            // is skipped.
            if (!ClientContext.Current.UseOutService)
            {
                dbCfg = ConfigMgr.GetDBConfig();
                // The saved config is used only if it has a data source and its connection test
                // succeeds.
                if (dbCfg != null && !string.IsNullOrEmpty( dbCfg.DataSource))
                {
                    string cs = dbCfg.GetConnectionString();
                    if (DBUtil.TestConnection(cs))
                    {
                        ClientContext.Current.InitialCatalog = dbCfg.InitialCatalog;
                        ClientContext.Current.ConnectionString = cs;
                   
                    }
                }
                // Reached when the saved config was missing or failed its test and no connection
                // string is set yet. On OK the config is read again from ConfigMgr and used
                // without a new connection test. On cancel the connection string stays empty.
                if (string.IsNullOrEmpty(ClientContext.Current.ConnectionString))
                {
                    DatabaseConfigDialog dlg = new DatabaseConfigDialog();
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    DialogResult res = dlg.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        dbCfg = ConfigMgr.GetDBConfig();
                        ClientContext.Current.InitialCatalog = dbCfg.InitialCatalog;
                        ClientContext.Current.ConnectionString = dbCfg.GetConnectionString();
                    }
                }
            }

            if (!ClientContext.Current.UseOutService)
            {
                // Any failure inside InitIssO2O ends the process, including an empty connection
                // string left by a cancelled dialog. For that reason Start never returns false.
                InitIssO2O(dbCfg);
            }
            Application.EnableVisualStyles();
             
            //带界面
            if (showForm)
            {
                form = new Form1();
                form.StartPosition = FormStartPosition.CenterScreen;
                // Application.Run blocks until the form closes, so the upload action is bound
                // before it.
                XSKKeZhiUploadDataAction = form.XskUploadData;
                Application.Run(form);
                // Logged only after Application.Run returns, which is after the form has closed.
                ClientLogger.Info("启动服务成功");
                return true;
            }


            // Without showForm, the form is created and hidden and Start returns at once. The form
            // stays alive through the static field.
            form = new Form1();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();   //必须调一下才能运行timer   
            form.Hide();
            XSKKeZhiUploadDataAction = form.XskUploadData;
            ClientLogger.Info("启动服务成功");
            return true;
        }
        public enum ProductCode
        {
            食通天8,
            星食客3
        }
        /// <summary>
        /// Maps the enum to the product string stored in ClientContext; for example, 食通天8 gives
        /// issrestv8. An empty shopCode leaves KzShopCode unchanged, so the call from Init does not
        /// clear a code set earlier.
        /// </summary>
        public static void SetProduct(ProductCode code, string shopCode="")
        {
            Dictionary<ProductCode, string> configCode = new Dictionary<ProductCode, string>();
            configCode.Add(ProductCode.食通天8, "issrestv8");
            configCode.Add(ProductCode.星食客3, "isscyms3");
            ClientContext.Current.ProductCode = configCode[code];
            if (!string.IsNullOrEmpty(shopCode))
            {
                ClientContext.Current.KzShopCode = shopCode;
            }
            ClientLogger.Info("系统初始化 ProductCode：" + ClientContext.Current.ProductCode);
        }

        /// <summary>
        /// Entry point for outside callers to run the form's upload; a call made before Start has
        /// no effect.
        /// </summary>
        public static void XSKKeZhiUploadData()
        {
            if (XSKKeZhiUploadDataAction != null)
            {
                XSKKeZhiUploadDataAction();
            }
        }

        /// <summary>
        /// 设置方法入口程序集,替换服务
        /// </summary>
        /// <param name="assembly"></param>
        public static void SetServiceAssembly(Assembly assembly)
        {
            // Setting UseOutService makes Start skip the database config, the dialog and
            // InitIssO2O, so this has that effect only if it is called before Start.
            ClientServiceContainer.ServiceAssembly = assembly;
            ClientContext.Current.UseOutService = true;
        }

        /// <summary>
        /// 清除数据库配置与微信配置信息
        /// </summary>
        public static void Reset()
        {
            // Deletes db.config and third.config from the config folder under the startup path,
            // skipping any file that is missing, and clears the in-memory shop code.
            string path = System.IO.Path.Combine(Application.StartupPath, "config");
            string dbConfigFile = System.IO.Path.Combine(path, "db.config");
            if (System.IO.File.Exists(dbConfigFile))
            {
                System.IO.File.Delete(dbConfigFile);
            }
            string thirdConfigFile = System.IO.Path.Combine(path, "third.config");
            if (System.IO.File.Exists(thirdConfigFile))
            {
                System.IO.File.Delete(thirdConfigFile);
            }
            ClientContext.Current.KzShopCode = string.Empty;
        }

        /// <summary>
        /// Shows the shared form modally with f as owner, centring it on its parent if it has one
        /// and on the screen otherwise. If Start has not run or Close has already been called, it
        /// only logs.
        /// </summary>
        public static void ShowConfig(Form f)
        {
            if (form != null)
            {
                if (form.Parent != null)
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                }
                else
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                form.BringToFront();
                form.ShowDialog(f);
            }
            else
            {
                ClientLogger.Info("服务未成功启动！无法打开配置窗体");
            }
        }
        public static void Close()
        {
            // Stops the service client before closing and disposing the form. Clearing the field
            // afterwards makes later ShowConfig calls log a message instead of touching a disposed
            // form.
            if (form != null)
            {
                form.CloseServiceClient();
                form.Close();
                form.Dispose();
                form = null;
            }
        }

        static void InitIssO2O(DataBaseConfig cfg)
        {
            ClientLogger.Info("开始O2O初始化");

            // A value of 0 returned by InitPos is the only one treated as success.
            int trial = 10;
            string conStr = "";
            SqlConnection con = null;
            try
            {
                conStr = ClientContext.Current.ConnectionString;
                con = new SqlConnection(conStr);
                con.Open();
                SqlCommand dcmd = new SqlCommand("select @@spid as ID", con);
                object sp = dcmd.ExecuteScalar();
                if (sp == null || sp.ToString() == string.Empty)
                {
                    IssO2O.spdid = -1;
                }
                IssO2O.spdid = Convert.ToInt32(sp);
                ClientLogger.Info("spid:" + IssO2O.spdid);
                // For isscyms3, the code sent to InitPos comes from the isscyms3Code setting,
                // falling back to isscymsbs3 when that setting is empty.
                string productCode = cfg.ProductCode;
                if (cfg.ProductCode == "isscyms3")
                {
                    productCode = ConfigurationManager.AppSettings["isscyms3Code"];
                    if (string.IsNullOrEmpty(productCode))
                    {
                        productCode = "isscymsbs3";
                    }
                }
                ClientLogger.Info("cfg.ProductCode:" + productCode);
                ClientLogger.Info("cfg.DataSource:" + cfg.DataSource);
                ClientLogger.Info("cfg.InitialCatalog:" + cfg.InitialCatalog);
                ClientLogger.Info("cfg.UserID:" + cfg.UserID);
                trial = IssO2O.InitPos(productCode, "微餐厅3.0助手", cfg.DataSource, cfg.InitialCatalog,
                    cfg.UserID, cfg.Password, IssO2O.spdid);

                con.Close();
            }
            catch (Exception ex)
            {
                string errMsg = "初始化IssO2O失败，需要在数据库那台电脑插入加密锁，然后重启助手。原因：" + ex.Message;
                ClientLogger.Info(ex.ToString());
                MessageBox.Show(errMsg);
                Environment.Exit(0);
                return;

            }

            if (trial == 0)
            {
                IssO2O.InitSucess = true;
                ClientLogger.Info("isso2o 初始化成功");
                return;
            }
            // Codes 1, 2 and 3 get specific messages: failure, trial expired and too many users.
            // Any other nonzero value, for example 5, is reported as unknown with the number
            // appended.
            string s = "未知问题:" + trial;
            if (trial == 1)
            {
                s = "失败:" + trial;
            }
            else if (trial == 2)
            {
                s = "试用到期:" + trial;
            }
            else if (trial == 3)
            {
                s = "超过最大用户数:" + trial;
            }


            string eMsg = "初始化IssO2O失败，需要在数据库那台电脑插入加密锁，然后重启助手。原因：" + s;
            ClientLogger.Info(eMsg);
            MessageBox.Show(eMsg);
            // The process exits with code 0 even on this failure path.
            Environment.Exit(0);
        }

        /// <summary>
        /// 获取配置是否存在
        /// </summary>
        /// <returns></returns>
        public static bool ExistConfig()
        {
            // The client counts as configured when the third config has a KZNo, or, failing that,
            // when a shop code is already set in ClientContext.
            var thirdConfig = ConfigMgr.GetThirdConfig();

            if (thirdConfig == null || string.IsNullOrEmpty(thirdConfig.KZNo))
            {
                if (!string.IsNullOrEmpty(ClientContext.Current.KzShopCode))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 默认配置
        /// </summary>
        /// <param name="shopCode">服务助手二维码字符串</param>
        public static void SetkzShopCode(string shopCode)
        {
            // Only sets the in-memory shop code; nothing is written to a config file here.
            ClientContext.Current.KzShopCode = shopCode;
        }
    }
}
