/*
 * Holds the values sent with a QR code request: terminal number, shop and merchant identifiers, a
 * key, the operator and a timestamp string. All are plain strings that start empty, with no
 * behaviour attached.
 */
namespace SolvaLin.Model
{
    public class QRCode
    {
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        /// <summary>
        /// Spelled ShopID, while sibling models use shopId, and the key is keyT rather than keyt.
        /// C# names are case-sensitive, so code copying values by property name must use these
        /// exact spellings.
        /// </summary>
        private string _ShopID = string.Empty;
        /// <summary>
        /// 商户门店ID
        /// </summary>
        public string ShopID
        {
            get { return _ShopID; }
            set { _ShopID = value; }
        }

      private string _merchantId=string.Empty;
      /// <summary>
     /// 商户ID 
     /// </summary>
      public string  merchantId
      {
          get { return _merchantId;}
          set { _merchantId = value;}
      }
     
     
      /// <summary>
      /// Passed through as given; no signing is done in this class.
      /// </summary>
      private string _keyT=string.Empty;
      /// <summary>
      /// 密钥
      /// </summary>
      public string keyT
      {
          get { return _keyT;}
          set { _keyT = value;}
      }
      
    /// <summary>
      /// 操作员Id
      /// </summary>

      private string _operId=string.Empty;
      public string operId
      {
          get { return _operId;}
          set { _operId = value;}
      }
      
      
      /// <summary>
      /// 时间yyyyMMddHHmmss
      /// </summary>

      private string _time=string.Empty;
      /// <summary>
      /// Kept as a string, so the 14-character pattern in the summary is not enforced. A wrongly
      /// formatted value is stored as given.
      /// </summary>
      public string time
      {
          get { return _time;}
          set { _time = value;}
      }
    }
}
