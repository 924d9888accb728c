/*
 * Dish write request that pairs one master base_t_order_dish record with its base_t_order_detail
 * lines, both exposed as public DataMember fields.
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
    public class OrderDishWriteRequest
    {
        [DataMember]
        public base_t_order_dish master;

        [DataMember]
        public List<base_t_order_detail> lstData;

    }

}
