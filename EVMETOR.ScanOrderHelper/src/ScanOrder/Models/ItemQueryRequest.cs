/*
 * Item query filter sent as a data contract: branch number, item code, item class code and an
 * operation type, all as strings.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class ItemQueryRequest
    {
        [DataMember]
        public string branch_no { get; set; }
        [DataMember]
        public string item_no { get; set; }//商品编码
        [DataMember]
        public string item_clsno { get; set; }//商品分类编码
        [DataMember]
        public string oper_type { get; set; }//查询类型 2调拨查询
    }
}
