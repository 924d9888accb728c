/*
 * Response contract returning gift records in lstData; the list stays null unless the producer
 * sets it.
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
    public class GiftGoodsQueryResponse
    {
        [DataMember]
        public List<base_t_m_gift> lstData { get; set; }
    }
}
