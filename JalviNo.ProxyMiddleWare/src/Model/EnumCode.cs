namespace JalviNo.ProxyMiddleWare.Model
{
    /// <summary>
	/// 结果代码
	/// </summary>
	public enum EnumCode {
        /// <summary>
        /// 传入的参数不能为空
        /// </summary>
        传入参数不能为空 = -10000,
        /// <summary>
        /// 获取用户openID失败
        /// </summary>
        获取用户OpenID失败 = -10001,
        /// <summary>
        /// 用户OpenID未绑定会员
        /// </summary>
        用户OpenID未绑定会员 = -10002,
        /// <summary>
        /// 用户手机号不存在
        /// </summary>
        用户手机号不存在 = -10003,
        /// <summary>
        /// 验证码错误
        /// </summary>
        验证码错误 = -10004,
        /// <summary>
        /// 用户注册失败
        /// </summary>
        用户注册失败 = -10005,
        /// <summary>
        /// 会员注册失败
        /// </summary>
        会员注册失败 = -10006,
        /// <summary>
        /// 服务端不允许为空
        /// </summary>
        服务端不允许为空 = 0,
        /// <summary>
        /// 用户不存在或密码错误
        /// </summary>
        用户不存在或密码错误 = -1004,
        /// <summary>
        /// Member names double as the messages returned to callers, so keep them readable.
        /// </summary>
        微信异常 = -400,
        提示 = -9999,
        调试 = -9998,
	}
}
