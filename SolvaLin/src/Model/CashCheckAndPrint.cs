/*
 * Carries the merchant, shop, operator, terminal number and time values for the sign-in and print
 * status exchange, all as strings. The class does no checks of its own; each property only reads
 * or writes its backing field.
 */
using System.Management;

namespace SolvaLin.Model
{
    /// <summary>
    /// 获取签到和打印状态返回实体类
    /// </summary>
    public class CashCheckAndPrint
    {
        /// <summary>
        /// 商户编码
        /// </summary>
        private string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        /// <summary>
        /// 店铺ID
        /// </summary>
        private string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        /// <summary>
        /// 操作人员编码
        /// </summary>
        private string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        /// <summary>
        /// 终端号
        /// </summary>
        private string _terminalNo = string.Empty;
        public string terminalNo
        {
            get { return _terminalNo; }
            set { _terminalNo = value; }
        }

        /// <summary>
        /// 时间
        /// </summary>
        private string _time = string.Empty;
        /// <summary>
        /// The time is kept as free text, so its format is whatever the caller puts in. A new
        /// instance returns an empty string, never null, until the time is set.
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
}
