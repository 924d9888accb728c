/*
 * Request model carrying one string, serializable through both DataContractSerializer and binary
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class GiftGoodsQueryRequest
    {
        /// <summary>
        /// With no Name given, the serialized key stays expt_gift_no_array.
        /// </summary>
        [DataMember]
        public string expt_gift_no_array { get; set; }
    }
}
