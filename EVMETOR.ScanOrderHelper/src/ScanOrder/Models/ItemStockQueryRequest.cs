/*
 * Stock query request that names a branch, an operation type, an item class code and a list of
 * base_t_item_stock entries to look up. All four members are serialized, and any of them may be
 * left null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class ItemStockQueryRequest
    {
        ///<summary>
        ///查询类型 2调拨查询
        ///</summary> 
        [DataMember]
        public string oper_type { get; set; }


        ///<summary>
        ///门店号
        ///</summary> 
        [DataMember]
        public string branch_no { get; set; }


        ///<summary>
        ///商品清单
        ///</summary> 
        [DataMember]
        public List<base_t_item_stock> item_no_list { get; set; }


        ///<summary>
        ///商品分类编码
        ///</summary> 
        [DataMember]
        public string item_clsno { get; set; }
    }
}
