/*
 * Holds static callbacks through which this service layer reaches table, dish, member, user and
 * payment operations supplied elsewhere in the host. Each property is a Func delegate that stays
 * null until other code assigns it, so invoking one before it is set throws a
 * NullReferenceException.
 */
using System;
using Assistant.Model;
using Newtonsoft.Json.Linq;
using EvmetorWxpayCore;

namespace Assistant.Service.Business
{
    /// <summary>
    /// APP Delegate
    /// </summary>
    public static class MobileHelper
    {

        #region 餐台操作

        /// <summary>
        /// Takes the table request as JSON and reports the outcome as a bool.
        /// </summary>
        public static Func<JObject, bool> OpenTable { get; set; }


        /// <summary>
        /// 换台
        /// </summary>
        public static Func<JObject, string, string> ChangeTable { get; set; }


        /// <summary>
        /// 并台
        /// </summary>
        public static Func<JObject, string> MergeTable { get; set; }

        #endregion

        #region 获取POS信息

        /// <summary>
        /// Takes no input and returns the POS mode as a flag.
        /// </summary>
        public static Func<bool> GetPosMode { get; set; }


        /// <summary>
        /// 获取分店信息
        /// </summary>
        public static Func<string> GetBranchName { get; set; }

        #endregion

        #region 菜品操作

        /// <summary>
        /// 下单
        /// </summary>
        public static Func<JObject, string> SaveMakeOut { get; set; }




        /// <summary>
        /// 退菜
        /// </summary>
        public static Func<JObject, bool> ReturnDish { get; set; }


        /// <summary>
        /// 抹零计算
        /// </summary>
        public static Func<JObject, decimal> CalcuateWipeZero { get; set; }

        #endregion

        #region 会员操作

        /// <summary>
        /// 会员查询
        /// </summary>
        public static Func<string, string> MemberQuery { get; set; }

        #endregion

        #region 用户操作

        /// <summary>
        /// 登录验证
        /// </summary>
        public static Func<JObject, string> Login { get; set; }


        /// <summary>
        /// 密码修改
        /// </summary>
        public static Func<JObject, string> ChangePassword { get; set; }

        #endregion

        #region 扫码支付

        #region 支付宝

        /// <summary>
        /// Both scan-to-pay callbacks take the payment request as JSON and return a string, like
        /// the other JSON-based entries.
        /// </summary>
        public static Func<JObject, string> GetAliPayUrl { get; set; }

        #endregion

        #region 微信支付

        public static Func<JObject, string> GetWeChatUrl { get; set; }
        #endregion

        #endregion

        //人民币付款
        public static Func<JObject, string> RmbPay { get; set; }
    }
}
