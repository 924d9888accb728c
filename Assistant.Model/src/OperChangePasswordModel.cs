using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Assistant.Model
{
    /// <summary>
    /// Both passwords are plain string properties and go out with any serialization of the object.
    /// </summary>
    [System.Serializable]
    public class OperChangePasswordModel
    {
        /// <summary>
        /// 操作员代号
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 原密码
        /// </summary>
        public string OldPassword { get; set; }
        /// <summary>
        /// 修改密码
        /// </summary>
        public string NewPassword { get; set; }

    }
}
