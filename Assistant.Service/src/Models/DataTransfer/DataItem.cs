/*
 * Serializable carrier for one table in a data transfer: the table and branch, the flow ids, the
 * rows themselves, and result figures such as error text, affected row count and elapsed seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Assistant.Service.Models.DataTransfer
{
    [Serializable]
    public class DataItem
    {
        public string TableName { get; set; }
        public string DispalyName { get; set; }
        /// <summary>
        /// 要下载的门店编号
        /// </summary>
        public string BranchNo { get; set; }
        public DownloadType DownloadType { get; set; }
        public int ClientFlowId { get; set; }
        /// <summary>
        /// 服务器端开始流水
        /// </summary>
        public int ClientFlowId2 { get; set; }
        public DataTable Data { get; set; }
        public string Error { get; set; }
        public int EffectsRecordCount { get; set; }
        /// <summary>
        /// 耗时，单位为秒
        /// </summary>
        public decimal ElapsedTime { get; set; }

        /// <summary>
        /// 主键集合
        /// </summary>
        public IList<string> PrimaryKeyNames { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }

        public DataItem()
        {
            // Every new item starts as DownloadType.All until a caller changes it.
            DownloadType = DownloadType.All;
        }
    }
}
