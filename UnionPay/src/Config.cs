/*
 * Shared constants: the registry key path and the value names that Init, CallMeth and the setup
 * form read and write, plus a config file name.
 */
namespace UnionPay
{
    public class Config
    {
        public Config() { }

        public static string ConfigName = "UnionPayConfig.xml";
        public static string RegKeyPath = @"SOFTWARE\evmetor\UnionPay";
        public static string RegKeyBankType = "BankType";
        public static string RegKeyTerminalNo = "TerminalNo";
        public static string RegKeyMerchantNo = "MerchantNo";
    }
}
