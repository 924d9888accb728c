/*
 * Desk-status response carrying a single base_table_status record in Data rather than a list.
 */
using System;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class MemberGetDeskStatusByTableResponse
    {
        [DataMember]
        public base_table_status Data { get; set; }
    }
}
