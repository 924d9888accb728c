/*
 * Holds three pairs of two-character codes as static readonly strings, so callers read them at run
 * time rather than having them inlined the way const values would be.
 */
namespace Assistant.Model {
    public class PayMode {
        public static readonly string PAYMODENO_LOCALCARD = "02";
        public static readonly string PAYMODENO_CHAINCARD = "Z2";
      
        public static readonly string PAY_HUNG_LOCALCARD = "01";
        public static readonly string PAY_HUNG_CHAINCARD = "Z1";

        public static readonly string PAYMODE_TICKET_HQ = "87";
        public static readonly string PAYMODE_TICKET = "88";
    }
	
}
