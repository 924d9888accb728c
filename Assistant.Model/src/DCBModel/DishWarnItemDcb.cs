/*
 * Describes one dish's stock-warning row for DataContract serialization. It pairs the dish code,
 * name, spec and unit with three decimal quantities: the sell-out limit, the amount sold and the
 * warning threshold.
 */
using System;

using System.Runtime.Serialization;

namespace Assistant.Model.DCBModel
{
    /// <summary>
    /// DataContract makes serialization opt-in, so only members marked DataMember are written;
    /// Serializable covers the binary formatters.
    /// </summary>
    [DataContract, Serializable]
    public class DishWarnItemDcb
    {
        /// <summary>
        /// 菜品编码
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }

        /// <summary>
        /// 菜品名称
        /// </summary>
        [DataMember]
        public string vch_dishname { get; set; }

        [DataMember]
        public string vch_spec { get; set; }

        /// <summary>
        /// 规格名称
        /// </summary>
        [DataMember]
        public string vch_unitname { get; set; }

        /// <summary>
        /// 估清数量
        /// </summary>
        [DataMember]
        public decimal num_warn { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        [DataMember]
        public decimal num_sale { get; set; }

        /// <summary>
        /// 预警数量
        /// </summary>
        [DataMember]
        public decimal num_warn_inform { get; set; }
    }
}
