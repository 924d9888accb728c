/*
 * Empty request contract; its region declares no members to serialize.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MyShopSetShopIdRequest
    {
        #region nothing to do
        #endregion
    }
}
