using System.Runtime.InteropServices;
using System.Text;

namespace JalviNo.ClientService.Common
{
    /// <summary>The amount decryption of the vendor's native issWCT.dll.</summary>
    public class TON6AppContext
    {
        [DllImport("issWCT.dll", EntryPoint = "StringDecrypt", CharSet = CharSet.Ansi)]
        public static extern bool StringDecrypt(string source, StringBuilder sbBuffer, int size);
    }
}
