using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// ipad预约预订企业点菜模型
    /// </summary>
    [DataContract]
    [Serializable()]
    public class t_ipad_selrofen_u_tmp_orderdish
    {

        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public int int_id { get; set; }

        /// <summary>
        /// 菜品编码
        /// </summary>
        [DataMember]
        public string ch_dishno { get; set; }

        /// <summary>
        /// 菜品规格
        /// </summary>
        [DataMember]
        public string vch_spec { get; set; }

        /// <summary>
        /// 菜品数量
        /// </summary>
        [DataMember]
        public decimal num_num { get; set; }

        /// <summary>
        /// 菜品价格
        /// </summary>
        [DataMember]
        public decimal num_price { get; set; }

        /// <summary>
        /// 做法附加价格
        /// </summary>
        [DataMember]
        public decimal num_price_add { get; set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public int int_discount { get; set; }

        /// <summary>
        /// 菜品套餐标识
        /// </summary>
        [DataMember]
        public string ch_suitflag { get; set; }

        /// <summary>
        /// 套菜编码
        /// </summary>
        [DataMember]
        public string ch_suitno { get; set; }

        /// <summary>
        /// 临时菜标志
        /// </summary>
        [DataMember]
        public string ch_consult { get; set; }

        /// <summary>
        /// 赠送标识
        /// </summary>
        [DataMember]
        public string ch_presentflag { get; set; }

        /// <summary>
        /// 暂缓标识
        /// </summary>
        [DataMember]
        public string ch_hungflag { get; set; }

        /// <summary>
        /// 部分厅房模式标识
        /// </summary>
        [DataMember]
        public string ch_seat { get; set; }

        /// <summary>
        /// 部分厅房模式菜品编码
        /// </summary>
        [DataMember]
        public string ch_seatdishno { get; set; } 

    }
}
