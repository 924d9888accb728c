/*
 * Empty request contract; it declares no data members and serializes as an empty object.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class ItemBigClsRequest
    {
    }
}
