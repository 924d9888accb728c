using System;

namespace Assistant.Garlario.Branch.Context
{
    /// <summary>
    /// 扩展业务异常
    /// </summary>
    public class AddonException : Exception
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="message"></param>
        public AddonException(string message) : base(message) { }
    }
}
