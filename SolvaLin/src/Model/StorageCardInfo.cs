/*
 * Collects the data of a storage-card flow in two plain classes. StorageCardInfo combines sale
 * fields (amount, way, voucher, payment list), customer and card identity, order and sub-order
 * numbers, goods counts and several goods lists. StorageCardInfoList describes one goods line with
 * customer, order, shop, counts, prices and points, and StorageCardInfo.cardList links the two
 * with one entry per line. Neither class computes anything; every member is a field-backed
 * property. Most strings start empty, a few start as "0" or "1", and the rest have no initializer
 * and start null, so callers must check those for null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SolvaLin.Model.Professional;

namespace SolvaLin.Model
{
    /// <summary>
    /// Properties mix PascalCase and lower-camel names, and only some carry XmlElement;
    /// XmlSerializer uses the exact property name for the ones without it.
    /// </summary>
    public class StorageCardInfo
    {
        /// <summary>
        /// KzSheetCode is kept opaque: nothing in this class builds, parses or checks it.
        /// </summary>
        private string _KzSheetCode = string.Empty;
        private string _extractingCode = string.Empty;
        /// <summary>
        /// extractingCode is declared among the fields but is an ordinary property; it defaults to
        /// "" and is stored exactly as given.
        /// </summary>
        public string extractingCode
        {
            get { return _extractingCode; }
            set { _extractingCode = value; }
        }
        /// <summary>
        /// SaleAmt and SaleWay default to the text "0" rather than "", so an untouched instance
        /// reports a zero amount; a caller that parses them with int.Parse gets 0 instead of the
        /// FormatException an empty string would raise.
        /// </summary>
        private string _SaleAmt = "0";
        private string _StorageId = string.Empty;
        private string _OperBy = string.Empty;
        private string _OperDate = string.Empty;
        private string _SaleWay = "0";
        private string _VoucherCode = string.Empty;
        /// <summary>
        /// _fSsisOrderNumber and _fPhone have no initializer, so they are null until set, unlike
        /// most strings here; calling string methods on them without a null check throws.
        /// </summary>
        private string _fSsisOrderNumber;
        private string _fPhone;
        /// <summary>
        /// Each list field is created empty in its initializer, so Add works on a new instance;
        /// assigning null through a setter removes that guarantee.
        /// </summary>
        private List<ThirdPayParamInfo> _PayList = new List<ThirdPayParamInfo>();
        private List<PickUpGoodsModel> _PickUpcardList = new List<PickUpGoodsModel>();
        /// <summary>
        /// GoodsList and StorageGoodsList share the ConfirmStorageGoods element type but are
        /// separate list objects; adding to one does not change the other.
        /// </summary>
        private List<ConfirmStorageGoods> _GoodsList = new List<ConfirmStorageGoods>();
        private string _fOperTime = string.Empty;
        private List<ConfirmStorageGoods> _StorageGoodsList = new List<ConfirmStorageGoods>();
        private List<OrderSubParamlInfo> _orderSubInfoAllList = new List<OrderSubParamlInfo>();
        /// <summary>
        /// The public setter replaces the whole list, so any code still holding the previous list
        /// keeps a reference this object no longer exposes.
        /// </summary>
        public List<OrderSubParamlInfo> orderSubInfoAllList
        {
            get { return _orderSubInfoAllList; }
            set { _orderSubInfoAllList = value; }
        }
        public string fSsisOrderNumber
        {
            get { return _fSsisOrderNumber; }
            set { _fSsisOrderNumber = value; }
        }
        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        public List<ConfirmStorageGoods> StorageGoodsList
        {
            get { return _StorageGoodsList; }
            set { _StorageGoodsList = value; }
        }
        public string fOperTime
        {
            get { return _fOperTime; }
            set { _fOperTime = value; }
        }
        public List<ConfirmStorageGoods> GoodsList
        {
            get { return _GoodsList; }
            set { _GoodsList = value; }
        }
        public List<PickUpGoodsModel> PickUpcardList
        {
            get { return _PickUpcardList; }
            set { _PickUpcardList = value; }
        }
        /// <summary>
        /// isPhone defaults to the text "1", not "", so an instance that never sets it still
        /// reports "1".
        /// </summary>
        private string _isPhone = "1";
        public string isPhone
        {
            get { return _isPhone; }
            set { _isPhone = value; }
        }
        public string SaleWay
        {
            get { return _SaleWay; }
            set { _SaleWay = value; }
        }
        public string SaleAmt
        {
            get { return _SaleAmt; }
            set { _SaleAmt = value; }
        }
        public string VoucherCode
        {
            get { return _VoucherCode; }
            set { _VoucherCode = value; }
        }
        public List<ThirdPayParamInfo> PayList
        {
            get { return _PayList; }
            set { _PayList = value; }
        }
        public string KzSheetCode
        {
            get { return _KzSheetCode; }
            set { _KzSheetCode = value; }
        }
        public string StorageId
        {
            get { return _StorageId; }
            set { _StorageId = value; }
        }
        /// <summary>
        /// CreateBy and CreateDate expose the fields _OperBy and _OperDate; callers and serializers
        /// see only the property names, not the field names.
        /// </summary>
        public string CreateBy
        {
            get { return _OperBy; }
            set { _OperBy = value; }
        }
        public string CreateDate
        {
            get { return _OperDate; }
            set { _OperDate = value; }
        }
        /// <summary>
        /// Customer, card and goods values, each read and written through the lower-camel property
        /// of the same name further down.
        /// </summary>
        private string _posNum = string.Empty;
        private string _cardCode = string.Empty;
        private string _orderNum = string.Empty;
        private string _goodsName = string.Empty;
        private string _goodsSumAmount = string.Empty;
        /// <summary>
        /// goodsCount and goodCount are two distinct int fields, as are storageNum and goodsSave;
        /// all start at 0, and nothing here keeps any of them in step with another.
        /// </summary>
        private int _goodsCount = 0;
        private int _goodCount = 0;
        private int _storageNum = 0;
        private int _goodsSave = 0;
        private string _cusCode = string.Empty;
        private string _cusName = string.Empty;
        private string _phone = string.Empty;
        private string _cusGrade = string.Empty;
        private string _cusGradeName = string.Empty;
        private string _goodsNum = string.Empty;
        private string _darkCode = string.Empty;
        private string _cardId = string.Empty;
        private string _cardName = string.Empty;
        private string _cardProjectId = string.Empty;
        private string _projectBatchId = string.Empty;
        private string _printTicket = string.Empty;
        private string _fIsEcard = string.Empty;
        private string _fStorageCardCode = string.Empty;
        private string _time = string.Empty;
        private string _operatorby = string.Empty;
        private string _cusCardCode = string.Empty;
        private string _uuId = string.Empty;
        private string _Total = string.Empty;
        /// <summary>
        /// flag starts at 0 and is stored as given; no member of this class reads or changes it.
        /// </summary>
        private int _flag = 0;
        private string _subOrderNum = string.Empty;
        /// <summary>
        /// cardList holds the per-line StorageCardInfoList entries and starts empty rather than
        /// null.
        /// </summary>
        private List<StorageCardInfoList> _cardList = new List<StorageCardInfoList>();

        /// <summary>
        /// These six fields have no initializer: the five strings start null, and _fStorageCount,
        /// an int, starts at 0.
        /// </summary>
        private string _fOrderNum;
        private string _fCusCode;
        private string _fOrderSubNum;
        private int _fStorageCount = 0;
        private string _fGoodsNum;
        private string _fGoodsName;

        /// <summary>
        /// Unlike the block above, these strings start as "", and ticketCount starts at 0.
        /// </summary>
        private string _fId = string.Empty;
        private string _fCardCode = string.Empty;
        private string _fCardProductId = string.Empty;
        private int _ticketCount = 0;
        private string _fShopName = string.Empty;


        /// <summary>
        /// XmlElement names the element exactly as the property, which keeps the element name
        /// fOrderNum even if the property is renamed; unattributed properties such as fId are still
        /// serialized by XmlSerializer under their own names.
        /// </summary>
        [XmlElement("fOrderNum")]
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        [XmlElement("fCusCode")]
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }
        [XmlElement("fOrderSubNum")]
        public string fOrderSubNum
        {
            get { return _fOrderSubNum; }
            set { _fOrderSubNum = value; }
        }
        /// <summary>
        /// fStorageCount is an int, so XML input for it must be a whole number; empty or decimal
        /// text makes XmlSerializer deserialization fail.
        /// </summary>
        [XmlElement("fStorageCount")]
        public int fStorageCount
        {
            get { return _fStorageCount; }
            set { _fStorageCount = value; }
        }
        [XmlElement("fGoodsNum")]
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        [XmlElement("fGoodsName")]
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }

        [XmlElement("fShopName")]
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }

        /// <summary>
        /// ticketCount keeps its initial 0 when the XML has no ticketCount element.
        /// </summary>
        [XmlElement("ticketCount")]
        public int ticketCount
        {
            get { return _ticketCount; }
            set { _ticketCount = value; }
        }

        [XmlElement("fCardProductId")]
        public string fCardProductId
        {
            get { return _fCardProductId; }
            set { _fCardProductId = value; }
        }

        [XmlElement("fCardCode")]
        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }

        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }

        /// <summary>
        /// From here on the properties use expanded get/set blocks, but each one still just reads
        /// or writes its own field.
        /// </summary>
        public string subOrderNum
        {
            get
            {
                return _subOrderNum;
            }

            set
            {
                _subOrderNum = value;
            }
        }

        public int flag
        {
            get
            {
                return _flag;
            }

            set
            {
                _flag = value;
            }
        }

        public int storageNum
        {
            get
            {
                return _storageNum;
            }

            set
            {
                _storageNum = value;
            }
        }

        public int goodCount
        {
            get
            {
                return _goodCount;
            }

            set
            {
                _goodCount = value;
            }
        }

        /// <summary>
        /// Total and goodsSumAmount are strings, while the line-level fGoodsAmount in
        /// StorageCardInfoList is a long; nothing here links or recomputes any of them.
        /// </summary>
        public string Total
        {
            get
            {
                return _Total;
            }

            set
            {
                _Total = value;
            }
        }

        /// <summary>
        /// Nothing in this class generates uuId, so a new instance holds "" until a caller assigns
        /// one.
        /// </summary>
        public string uuId
        {
            get
            {
                return _uuId;
            }

            set
            {
                _uuId = value;
            }
        }

        public string cusCardCode
        {
            get
            {
                return _cusCardCode;
            }

            set
            {
                _cusCardCode = value;
            }
        }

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

        public string projectBatchId
        {
            get
            {
                return _projectBatchId;
            }

            set
            {
                _projectBatchId = value;
            }
        }

        /// <summary>
        /// printTicket and fIsEcard are strings, not bools, so any yes/no meaning rests on the text
        /// the caller chooses.
        /// </summary>
        public string printTicket
        {
            get
            {
                return _printTicket;
            }

            set
            {
                _printTicket = value;
            }
        }

        public string fIsEcard
        {
            get
            {
                return _fIsEcard;
            }

            set
            {
                _fIsEcard = value;
            }
        }

        public string fStorageCardCode
        {
            get
            {
                return _fStorageCardCode;
            }

            set
            {
                _fStorageCardCode = value;
            }
        }

        /// <summary>
        /// time, fOperTime and CreateDate are three independent strings; none of them is parsed or
        /// derived from another here.
        /// </summary>
        public string time
        {
            get
            {
                return _time;
            }

            set
            {
                _time = value;
            }
        }

        public string operatorby
        {
            get
            {
                return _operatorby;
            }

            set
            {
                _operatorby = value;
            }
        }

        public string darkCode
        {
            get
            {
                return _darkCode;
            }

            set
            {
                _darkCode = value;
            }
        }

        public string posNum
        {
            get
            {
                return _posNum;
            }

            set
            {
                _posNum = value;
            }
        }

        /// <summary>
        /// cardCode, cusCardCode, fCardCode and fStorageCardCode are four separate card-number
        /// fields; setting one leaves the others unchanged.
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

        public string orderNum
        {
            get
            {
                return _orderNum;
            }

            set
            {
                _orderNum = value;
            }
        }

        public string goodsName
        {
            get
            {
                return _goodsName;
            }

            set
            {
                _goodsName = value;
            }
        }

        public string goodsSumAmount
        {
            get
            {
                return _goodsSumAmount;
            }

            set
            {
                _goodsSumAmount = value;
            }
        }

        public int goodsCount
        {
            get
            {
                return _goodsCount;
            }

            set
            {
                _goodsCount = value;
            }
        }

        public int goodsSave
        {
            get
            {
                return _goodsSave;
            }

            set
            {
                _goodsSave = value;
            }
        }

        /// <summary>
        /// The setter swaps the list reference, so a caller holding the old list keeps adding to a
        /// list this object no longer returns.
        /// </summary>
        public List<StorageCardInfoList> cardList
        {
            get
            {
                return _cardList;
            }

            set
            {
                _cardList = value;
            }
        }

        public string cusCode
        {
            get
            {
                return _cusCode;
            }

            set
            {
                _cusCode = value;
            }
        }

        public string cusName
        {
            get
            {
                return _cusName;
            }

            set
            {
                _cusName = value;
            }
        }

        /// <summary>
        /// phone starts as "" while fPhone starts null; they are separate values, and setting one
        /// does not set the other.
        /// </summary>
        public string phone
        {
            get
            {
                return _phone;
            }

            set
            {
                _phone = value;
            }
        }

        public string cusGrade
        {
            get
            {
                return _cusGrade;
            }

            set
            {
                _cusGrade = value;
            }
        }

        public string cusGradeName
        {
            get
            {
                return _cusGradeName;
            }

            set
            {
                _cusGradeName = value;
            }
        }

        public string goodsNum
        {
            get
            {
                return _goodsNum;
            }

            set
            {
                _goodsNum = value;
            }
        }
    }

    /// <summary> 
    /// 储值卡明细实体类
    /// </summary> 
    public class StorageCardInfoList
    {
        /// <summary>
        /// Most string fields in this class have no initializer and start null, including customer,
        /// goods, order and shop values; only fOrderSubNum, fItemSize, fGoodsTypeName and
        /// fBrandName start as "", and the ints start at 0.
        /// </summary>
        private int _fCount;
        private string _fCusCode;
        private string _fCusName;
        private string _fPhone;
        private string _fCusGrade;
        private string _fGradeName;
        private string _fGoodsNum;
        private string _fGoodsName;
        private int _fGoodsCount;
        private int _fStorageCount;
        /// <summary>
        /// Amounts, prices, refund counts and points are longs set to 0. Being integers, they
        /// cannot hold a fractional part, so XML input such as 12.5 for one of them makes
        /// XmlSerializer deserialization fail.
        /// </summary>
        private long _fGoodsAmount = 0;
        private string _fOrderNum;
        private string _fOrderSubNum = string.Empty;
        private string _fSsisOrderNumber;
        private string _fShopCode;
        private string _fShopName;
        /// <summary>
        /// fRefundGoodsCount and fKTGoodsCount are stored independently of fGoodsCount; any
        /// relation among the three rests with whoever sets them.
        /// </summary>
        private long _fRefundGoodsCount = 0;
        private long _fKTGoodsCount = 0;
        private long _fPrice = 0;
        private long _fVipPrice = 0;
        private string _fItemSize = string.Empty;
        private string _fGoodsTypeName = string.Empty;
        private string _fBrandName = string.Empty;
        private long _fGoodsPrice = 0;
        private long _fGoodsNeedsIntegral = 0;

        /// <summary>
        /// fPrice and fVipPrice carry no XmlElement attribute, unlike their neighbours, but
        /// XmlSerializer still writes them under their property names.
        /// </summary>
        public long fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        public long fVipPrice
        {
            get { return _fVipPrice; }
            set { _fVipPrice = value; }
        }
        /// <summary> 
        /// 数量
        /// </summary>
        [XmlElement("fCount")]
        public int fCount
        {
            get { return _fCount; }
            set { _fCount = value; }
        }
        /// <summary> 
        /// 会员编号
        /// </summary>
        [XmlElement("fCusCode")]
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }
        /// <summary> 
        /// 会员姓名
        /// </summary>
        [XmlElement("fCusName")]
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }
        /// <summary> 
        /// 游客电话
        /// </summary>
        [XmlElement("fPhone")]
        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }
        /// <summary> 
        /// 会员等级代码
        /// </summary>
        [XmlElement("fCusGrade")]
        public string fCusGrade
        {
            get { return _fCusGrade; }
            set { _fCusGrade = value; }
        }
        /// <summary> 
        /// 会员等级名称
        /// </summary>
        [XmlElement("fGradeName")]
        public string fGradeName
        {
            get { return _fGradeName; }
            set { _fGradeName = value; }
        }
        /// <summary> 
        /// 商品编码
        /// </summary>
        [XmlElement("fGoodsNum")]
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }
        /// <summary> 
        /// 销售商品名称
        /// </summary>
        [XmlElement("fGoodsName")]
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }
        /// <summary> 
        /// 商品数量
        /// </summary>
        [XmlElement("fGoodsCount")]
        public int fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        /// <summary>
        /// fStorageCount has no attribute either; because it is an int, XML input for it must be a
        /// whole number.
        /// </summary>
        public int fStorageCount
        {
            get
            {
                return _fStorageCount;
            }

            set
            {
                _fStorageCount = value;
            }
        }

        /// <summary> 
        /// 销售总金额
        /// </summary>
        [XmlElement("fGoodsAmount")]
        public long fGoodsAmount
        {
            // fGoodsAmount is kept apart from fPrice and fGoodsCount; no property derives it, so a
            // line with fGoodsCount 3 and fPrice 200 reports whatever fGoodsAmount was set to, not
            // 600.
            get { return _fGoodsAmount; }
            set { _fGoodsAmount = value; }
        }
        /// <summary> 
        /// 订单号
        /// </summary>
        [XmlElement("fOrderNum")]
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }
        /// <summary> 
        /// 订单明细号
        /// </summary>
        [XmlElement("fOrderSubNum")]
        public string fOrderSubNum
        {
            get { return _fOrderSubNum; }
            set { _fOrderSubNum = value; }
        }
        /// <summary> 
        /// ssis订单号
        /// </summary>
        [XmlElement("fSsisOrderNumber")]
        public string fSsisOrderNumber
        {
            get { return _fSsisOrderNumber; }
            set { _fSsisOrderNumber = value; }
        }
        /// <summary> 
        /// 店铺号
        /// </summary>
        [XmlElement("fShopCode")]
        public string fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }
        /// <summary> 
        /// 销售店铺
        /// </summary>
        [XmlElement("fShopName")]
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }
        /// <summary> 
        /// 退货数量
        /// </summary>
        [XmlElement("fRefundGoodsCount")]
        public long fRefundGoodsCount
        {
            get { return _fRefundGoodsCount; }
            set { _fRefundGoodsCount = value; }
        }
        /// <summary> 
        /// 可退数量
        /// </summary>
        [XmlElement("fKTGoodsCount")]
        public long fKTGoodsCount
        {
            get { return _fKTGoodsCount; }
            set { _fKTGoodsCount = value; }
        }
        /// <summary> 
        /// 规格
        /// </summary>
        [XmlElement("fItemSize")]
        public string fItemSize
        {
            get { return _fItemSize; }
            set { _fItemSize = value; }
        }
        /// <summary> 
        /// 商品类型名称
        /// </summary>
        [XmlElement("fGoodsTypeName")]
        public string fGoodsTypeName
        {
            get { return _fGoodsTypeName; }
            set { _fGoodsTypeName = value; }
        }
        /// <summary> 
        /// 商品品牌名称
        /// </summary>
        [XmlElement("fBrandName")]
        public string fBrandName
        {
            get { return _fBrandName; }
            set { _fBrandName = value; }
        }
        /// <summary> 
        /// 商品原始价格
        /// </summary>
        [XmlElement("fGoodsPrice")]
        public long fGoodsPrice
        {
            // fGoodsPrice is a third price field beside fPrice and fVipPrice, and each of the
            // three is set independently.
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }
        /// <summary> 
        /// 商品需要的积分
        /// </summary>
        [XmlElement("fGoodsNeedsIntegral")]
        public long fGoodsNeedsIntegral
        {
            // This points value defaults to 0, so a line without the fGoodsNeedsIntegral element
            // reads as needing no points.
            get { return _fGoodsNeedsIntegral; }
            set { _fGoodsNeedsIntegral = value; }
        }
    }
}
