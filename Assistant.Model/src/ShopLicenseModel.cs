namespace Assistant.Model
{
    /// <summary>
    /// 授权码模型。
    /// </summary>
   public class ShopLicenseModel
    {

        /// <summary>
        ///锁号
        /// </summary>
        public string LockNo { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerializeNo { set; get; }

        /// <summary>
        /// 状态
        /// </summary>
        public string LockState { set; get; }

        /// <summary>
        /// 注册次数
        /// </summary>
        public int RegistCount { set; get; }

        /// <summary>
        /// 授权人
        /// </summary>
        public string Authorizer { set; get; }
        /// <summary>
        /// 域名
        /// </summary>
        public string Area { set; get; }
        /// <summary>
        /// 注册时间
        /// </summary>
        public string RegistedTime { set; get; }
        /// <summary>
        /// 购买日期
        /// </summary>
        public string BoughtTime { set; get; }
        /// <summary>
        /// 代理名称
        /// </summary>
        public string AgentName { set; get; }
        /// <summary>
        /// 门店数量
        /// </summary>
        public int ShopsCount { set; get; }
        /// <summary>
        /// 商户编码
        /// </summary>
        public string MCode { set; get; }
        /// <summary>
        /// 代理反编码
        /// </summary>
        public string AgentCode { set; get; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string ValidCode { set; get; }
        /// <summary>
        /// 服务端口
        /// </summary>
        public string ServicePorts { set; get; }

        /// <summary>
        ///  验证信息是否成功。
        /// </summary>
        public bool ValidateState { set; get; }

        /// <summary>
        ///  验证信息
        /// </summary>
        public string Message { set; get; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { set; get; }
    }
}
