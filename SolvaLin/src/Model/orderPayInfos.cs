/*
 * Holds five values for one record as plain properties over private fields; setters store whatever
 * they receive without checks.
 */
namespace SolvaLin.Model
{
    /// <summary>
    /// 订单交易内容
    /// </summary>
    public class orderPayInfos
    {
        private string _fOrderNum = "";

        /// <summary>
        /// 订单号
        /// </summary>
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        /// <summary>
        /// A 64-bit value starting at 0; its sign and range are not restricted.
        /// </summary>
        private long _fFee = 0;

        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }

        private string _fEvmetorPayId = "";

        public string fEvmetorPayId
        {
            get { return _fEvmetorPayId; }
            set { _fEvmetorPayId = value; }
        }

        /// <summary>
        /// Kept as text, so no time parsing or format check happens here.
        /// </summary>
        private string _fModifyTime = "";

        public string fModifyTime
        {
            get { return _fModifyTime; }
            set { _fModifyTime = value; }
        }

        /// <summary>
        /// Any string is accepted; no set of allowed values is enforced.
        /// </summary>
        private string _fOptType = "";

        public string fOptType
        {
            get { return _fOptType; }
            set { _fOptType = value; }
        }

    }
}
