using System.Runtime.InteropServices;
using System.Text;

namespace JalviNo.Dinner.WCT3.KZClientMiddleWare
{
    /// <summary>
    /// The POS dongle/licence check and the member amount encryption, both in the vendor's native
    /// issWCT.dll. InitPos answers 0 (ok), 1 (fail), 2 (trial expired) or 3 (max users); where the
    /// library is absent the call throws, and the caller refuses.
    /// </summary>
    public static class IssO2O
    {
        public static int spdid;
        public static bool InitSucess;

        /// <summary>The same native check as Assistant.Kernel's; one declaration serves both.</summary>
        public static int InitPos(string productCode, string appName, string dataSource, string initialCatalog,
            string userId, string password, int spid)
            => Assistant.Kernel.IssO2O.InitPos(productCode, appName, dataSource, initialCatalog, userId, password, spid);

        [DllImport("issWCT.dll", CharSet = CharSet.Ansi)]
        static extern bool StringEncrypt(string source, StringBuilder sbBuffer, int size);

        [DllImport("issWCT.dll", CharSet = CharSet.Ansi)]
        static extern bool StringDecrypt(string source, StringBuilder sbBuffer, int size);

        public static string AmountEncrypt(decimal amount)
        {
            var sb = new StringBuilder(200);
            StringEncrypt(amount.ToString(), sb, 200);
            return sb.ToString();
        }

        public static decimal AmountDecrypt(string value)
        {
            var sb = new StringBuilder(200);
            StringDecrypt(value, sb, 200);
            return sb.Length == 0 ? 0 : decimal.Parse(sb.ToString());
        }
    }
}
