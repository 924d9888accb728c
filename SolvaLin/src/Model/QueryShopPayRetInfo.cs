/*
 * Describes a payment receipt as two mutable data classes. The receipt holds the order numbers,
 * price and payment amounts and member details, and owns a list of line items. Each line item
 * gives a goods id, name, quantity, total, two category ids, a discount, an accessory and a
 * counted-card code. Properties are bare get/set pairs over private fields that start as empty
 * strings, zero or an empty list, and none of them validate input. Most amounts are strings, while
 * the line item's discount is a long, so any sum across them needs a conversion first.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// 小票信息
    /// </summary>
    public class QueryShopPayRetInfo
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string kzPaySeq
        {
            get
            {
                // Returns an empty string until set, never null on a new object.
                return _kzPaySeq;
            }
            set
            {
                _kzPaySeq = value;
            }
        }

        /// <summary>
        /// 合作伙伴订单
        /// </summary>
        public string partnerOrderNum
        {
            get
            {
                return _partnerOrderNum;
            }
            set
            {
                _partnerOrderNum = value;
            }
        }

        /// <summary>
        /// 原价
        /// </summary>
        public string orderPrice
        {
            get
            {
                return _orderPrice;
            }
            set
            {
                // The price is text, so nothing checks that it holds a number.
                _orderPrice = value;
            }
        }

        /// <summary>
        /// 优惠价
        /// </summary>
        public string discountPrice
        {
            get
            {
                return _discountPrice;
            }
            set
            {
                _discountPrice = value;
            }
        }

        /// <summary>
        /// 本平台支付
        /// </summary>
        public string kzPayMoney
        {
            get
            {
                return _kzPayMoney;
            }
            set
            {
                // The two payment parts are separate strings; nothing here checks that they add up
                // to the order or discount price.
                _kzPayMoney = value;
            }
        }

        /// <summary>
        /// 其它方式支付
        /// </summary>
        public string otherPayMoney
        {
            get
            {
                return _otherPayMoney;
            }
            set
            {
                _otherPayMoney = value;
            }
        }

        /// <summary>
        /// 会员ID
        /// </summary>
        public string memberId
        {
            get
            {
                return _memberId;
            }
            set
            {
                _memberId = value;
            }
        }

        /// <summary>
        /// 会员手机号
        /// </summary>
        public string memberMobilePhone
        {
            get
            {
                return _memberMobilePhone;
            }
            set
            {
                // Any text is accepted; no phone number format is enforced.
                _memberMobilePhone = value;
            }
        }

        /// <summary>
        /// 商品明细
        /// </summary>
        public List<GoodsDetailInfo> goodsList
        {
            get
            {
                // Returns the live list, so line items added through it belong to this receipt.
                return _goodsList;
            }
            set
            {
                // Stores the reference given; a null here means readers must check before looping
                // over goodsList.
                _goodsList = value;
            }
        }

        private string _kzPaySeq = string.Empty;
        private string _partnerOrderNum = string.Empty;
        private string _orderPrice = string.Empty;
        private string _discountPrice = string.Empty;
        private string _kzPayMoney = string.Empty;
        private string _otherPayMoney = string.Empty;
        private string _memberId = string.Empty;
        private string _memberMobilePhone = string.Empty;
        /// <summary>
        /// Starts empty, so a receipt with no line items can still be looped over safely.
        /// </summary>
        private List<GoodsDetailInfo> _goodsList = new List<GoodsDetailInfo>();
    }

    /// <summary>
    /// 商品详情
    /// </summary>
    public class GoodsDetailInfo
    {
        /// <summary>
        /// 商品分组
        /// </summary>
        public string goodsId
        {
            get
            {
                return _goodsId;
            }
            set
            {
                _goodsId = value;
            }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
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


        /// <summary>
        /// 购买数量
        /// </summary>
        public string num
        {
            get
            {
                // Quantity is kept as text, so "2" and "02" are both stored as they are and must
                // be parsed before any arithmetic.
                return _num;
            }
            set
            {
                _num = value;
            }
        }

        /// <summary>
        /// 总价
        /// </summary>
        public string allPrice
        {
            get
            {
                // Also text; it is not derived from num or any unit price here.
                return _allPrice;
            }
            set
            {
                _allPrice = value;
            }
        }

        /// <summary>
        /// 分类
        /// </summary>
        public string classsId
        {
            get
            {
                return _classsId;
            }
            set
            {
                _classsId = value;
            }
        }

        /// <summary>
        /// 一级分类
        /// </summary>
        public string grandId
        {
            get
            {
                return _grandId;
            }
            set
            {
                _grandId = value;
            }
        }

        /// <summary>
        /// 优惠金额
        /// </summary>
        public long discountPrice
        {
            get
            {
                // The only numeric amount in these two classes: a long that reads 0 when unset,
                // unlike the receipt's string discountPrice.
                return _discountPrice;
            }
            set
            {
                _discountPrice = value;
            }
        }

        /// <summary>
        /// 配件
        /// </summary>
        public string assistant
        {
            get
            {
                return _assistant;
            }
            set
            {
                _assistant = value;
            }
        }

        /// <summary>
        /// 计次卡编码
        /// </summary>
        public string cardCode
        {
            get
            {
                return _cardCode;
            }
            set
            {
                // Free text with no link checked against any card object.
                _cardCode = value;
            }
        }

        private string _goodsId = string.Empty;
        private string _goodsName = string.Empty;
        private string _num = string.Empty;
        private string _allPrice = string.Empty;
        private string _classsId = string.Empty;
        private string _grandId = string.Empty;
        /// <summary>
        /// Defaults to 0, while every string field of the line item defaults to empty.
        /// </summary>
        private long _discountPrice = 0;
        private string _assistant = string.Empty;
        private string _cardCode = string.Empty;
    }
}
