/*
 * Desk write request made entirely of inherited base_t_order_desk fields.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class OrderDeskWriteRequest : base_t_order_desk
    {
    }
}
