/*
 * Query result that holds a bill's dish rows, its bill memos and its bill number; billNo is a
 * field, not a property, and starts as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.Model
{
    [DataContract, Serializable]
    public class OrderDishesQuery
    {
        [DataMember]
        public List<t_ipad_orderdish> dishes { get; set; }
        [DataMember]
        public List<t_ipad_order_makememo> billmemos { get; set; }
        [DataMember]
        public string billNo = null;
    }
}
