using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// ipad点菜模型
    /// </summary>
    [DataContract]
    [Serializable()]
    public class t_ipad_orderdish
    {

        /// <summary>
        /// 唯一标识
        /// </summary>
        [DataMember]
        public int flowId { get; set; }

        /// <summary>
        /// ipad唯一标识
        /// </summary>
        [DataMember]
        public string iPadId { get; set; }

        /// <summary>
        /// ipad菜品key
        /// </summary>
        [DataMember]
        public int? iPadKey { get; set; }

        /// <summary>
        /// 餐台号
        /// </summary>
        [DataMember]
        public string tableNo { get; set; }

        /// <summary>
        /// 菜品编号
        /// </summary>
        [DataMember]
        public string dishNo { get; set; }

        /// <summary>
        /// 菜品规格
        /// </summary>
        [DataMember]
        public string dishSpec { get; set; }

        /// <summary>
        /// 菜品数量
        /// </summary>
        [DataMember]
        public decimal? dishQnty { get; set; }

        /// <summary>
        /// 销售价格
        /// </summary>
        [DataMember]
        public decimal? salePrice { get; set; }

        /// <summary>
        /// 做法附加价格
        /// </summary>
        [DataMember]
        public decimal? addPrice { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public int? Int_discount { get; set; }

        /// <summary>
        /// 菜品套餐标识
        /// </summary>
        [DataMember]
        public string suitFlag { get; set; }

        /// <summary>
        /// 套菜编码
        /// </summary>
        [DataMember]
        public string suitNo { get; set; }

        /// <summary>
        /// 套菜附加价格
        /// </summary>
        [DataMember]
        public decimal? suitAddPrice { get; set; }

        /// <summary>
        /// 临时菜标志
        /// </summary>
        [DataMember]
        public string TemporaryFlag { get; set; }

        /// <summary>
        /// 特价菜：Y
        /// </summary>
        [DataMember]
        public string specPriceFlag { get; set; }

        /// <summary>
        /// 部分厅房模式: Y/N
        /// </summary>
        [DataMember]
        public string seatFlag { get; set; }

        /// <summary>
        /// 部分厅房模式下关联菜品的编码
        /// </summary>
        [DataMember]
        public string seatDishNo { get; set; }

        /// <summary>
        /// 赠送菜标识： Y/N/R
        /// </summary>
        [DataMember]
        public string presentFlag { get; set; }

        /// <summary>
        /// 赠送菜操作人
        /// </summary>
        [DataMember]
        public string presentOperId { get; set; }

        /// <summary>
        /// 赠送菜品编码
        /// </summary>
        [DataMember]
        public string presentDishNo { get; set; }

        /// <summary>
        /// 赠送菜品的规格
        /// </summary>
        [DataMember]
        public string presentDishSpec { get; set; }

        /// <summary>
        /// 暂缓标识：Y/N
        /// </summary>
        [DataMember]
        public string suspendFlag { get; set; }

        /// <summary>
        /// 会员号
        /// </summary>
        [DataMember]
        public string mobileNo { get; set; }

        /// <summary>
        /// 操作员编码
        /// </summary>
        [DataMember]
        public string operId { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMember]
        public DateTime? operDate { get; set; }

        /// <summary>
        /// 标志
        /// </summary>
        [DataMember]
        public string flag { get; set; }

        /// <summary>
        /// 验证必需
        /// </summary>
        [DataMember]
        public string checkText { get; set; }

        /// <summary>
        /// 下赠送单原因
        /// </summary>
        [DataMember]
        public string presentReason { get; set; }

        /// <summary>
        /// 菜品做法、备注等
        /// </summary>
        [DataMember]
        public IList<t_ipad_order_makememo> Memos { get; set; }

        /// <summary>
        /// 菜品原材料料
        /// </summary>
        [DataMember]
        public IList<t_ipad_material_info> Materials { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        [DataMember]
        public string dishName { get; set; }

        /// <summary>
        /// 菜品单位编码
        /// </summary>
        [DataMember]
        public string unitNo { get; set; }

        /// <summary>
        /// 菜品单位名称
        /// </summary>
        [DataMember]
        public string unitName { get; set; }

        /// <summary>
        /// 菜品状态： 1停产 2试卖 3沽清 8换价 9是赠菜
        /// </summary>
        [DataMember]
        public string dishState { get; set; }

        /// <summary>
        /// 称重菜标识（Y为称重菜）
        /// </summary>
        [DataMember]
        public string GetWeight_flag { get; set; }

        /// <summary>
        /// 三单位菜标识（Y为三单位菜）
        /// </summary>
        [DataMember]
        public string DoubleUnit_flag { get; set; }

        /// <summary>
        /// 称重单位编码
        /// </summary>
        [DataMember]
        public string DoubleUnit { get; set; }

        /// <summary>
        /// 数量2
        /// </summary>
        [DataMember]
        public decimal? dishQnty2 { get; set; }
    }
}
