using System;
using System.Runtime.Serialization;

namespace Assistant.ScanOrder.Models
{
    /// <summary>
    /// Manager report query. sdt, edt and the code fields are strings, so their formats and allowed
    /// values are not checked here.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BossReportRequest
    {
        /// <summary>
        /// Json.NET calls this constructor, so operid defaults to empty when absent.
        /// DataContractSerializer runs neither constructors nor initializers, so there it stays
        /// null.
        /// </summary>
        public BossReportRequest() { }
        /// <summary>
        /// 查询类型
        /// </summary>
        [DataMember]
        public string oper_type { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        [DataMember]
        public string shopid { get; set; }

        /// <summary>
        /// 店面编号（orgcode）
        /// </summary>
        [DataMember]
        public string branchno { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        public string sdt { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        public string edt { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public int itemnum { get; set; }
        /// <summary>
        /// 是否沽清(0否，1是)
        /// </summary>
        [DataMember]
        public string ishot { get; set; }
        /// <summary>
        /// 菜品类型(0单菜1套菜)
        /// </summary>
        [DataMember]
        public string item_type { get; set; }
        /// <summary>
        /// 区域类型(0分类 1店面 2区域)
        /// </summary>
        [DataMember]
        public string ranktype { get; set; }
        /// <summary>
        /// 时间类型：1 小时，24 分钟
        /// </summary>
        [DataMember]
        public string timetype { get; set; }

        /// <summary>
        /// 小时数
        /// </summary>
        [DataMember]
        public int timepart { get; set; }

        /// <summary>
        /// 按天   0 营业    1 自然
        /// </summary>
        [DataMember]
        public string datetype { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        public string type { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember]
        public string operid { get; set; } = string.Empty;
    }
}
