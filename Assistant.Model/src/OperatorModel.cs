using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Assistant.Model
{
    /// <summary>
    /// Login identity; the password travels as a plain string in this model, so anything that
    /// serializes it also serializes the password.
    /// </summary>
    [System.Serializable]
    public class OperatorModel
    {
        /// <summary>
        /// 分店代号
        /// </summary>
        public string FactoryNo { get; set; }

        /// <summary>
        /// 机台代号
        /// </summary>
        public string MachineNo { get; set; }

        /// <summary>
        /// 操作员代号
        /// </summary>
        public string OperId { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}
