/*
 * Holds shared settings in one instance reached through Current, which creates it on first use and
 * keeps it in Singleton<ServerConfig>. Store, login and timing values are plain settable
 * properties. The database properties have no setter and read straight from SqlEnvironment, so
 * they follow whatever that source holds. The private constructor forces callers through Current.
 */
using Assistant.Kernel;
using Assistant.ScanOrder.Models;

namespace Assistant.ScanOrderHelper
{
    public class ServerConfig
    {
        /// <summary>
        /// Private, so instances come only from Current; em_auto_sleep starts at 20, everything
        /// else at its default (null strings, zero decimals, false).
        /// </summary>
        private ServerConfig()
        {
            em_auto_sleep = 20;
        }
        /// <summary>
        /// Starts null; nothing in this class assigns it.
        /// </summary>
        public wxsfcfg Currentwxsfcfg { get; set; }


        public static ServerConfig Current
        {
            get
            {
                // Builds the instance only when none is stored, so later reads return the same
                // object and see values written earlier.
                if (Singleton<ServerConfig>.Instance == null)
                {
                    Singleton<ServerConfig>.Instance = new ServerConfig();
                }
                return Singleton<ServerConfig>.Instance;
            }

        }

        /// <summary>
        /// 分店
        /// </summary>
        public string BranchNo { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        public string VchCompany { get; set; }
        /// <summary>
        /// 连锁编号
        /// </summary>
        public string LockNo { get; set; }
        /// <summary>
        /// 门店手机号
        /// </summary>
        public string ScanBarCodeTel { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string ScanBarCodeShopId { get; set; }
        /// <summary>
        /// 重复点单 间隔时间 单位秒
        /// </summary>
        public decimal ScanIntervalTime { get; set; }

        /// <summary>
        /// 登录用户名
        /// </summary>
        public string ScanUserName { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string ScanPwd { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string AutoCode { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string PhoneCode { get; set; }
        public decimal em_auto_sleep { get; set; }

        /// <summary>
        /// 打开自启动
        /// </summary>
        public bool autostart { get; set; }
        #region sqlevn
        /// <summary>
        /// Keeps no copy: each read returns SqlEnvironment's current value.
        /// </summary>
        public string ProductName
        {
            get
            {
                return SqlEnvironment.ProductName;
            }
        }

        /// <summary>
        /// The one settable property in this region; it is not taken from SqlEnvironment.
        /// </summary>
        public string DishUploadType { get; set; }

        /// <summary>
        /// Like the Db* properties below, this has no setter here; change it through
        /// SqlEnvironment.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return SqlEnvironment.ConnectionString;

            }
        }
        public string DbServer
        {
            get
            {
                return SqlEnvironment.DbServer;

            }
        }
        public string DbName
        {
            get
            {
                return SqlEnvironment.DbName;

            }
        }
        public string DbUser
        {
            get
            {
                return SqlEnvironment.DbUser;

            }
        }
        public string DbPass
        {
            get
            {
                return SqlEnvironment.DbPass;

            }
        }
        #endregion

    }
}
