/*
 * Order-line model that combines dish order details with a cooking-method entry made of a method
 * id, a name, a quantity and a type tag. Only six members carry [DataMember]: PadOrderKey,
 * addPrice, MakeId, MakeMemo, Qty and Type. Under DataContractSerializer the other order-line
 * properties are therefore not written. Most dish fields are nullable properties over explicit
 * private fields, while the flag, operator and check fields are auto-properties. The numeric
 * backing fields start at 0 or 100 instead of null, so a fresh instance already reports values for
 * them.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 做法信息 2014-11-04
    /// </summary>
    [Serializable]
    [DataContract]
    public class t_ipad_order_makememo
    {
        #region Model[2014-11-04]

        /// <summary>
        /// This int key is separate from iPadKey and flowId. It is non-nullable, so it reads 0 when
        /// not set, and it is one of the serialized members.
        /// </summary>
        [DataMember]
        public int PadOrderKey { get; set; }
        /// <summary>
        /// Backing fields for the nullable properties below; each property passes values straight
        /// through with no checks.
        /// </summary>
        private int? _flowId;
        private string _iPadId;
        private int? _iPadKey;
        private string _tableNo;
        private string _dishNo;
        private string _dishSpec;
        /// <summary>
        /// Quantity and price fields start at 0, so .Value can be read on a new instance without a
        /// null check until a caller assigns null.
        /// </summary>
        private decimal? _dishQnty = 0;
        private decimal? _salePrice = 0;
        /// <summary>
        /// _addPrice backs addPrice, the only property in this backed group that is marked
        /// [DataMember].
        /// </summary>
        private decimal? _addPrice = 0;
        /// <summary>
        /// A new instance reports 100 here rather than null, so a freshly built object looks the
        /// same as one whose caller set 100.
        /// </summary>
        private int? _int_discount = 100;
        private string _suitFlag;
        private string _suitNo;
        private decimal? _suitAddPrice = 0;
        
        /// <summary>
        /// flowID
        /// </summary>
        public int? flowId
        {
            set { _flowId = value; }
            get { return _flowId; }
        }
        /// <summary>
        /// ipad唯一
        /// </summary>
        public string iPadId
        {
            set { _iPadId = value; }
            get { return _iPadId; }
        }
        /// <summary>
        /// ipad递增-自己管理
        /// </summary>
        public int? iPadKey
        {
            set { _iPadKey = value; }
            get { return _iPadKey; }
        }
        /// <summary>
        /// 桌号
        /// </summary>
        public string tableNo
        {
            set { _tableNo = value; }
            get { return _tableNo; }
        }
        /// <summary>
        /// 菜号
        /// </summary>
        public string dishNo
        {
            set { _dishNo = value; }
            get { return _dishNo; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string dishSpec
        {
            set { _dishSpec = value; }
            get { return _dishSpec; }
        }
        /// <summary>
        /// 份数
        /// </summary>
        public decimal? dishQnty
        {
            set { _dishQnty = value; }
            get { return _dishQnty; }
        }
        /// <summary>
        /// 时价
        /// </summary>
        public decimal? salePrice
        {
            set { _salePrice = value; }
            get { return _salePrice; }
        }

        /// <summary>
        /// 加价
        /// </summary>
        [DataMember]
        public decimal? addPrice
        {
            set { _addPrice = value; }
            get { return _addPrice; }
        }

        /// <summary>
        /// 折扣
        /// </summary>
        public int? Int_discount
        {
            set { _int_discount = value; }
            get { return _int_discount; }
        }
        /// <summary>
        /// 套餐标志
        /// </summary>
        public string suitFlag
        {
            // suitFlag, suitNo and suitAddPrice are stored separately, and nothing in this class
            // ties suitAddPrice to salePrice or addPrice.
            set { _suitFlag = value; }
            get { return _suitFlag; }
        }
        /// <summary>
        /// 套餐号
        /// </summary>
        public string suitNo
        {
            set { _suitNo = value; }
            get { return _suitNo; }
        }
        /// <summary>
        /// 套餐单价
        /// </summary>
        public decimal? suitAddPrice
        {
            set { _suitAddPrice = value; }
            get { return _suitAddPrice; }
        }
        /// <summary>
        /// 时价菜标志
        /// </summary>
        public string specPriceFlag { get; set; }
        /// <summary>
        /// 是否是点位
        /// </summary>
        public string seatFlag { get; set; }
        /// <summary>
        /// 点位所属菜
        /// </summary>
        public string seatDishNo { get; set; }
        /// <summary>
        /// 赠送菜标志
        /// </summary>
        public string presentFlag { get; set; }
        /// <summary>
        /// 赠送人
        /// </summary>
        public string presentOperId { get; set; }
        /// <summary>
        /// 赠送前的菜号
        /// </summary>
        public string presentDishNo { get; set; }
        /// <summary>
        /// 赠送前的规格
        /// </summary>
        public string presentDishSpec { get; set; }
        /// <summary>
        /// 挂起标志
        /// </summary>
        public string suspendFlag { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobileNo { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string operId { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? operDate { get; set; }
        /// <summary>
        /// 菜加到已下单状态
        /// </summary>
        public string flag { get; set; }

        /// <summary>
        /// 检查项
        /// </summary>
        public string checkText { get; set; }

        /// <summary>
        /// The constructor does nothing, so all defaults come from the field initializers above.
        /// The cooking-method members after it start as null strings, and Qty starts at 0. Qty is
        /// independent of dishQnty, so setting one does not change the other.
        /// </summary>
        public t_ipad_order_makememo()
        { }
        #endregion Model
        #region 做法Model 2014-11-13

        /// <summary>
        /// 做法ID
        /// </summary>
        [DataMember]
        public string MakeId { get; set; }

        /// <summary>
        /// 做法名称
        /// </summary>
        [DataMember]
        public string MakeMemo { get; set; }

        /// <summary>
        /// 份数
        /// </summary>
        [DataMember]
        public decimal Qty { get; set; }

        /// <summary>
        /// 类型(统一销售改状态时查询的临时类型)
        /// </summary>
        [DataMember]
        public string Type { get; set; }
        #endregion
    }
}
