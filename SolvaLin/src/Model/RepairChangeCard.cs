/*
 * Carries a card replacement or card change request: the operation kind as an int, customer code,
 * cost, state, remark, old and new card numbers, and the merchant, shop, keyt, operator, terminal
 * and time values. All properties other than the operation kind are strings that start empty.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    /// <summary>
    /// 补换卡
    /// </summary>
    public class RepairChangeCard
    {
        /// <summary>
        /// 卡类型(0:补卡,1:换卡)
        /// </summary>
        public int cardType
        {
            // The default 0 means an instance whose cardType is never set is read as a
            // replacement, not a change. The setter accepts any int, so values other than 0 and 1
            // are stored unchecked.
            get
            {
                return _cardType;
            }
            set
            {
                this._cardType = value;
            }
        }
        /// <summary>
        /// The initializer sets 0 explicitly, the same value an int field would have anyway.
        /// </summary>
        private int _cardType =0;
        /// <summary>
        /// 消费人编码
        /// </summary>
        public string cusCode
        {
            get
            {
                return this._cusCode;
            }
            set
            {
                this._cusCode = value;
            }
        }
        private string _cusCode = string.Empty;
        /// <summary>
        /// 费用
        /// </summary>
        public string fCost
        {
            // The cost is a string, so it is neither range-checked nor parsed here; an unset cost
            // reads as "", which would not parse as a number.
            get
            {
                return this._fCost;
            }
            set
            {
                this._fCost = value;
            }
        }
        private string _fCost = string.Empty;
        /// <summary>
        /// 操作状态
        /// </summary>
        public string state
        {
            // Free text; this class enforces no allowed set of values.
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }
        private string _state = string.Empty;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
        private string _remark = string.Empty;
        /// <summary>
        /// 原卡号
        /// </summary>
        public string oldCardCode
        {
            // The old and new card numbers are independent fields; nothing here rejects a request
            // whose two values are equal.
            get
            {
                return this._oldCardCode;
            }
            set
            {
                this._oldCardCode = value;
            }
        }
        private string _oldCardCode = string.Empty;
        /// <summary>
        /// 新卡号
        /// </summary>
        public string newDarkCode
        {
            // With no JSON attributes, a default serializer would use the name newDarkCode as
            // written, so a rename changes that key.
            get
            {
                return this._newDarkCode;
            }
            set
            {
                this._newDarkCode = value;
            }
        }
        private string _newDarkCode = string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merchantId
        {
            get
            {
                return this._merchantId;
            }
            set
            {
                this._merchantId = value;
            }
        }
        private string _merchantId = string.Empty;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string shopId
        {
            get
            {
                return this._shopId;
            }
            set
            {
                this._shopId = value;
            }
        }
        private string _shopId = string.Empty;
        /// <summary>
        /// keyt
        /// </summary>
        public string keyt
        {
            // Stored as given; this class neither builds nor checks it.
            get
            {
                return this._keyt;
            }
            set
            {
                this._keyt = value;
            }
        }
        private string _keyt = string.Empty;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string operId
        {
            get
            {
                return this._operId;
            }
            set
            {
                this._operId = value;
            }
        }
        private string _operId = string.Empty;
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string operName
        {
            // Set apart from operId; nothing here checks that the two belong together.
            get
            {
                return this._operName;
            }
            set
            {
                this._operName = value;
            }
        }
        private string _operName = string.Empty;
        /// <summary>
        /// 终端号
        /// </summary>
        public string terminalNo
        {
            get
            {
                return this._terminalNo;
            }
            set
            {
                this._terminalNo = value;
            }
        }
        private string _terminalNo = string.Empty;
        /// <summary>
        /// 操作时间 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string time
        {
            // Kept as text, so the documented format is not enforced; a value missing the seconds
            // would be stored unchanged.
            get
            {
                return this._time;
            }
            set
            {
                this._time = value;
            }
        }
        private string _time = string.Empty;
    }
}
