/*
 * Wraps each recharge, card, member and customer-service operation in a request model, stamps it
 * with the terminal's identity and sends it through jService, returning the typed reply. Every
 * method fills in the caller's values, then copies MerchantId, ShopId and often Key and TerminalNo
 * from GlobalResource.UserConfig, plus OperId and usually OperName. Any exception raised while
 * building the request, calling the service or reshaping the reply is written to _log and turned
 * into a new reply object whose resultMsg is "服务器不可用" (server unavailable), so callers test a
 * reply rather than catch an exception. The card-info and card-binding methods also convert money
 * fields between yuan text used on screen and whole-cent text used on the wire.
 */
using System;
using System.Collections.Generic;
using SolvaLin.Global;
using SolvaLin.Model;

namespace SolvaLin.Command
{
    public partial class Business
    {
        /// <summary>
        /// 获取区域信息列表
        /// </summary>
        /// <returns></returns>
        internal QueryAreaRet QueryArea()
        {
            // The try covers reading configuration as well as the service call, so an exception
            // from either ends in the same fallback reply.
            try
            {
                // QueryArea takes no caller input; every field comes from configuration, the
                // logged-in operator and the clock.
                QueryArea model = new QueryArea();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // The timestamp is the local clock in the 14-digit yyyyMMddHHmmss form, taken at
                // call time rather than passed in as the recharge methods do.
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                return jService.QueryArea(model);
            }
            catch (Exception ex)
            {
                // The fallback reply sets logicCode to "1" and then to "001", so callers receive
                // "001"; resultMsg holds the fixed "server unavailable" text and every other field
                // keeps its default value.
                QueryAreaRet model = new QueryAreaRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                // Only the message and the stack trace of the caught exception are logged; details
                // of any inner exception are not written.
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }


        /// <summary>
        /// 获取充值等级
        /// </summary>
        /// <returns></returns>
        internal RechargeLevelRet GetRechargeLevel(string timeStamp)
        {
            // GetRechargeLevel takes its timestamp from the caller, so one recharge flow can send
            // the same time value to GetRechargeLevel, GetMarket, RechargePay and RechargeComfirm.
            try
            {
                // Unlike QueryArea, this request carries neither Key nor the operator name.
                RechargeLevel model = new RechargeLevel();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = timeStamp;

                // The reply is returned as the service produced it; no logicCode or state check
                // happens here.
                RechargeLevelRet jsonPack = jService.GetRechargeLevel(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Same fallback shape as QueryArea: logicCode ends as "001", and the returned
                // object has no recharge-level data.
                RechargeLevelRet model = new RechargeLevelRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 获取促销活动信息
        /// </summary>
        /// <returns></returns>
        internal QueryMarketRet GetMarket(string memberid, string memberLevel, string rechargeMoney, string timeStamp)
        {
            try
            {
                // Member id, member level and recharge amount are passed through as strings with
                // no parsing or cents conversion, so the caller must supply them in the form the
                // service expects.
                QueryMarket model = new QueryMarket();
                model.memberid = memberid;
                model.memberLevel = memberLevel;
                model.rechargeMoney = rechargeMoney;
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = timeStamp;

                // The promotion reply is handed back unchanged.
                return jService.GetMarket(model);
            }
            catch (Exception ex)
            {
                // On any exception the caller gets an empty QueryMarketRet with logicCode "001".
                QueryMarketRet model = new QueryMarketRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }
        /// <summary>
        /// 充值申请
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="rechargeMoney"></param>
        /// <param name="marketId"></param>
        /// <param name="assistant"></param>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal RechargePayRet RechargePay(string cardCode, string rechargeMoney, string marketId, string assistant, string timeStamp)
        {
            try
            {
                // rechargeMoney, marketId and assistant are forwarded unchanged; unlike the
                // card-binding methods there is no yuan-to-cents step here, so the unit the caller
                // uses is the unit the service receives.
                RechargePay model = new RechargePay();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.cardCode = cardCode;
                model.rechargeMoney = rechargeMoney;
                model.assistant = assistant;
                model.marketId = marketId;
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = timeStamp;

                // Whatever the service returns, including its own failure codes, goes straight
                // back to the caller.
                return jService.RechargePay(model);
            }
            catch (Exception ex)
            {
                // An exception at any step, including the service call, yields a reply with
                // logicCode "001" rather than a propagated error.
                RechargePayRet model = new RechargePayRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }
        /// <summary>
        /// 充值缴费
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="payWayList"></param>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal RechargeConfirmRet RechargeComfirm(string cardCode, List<RechargeConfirmInfo> payWayList, string timeStamp)
        {
            try
            {
                // The request carries cardCode again; RechargePay and RechargeComfirm are two
                // separate service calls, and this method does not itself check that a RechargePay
                // succeeded first.
                RechargeConfirm model = new RechargeConfirm();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.cardCode = cardCode;
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = timeStamp;
                // payWayList is attached by reference, not copied, and is not checked for null or
                // emptiness before sending.
                model.payWayList = payWayList;

                // The confirmation reply is returned without inspection.
                return jService.RechargeComfirm(model);
            }
            catch (Exception ex)
            {
                // Fallback with logicCode "001"; callers that compare logicCode against "1" alone
                // will not match this value.
                RechargeConfirmRet model = new RechargeConfirmRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 获取礼品卡信息
        /// </summary>
        /// <param name="cardCode"></param>
        /// <returns></returns>
        internal GiftCardRet GetGiftCardInfo(string cardCode)
        {
            try
            {
                // The card code is sent in darkCode; there is no terminal number or timestamp on
                // this request.
                GiftCard model = new GiftCard();
                model.darkCode = cardCode;

                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // The service reply is inspected before returning, unlike most methods here.
                GiftCardRet ret = jService.GetGiftCardInfo(model);
                // Only fState "3" leaves the reply untouched; any other value, including null or
                // empty, forces logicCode to "1" and replaces resultMsg. Reading
                // basePlatformResponseData and baseMapResponse assumes both exist; if either is
                // null the NullReferenceException is caught and the fallback reply is returned.
                if (ret.basePlatformResponseData.baseMapResponse.fState!="3")
                {
                    // State "4" maps to "该卡已使用" (card already used); every other non-"3" state
                    // maps to "该卡不存在" (card does not exist). For example fState "5" gives
                    // logicCode "1" and the not-exist message.
                    if (ret.basePlatformResponseData.baseMapResponse.fState=="4")
                    {
                        ret.logicCode = "1";
                        ret.resultMsg = "该卡已使用";
                    }
                    else
                    {
                        ret.logicCode = "1";
                        ret.resultMsg = "该卡不存在";
                    }
                    
                }
                // The returned object is the service's own reply, with logicCode and resultMsg
                // overwritten when the state check failed.
                return ret;
            }
            catch (Exception ex)
            {
                // An exception, including a missing response section in the state check, gives the
                // fallback reply with logicCode "001".
                GiftCardRet model = new GiftCardRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 礼品卡激活
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal GiftCardComfirmRet GiftCardComfirm(GiftCardComfirm model)
        {
            try
            {
                // The caller's model is filled in place, so after the call it carries Key,
                // merchant, shop and operator values even if the service call then fails.
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // The activation reply is returned unchanged.
                return jService.GiftCardComfirm(model);
            }
            catch (Exception ex)
            {
                // The fallback uses a separate variable because model is the caller's request
                // parameter.
                GiftCardComfirmRet retModel = new GiftCardComfirmRet();
                retModel.logicCode = "1";
                retModel.resultMsg = "服务器不可用";
                retModel.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return retModel;
            }
        }

        /// <summary>
        /// 获取多次卡信息
        /// </summary>
        /// <returns></returns>
        internal MultipleCardRet GetMultipleCardInfo(string cardCode)
        {
            try
            {
                // Same request shape as the gift-card lookup, but the reply gets no fState check;
                // interpreting the card state is left to the caller.
                MultipleCard model = new MultipleCard();
                model.darkCode = cardCode;

                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // Returned as received from the service.
                MultipleCardRet jsonPack = jService.GetMultipleCardInfo(model);
                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001" and no card data.
                MultipleCardRet model = new MultipleCardRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// Mirrors GiftCardComfirm: fills the caller's MultipleCardConfirm in place with Key,
        /// merchant, shop and operator fields, forwards it, and returns the reply without
        /// inspection.
        /// </summary>
        internal MultipleCardConfirmRet MultiplCardComfirm(MultipleCardConfirm model)
        {
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                return jService.MultiplCardComfirm(model);
            }
            catch (Exception ex)
            {
                // On any exception a new MultipleCardConfirmRet with logicCode "001" is returned.
                MultipleCardConfirmRet retModel = new MultipleCardConfirmRet();
                retModel.logicCode = "1";
                retModel.resultMsg = "服务器不可用";
                retModel.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return retModel;
            }
        }

        /// <summary>
        /// 店铺参数查询
        /// </summary>
        /// <returns></returns>
        internal QueryShopParamRet QueryShopParam()
        {
            try
            {
                // The request reuses the RechargeLevel model, so it carries exactly the fields
                // GetRechargeLevel sends, merchant, operator id, shop, terminal and time, except
                // that the time comes from the clock instead of a parameter.
                RechargeLevel model = new RechargeLevel();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");

                // The shop-parameter reply is returned unchanged.
                QueryShopParamRet jsonPack = jService.QueryShopParam(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001".
                QueryShopParamRet model = new QueryShopParamRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 会员业务读卡
        /// </summary>
        /// <returns></returns>
        internal SendValidateRet MemberBusinessGetMemberInfo(string code)
        {
            try
            {
                // The code read or typed for the member is sent as code through
                // jService.MemberBusinessReadCard; the reply type SendValidateRet is shared with
                // the overload below.
                MemberBusinessReadCard model = new MemberBusinessReadCard();
                model.code = code;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // The reply is returned without checking logicCode.
                SendValidateRet jsonPack = jService.MemberBusinessReadCard(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001" and no member data.
                SendValidateRet model = new SendValidateRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
            
        }
        /// <summary>
        /// 会员业务发送验证码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SendValidateRet MemberBusinessGetMemberInfo(SendValidate model)
        {
            try
            {
                // This overload takes a SendValidate model and calls
                // jService.MemberBusinessPswCheck instead; the C# compiler picks between the two
                // overloads by argument type (string or SendValidate), so the argument type alone
                // decides which endpoint is called. The caller's model is filled in place.
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // The validation reply is returned as is.
                SendValidateRet jsonPack = jService.MemberBusinessPswCheck(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001".
                SendValidateRet retModel = new SendValidateRet();
                retModel.logicCode = "1";
                retModel.resultMsg = "服务器不可用";
                retModel.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return retModel;
            }
        }

        /// <summary>
        /// 会员业务获取卡信息
        /// </summary>
        /// <returns></returns>
        internal MemberBusinessCardInfoRet MemberBusinessGetCardInfo(string code, bool isGiftCard, int cardType)
        {
            try
            {
                // isGiftCard and cardType are forwarded as a bool and an int with no checks here.
                MemberBusinessCardInfo model = new MemberBusinessCardInfo();
                model.darkCode = code;
                model.isGiftCard = isGiftCard;
                model.cardType = cardType;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The reply's three money fields are rewritten in place before returning.
                MemberBusinessCardInfoRet jsonPack = jService.MemberBusinessGetCardInfo(model);
                // Money comes back as integer cents and becomes yuan with two decimals: "12345"
                // gives 12345 / 100.0 = 123.45, which becomes "123.45"; "0", null or empty give
                // "0.00". A value that is not a whole number, such as "12.5", makes
                // Convert.ToInt64 throw, and the whole reply is replaced by the fallback. A null
                // cardInfoBean leads to the fallback in the same way.
                if(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fCost!="0"&&!string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fCost))
                jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fCost = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fCost) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fCost = "0.00";
                // Face value follows the same cents-to-yuan rule, so "5000" becomes "50.00".
                if (jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fcardFaceValue != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fcardFaceValue))
                    jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fcardFaceValue = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fcardFaceValue) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fcardFaceValue = "0.00";
                // fMoney follows the same rule. Because each field is overwritten in place,
                // running this conversion a second time on the same reply would throw on "123.45"
                // and return the fallback.
                if (jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fMoney != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fMoney))
                    jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fMoney = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fMoney) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.cardInfoBean.fMoney = "0.00";
                // Callers receive display strings in yuan, not cents, in these three fields.
                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001"; its cardInfoBean may not be set, so callers
                // should check logicCode before reading card fields.
                MemberBusinessCardInfoRet model = new MemberBusinessCardInfoRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 会员业务开卡（礼品卡，储值卡，无敌卡）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal MemberBusinessBindCardRet MemberBindInvinceableCard(MemberBusinessBindCard model)
        {
            try
            {
                // Identity fields are written into the caller's model before the amounts are
                // converted.
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // Outgoing amounts go from yuan to cents: the text is parsed as a double,
                // multiplied by 100, and Convert.ToInt64 rounds to the nearest whole number, with
                // ties going to the even value. So "12.5" gives 1250, and "0.29" gives 28.999…
                // which rounds to 29. Empty or null fields are left as they are.
                if(!string.IsNullOrEmpty(model.fcardFaceValue))
                model.fcardFaceValue = Convert.ToInt64(Convert.ToDouble(model.fcardFaceValue)*100).ToString();
                // The conversion is done in place on the caller's object, so sending the same
                // model again would scale a second time: 1250 would become 125000.
                if (!string.IsNullOrEmpty(model.fCost))
                    model.fCost = Convert.ToInt64(Convert.ToDouble(model.fCost)*100).ToString();
                if (!string.IsNullOrEmpty(model.fMoney))
                    model.fMoney = Convert.ToInt64(Convert.ToDouble(model.fMoney)*100).ToString();
                // The clock timestamp is set after the amounts; this ordering has no effect on the
                // request.
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The reply's amounts are converted back to yuan text below, so callers see the
                // same units they passed in.
                MemberBusinessBindCardRet jsonPack = jService.MemberBindInvinceableCard(model);
                // Same cents-to-yuan rule as MemberBusinessGetCardInfo, but the fields are read
                // directly from baseMapResponse, not from a cardInfoBean. For example, "1250"
                // becomes "12.50".
                if (jsonPack.basePlatformResponseData.baseMapResponse.fCost != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.fCost))
                    jsonPack.basePlatformResponseData.baseMapResponse.fCost = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.fCost) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.fCost = "0.00";
                // Face value: "0", null or empty become "0.00"; non-integer text throws and leads
                // to the fallback reply.
                if (jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue))
                    jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue = "0.00";
                // fMoney is converted the same way; a missing baseMapResponse also ends in the
                // fallback.
                if (jsonPack.basePlatformResponseData.baseMapResponse.fMoney != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.fMoney))
                    jsonPack.basePlatformResponseData.baseMapResponse.fMoney = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.fMoney) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.fMoney = "0.00";
                // Returned with display-ready amounts.
                return jsonPack;
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error in the amount conversion, produces a reply
                // with logicCode "001". The caller's model may already hold cent values by then.
                MemberBusinessBindCardRet retModel = new MemberBusinessBindCardRet();
                retModel.logicCode = "1";
                retModel.resultMsg = "服务器不可用";
                retModel.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return retModel;
            }
        }

        /// <summary>
        /// 会员业务开卡
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal MemberBusinessBindCardRet MemberBusinessBindCard(MemberBusinessBindCard model)
        {
            try
            {
                // The steps match MemberBindInvinceableCard except that the endpoint is
                // jService.MemberBusinessBindCard; a change to the amount handling in one method
                // needs the same change in the other.
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // Yuan text is converted to whole cents in place, for example "100" gives 10000;
                // empty values are left as they are.
                if (!string.IsNullOrEmpty(model.fcardFaceValue))
                    model.fcardFaceValue = Convert.ToInt64(Convert.ToDouble(model.fcardFaceValue) * 100).ToString();
                if (!string.IsNullOrEmpty(model.fCost))
                    model.fCost = Convert.ToInt64(Convert.ToDouble(model.fCost) * 100).ToString();
                if (!string.IsNullOrEmpty(model.fMoney))
                    model.fMoney = Convert.ToInt64(Convert.ToDouble(model.fMoney) * 100).ToString();

                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The reply is converted back from cents below.
                MemberBusinessBindCardRet jsonPack = jService.MemberBusinessBindCard(model);

                // For example, the reply fCost "9900" becomes "99.00"; "0" or empty becomes
                // "0.00".
                if (jsonPack.basePlatformResponseData.baseMapResponse.fCost != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.fCost))
                    jsonPack.basePlatformResponseData.baseMapResponse.fCost = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.fCost) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.fCost = "0.00";
                // The face value uses the same rule and the same failure path as fCost.
                if (jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue))
                    jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.fcardFaceValue = "0.00";
                // fMoney uses the same rule; after these three steps every money field in the
                // reply is a two-decimal string.
                if (jsonPack.basePlatformResponseData.baseMapResponse.fMoney != "0" && !string.IsNullOrEmpty(jsonPack.basePlatformResponseData.baseMapResponse.fMoney))
                    jsonPack.basePlatformResponseData.baseMapResponse.fMoney = (Convert.ToInt64(jsonPack.basePlatformResponseData.baseMapResponse.fMoney) / 100.0).ToString("0.00");
                else
                    jsonPack.basePlatformResponseData.baseMapResponse.fMoney = "0.00";
                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001"; the caller's model keeps any amounts
                // already converted to cents.
                MemberBusinessBindCardRet retModel = new MemberBusinessBindCardRet();
                retModel.logicCode = "1";
                retModel.resultMsg = "服务器不可用";
                retModel.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return retModel;
            }
        }

        /// <summary>
        /// 查询门店员工信息
        /// </summary>
        /// <returns></returns>
        internal ShopUsersRet QureyShopUsers()
        {
            try
            {
                // Sends only merchant, shop, terminal and operator fields; there is no Key and no
                // timestamp.
                ShopUsers model = new ShopUsers();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // The staff list reply is returned unchanged.
                ShopUsersRet jsonPack = jService.QureyShopUsers(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001" and no staff data.
                ShopUsersRet model = new ShopUsersRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 客服一体化查询卡信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        internal QueryCardRet QueryCardInfo(string code)
        {
            try
            {
                // The code is forwarded with merchant, Key, shop and operator id; there is no
                // terminal number, operator name or time.
                QueryCard model = new QueryCard();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.code = code;
                // Returned as received.
                QueryCardRet jsonPack = jService.QueryCardInfo(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001".
                QueryCardRet model = new QueryCardRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        
        /// <summary>
        /// 客服一体化结算
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SettleCardRet SettleCard(SettleCard model)
        {
            try
            {
                // The caller's SettleCard model is filled in place; this method sets no terminal
                // number or time.
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // The only method here that adds GlobalResource.ShopName to a request.
                model.shopName = GlobalResource.ShopName;

                // The settlement reply is returned without inspection.
                SettleCardRet jsonPack = jService.SettleCard(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001"; the caller's model has already received the
                // identity fields.
                SettleCardRet retModel = new SettleCardRet();

                retModel.logicCode = "1";
                retModel.resultMsg = "服务器不可用";
                retModel.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return retModel;
            }
        }

        /// <summary>
        /// 客服一体化查询项目类型信息
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        internal QueryProjectInfoRet QueryProjectInfo(string projectName)
        {
            try
            {
                // The smallest request here: merchant, Key, shop and the project name, with no
                // operator, terminal or time fields.
                QueryProjectInfo model = new QueryProjectInfo();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.projectName = projectName;
                // Returned unchanged.
                QueryProjectInfoRet jsonPack = jService.QueryProjectInfo(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001".
                QueryProjectInfoRet model = new QueryProjectInfoRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 客服一体化卡项目查询
        /// </summary>
        /// <param name="memberId"></param>
        /// <param name="cardCode"></param>
        /// <param name="cardType"></param>
        /// <returns></returns>
        internal QueryCardItemRet QueryCardProject(string memberId, string cardCode, string cardType)
        {
            try
            {
                // memberId and cardCode are copied unchanged, and cardType is stored in fcardType
                // as a string.
                QueryCardItem model = new QueryCardItem();
                model.memberId = memberId;
                model.cardCode = cardCode;
                model.fcardType = cardType;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();

                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();

                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();

                // The time comes from the clock in yyyyMMddHHmmss form.
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The card-item reply is returned as is.
                QueryCardItemRet jsonPack = jService.QueryCardProject(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001".
                QueryCardItemRet model = new QueryCardItemRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 客服一体化卡项目明细查询
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="cardCode"></param>
        /// <param name="cardType"></param>
        /// <returns></returns>
        internal QueryProjectDetailRet QueryProjectDetail(string itemId, string cardCode, string cardType)
        {
            try
            {
                // itemId and cardCode are copied unchanged, and cardType goes to fcardType, as in
                // QueryCardProject.
                QueryProjectDetail model = new QueryProjectDetail();
                model.itemId = itemId;
                model.cardCode = cardCode;
                model.fcardType = cardType;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss"); 
                // Returned without inspection.
                QueryProjectDetailRet jsonPack = jService.QueryProjectDetail(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001".
                QueryProjectDetailRet model = new QueryProjectDetailRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }

        /// <summary>
        /// 客服一体化查询卡状态
        /// </summary>
        /// <param name="memberId"></param>
        /// <param name="cardState"></param>
        /// <param name="cardType"></param>
        /// <returns></returns>
        internal QueryCardListByStateRet QueryCardByState(string memberId, string cardState, string cardType)
        {
            try
            {
                // cardState and cardType are forwarded as strings; their values are not checked
                // here.
                QueryCardListByState model = new QueryCardListByState();
                model.memberId = memberId;
                model.cardState = cardState;
                model.fcardType = cardType;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The list reply is returned unchanged.
                QueryCardListByStateRet jsonPack = jService.QueryCardByState(model);

                return jsonPack;
            }
            catch (Exception ex)
            {
                // Fallback reply with logicCode "001" and no card list.
                QueryCardListByStateRet model = new QueryCardListByStateRet();
                model.logicCode = "1";
                model.resultMsg = "服务器不可用";
                model.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return model;
            }
        }
    }
}
