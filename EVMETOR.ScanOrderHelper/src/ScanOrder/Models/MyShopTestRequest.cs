/*
 * Test request carrying a card id and an openid as its two serialized strings.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MyShopTestRequest
    {
        [DataMember]
        public string card_id { get; set; }
        [DataMember]
        public string openid { get; set; }
    }
}
