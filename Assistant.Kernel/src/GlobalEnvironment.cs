namespace Assistant.Kernel
{
    /// <summary>Switches read from clientcfg.ini (ConfigPath), section [Environment]: Debug, IsSMTest, IsWMTest (true/false).</summary>
    public class GlobalEnvironment
    {
        public static GlobalEnvironment Current { get; } = new GlobalEnvironment();

        public string ConfigPath { get; set; }

        public bool Debug => Read("Debug");

        /// <summary>ScanOrder (扫码点餐) test mode.</summary>
        public bool IsSMTest => Read("IsSMTest");

        /// <summary>WaiMai (外卖) test mode.</summary>
        public bool IsWMTest => Read("IsWMTest");

        private bool Read(string key)
        {
            if (string.IsNullOrEmpty(ConfigPath))
            {
                return false;
            }
            bool value;
            return bool.TryParse(IniFileHelper.GetLocalSysParam("Environment", key, "false", ConfigPath), out value) && value;
        }
    }
}
