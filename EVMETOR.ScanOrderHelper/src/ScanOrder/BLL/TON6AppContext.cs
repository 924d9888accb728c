/*
 * Declares two ANSI P/Invoke entry points in issWCT.dll that fill a caller-sized StringBuilder
 * buffer and return a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace Assistant.ScanOrder.BLL {
    public class TON6AppContext {
        [DllImport("issWCT.dll", EntryPoint = "StringEncrypt", CharSet = CharSet.Ansi)]
        public static extern bool StringEncrypt(String source, StringBuilder sbBuffer, int size);

        [DllImport("issWCT.dll", EntryPoint = "StringDecrypt", CharSet = CharSet.Ansi)]
        public static extern bool StringDecrypt(String source, StringBuilder sbBuffer, int size);
    }
}
