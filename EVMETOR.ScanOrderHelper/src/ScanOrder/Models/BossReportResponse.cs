/*
 * Holds the branch report rows returned for a report query; lstData stays null when the payload
 * omits it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    [Serializable]
    [DataContract]
    public class BossReportResponse
    {
        /// <summary>
        /// 分店经营情况数组
        /// </summary>
        [DataMember]
        public List<base_boss_report> lstData { get; set; }
    }
}
