/*
 * Holds the result of a merchant creating several counted cards as plain mutable objects nested
 * three deep: the outer object carries the result code, logic code and message and wraps a data
 * block, and that block wraps the business record. The business record type is also the element
 * type of its own cardList, so one record can hold further records of the same shape, with card
 * codes, names, prices and plan ids. Every property is a bare get/set over a private field, with
 * no checks, and every field starts non-null. A freshly built outer object can therefore be read
 * all the way down without null checks, until some setter stores null. The plan type holds only a
 * plan id and is not referenced by the other types here.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// 商家创建多台计次卡返回的实体
    /// </summary>
    public class MultipleCardRet
    {
        /// <summary>
        /// 数据块
        /// </summary>
        public MultipleCardRetData basePlatformResponseData
        {
            // Returns the instance created when the field is initialised unless a setter replaced
            // it, so callers can go straight on to baseMapResponse on a new object.
            get
            {
                return _basePlatformResponseData;
            }
            set
            {
                // No validation: null is stored as given, and after that, reading baseMapResponse
                // through this property throws a NullReferenceException.
                _basePlatformResponseData = value;
            }
        }

        /// <summary>
        /// 结果
        /// </summary>
        public string resultCode
        {
            // Reads back an empty string, not null, until something assigns a value.
            get
            {
                return _resultCode;
            }
            set
            {
                // Any string is kept as is; the value is not checked against known codes.
                _resultCode = value;
            }
        }


        /// <summary>
        /// 返回的状态码
        /// </summary>
        public string logicCode
        {
            get
            {
                return _logicCode;
            }
            set
            {
                _logicCode = value;
            }
        }


        /// <summary>
        /// 消息
        /// </summary>
        public string resultMsg
        {
            get
            {
                return _resultMsg;
            }
            set
            {
                _resultMsg = value;
            }
        }

        /// <summary>
        /// Built eagerly, so new MultipleCardRet() creates three objects and one empty list: the
        /// outer object, this data block, its business record and that record's empty cardList.
        /// </summary>
        private MultipleCardRetData _basePlatformResponseData = new MultipleCardRetData();
        /// <summary>
        /// The three string fields start empty rather than null, so string methods can be called on
        /// them before any value is set.
        /// </summary>
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;
    }

    /// <summary>
    ///  商家创建多台计次卡返回的基数据块
    /// </summary>
    public class MultipleCardRetData
    {

        /// <summary>
        /// 业务结果数据块
        /// </summary>
        public MultipleCardRetInfo baseMapResponse
        {
            // Returns the same record instance each time, so changes made through the returned
            // object show up in this data block.
            get
            {
                return _baseMapResponse;
            }
            set
            {
                _baseMapResponse = value;
            }
        }

        /// <summary>
        /// Eager creation keeps the chain from the outer result down to the business record free of
        /// nulls on a new object.
        /// </summary>
        private MultipleCardRetInfo _baseMapResponse = new MultipleCardRetInfo();
    }

    /// <summary>
    /// 计次卡方案详情
    /// </summary>
    public class MultipleCardRetPlan
    {
        /// <summary>
        /// 计次卡方案id
        /// </summary>
        public string cardProjectId
        {
            // Only member of the plan type; it defaults to an empty string.
            get
            {
                return _cardProjectId;
            }
            set
            {
                _cardProjectId = value;
            }
        }

        private string _cardProjectId = string.Empty;
    }
    /// <summary>
    /// 多台计次卡返回的业务结果数据块
    /// </summary>
    public class MultipleCardRetInfo
    {
        #region 支付相关返回数据

        /// <summary>
        /// 该次消费码
        /// </summary>
        public string temp
        {
            // Starts as an empty string, like the other text fields of the record.
            get
            {
                return _temp;
            }
            set
            {
                _temp = value;
            }
        }

        /// <summary>
        /// 是否虚拟卡 Y/N
        /// </summary>
        public string fIsECard
        {
            get
            {
                return _fIsECard;
            }
            set
            {
                _fIsECard = value;
            }
        }

        /// <summary>
        /// 表示项目所在类别 计次 定时 定次
        /// </summary>
        public string fType
        {
            get
            {
                return _fType;
            }
            set
            {
                _fType = value;
            }
        }


        /// <summary>
        /// 方案有效天数
        /// </summary>
        public int fDays
        {
            // Plain int with no range check; it reads 0 when nothing is set.
            get
            {
                return _fDays;
            }
            set
            {
                _fDays = value;
            }
        }

        /// <summary>
        /// 方案有效截至日期（自动计算到卡的天数中）
        /// </summary>
        public int fEffectDays
        {
            // Also an int that defaults to 0, so an unset value cannot be told apart from an
            // explicit 0.
            get
            {
                return _fEffectDays;
            }
            set
            {
                _fEffectDays = value;
            }
        }

        /// <summary>
        /// （方案名）（前台显示哪个名字）
        /// </summary>
        public string fName
        {
            get
            {
                return _fName;
            }
            set
            {
                _fName = value;
            }
        }

        /// <summary>
        /// （可售卡张数）
        /// </summary>
        public int fTicketNum
        {
            get
            {
                return _fTicketNum;
            }
            set
            {
                _fTicketNum = value;
            }
        }

        /// <summary>
        /// （方案价格，如果是任意金额交易，该价格返回零）
        /// </summary>
        public long fee
        {
            // Stored as a long, while cardPrice and fProductPrice are strings, so comparing or
            // adding them needs a conversion first.
            get
            {
                return _fee;
            }
            set
            {
                _fee = value;
            }
        }

        /// <summary>
        /// （是否任意金额计次卡 Y/N）（跟方案一起快速生成的卡类）
        /// </summary>
        public string fDefinedCard
        {
            // Held as free text; the setter does not limit it to Y or N.
            get
            {
                return _fDefinedCard;
            }
            set
            {
                _fDefinedCard = value;
            }
        }

        /// <summary>
        /// 方案列表
        /// </summary>
        public List<MultipleCardRetInfo> cardList
        {
            // Returns the live list, so Add or Remove calls on the result change this record
            // directly.
            get
            {
                return _cardList;
            }
            set
            {
                // Keeps the caller's list reference, not a copy; later changes to that list show
                // up here, and null replaces the default empty list.
                _cardList = value;
            }
        }

        #endregion

        /// <summary>
        /// 商品名称
        /// </summary>
        public string fProductName
        {
            get
            {
                return _fProductName;
            }
            set
            {
                _fProductName = value;
            }
        }

        /// <summary>
        /// 商品价格
        /// </summary>
        public string fProductPrice
        {
            get
            {
                // Unlike the other string fields, this one reads "0" until set.
                return _fProductPrice;
            }
            set
            {
                _fProductPrice = value;
            }
        }

        /// <summary>
        /// 计次卡投卡ID
        /// </summary>
        public string cardId
        {
            get
            {
                return _cardId;
            }
            set
            {
                _cardId = value;
            }
        }

        /// <summary>
        /// 计次卡卡号 
        /// </summary>
        public string cardCode
        {
            get
            {
                return _cardCode;
            }
            set
            {
                _cardCode = value;
            }
        }

        /// <summary>
        /// 计次卡密码
        /// </summary>
        public string darkCode
        {
            get
            {
                return _darkCode;
            }
            set
            {
                // Stored as an ordinary string with no transformation.
                _darkCode = value;
            }
        }

        /// <summary>
        /// 计次卡卡名
        /// </summary>
        public string cardName
        {
            get
            {
                return _cardName;
            }
            set
            {
                _cardName = value;
            }
        }

        /// <summary>
        /// 计次卡价格
        /// </summary>
        public string cardPrice
        {
            get
            {
                return _cardPrice;
            }
            set
            {
                _cardPrice = value;
            }
        }

        /// <summary>
        /// 计次卡方案id
        /// </summary>
        public string cardProjectId
        {
            get
            {
                return _cardProjectId;
            }
            set
            {
                _cardProjectId = value;
            }
        }

        /// <summary>
        /// 计次卡联盟商家id
        /// </summary>
        public string projectBatchId
        {
            get
            {
                return _projectBatchId;
            }
            set
            {
                // Kept as given, like every other setter in this class.
                _projectBatchId = value;
            }
        }

        private int _fDays = 0;
        private int _fEffectDays = 0;
        private string _fName = string.Empty;
        private int _fTicketNum = 0;
        private long _fee = 0;
        private string _fDefinedCard = string.Empty;
        private string _fProductName = string.Empty;
        /// <summary>
        /// The only string field with a non-empty default.
        /// </summary>
        private string _fProductPrice = "0";
        private string _cardId = string.Empty;
        private string _cardCode = string.Empty;
        private string _darkCode = string.Empty;
        private string _cardName = string.Empty;
        private string _cardPrice = string.Empty;
        private string _cardProjectId = string.Empty;
        private string _projectBatchId = string.Empty;
        /// <summary>
        /// Each record allocates its own empty list, so construction does not recurse: nested
        /// records are added only when a caller puts them into the list.
        /// </summary>
        private List<MultipleCardRetInfo> _cardList = new List<MultipleCardRetInfo>();
        private string _fType = string.Empty;
        private string _fIsECard = string.Empty;
        private string _temp = string.Empty;
    }
}
