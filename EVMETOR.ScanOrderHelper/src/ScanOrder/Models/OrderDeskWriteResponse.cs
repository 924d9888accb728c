/*
 * Empty response contract with no data members to serialize.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderDeskWriteResponse
    {
    }
}
