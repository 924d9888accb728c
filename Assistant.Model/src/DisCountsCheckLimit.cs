/*
 * Three DataContract request shapes for discounts, each ending with operator and device strings: a
 * permission check for a whole-bill discount rate, a member discount entry keyed by bill and
 * table, and a whole-bill discount that carries a reason. They hold no logic, and every member is
 * marked DataMember, so all of them are serialized.
 */
using System.Runtime.Serialization;
using System;

namespace Assistant.Model
{
    /// <summary>
    /// 检查整单打折权限
    /// </summary>
    [DataContract, Serializable]
    public class DisCountsCheckLimit
    {
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string vch_operID { get; set; }

        /// <summary>
        /// 打折值
        /// </summary>
        [DataMember]
        public decimal num_discount { get; set; }

        /// <summary>
        /// A plain string with no default; it stays null unless the caller sets it.
        /// </summary>
        [DataMember]
        public string device { get; set; }
    }

    /// <summary>
    /// 会员优惠明细录入
    /// </summary>
    [DataContract, Serializable]
    public class DisCountsMember
    {
        /// <summary>
        /// 账单号
        /// </summary>
        [DataMember]
        public string billno { get; set; }

        /// <summary>
        /// 餐台号
        /// </summary>
        [DataMember]
        public string tableno { get; set; }

        /// <summary>
        /// 会员代号
        /// </summary>
        [DataMember]
        public string as_memberno { get; set; }

        /// <summary>
        ///会员标示
        /// </summary>
        [DataMember]
        public string as_hqflag { get; set; }

        /// <summary>
        ///优惠小项类型
        /// </summary>
        [DataMember]
        public string ch_typeno { get; set; }

        /// <summary>
        ///优惠类别
        /// </summary>
        [DataMember]
        public string ch_attribute { get; set; }

        /// <summary>
        ///优惠标识 0 折扣优惠 1 方案优惠
        /// </summary>
        [DataMember]
        public string ch_favourable { get; set; }

        /// <summary>
        ///折扣标记
        /// </summary>
        [DataMember]
        public string ch_pricekind { get; set; }

        /// <summary>
        ///折扣数
        /// </summary>
        [DataMember]
        public int int_discount { get; set; }

        /// <summary>
        ///优惠方案代码
        /// </summary>
        [DataMember]
        public string ch_projectno { get; set; }

        /// <summary>
        ///经办人
        /// </summary>
        [DataMember]
        public string operId { get; set; }

        [DataMember]
        public string device { get; set; }
    }


    /// <summary>
    /// Whole-bill discount request. It has the same bill, table, operator and device fields as
    /// DisCountsMember, but a free-text reason replaces the member and scheme codes.
    /// </summary>
    [DataContract, Serializable]
    public class DisCountsWhole
    {
        [DataMember]
        public string billno { get; set; }

        [DataMember]
        public string tableno { get; set; }

        /// <summary>
        /// Declared decimal despite the int prefix, so a rate such as 8.5 survives serialization;
        /// DisCountsMember.int_discount is an int and holds whole numbers only.
        /// </summary>
        [DataMember]
        public decimal int_discount { get; set; }

        /// <summary>
        /// Free-text reason stored with the discount; nothing here requires it, so it may be null
        /// or empty.
        /// </summary>
        [DataMember]
        public string as_reason { get; set; }

        [DataMember]
        public string vch_operID { get; set; }

        [DataMember]
        public string device { get; set; }
    }
}
