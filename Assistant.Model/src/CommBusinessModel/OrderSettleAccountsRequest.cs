/*
 * A data-contract message whose only member is a list of base_wxsf_checkout_tmp_detail payment
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
    public class OrderSettleAccountsRequest
    {
        [DataMember]
        public List<base_wxsf_checkout_tmp_detail> lstData { get; set; }
    }
}
