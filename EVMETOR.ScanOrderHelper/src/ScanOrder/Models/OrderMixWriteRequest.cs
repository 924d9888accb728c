/*
 * Combined write request that bundles a desk record, a dish master record and its detail lines
 * into one contract, all as public DataMember fields.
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
    public class OrderMixWriteRequest
    {
        [DataMember]
        public base_t_order_desk order_desk;

        [DataMember]
        public base_t_order_dish order_dish;

        [DataMember]
        public List<base_t_order_detail> lstData;
    }
}
