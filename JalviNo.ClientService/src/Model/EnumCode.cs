namespace JalviNo.ClientService.Model
{
    public enum EnumCode
    {
        /// <summary>
        /// 参数不能为空
        /// </summary>
        传入参数不能为空 = -10000,
        /// <summary>
        /// 根据code获取用户OpenID失败
        /// </summary>
        获取用户OpenID失败 = -10001,
        /// <summary>
        /// 用户OpenID未绑定会员
        /// </summary>
        用户OpenID未绑定会员 = -10002,
        /// <summary>
        /// 手机号不存在
        /// </summary>
        用户手机号不存在 = -10003,
        /// <summary>
        /// 验证码错误
        /// </summary>
        验证码错误 = -10004,

        /// <summary>
        /// 服务端无数据
        /// </summary>
        服务端不允许为空 = 0,
        /// <summary>
        /// 微信异常
        /// </summary>
        微信异常 = -400,
        提示=-9999,
        调试 = -9998

    }
}
