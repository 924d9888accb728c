using System;

namespace Assistant.Model
{
    /// <summary>
    /// 查询餐台信息实体
    /// </summary>
    [Serializable()]
    public class TableManageType
    {

        /// <summary>
        /// 餐台类型编码
        /// </summary>
        public string TableTypeNo { get; set; }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public string OperId { get; set; }
    }
}
