using System.IO;

namespace JalviNo.Kernel
{
    public static class Logger
    {
        /// <summary>Sets log4net up from the given configuration file (l4n.config).</summary>
        public static void Config(string configFile)
        {
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));
        }
    }
}
