namespace Assistant.Model
{
    /// <summary>
    /// 必须要进行一次远程验证的模型。
    /// </summary>
    public  class RemoteSecretModel
    {
        /// <summary>
        /// 本机IP
        /// </summary>
        public string RemoteIp { get; set; }

        /// <summary>
        /// 本地端口号
        /// </summary>
        public string RemotePort { get; set; }
        /// <summary>
        /// 远程密码
        /// </summary>
        public string RemotePwd { get; set; }

    }
}
