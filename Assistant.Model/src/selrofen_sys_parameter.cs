using System;

using System.Runtime.Serialization;

namespace Assistant.Model
{
    /// <summary>
    /// 经营参数设置
    /// </summary>
    [DataContract, Serializable]
    public class selrofen_sys_parameter
    {
        /// <summary>
        /// 参数编码
        /// </summary>
        [DataMember]
        public string vch_parameter { get; set; }

       /// <summary>
       /// 参数值
       /// </summary>
        [DataMember]
        public string vch_value { get; set; }

        /// <summary>
        /// 参数说明
        /// </summary>
        public string vch_explain { get; set; }
    }

}
