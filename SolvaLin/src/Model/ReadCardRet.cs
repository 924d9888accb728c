/*
 * Models the reply to a card read. Compared with the other envelopes it adds one level:
 * ReadCardRet's basePlatformResponseData holds a ReadCardRetData, whose baseMapResponse is a
 * ReadCardRetDataRow, whose rows is a single ReadCardRetInfo. That object carries card number,
 * ciphertext, balances, state, type, member and level data, phone, QR identifier and package code.
 * Every level is created at construction and most strings start empty, so a fresh reply can be
 * read along the whole path. A few fields start with fixed non-empty defaults instead, as noted
 * below.
 */
namespace SolvaLin.Model
{
    public class ReadCardRet
    {
        private ReadCardRetData _basePlatformResponseData = new ReadCardRetData();
        /// <summary>
        /// 请求参数
        /// </summary>
        public ReadCardRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }


        private string _resultCode = string.Empty;
        /// <summary>
        /// 错误码
        /// </summary>
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        /// <summary>
        /// 描述信息
        /// </summary>
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }


    public class ReadCardRetData
    {
        private ReadCardRetDataRow _baseMapResponse = new ReadCardRetDataRow();
        /// <summary>
        /// 请求参数
        /// </summary>
        public ReadCardRetDataRow baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }


    public class ReadCardRetDataRow
    {
        /// <summary>
        /// Despite its plural name, rows holds one ReadCardRetInfo, not a collection, so there is
        /// exactly one card record per reply.
        /// </summary>
        private ReadCardRetInfo _rows = new ReadCardRetInfo();
        /// <summary>
        /// 消息体
        /// </summary>
        public ReadCardRetInfo rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

    }

    /// <summary>
    /// Balances and codes are all strings, so arithmetic on fMoney or fRedMoney needs parsing
    /// first.
    /// </summary>
    public class ReadCardRetInfo
    {
        private string _fRegisterShop = string.Empty;
        /// <summary>
        /// 注册门店Id
        /// </summary>
        public string fRegisterShop
        {
            get { return _fRegisterShop; }
            set { _fRegisterShop = value; }
        }
        /// <summary>
        /// fSuperState and cardType are separate fields, both described as type-like. Set and read
        /// the one the surrounding code actually uses.
        /// </summary>
        private string _fSuperState = string.Empty;
        /// <summary>
        /// 卡类型
        /// </summary>
        public string fSuperState
        {
            get { return _fSuperState; }
            set { _fSuperState = value; }
        }
        private string _cardId = string.Empty;
        /// <summary>
        /// 卡主键
        /// </summary>
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }
        private string _cardCode = string.Empty;
        /// <summary>
        /// 卡号
        /// </summary>
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        /// <summary>
        /// Kept separately from cardCode; nothing here derives one from the other.
        /// </summary>
        private string _darkCode = string.Empty;
        /// <summary>
        /// 卡号密文
        /// </summary>
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }
        /// <summary>
        /// Starts empty, unlike fRedMoney which starts at "0". Parsing an unset fMoney fails where
        /// parsing an unset fRedMoney yields 0.
        /// </summary>
        private string _fMoney = string.Empty;
        /// <summary>
        /// 余额
        /// </summary>
        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }

        /// <summary>
        /// Defaults to "0" so an absent red-packet balance parses as zero.
        /// </summary>
        private string _fRedMoney = "0";
        /// <summary>
        /// 红包余额
        /// </summary>
        public string fRedMoney
        {
            get { return _fRedMoney; }
            set { _fRedMoney = value; }
        }
        private string _state = string.Empty;
        /// <summary>
        /// 状态
        /// </summary>
        public string state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// cardType and state are independent strings, both empty by default.
        /// </summary>
        private string _cardType = string.Empty;
        /// <summary>
        /// 状态
        /// </summary>
        public string cardType
        {
            get { return _cardType; }
            set { _cardType = value; }
        }
        private string _memberId = string.Empty;
        /// <summary>
        /// 会员ID
        /// </summary>
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        private string _name = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _level = string.Empty;
        /// <summary>
        /// 级别等级
        /// </summary>
        public string level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _levelId = string.Empty;
        /// <summary>
        /// 级别ID
        /// </summary>
        public string levelId
        {
            get { return _levelId; }
            set { _levelId = value; }
        }
        private string _merId = string.Empty;
        /// <summary>
        /// 商户ID
        /// </summary>
        public string merId
        {
            get { return _merId; }
            set { _merId = value; }
        }

        private string _member_qr_code = string.Empty;
        /// <summary>
        /// 微信扫码唯一识别码
        /// </summary>
        public string member_qr_code
        {
            get { return _member_qr_code; }
            set { _member_qr_code = value; }
        }
        private string _phone = string.Empty;
        /// <summary>
        /// 手机号
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        /// <summary>
        /// Defaults to "1", so a reply that never sets this field reports the discount-enabled
        /// case.
        /// </summary>
        private string _initTicket = "1";
        /// <summary>
        /// 卡初始化优惠 0不优惠 1优惠
        /// </summary>
        public string initTicket
        {
            get
            {
                return _initTicket;
            }
            set
            {
                _initTicket = value;
            }
        }

        /// <summary>
        /// Stored exactly as assigned. The base-36 encoding and zero padding in the summary are not
        /// performed or checked by this property.
        /// </summary>
        private string _fPackageCode = string.Empty;
        /// <summary>
        /// 生存期（公司ID+商户ID+门店ID+36进制（0-9 A-Z)将16进制转为10进制转36进制，
        /// 位数补足8位，不足前面补“0”）
        /// </summary>
        public string fPackageCode
        {
            get
            {
                return _fPackageCode;
            }
            set
            {
                _fPackageCode = value;
            }
        }

        /// <summary>
        /// Empty by default, which is neither "0" nor "1". Callers testing for the unlinked case
        /// must decide how to treat "".
        /// </summary>
        private string _fCusGradeRel = "";
        /// <summary>
        /// 是否关联会员卡，0未关联，1已关联
        /// </summary>
        public string fCusGradeRel
        {
            get
            {
                return _fCusGradeRel;
            }
            set
            {
                _fCusGradeRel = value;
            }
        }
    }

}
