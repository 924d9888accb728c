/*
 * Response contract whose lstData carries a list of base_t_item_type records from the data-access
 * layer.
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
    public class ItemBigClsResponse
    {
        [DataMember]
        public List<base_t_item_type> lstData { get; set; }
    }
}
