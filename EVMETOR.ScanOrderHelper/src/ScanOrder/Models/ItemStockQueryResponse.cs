/*
 * Response contract returning base_t_item_stock records in lstData, the same record type as the
 * request's item list.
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
    public class ItemStockQueryResponse
    {
        [DataMember]
        public List<base_t_item_stock> lstData { get; set; }
    }
}
