/*
 * Describes one item trade record: QueryItemTradeServletRetDetail holds order, shop, operator and
 * card-builder fields plus two lists, ItemOrderDetailList lines for the goods and
 * ItemPayDetailList lines for the payments. All three classes are plain holders with pass-through
 * properties and no checks or computed totals. The same two line types are also used by
 * RechargeBackInfo, so lines taken from this record can be stored there without conversion.
 * Strings start empty, numbers at zero and lists as new empty lists, except for two
 * ItemPayDetailList strings that start null and one that starts as "0".
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// Several members come in parallel pairs with separate storage, such as fOperId and operId,
    /// fUserName and operName, and fOrderType and functionType, so a caller has to choose which
    /// member of each pair it fills and reads.
    /// </summary>
    public class QueryItemTradeServletRetDetail
    {
        /// <summary>
        /// 客户代码
        /// </summary>
        private string _fCusCode = string.Empty;


        /// <summary>
        /// 订单编号
        /// </summary>
        private string _fOrderNumber = string.Empty;
        /// <summary>
        /// 订单中间ID
        /// </summary>
        private string _fSubId = string.Empty;
        /// <summary>
        /// 交易号
        /// </summary>
        private string _orderNum = string.Empty;
        /// <summary>
        /// 交易时间
        /// </summary>
        private string _fOrderPayTime = string.Empty;
        /// <summary>
        /// 门店号
        /// </summary>
        private string _merchantId = string.Empty;
        /// <summary>
        /// 门店名字
        /// </summary>
        private string _shopId = string.Empty;
        /// <summary>
        /// 开卡人员电话
        /// </summary>
        private string _fBuildManMobilenum = string.Empty;
        /// <summary>
        /// 开卡人员名字
        /// </summary>
        private string _fBuildManName = string.Empty;
        /// <summary>
        /// 操作员编号
        /// </summary>
        private string _fOperId = string.Empty;
        /// <summary>
        /// 操作员名字
        /// </summary>
        private string _fUserName = string.Empty;
        /// <summary>
        /// 操作员编号
        /// </summary>
        private string _operId = string.Empty;
        /// <summary>
        /// 操作员名字
        /// </summary>
        private string _operName = string.Empty;
        /// <summary>
        /// 总金额
        /// </summary>
        private long _fOrderMoney = 0;
        /// <summary>
        /// 交易类型
        /// </summary>
        private int _fOrderType = 0;
        /// <summary>
        /// 交易类型
        /// </summary>
        private int _functionType = 0;
        /// <summary>
        /// 订单详细列表
        /// </summary>
        private List<ItemOrderDetailList> _itemOrderDetailList = new List<ItemOrderDetailList>();
        /// <summary>
        /// 订单支付信息
        /// </summary>
        private List<ItemPayDetailList> _itemPayDetailList = new List<ItemPayDetailList>();
        /// <summary>
        /// keyt is a plain string that starts empty; its property only passes the value through.
        /// </summary>
        private string _keyt = string.Empty;

        public string fSubId
        {
            get { return _fSubId; }
            set { _fSubId = value; }
        }
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }

        /// <summary>
        /// functionType and fOrderType are both int and both start at 0; because they are stored
        /// separately, one can be filled while the other stays 0.
        /// </summary>
        public int functionType
        {
            get { return _functionType; }
            set { _functionType = value; }
        }

        /// <summary>
        /// Both list getters return the live lists, so items added through them stay on this
        /// record.
        /// </summary>
        public List<ItemOrderDetailList> itemOrderDetailList
        {
            get { return _itemOrderDetailList; }
            set { _itemOrderDetailList = value; }
        }
        public List<ItemPayDetailList> itemPayDetailList
        {
            get { return _itemPayDetailList; }
            set { _itemPayDetailList = value; }
        }

        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }

        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }
        public string fOrderPayTime
        {
            get { return _fOrderPayTime; }
            set { _fOrderPayTime = value; }
        }

        public string fBuildManMobilenum
        {
            get { return _fBuildManMobilenum; }
            set { _fBuildManMobilenum = value; }
        }

        public string fBuildManName
        {
            get { return _fBuildManName; }
            set { _fBuildManName = value; }
        }

        public string fOperId
        {
            get { return _fOperId; }
            set { _fOperId = value; }
        }

        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }

        /// <summary>
        /// fOrderMoney is a long that stays 0 until set; no total is computed from the detail
        /// lists.
        /// </summary>
        public long fOrderMoney
        {
            get { return _fOrderMoney; }
            set { _fOrderMoney = value; }
        }

        public int fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

    }


    /// <summary>
    /// One goods line of an order; its price and count are long, and nothing in these classes
    /// multiplies or totals them.
    /// </summary>
    public class ItemOrderDetailList
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        private string _fGoodsName = string.Empty;
        /// <summary>
        /// 商品价格
        /// </summary>
        private long _fGoodsPrice = 0;
        /// <summary>
        /// 商品个数
        /// </summary>
        private long _fGoodsCount = 0;
        /// <summary>
        /// 商品号
        /// </summary>
        private string _asstistandCode = string.Empty;


        public string fGoodsName
        {
            get { return _fGoodsName; }
            set { _fGoodsName = value; }
        }

        /// <summary>
        /// A long can be assigned to RechargeBackInfo.fGoodsPrice, a double, implicitly; the
        /// reverse direction needs a cast that drops any fraction.
        /// </summary>
        public long fGoodsPrice
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }

        public long fGoodsCount
        {
            get { return _fGoodsCount; }
            set { _fGoodsCount = value; }
        }
        /// <summary>
        /// asstistandCode starts empty and is stored without any format check.
        /// </summary>
        public string asstistandCode
        {
            get { return _asstistandCode; }
            set { _asstistandCode = value; }
        }





    }

    /// <summary>
    /// One payment line: pay type, card, count, fee, name and integral value are independent fields
    /// with no cross-checks.
    /// </summary>
    public class ItemPayDetailList
    {
        /// <summary>
        /// 支付类型
        /// </summary>
        private int _fPayType = 0;
        /// <summary>
        /// 卡号
        /// </summary>
        private string _fCardNo = string.Empty;
        /// <summary>
        /// _fCardCode and _fMainId have no initializer, so they read null until set, unlike
        /// _fCardNo and _fPayName, which start empty; code that concatenates them or calls methods
        /// on them must allow for null.
        /// </summary>
        private string _fCardCode;
        /// <summary>
        /// 数量
        /// </summary>
        private long _fPayItemCount = 0;
        /// <summary>
        /// 费用
        /// </summary>
        private long _fFee = 0;
        private string _fMainId;
        private string _fPayName = string.Empty;
        /// <summary>
        /// _fIntegral is a string that starts as "0" rather than empty, so parsing it on a fresh
        /// instance yields 0 instead of throwing.
        /// </summary>
        private string _fIntegral = "0";

        public string fIntegral
        {
            get { return _fIntegral; }
            set { _fIntegral = value; }
        }

        public string fCardCode
        {
            get { return _fCardCode; }
            set { _fCardCode = value; }
        }
        public string fMainId
        {
            get { return _fMainId; }
            set { _fMainId = value; }
        }

        public string fPayName
        {
            get { return _fPayName; }
            set { _fPayName = value; }
        }


        /// <summary>
        /// fPayType is an int here but a string in PayPrintTicketBean, so a pay type of 2 must
        /// become "2" when it is copied onto a ticket line.
        /// </summary>
        public int fPayType
        {
            get { return _fPayType; }
            set { _fPayType = value; }
        }
        public string fCardNo
        {
            get { return _fCardNo; }
            set { _fCardNo = value; }
        }
        /// <summary>
        /// fPayItemCount and fFee are long and start at 0, so an unset line adds nothing when fees
        /// are summed.
        /// </summary>
        public long fPayItemCount
        {
            get { return _fPayItemCount; }
            set { _fPayItemCount = value; }
        }
        public long fFee
        {
            get { return _fFee; }
            set { _fFee = value; }
        }




    }
}
