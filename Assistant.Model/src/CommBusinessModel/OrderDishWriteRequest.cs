/*
 * A data-contract message that carries one order header in master and its detail lines in lstData,
 * both serialized as public fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
    public class OrderDishWriteRequest
    {
        [DataMember]
        public base_t_order_dish master;

        [DataMember]
        public List<base_t_order_detail> lstData;
    }
}
