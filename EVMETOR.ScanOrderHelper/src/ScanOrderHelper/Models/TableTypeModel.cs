using System;

namespace Assistant.ScanOrderHelper.Models
{
    /// <summary>
    /// 桌台类型名称
    /// </summary>
    [Serializable]
    public class TableTypeModel
    {

        /// <summary>
        /// 桌台类型编号
        /// </summary>
        public virtual string Typeno { set; get; }
        /// <summary>
        /// 桌台类型
        /// </summary>
        public virtual string Typename { set; get; }
        /// <summary>
        /// 桌台图片名称
        /// </summary>
        public virtual string Picname { set; get; }


    }
}
