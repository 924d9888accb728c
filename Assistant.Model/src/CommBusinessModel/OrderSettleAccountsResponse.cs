/*
 * A data-contract reply type that declares no members, so its serialized form carries no data.
 */
using System;
using System.Runtime.Serialization;

namespace Assistant.Model.CommBusinessModel
{
    [DataContract]
    [Serializable]
    public class OrderSettleAccountsResponse
    {
    }
}
