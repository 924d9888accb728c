using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 打印备注
    /// </summary>
    [Serializable]
    [DataContract]
    public class t_u_tmp_orderdish_print_memo
    {
        /// <summary>
        /// ch_no below is a string, so ordering by it is textual: "10" sorts before "2" unless the
        /// numbers are zero-padded.
        /// </summary>
        [DataMember]
        public int int_id { get; set; }

        /// <summary>
        /// 顺序编号
        /// </summary>
        [DataMember]
        public string ch_no { get; set; }

        /// <summary>
        /// 打印内容
        /// </summary>
        [DataMember]
        public string vch_print_memo { get; set; }

        /// <summary>
        /// 加价数量
        /// </summary>
        [DataMember]
        public decimal num { get; set; }

        /// <summary>
        /// 上菜加价金额
        /// </summary>
        [DataMember]
        public decimal num_price_add { get; set; }

        /// <summary>
        /// 类型（临时菜单ID）
        /// </summary>
        [DataMember]
        public string ch_type { get; set; }
    }
}
