using System;

namespace Assistant.Model
{
    /// <summary>
    /// Marked Serializable only, so binary serialization copies both fields.
    /// </summary>
    [Serializable]
    public class MemberManageInfo
    {
        /// <summary>
        /// 会员号
        /// </summary>
        public string MemberNo { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        public string OperId { get; set; }
    }
}
