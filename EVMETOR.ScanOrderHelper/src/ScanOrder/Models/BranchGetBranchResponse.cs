/*
 * Serializable data-contract response that returns a list of base_t_branch_info records in
 * lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using DataAccess.Models;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class BranchGetBranchResponse
    {
        [DataMember]
        public List<base_t_branch_info> lstData { get; set; }
    }

}
