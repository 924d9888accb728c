/*
 * Sets up the shared ClientContext for the client service: endpoint addresses from app settings
 * and KzUser.config, the SQL Server connection string, and the IssO2O POS initialization.
 * InitForRest8 is the full path. It runs ContextInit first, then DbInit, then InitIssO2O, which
 * opens a connection with the string DbInit stored. InitForXSK3 only sets the shop code and gives
 * the supplied assembly to the service container. State lives in ClientContext.Current, in
 * IssO2O's static fields and in the static fields here. Errors in InitIssO2O are logged rather
 * than thrown.
 */
using System;
using System.Reflection;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Config;
using JalviNo.Dinner.WCT3.KZClientService.Common;

using System.Configuration;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using System.IO;

using System.Xml;
using System.Xml.Serialization;
using System.Linq;


namespace JalviNo.Dinner.WCT3.KZClientService.OffLineBusiness
{
    public static class ClientHelper
    {
        #region Fields
        /// <summary>
        /// Holds the directory of the executing assembly, set by the static constructor;
        /// ContextInit looks for KzUser.config there.
        /// </summary>
        public static string _basePath;


        public static string _kzOrderno = string.Empty;
        public static string _kzLoginMember = string.Empty;

        #endregion


        /// <summary>
        /// CodeBase is a file URI. UriBuilder.Path gives its escaped path, UnescapeDataString turns
        /// sequences such as %20 back into spaces, and GetDirectoryName drops the file name,
        /// leaving the folder.
        /// </summary>
        static ClientHelper()
        {
            _basePath = string.Empty;
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);
            _basePath = Path.GetDirectoryName(path);
        }

        /// <summary>
        /// 初始化Rest8数据库
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="DataSource"></param>
        /// <param name="InitialCatalog"></param>
        /// <param name="UserID"></param>
        /// <param name="Password"></param>
        public static void InitForRest8(string shopId, string DataSource, string InitialCatalog, string UserID, string Password)
        {

            // The order matters. ContextInit loads the URLs, and DbInit must set ConnectionString
            // before InitIssO2O opens a connection with it.
            ContextInit();
            ClientContext.Current.DBType = ClientDBType.SqlServer;
            ClientContext.Current.HelperMode = "2";
            ClientContext.Current.KzShopCode = shopId;
            ClientContext.Current.ProductCode = "issrestv8";

            DbInit(DataSource, InitialCatalog, UserID, Password);
            
            // Repackages the same arguments for InitIssO2O. ProductCode comes from the context
            // value just set.
            DataBaseConfig DataBaseConfig = new DataBaseConfig()
            {
                DataSource = DataSource,
                InitialCatalog = InitialCatalog,
                ProductCode =ClientContext.Current.ProductCode ,
                UserID = UserID,
                Password = Password
            };
           InitIssO2O(DataBaseConfig);
        }

        /// <summary>
        /// 初始化O2O
        /// </summary>
        private static void InitIssO2O(DataBaseConfig cfg)
        {

            ClientLogger.Info("开始O2O初始化");
            int flag = 10;
            try
            {
                var connectionString = ClientContext.Current.ConnectionString;
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString);
                conn.Open();
                // @@spid returns the server session id of this connection, which is then passed to
                // InitPos.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select @@spid as ID", conn);
                object cms = cmd.ExecuteScalar();
                if (cms == null || cms.ToString() == string.Empty)
                {
                    IssO2O.spdid = -1;
                }
                IssO2O.spdid = Convert.ToInt32(cms);

                ClientLogger.Info("spid:" + IssO2O.spdid);

               
                var productCode = cfg.ProductCode;

                // Only the "isscyms3" product code is swapped, for the isscyms3Code app setting or
                // "isscymsbs3" when that is empty. On the Rest8 path the code is "issrestv8", so
                // this branch is not taken.
                if(cfg.ProductCode=="isscyms3")
                {
                    productCode = ConfigurationManager.AppSettings["isscyms3Code"];
                    if (string.IsNullOrEmpty(productCode))
                        productCode = "isscymsbs3";
                }
                ClientLogger.Info("cfg.ProductCode:" + productCode);
                ClientLogger.Info("cfg.DataSource:" + cfg.DataSource);
                ClientLogger.Info("cfg.InitialCatalog:" + cfg.InitialCatalog);
                ClientLogger.Info("cfg.UserID:" + cfg.UserID);
                flag = IssO2O.InitPos(productCode, "微餐厅3.0助手", cfg.DataSource, cfg.InitialCatalog, cfg.UserID, cfg.Password, IssO2O.spdid);
                conn.Close();
            }
            catch (Exception ex)
            {
                string message = "初始化IssO2O失败，需要在数据库那台电脑插入加密锁，然后重启助手。原因：" + ex.Message;

                // On an exception the full text is logged and the method returns before the
                // switch, leaving IssO2O.InitSucess unchanged.
                ClientLogger.Info( ex.ToString());
                return;
            }

            string reason = "未知问题:" + flag;
            // Only 0 sets InitSucess. Codes 1, 2 and 3 get named reasons (failure, trial expired,
            // too many users), and any other code is reported as unknown with its number. Failures
            // are only logged.
            switch (flag)
            {
                case 0:
                    IssO2O.InitSucess = true;
                    ClientLogger.Info("isso2o 初始化成功");
                    return;
                case 1:
                    reason = "失败:" + flag;
                    break;
                case 2:
                    reason = "试用到期:" + flag;
                    break;
                case 3:
                    reason = "超过最大用户数:" + flag;
                    break;
            }
            string errorMessage = "初始化IssO2O失败，需要在数据库那台电脑插入加密锁，然后重启助手。原因：" + reason;
            ClientLogger.Info(errorMessage);
        }


        /// <summary>
        /// 初始化小巫科
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="assembly"></param>
        public static void InitForXSK3(string shopId,Assembly assembly)
        {
            // This path runs neither ContextInit nor any database setup; it only records the shop
            // code and the service assembly.
            ClientContext.Current.KzShopCode = shopId;
            SetServiceAssembly(assembly);
        }

        /// <summary>
        /// Loads the XML file and finds the configuration element. It takes that element's first
        /// child node and returns the inner text of the direct child element named NodeName, with a
        /// trailing slash. A missing file or missing node returns "" with no slash. A
        /// FileNotFoundException during loading returns "/".
        /// </summary>
        private static string GetConfigElement(string filePath,string NodeName)
        {
            if (!System.IO.File.Exists(filePath))
            {
                ClientLogger.Info("配置地址文件不存在：" + filePath);
                return "";
            }
            string addr = string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filePath);

               
                // The //configuration XPath searches the whole document, not just the root's
                // children.
                XmlNode root = doc.DocumentElement.SelectSingleNode("//configuration");
                var xe1 = root.FirstChild.ChildNodes.OfType<System.Xml.XmlElement>().ToList();
                var xe2 = xe1.Find(x => x.Name == NodeName);
                if (xe2 == null) return "";
                addr = xe2.InnerText;
              
            }
            catch (System.IO.FileNotFoundException ex)
            {
                ClientLogger.Info("初始化配置失败：" + ex.ToString());
                addr = "";
            }
            if (!addr.EndsWith("/"))
            {
                addr += "/";
            }
            return addr;
        }

        /// <summary>
        /// 上下文初始化
        /// </summary>
        public static void ContextInit()
        {
            ClientLogger.Info(string.Format("配置初始化 ContextInit "));

            // Each setting falls back to a built-in default only when its key is absent; a key
            // present with an empty value stays empty. A non-numeric KZSocketServerPort makes
            // Convert.ToInt32 throw.
            ClientContext.Current.APIUrl = ConfigurationManager.AppSettings.AllKeys.Contains("APIUrl") ? ConfigurationManager.AppSettings["APIUrl"] : "http://203.0.113.10/";
            ClientContext.Current.KZAPIUrl = ConfigurationManager.AppSettings.AllKeys.Contains("KZAPIUrl") ? ConfigurationManager.AppSettings["KZAPIUrl"] : "http://203.0.113.20:8086/";
            ClientContext.Current.KZAPIUrl2 = ConfigurationManager.AppSettings.AllKeys.Contains("KZAPIUrl2") ? ConfigurationManager.AppSettings["KZAPIUrl2"] : "http://203.0.113.20:8087/";
            ClientContext.Current.KZAPIUrl3 = ConfigurationManager.AppSettings.AllKeys.Contains("KZAPIUrl3") ? ConfigurationManager.AppSettings["KZAPIUrl3"] : "http://203.0.113.20:8085/";
            ClientContext.Current.KZSocketServerIP = ConfigurationManager.AppSettings.AllKeys.Contains("KZSocketServerIP") ? ConfigurationManager.AppSettings["KZSocketServerIP"] : "203.0.113.10";
            ClientContext.Current.KZSocketServerPort = ConfigurationManager.AppSettings.AllKeys.Contains("KZSocketServerPort") ? Convert.ToInt32(ConfigurationManager.AppSettings["KZSocketServerPort"]) : 3721;

            string txtPath = System.IO.Path.Combine(_basePath, "KzUser.config");
            ClientLogger.Info(string.Format("KzUser.config目录:  {0}  ", txtPath));
          
            //获取配送管理地址
            string url = GetConfigElement(txtPath, "ShopAddress");
            // A non-empty ShopAddress from KzUser.config replaces KZAPIUrl2, the base for the
            // sales statistics and day-end uploads.
            ClientContext.Current.KZAPIUrl2 = string.IsNullOrEmpty(url) ? ClientContext.Current.KZAPIUrl2 : url;
            //获取配送管理地址
            string url2 = GetConfigElement(txtPath, "OrderAddress");
            // The fallback here is the KZAPIUrl3 value set above.
            ClientContext.Current.KZAPIUrl3 = string.IsNullOrEmpty(url2) ? ClientContext.Current.KZAPIUrl3 : url2;

            ClientLogger.Info(string.Format("配置初始化 KZAPIUrl2: New:  {0}  ", ClientContext.Current.KZAPIUrl2));
            ClientLogger.Info(string.Format("配置初始化 KZAPIUrl3: New:  {0}  ", ClientContext.Current.KZAPIUrl3));
        }

        /// <summary>
        /// Builds the connection string from the given settings through DataBaseConfig and pins the
        /// product code to the same fixed value InitForRest8 uses.
        /// </summary>
        private static void DbInit(string DataSource, string InitialCatalog, string UserID, string Password)
        {

            DataBaseConfig DataBaseConfig = new DataBaseConfig();
            DataBaseConfig.DataSource = DataSource;
            DataBaseConfig.InitialCatalog = InitialCatalog;
            DataBaseConfig.Password = Password;
            DataBaseConfig.UserID = UserID;
            DataBaseConfig.ProductCode = "issrestv8";
            ClientContext.Current.ProductCode = "issrestv8";
            ClientContext.Current.InitialCatalog = DataBaseConfig.InitialCatalog;
            // Later database work that reads ClientContext.Current.ConnectionString, such as
            // InitIssO2O, depends on this assignment.
            ClientContext.Current.ConnectionString = DataBaseConfig.GetConnectionString();


            ClientLogger.Info(string.Format("数据库初始化 ProductCode:  {0} ", ClientContext.Current.ProductCode));
            ClientLogger.Info(string.Format("数据库初始化 InitialCatalog:  {0} ", ClientContext.Current.InitialCatalog));
            ClientLogger.Info(string.Format("数据库初始化 DataSource:  {0} ", DataBaseConfig.DataSource));
        }
        /// <summary>
        /// 初始化客户端服务容器
        /// </summary>
        private static void SetServiceAssembly(Assembly assembly)
        {

            // Stores the assembly on the container and sets the context flag that marks use of an
            // outside service assembly.
            ClientServiceContainer.ServiceAssembly = assembly;
            ClientContext.Current.UseOutService = true;
        }
    }
}
