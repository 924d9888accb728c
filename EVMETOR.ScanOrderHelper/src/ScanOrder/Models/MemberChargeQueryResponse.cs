/*
 * Empty response contract; it declares no data members at all.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberChargeQueryResponse
    {
    }
}
