using JALVINO.BCP;
using JalviNo.ProxyMiddleWare.Model;
using System;
using System.Resources;

namespace JalviNo.ProxyMiddleWare.Interfaces {
    /// <summary>
    /// 中心统一认证系统服务
    /// </summary>
    public interface IProxyMemberService: ISocketServiceBase {
        /// <summary>
        /// 手机号注册会员并绑定
        /// </summary>
        /// <param name="Phone"></param>
        /// <param name="openID"></param>
        /// <returns></returns>
        APIResult Register(string Phone, string openID);
        /// <summary>
        /// 获取绑定会员
        /// </summary>
        /// <param name="openId"></param>
        /// <returns></returns>
        APIResult GetMember(string openId);
        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="Phone"></param>
        /// <returns></returns>
        APIResult GetPhoneCode(string Phone);
        /// <summary>
        /// 无验证码绑定手机号
        /// </summary>
        /// <param name="openId"></param>
        /// <param name="Phone"></param>
        /// <returns></returns>
        APIResult BindMemberTel(string openId, string Phone);
        /// <summary>
        /// The code-checked counterpart of BindMemberTel. The Code argument comes first, ahead of
        /// openId and Phone.
        /// </summary>
        APIResult BindMemberTel_Code(string Code, string openId, string Phone);
        /// <summary>
        /// 积分列表
        /// </summary>
        /// <param name="memberNo"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        APIResult GetPointList(string memberNo, int startIndex, int endIndex);
        /// <summary>
        /// 充值列表
        /// </summary>
        /// <param name="memberNo"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        APIResult GetRechargeLog(string memberNo, int startIndex, int endIndex);
        /// <summary>
        /// 返点列表
        /// </summary>
        /// <param name="memberNo"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        APIResult GetAmountLog(string memberNo, int startIndex, int endIndex);
        /// <summary>
        /// 优惠券全部/优惠券使用
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="memberNo"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        APIResult GetCouponLog(string Type, string memberNo, int startIndex, int endIndex);
        /// <summary>
        /// Takes a plain string and returns the common result, unlike the other members here.
        /// </summary>
        APIResult TestMQ(string str);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="Phone"></param>
        /// <returns></returns>
        APIResult QueryCode(string Phone);
    }
}
