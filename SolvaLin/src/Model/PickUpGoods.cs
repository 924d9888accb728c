/*
 * Five plain property classes, all read and written only through simple get/set accessors with no
 * validation. PickUpGoods wraps a list of PickUpGoodsModel rows with a header, and
 * ConfirmStorageGoodsCardModel wraps a list of ConfirmStorageGoods items with a header.
 * GetPickUpstorageCardInfo and ReadStorageCardInfoModel are flat sets of strings. Every class
 * except PickUpGoodsModel repeats the same merchantId, shopId, operId, operName and keyt block.
 * None of these classes copies values from one object into another.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// A header object paired with its item rows. The header's fOperTime and each row's fOperTime
    /// are separate fields, so setting one leaves the others unchanged.
    /// </summary>
    public class PickUpGoods
    {
        /// <summary>
        /// The list is created per instance, so cardList on a new object is an empty list rather
        /// than null. The setter replaces the whole list, and if null is assigned, null is what
        /// later reads return.
        /// </summary>
        private List<PickUpGoodsModel> _cardList = new List<PickUpGoodsModel>();
        public List<PickUpGoodsModel> cardList
        {
            get { return _cardList; }
            set { _cardList = value; }
        }

        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

        string _fOperTime = string.Empty;
        public string fOperTime
        {
            get { return _fOperTime; }
            set { _fOperTime = value; }
        }
    }

    /// <summary>
    /// The defaults are mixed. The first four strings start as empty and isPhone starts as "1". The
    /// numeric fields start at 0. Every string from fCusCode onward has no initializer, so it is
    /// null until assigned, and readers must allow for null there.
    /// </summary>
    public class PickUpGoodsModel
    {
        string _fGoodsSubNum = "";
        public string fGoodsSubNum
        {
            get { return _fGoodsSubNum; }
            set { _fGoodsSubNum = value; }
        }

        string _fGoodsSizeName = "";
        public string fGoodsSizeName
        {
            get { return _fGoodsSizeName; }
            set { _fGoodsSizeName = value; }
        }

        string _fGoodsColorName = "";
        public string fGoodsColorName
        {
            get { return _fGoodsColorName; }
            set { _fGoodsColorName = value; }
        }

        string _fOperTime = string.Empty;
        public string fOperTime
        {
            get { return _fOperTime; }
            set { _fOperTime = value; }
        }

        /// <summary>
        /// A new row carries "1" here unless a caller overwrites it. This is the only string in the
        /// class with a non-empty default.
        /// </summary>
        string _isPhone = "1";
        public string isPhone
        {
            get { return _isPhone; }
            set { _isPhone = value; }
        }

        /// <summary>
        /// fPrice, fVipPrice and fGoodsAmount are stored exactly as assigned, and nothing here
        /// derives one from another. For example, setting fPrice to 500 and fCount to 2 leaves
        /// fGoodsAmount at 0.
        /// </summary>
        long _fPrice = 0;
        public long fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }

        long _fVipPrice = 0;
        public long fVipPrice
        {
            get { return _fVipPrice; }
            set { _fVipPrice = value; }
        }

        /// <summary>
        /// fCount, fGoodsCount and fStorageCount are independent ints that all start at 0. Nothing
        /// limits them to non-negative values or ties them together.
        /// </summary>
        int _fCount = 0;
        public int fCount
        {
            get { return _fCount; }
            set { _fCount = value; }
        }

        /// <summary>
        /// This field has no initializer, so it is null, not empty, on a new instance. The same
        /// holds for each string field below it.
        /// </summary>
        string _fCusCode;
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }

        string _fCusName;
        public string fCusName
        {
            get { return _fCusName; }
            set { _fCusName = value; }
        }

        string _fPhone;
        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }

        string _fCusGrade;
        public string fCusGrade
        {
            get { return _fCusGrade; }
            set { _fCusGrade = value; }
        }

        string _fGradeName;
        public string fGradeName
        {
            get { return _fGradeName; }
            set { _fGradeName = value; }
        }

        string _fGoodsNum;
        public string fGoodsNum
        {
            get { return _fGoodsNum; }
            set { _fGoodsNum = value; }
        }

        string _fGoodsName;
        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }

        int _fGoodsCount = 0;
        public int fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }

        int _fStorageCount = 0;
        public int fStorageCount
        {
            get { return _fStorageCount; }
            set { _fStorageCount = value; }
        }

        long _fGoodsAmount = 0;
        public long fGoodsAmount
        {
            get { return _fGoodsAmount; }
            set { _fGoodsAmount = value; }
        }

        /// <summary>
        /// fOrderNum, fOrderSubNum and fSsisOrderNumber are three unrelated strings that are null
        /// until set. Assigning one does not fill the others.
        /// </summary>
        string _fOrderNum;
        public string fOrderNum
        {
            get { return _fOrderNum; }
            set { _fOrderNum = value; }
        }

        string _fOrderSubNum;
        public string fOrderSubNum
        {
            get { return _fOrderSubNum; }
            set { _fOrderSubNum = value; }
        }

        string _fSsisOrderNumber;
        public string fSsisOrderNumber
        {
            get { return _fSsisOrderNumber; }
            set { _fSsisOrderNumber = value; }
        }

        string _fShopCode;
        public string fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }

        string _fShopName;
        public string fShopName
        {
            get { return _fShopName; }
            set { _fShopName = value; }
        }
    }

    /// <summary>
    /// This header has the same shape as PickUpGoods, plus card and printing fields. Its list holds
    /// ConfirmStorageGoods items instead of PickUpGoodsModel rows. Every string here starts as
    /// empty.
    /// </summary>
    public class ConfirmStorageGoodsCardModel
    {
        /// <summary>
        /// This list starts empty per instance. The setter swaps in whatever list is given,
        /// including null.
        /// </summary>
        private List<ConfirmStorageGoods> _cardList = new List<ConfirmStorageGoods>();
        public List<ConfirmStorageGoods> cardList
        {
            get { return _cardList; }
            set { _cardList = value; }
        }

        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

        string _darkCode = string.Empty;
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }

        /// <summary>
        /// printTicket and fIsEcard are held as strings, not booleans. Any text assigned is kept
        /// verbatim, and an unset value reads as an empty string.
        /// </summary>
        string _printTicket = string.Empty;
        public string printTicket
        {
            get { return _printTicket; }
            set { _printTicket = value; }
        }

        string _fIsEcard = string.Empty;
        public string fIsEcard
        {
            get { return _fIsEcard; }
            set { _fIsEcard = value; }
        }

        /// <summary>
        /// cardId and cardCode are stored separately, and nothing keeps them consistent with each
        /// other.
        /// </summary>
        string _cardId = string.Empty;
        public string cardId
        {
            get { return _cardId; }
            set { _cardId = value; }
        }

        string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        string _fOperTime = string.Empty;
        public string fOperTime
        {
            get { return _fOperTime; }
            set { _fOperTime = value; }
        }
    }

    /// <summary>
    /// A flat set of six strings: the shared merchant/operator block plus cusCardCode. All of them
    /// start as empty.
    /// </summary>
    public class GetPickUpstorageCardInfo
    {
        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

        string _cusCardCode = string.Empty;
        public string cusCardCode
        {
            get { return _cusCardCode; }
            set { _cusCardCode = value; }
        }
    }

    /// <summary>
    /// A flat set of nine strings, all starting as empty. orderNum, cardCode, cusCode and darkCode
    /// sit alongside the shared merchant/operator block.
    /// </summary>
    public class ReadStorageCardInfoModel
    {
        string _orderNum = string.Empty;
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }

        string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

        string _cusCode = string.Empty;
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }

        string _darkCode = string.Empty;
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }
    }
}
