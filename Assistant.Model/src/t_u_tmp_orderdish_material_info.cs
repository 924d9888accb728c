/*
 * Data-contract record for a material option with an int_id, a material number, name and unit
 * number, and a Y/N/S add flag.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [Serializable]
    [DataContract]
    public class t_u_tmp_orderdish_material_info
    {

        [DataMember]
        public int int_id { get; set; }

        [DataMember]
        public string ch_materialno { get; set; }

        [DataMember]
        public string vch_materialname { get; set; }

        [DataMember]
        public string ch_material_unitno { get; set; }

        [DataMember]
        public string ch_addflag { get; set; }//客户端默认不选中（Y,N,S）
    }

}
