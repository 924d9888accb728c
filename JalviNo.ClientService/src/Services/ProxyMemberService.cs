/*
 * Handles member requests: registration, member lookup, phone binding with or without an SMS code,
 * SMS code requests, and paged point, deposit, balance and coupon histories. Each method builds an
 * APIResult, returns early with ErrorToCode when input is blank, reads data through model
 * singletons reached by GetInstance, and passes an anonymous object to Success. GetPhoneCode
 * writes to the shared SMSDictionary.keyCode, and BindMemberTel_Code and QueryCode read from it,
 * so a code must be requested before it can be checked. Register, GetMember, BindMemberTel and
 * BindMemberTel_Code each add the same extras to the member record: points, decrypted balance and
 * coupon count.
 */
using PetaPoco.Infrastructure;
using PetaPoco.Infrastructure.Core;
using PetaPoco.Framework.Common;
using JalviNo.ClientService.Common;
using JalviNo.ProxyMiddleWare.Interfaces;
using JalviNo.ProxyMiddleWare.Model;
using JALVINO.BCP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace JalviNo.ClientService.Services
{
    /// <summary>
    /// 会员API
    /// </summary>
    public class ProxyMemberService : IProxyMemberService, ISocketServiceBase
    {
        /// <summary>
        /// 注册
        /// </summary>
        /// <returns></returns>
        public APIResult Register(string Phone, string openID)
        {
            // Registers the phone and openID, then returns the member found by openID with points,
            // balance and coupon count added.
            APIResult ret = new APIResult();

            if (string.IsNullOrWhiteSpace(Phone))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }

            string ErrorInfo = string.Empty;
            // On failure, the model's ErrorInfo text replaces Msg and both inputs are echoed in
            // Data, so the caller sees what was rejected.
            if (!MemberModel.GetInstance.Reister(Phone, openID, out ErrorInfo)) //注册会员相关信息
            {
                ret.ErrorToCode(EnumCode.会员注册失败);
                ret.Msg = ErrorInfo;
                ret.Data = new { Phone, openID };
                return ret;
            }

            Member result = MemberModel.GetInstance.GetActivityByName(openID);

            // The balance table is queried here with the phone value as its key.
            DataTable curAmount = MemberModel.GetInstance.GetMemberCuramount(Phone);
            // Only the first row is read; with no row, point and money keep the values that
            // GetActivityByName set.
            if (curAmount != null&&curAmount.Rows.Count>0)
            {
                // money = vch_amount point = num_point
                result.point = BaseClass.ConvertToDecimal(curAmount.Rows[0]["num_point"]);
                // vch_amount is stored encrypted, and DecryptAmount turns it into the money value;
                // num_point goes through ConvertToDecimal.
                result.money = EVMETORCommunicateEncrypt.DecryptAmount(curAmount.Rows[0]["vch_amount"].ToString());
            }
            string couponCount = MemberCouponModel.GetInstance.GetRecordCount(result.memberNo);
            // A null or empty count string becomes 0; any other value must parse as an integer, or
            // Convert.ToInt32 throws.
            result.ticketCount = string.IsNullOrEmpty(couponCount) ? 0 : Convert.ToInt32(couponCount);
            // Wrapping the record as { member = ... } makes callers read it under the "member"
            // key.
            var temp = new { member = result };
            ret.Success(temp);

            return ret;
        }

        /// <summary>
        /// 查询会员信息
        /// </summary>
        /// <returns></returns>
        public APIResult GetMember(string openId)
        {
            // Looks up the member bound to openId; a miss returns the not-bound code with openId
            // echoed in Data.
            APIResult ret = new APIResult();

            if (string.IsNullOrWhiteSpace(openId))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            Member result = MemberModel.GetInstance.GetActivityByName(openId);
            if (result == null)
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                ret.Data = new { openId };
                return ret;
            }
            // Balance is keyed by the member's memberNo here, not by the request value.
            DataTable curAmount = MemberModel.GetInstance.GetMemberCuramount(result.memberNo);
            if (curAmount != null && curAmount.Rows.Count>0)
            {
                // money = vch_amount point = num_point
                result.point = BaseClass.ConvertToDecimal(curAmount.Rows[0]["num_point"]);
                result.money = EVMETORCommunicateEncrypt.DecryptAmount(curAmount.Rows[0]["vch_amount"].ToString());
            }
            string couponCount = MemberCouponModel.GetInstance.GetRecordCount(result.memberNo);
            result.ticketCount = string.IsNullOrEmpty(couponCount) ? 0 : Convert.ToInt32(couponCount);
            var temp = new { member = result };
            ret.Success(temp);

            return ret;
        }


        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <returns></returns>
        public APIResult GetPhoneCode(string Phone)
        {
            #region
            // Requests an SMS code from a remote service through the URL that RequestURL builds,
            // and caches the returned code per phone.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(Phone))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }

            RequestURL requestURL = new RequestURL();
            string GetViladCodeURL = requestURL.GetViladCodeURL(Phone);
            // Sends a GET with an empty body and returns the raw reply text, which is parsed as
            // JSON below.
            string result = CommFunc.InovkeQuery("", GetViladCodeURL, "get");

            JObject resultObj = (JObject)JsonConvert.DeserializeObject(result);
            string msg = string.Empty;
            // State stays false unless ErrorNo is exactly "0"; when the parse gives null, it stays
            // false with an empty Msg.
            ret.State = false;
            if (resultObj != null)
            {
                // ErrorInfo does two jobs: on success it is the code that is cached and returned,
                // and on failure it is the error message.
                msg = resultObj["ErrorInfo"].ToString();
                string errorNo = resultObj["ErrorNo"].ToString();
                if (!string.IsNullOrEmpty(errorNo) && errorNo.Equals("0"))
                {
                    ret.State = true;
                    string oldCode = string.Empty;
                    // Any code stored earlier for this phone is removed before Add, so the
                    // dictionary keeps only the newest code per phone.
                    SMSDictionary.keyCode.TryGetValue(Phone, out oldCode);
                    if (!string.IsNullOrEmpty(oldCode))
                    {
                        SMSDictionary.keyCode.Remove(Phone);
                    }
                    SMSDictionary.keyCode.Add(Phone, msg);
                }
            }
            if (ret.State)
            {
                ret.Success(msg);
            }
            else
            {
                ret.Msg = msg;
            }

            return ret;
            #endregion
        }

        /// <summary>
        /// 绑定手机号
        /// </summary>
        /// <returns></returns>
        public APIResult BindMemberTel(string openId,string Phone)
        {
            // Binds openId to an existing member phone without any SMS code check.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(Phone))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            if (!MemberModel.GetInstance.ExistsMemberPhone(Phone))
            {
                ret.ErrorToCode(EnumCode.用户手机号不存在);
                ret.Data = Phone;
                return ret;
            }

            // A null result means the bind found no member, which is reported with the not-bound
            // code.
            Member result = MemberModel.GetInstance.BindMemberTel(openId, Phone);
            if (result==null)
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                ret.Data = new { openId };
                return ret;
            }
            DataTable curAmount = MemberModel.GetInstance.GetMemberCuramount(result.memberNo);
            if (curAmount != null && curAmount.Rows.Count > 0)
            {
                // money = vch_amount point = num_point
                result.point = BaseClass.ConvertToDecimal(curAmount.Rows[0]["num_point"]);
                result.money = EVMETORCommunicateEncrypt.DecryptAmount(curAmount.Rows[0]["vch_amount"].ToString());
            }
            string couponCount = MemberCouponModel.GetInstance.GetRecordCount(result.memberNo);
            result.ticketCount = string.IsNullOrEmpty(couponCount) ? 0 : Convert.ToInt32(couponCount);
            var temp = new { member = result };
            ret.Success(temp);

            return ret;
        }

        /// <summary>
        /// 绑定手机号
        /// </summary>
        /// <returns></returns>
        public APIResult BindMemberTel_Code(string Code, string openId, string Phone)
        {
            // Same flow as BindMemberTel, but all three inputs are required and the SMS code is
            // checked first.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(Code) || string.IsNullOrWhiteSpace(openId) || string.IsNullOrWhiteSpace(Phone))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }

            //验证码验证
            string oldCode = string.Empty;
            // Compares against the code cached by GetPhoneCode; a missing entry or any mismatch
            // (ordinal, case-sensitive) gives the code error.
            SMSDictionary.keyCode.TryGetValue(Phone, out oldCode);
            if (string.IsNullOrEmpty(oldCode) || !oldCode.Equals(Code))
            {
                ret.ErrorToCode(EnumCode.验证码错误);
                return ret;
            }

            // Because phone existence is checked after the code, a wrong code is reported before
            // an unknown phone.
            if (!MemberModel.GetInstance.ExistsMemberPhone(Phone))
            {
                ret.ErrorToCode(EnumCode.用户手机号不存在);
                return ret;
            }

            Member result = MemberModel.GetInstance.BindMemberTel(openId, Phone);
            if (result == null)
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                ret.Data = new { openId };
                return ret;
            }
            DataTable curAmount = MemberModel.GetInstance.GetMemberCuramount(result.memberNo);
            if (curAmount != null && curAmount.Rows.Count > 0)
            {
                // money = vch_amount point = num_point
                result.point = BaseClass.ConvertToDecimal(curAmount.Rows[0]["num_point"]);
                result.money = EVMETORCommunicateEncrypt.DecryptAmount(curAmount.Rows[0]["vch_amount"].ToString());
            }
            string couponCount = MemberCouponModel.GetInstance.GetRecordCount(result.memberNo);
            result.ticketCount = string.IsNullOrEmpty(couponCount) ? 0 : Convert.ToInt32(couponCount);
            var temp = new { member = result };
            ret.Success(temp);

            return ret;
        }

        /// <summary>
        /// 会员积分变动记录
        /// </summary>
        /// <returns></returns>
        public APIResult GetPointList(string memberNo, int startIndex, int endIndex)
        {
            // A startIndex or endIndex of 0 counts as missing, so (memberNo, 0, 10) returns the
            // empty-parameter code; negative values reach the model unchecked.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(memberNo) || startIndex.Equals(0) || endIndex.Equals(0))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            // An unknown memberNo reuses the not-bound code.
            if (!MemberModel.GetInstance.ExistsMember(memberNo))
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                return ret;
            }
            List<MemberPoint> result = new List<MemberPoint>();
            result = MemberPointModel.GetInstance.GetPointList(memberNo, startIndex, endIndex);
            // scorePoints holds the current point total; the field named memberNo carries the
            // record count from GetRecordCount for paging, not a member number.
            var temp = new { pointLogs = result , scorePoints = MemberModel.GetInstance.GetMemberPoint(memberNo), memberNo = MemberPointModel.GetInstance.GetRecordCount(memberNo) };
            ret.Success(temp);

            return ret;
        }



        /// <summary>
        /// 储值记录
        /// </summary>
        /// <returns></returns>
        public APIResult GetRechargeLog(string memberNo, int startIndex, int endIndex)
        {
            // Returns one page of deposit history under the pointLogs key, together with the
            // decrypted balance and the total record count.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(memberNo) || startIndex.Equals(0) || endIndex.Equals(0))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            if (!MemberModel.GetInstance.ExistsMember(memberNo))
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                return ret;
            }
            List<MemberDeposit> result = new List<MemberDeposit>();
            result = MemberDepositModel.GetInstance.GetRechargeLog(memberNo, startIndex, endIndex);
            // The balance is decrypted and then sent as a string.
            var temp = new { pointLogs = result , amount = EVMETORCommunicateEncrypt.DecryptAmount(MemberDepositModel.GetInstance.GetMemberAmount(memberNo)).ToString(), memberNo = MemberDepositModel.GetInstance.GetRecordCount(memberNo) };
            ret.Success(temp);

            return ret;
        }

        /// <summary>
        /// Passes the deposit record count straight through as a string, with no input check.
        /// </summary>
        public string GetDepositRecordCount(string memberNo)
        {
            return MemberDepositModel.GetInstance.GetRecordCount(memberNo);
        }
        
        /// <summary>
        /// Returns the decrypted deposit balance as a string; it has the same source as amount in
        /// GetRechargeLog.
        /// </summary>
        public string GetMemberAmount(string memberNo)
        {
            return EVMETORCommunicateEncrypt.DecryptAmount(MemberDepositModel.GetInstance.GetMemberAmount(memberNo)).ToString();
        }

        /// <summary>
        /// 储值变动记录
        /// </summary>
        /// <returns></returns>
        public APIResult GetAmountLog(string memberNo, int startIndex, int endIndex)
        {
            // Same shape as GetRechargeLog, but both the history and the balance come from
            // MemberAmountModel.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(memberNo) || startIndex.Equals(0) || endIndex.Equals(0))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            if (!MemberModel.GetInstance.ExistsMember(memberNo))
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                return ret;
            }
            List<MemberAmount> result = new List<MemberAmount>();
            result = MemberAmountModel.GetInstance.GetAmountLog(memberNo, startIndex, endIndex);
            var temp = new { pointLogs = result , amount = EVMETORCommunicateEncrypt.DecryptAmount(MemberAmountModel.GetInstance.GetMemberAmount(memberNo)).ToString(), memberNo = MemberAmountModel.GetInstance.GetRecordCount(memberNo) };
            ret.Success(temp);

            return ret;
        }

        /// <summary>
        /// 优惠券获得记录
        /// </summary>
        /// <returns></returns>
        public APIResult GetCouponLog(string Type, string memberNo, int startIndex, int endIndex)
        {
            // Returns one page of coupons, either current or expired, together with the page size
            // and the total count.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(memberNo) || startIndex.Equals(0) || endIndex.Equals(0))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            if (!MemberModel.GetInstance.ExistsMember(memberNo))
            {
                ret.ErrorToCode(EnumCode.用户OpenID未绑定会员);
                return ret;
            }
            // Type must equal "0" exactly; "1", "" or any other value takes the expired branch.
            if (Type.Equals("0")) //正常
            {
                List<MemberCoupon> result = MemberCouponModel.GetInstance.GetCouponLog(memberNo, startIndex, endIndex);
                // count is the number of items on this page, and the field named memberNo holds
                // the total; state is 0 in both branches.
                var temp = new { count = result.Count, state = 0, couponLogs = result, memberNo = MemberCouponModel.GetInstance.GetRecordCount(memberNo) };
                ret.Success(temp);
            }
            else //过期
            {
                List<MemberCoupon> result = MemberCouponModel.GetInstance.GetCouponLog_Expired(memberNo, startIndex, endIndex);
                // The expired total comes from GetRecordCount_Expired, so it pages over the same
                // set as the list.
                var temp = new { count = result.Count, state = 0, couponLogs = result, memberNo = MemberCouponModel.GetInstance.GetRecordCount_Expired(memberNo) };
                ret.Success(temp);
            }

            return ret;
        }

        public APIResult TestMQ(string str)
        {
            // Echoes any non-blank input back as success data.
            APIResult ret = new APIResult();

            if (string.IsNullOrWhiteSpace(str))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }

            ret.Success(str);

            return ret;
        }


        public APIResult QueryCode(string Phone)
        {
            // Reads the code that GetPhoneCode cached; on a hit it is returned as Data, otherwise
            // State is false and Msg names the phone.
            APIResult ret = new APIResult();
            if (string.IsNullOrWhiteSpace(Phone))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            //先判断顾客的验证码是否存在
            string oldCode = string.Empty;
            SMSDictionary.keyCode.TryGetValue(Phone, out oldCode);
            if (!string.IsNullOrEmpty(oldCode))
            {
                ret.Success(oldCode);
            }
            else
            {
                ret.State = false;
                ret.Msg = "手机号" + Phone + "无验证码";
            }
             
            return ret;
        }

    }
}
