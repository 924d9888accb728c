/*
 * Holds process-wide settings in one lazily created instance: registration details, login
 * credentials, timing values and the API base address. The database properties read through to
 * SqlEnvironment on each access. ConfigFrom fills most of the settable values after startup.
 */
using System.Configuration;
using Assistant.Kernel;
using Assistant.Garlario.Model;

namespace Assistant.Garlario.Core
{
    public class ServerConfig
    {
        private ServerConfig()
        {
            // Defaults: the auto-read interval is 20. ApiUrl comes from the ApiUrl app setting and
            // falls back to a built-in address when the key is missing or empty.
            this.em_auto_sleep = 20;
            this.ApiUrl = ConfigurationManager.AppSettings["ApiUrl"];
            if(string.IsNullOrEmpty(this.ApiUrl))
            {
                this.ApiUrl = "https://portal.example/";
            }
        }

        public xcx_mq_helper xcx_Mq_Helper { get; set; }

        /// <summary>
        /// 当前配置参数
        /// </summary>
        public static ServerConfig Current
        {
            get
            {
                // The first access constructs the instance and stores it in
                // Singleton<ServerConfig>. Later reads return that stored instance, so setting
                // properties on Current changes shared state.
                if (Singleton<ServerConfig>.Instance == null)
                {
                    Singleton<ServerConfig>.Instance = new ServerConfig();
                }
                return Singleton<ServerConfig>.Instance;
            }
        }

        public string BranchNo {get;set;}//门店号 
        public string VchCompany {get;set;}//引用公司门店号

        public string LockNo { get; set; }//加密锁

        public string ScanBarCodeTel { get; set; }//本机注册手机号码

        public string ScanBarCodeShopId { get; set; }//本机注册门店编号

        public decimal ScanIntervalTime { get; set; }//读取时间（s）

        public string ScanUserName { get; set; }//用户名

        public string ScanPwd { get; set; }//登录密码

        public string AutoCode { get; set; }//授权码
        public string PhoneCode { get; set; }//手机短信验证码
        
        public decimal em_auto_sleep { get; set; }//自动读取订单时间

        public bool autostart { get; set; }//自动启动
        //系统直接读取数据库
        public string ConnectionString => SqlEnvironment.ConnectionString;

        /// <summary>
        /// Like ConnectionString above, these getters evaluate SqlEnvironment on every read. They
        /// reflect later changes there rather than a value captured at construction.
        /// </summary>
        public string DbServer => SqlEnvironment.DbServer; 

        public string DbName => SqlEnvironment.DbName; 

        public string DbUser => SqlEnvironment.DbUser; 
        public string DbPass => SqlEnvironment.DbPass;

        //微信支付宝当面付标识名
        public string ProductName { get; set; }

        public string ApiUrl { get;set; }
    }

}
