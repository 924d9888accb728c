/*
 * A data-contract reply to an order write, carrying three strings: result, return_message and
 * is_opentable.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
    public class OrderDishWriteResponse
    {
        [DataMember]
        public string result { get; set; }

        [DataMember]
        public string return_message { get; set; }

        [DataMember]
        public string is_opentable { get; set; }
    }
}
