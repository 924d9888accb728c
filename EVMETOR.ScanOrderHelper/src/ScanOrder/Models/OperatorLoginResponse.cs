/*
 * Login response returning a plain list of strings in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OperatorLoginResponse
    {
        [DataMember]
        public List<string> lstData { get; set; }
    }
}
