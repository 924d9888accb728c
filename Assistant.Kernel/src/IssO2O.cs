using System.Runtime.InteropServices;
using System.Text;

namespace Assistant.Kernel
{
    /// <summary>The vendor's dongle/licence library (issWCT.dll); every call fails when it is absent.</summary>
    public static class IssO2O
    {
        /// <summary>True only after the native check answered 0 (SqlEnvironment.InitIssO2O).</summary>
        public static bool InitSucess { get; internal set; }

        [DllImport("issWCT.dll", EntryPoint = "InitPos", CharSet = CharSet.Ansi)]
        public static extern int InitPos(string productCode, string productName, string dbServer, string dbName, string dbUser, string dbPass, int spid);

        /// <summary>Writes the order check text for a dish line into <paramref name="buffer"/>.</summary>
        [DllImport("issWCT.dll", EntryPoint = "of_cyorderstr", CharSet = CharSet.Ansi)]
        public static extern int of_cyorderstr(int flag, string itemNo, string operDate, string dbName, StringBuilder buffer, int size);
    }
}
