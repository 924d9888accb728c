using System;
using System.Data.SqlClient;
using System.Xml.Linq;

namespace Assistant.Kernel
{
    /// <summary>The POS database and shop settings the programs read at start (Assistant.Client.xml) and fill from the database.</summary>
    public static class SqlEnvironment
    {
        /// <summary>Path of Assistant.Client.xml; GetSetting reads from it.</summary>
        public static string ConfigFile { get; set; }
        public static string BranchType { get; set; }
        public static string IP { get; set; }
        public static string DbServer { get; set; }
        public static string DbName { get; set; }
        public static string DbUser { get; set; }
        public static string DbPass { get; set; }
        public static string DEDbPass { get; set; }
        public static string ProductName { get; set; }
        public static string ConnectionString { get; set; }
        public static string BranchNo { get; set; }
        public static string Focus { get; set; }
        public static string Company { get; set; }
        public static bool IsJMD { get; set; }
        public static string LockNo { get; set; }
        public static string SerialNo { get; set; }

        /// <summary>Value of the root's child element named <paramref name="name"/> in ConfigFile; empty when absent.</summary>
        public static string GetSetting(string name)
        {
            if (string.IsNullOrEmpty(name.Trim()))
            {
                return string.Empty;
            }
            XElement element = XDocument.Load(ConfigFile).Root.Element(name);
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// The POS dongle/trial check: hands this connection's spid and the database login to the vendor's
        /// native library, which answers 0 (ok), 1 (fail), 2 (trial expired) or 3 (max users).
        /// IssO2O.InitSucess becomes true only on 0; without the library the check fails.
        /// </summary>
        public static void InitIssO2O()
        {
            IssO2O.InitSucess = false;
            try
            {
                int spid;
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();
                    spid = Convert.ToInt32(new SqlCommand("select @@spid", con).ExecuteScalar());
                }
                int trial = IssO2O.InitPos(ProductName, ProductName, DbServer, DbName, DbUser, DEDbPass, spid);
                IssO2O.InitSucess = trial == 0;
                if (trial != 0)
                {
                    Logger.Error("IssO2O初始化失败:" + trial, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("IssO2O初始化失败，需要在数据库那台电脑插入加密锁，然后重启助手。", ex);
            }
        }
    }
}
