/*
 * Response that inherits the base_t_item_info fields of a single item and also carries a list of
 * them in lstData.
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
    public class ItemQueryResponse : base_t_item_info
    {
        [DataMember]
        public List<base_t_item_info> lstData { get; set; }
    }
}
