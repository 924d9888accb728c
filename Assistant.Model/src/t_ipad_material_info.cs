/*
 * Serializable data contract for one material entry, carrying an int key, a material number, name
 * and unit, and a single-letter add flag.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    [DataContract]
    public class t_ipad_material_info
    {
        /// <summary>
        /// Ipad_key is a plain int, so an unset key reads 0.
        /// </summary>
        [DataMember]
        public int Ipad_key { get; set; }

        [DataMember]
        public string Material_no { get; set; }

        [DataMember]
        public string Material_name { get; set; }

        [DataMember]
        public string Material_unit { get; set; }

        [DataMember]
        public string AddFlag { get; set; }//客户端默认不选中（Y,N,S）
    }
}
