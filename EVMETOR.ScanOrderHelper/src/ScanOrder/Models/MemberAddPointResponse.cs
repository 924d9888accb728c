/*
 * Empty response contract with no data members to serialize.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberAddPointResponse
    {
    }
}
