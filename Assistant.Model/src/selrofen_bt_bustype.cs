/*
 * DataContract row for a business type: its code, its name and a start value that is kept as a
 * string, not a DateTime.
 */
using System.Runtime.Serialization;
using System;

namespace Assistant.Model
{
    [DataContract, Serializable]
    public class selrofen_bt_bustype
    {
        /// <summary>
        ///营业类型代码 - 主键字段（不能为空）
        /// </summary>
        [DataMember]
        public string ch_bustype { get; set; }

        /// <summary>
        ///营业类型名称
        /// </summary>
        [DataMember]
        public string vch_name { get; set; }

        [DataMember]
        public string dt_begin { get; set; }
    }
}
