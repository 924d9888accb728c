/*
 * Order fetch response returning base_order_get_detail rows in lstData; the list stays null until
 * it is set.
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
    public class OrderGetResponse
    {
        [DataMember]
        public List<base_order_get_detail> lstData { get; set; }//点的哪些菜
    }
}
