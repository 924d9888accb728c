/*
 * Every method here wraps one call on jService for stored-value cards, marketing QR codes and
 * lists, WeChat scan payments, goods returns or POS settlement. Each method fills a request model
 * with key, merchant, shop, terminal and operator identity read from the shared
 * Global.GlobalResource state, forwards the model, and returns the reply. SettleOrCancel and
 * ReturnedPurchase instead reshape the reply into a Model.Result and may print a ticket. Any
 * exception raised while building or sending a request is written to _log with its stack trace.
 * The caller then receives a new reply object whose resultMsg is 服务器不可用, so failures come back as
 * data rather than as an exception.
 */
using SolvaLin.Command;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace SolvaLin.Command
{
    public partial class Business
    {
        /// <summary>
        /// 7.12 储值卡充值打回(对冲)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal Model.Functions.RechargeBackContirmRet CancelStoreCardRechargeForHedging(SolvaLin.Model.Functions.RechargeBackConfirm model)
        {
            // The caller's model is filled in place. All six identity fields are overwritten from
            // global state whatever the caller set, so earlier values on them are lost. This is
            // the only method in the group that also sends shopName.
            SolvaLin.Model.Functions.RechargeBackContirmRet oInfo = null;
            try
            {
                // If a UserConfig entry holds null, ToString throws here. The catch then returns
                // the fallback reply and nothing reaches jService.
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.shopName = Global.GlobalResource.ShopName;
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;
                // The reply is returned exactly as jService gives it, without checking resultCode
                // or logicCode. Interpreting it is left to the caller.
                oInfo = jService.CancelStoreCardRechargeForHedging(model);
                return oInfo;
            }
            catch (Exception ex)
            {
                // Fallback reply for any exception in the try block. logicCode is assigned twice,
                // and "001" is the value the caller finally sees, next to resultMsg 服务器不可用. The
                // message and stack trace go to the info log. Every other catch in this group uses
                // the same shape.
                oInfo = new SolvaLin.Model.Functions.RechargeBackContirmRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 7.8 储值卡批量退货 （读取功能）
        /// </summary>
        /// <param name="darkCode"></param>
        /// <returns></returns>
        internal Model.Functions.WDcardBackRet ReadRetreatMultipleCard(string darkCode, int pageNum)
        {
            SolvaLin.Model.Functions.WDcardBackConfirm model;

            SolvaLin.Model.Functions.WDcardBackRet oInfo = null;
            try
            {
                // A new WDcardBackConfirm is built from darkCode and the page number plus identity
                // only. RetreatMultipleCard sends the same model type but fills points, remark and
                // amount instead of a page.
                model = new SolvaLin.Model.Functions.WDcardBackConfirm();
                model.darkCode = darkCode;
                // pageNum is copied as given, with no range check. Paging rules such as the first
                // page number are decided by the service.
                model.PageNum = pageNum;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;
                oInfo = jService.ReadRetreatMultipleCard(model);
                return oInfo;
            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.Functions.WDcardBackRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 7.7   储值卡批量退货
        /// </summary>
        /// <param name="darkCode"></param>
        /// <param name="money"></param>
        /// <returns></returns>
        internal Model.Functions.WDcardBackContirmRet RetreatMultipleCard(string jifen, string darkCode, string money, string bz)
        {
            SolvaLin.Model.Functions.WDcardBackConfirm model;

            SolvaLin.Model.Functions.WDcardBackContirmRet oInfo = null;
            try
            {
                // The request is built fresh, so only the fields set below are sent from this
                // call.
                model = new SolvaLin.Model.Functions.WDcardBackConfirm();
                model.darkCode = darkCode;
                // A null or empty jifen means 0 points. Otherwise Convert.ToInt64 parses it.
                // Non-numeric text (FormatException) or a value beyond the long range
                // (OverflowException) jumps to the catch, so no return request is sent.
                if (!string.IsNullOrEmpty(jifen))
                {
                    model.fGoodsNeedsIntegral =Convert.ToInt64(jifen);
                }
                else
                {
                    model.fGoodsNeedsIntegral = 0;
                }
                // bz is copied as is, null included.
                model.bz = bz;
                if (!string.IsNullOrEmpty(money))
                {
                    model.retreatMoney = Math.Round(Convert.ToDouble(money) * 100).ToString();
                }
                else {
                    // An empty amount is sent as an empty string rather than "0". Empty points, by
                    // contrast, become 0 above.
                    model.retreatMoney = string.Empty;
                }
             
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;
                oInfo = jService.RetreatMultipleCard(model);
                return oInfo;
            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.Functions.WDcardBackContirmRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 生成营销二维码
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fId"></param>
        /// <returns></returns>
        internal Model.YXQRCodeRet CreateMarketQRCode(string name,long fId,long planid)
        {
            SolvaLin.Model.Functions.YingXiaoErWerMaRetInfo model;
   
            SolvaLin.Model.YXQRCodeRet oInfo = null;
            try
            {
                model = new SolvaLin.Model.Functions.YingXiaoErWerMaRetInfo();
                model.fMarketTypeId = fId;
                model.fMarketName = name;
                // Setting fMarketId from planid is the only difference between this request and
                // the one GetOfflineMarketList builds on the same model type.
                model.fMarketId = planid;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;
                oInfo = jService.CreateMarketQRCode(model);
                return oInfo;
            }
            catch (Exception ex)
            {
                // The fallback type here is Model.YXQRCodeRet, the same type the service reply
                // uses, so callers test both through logicCode and resultMsg.
                oInfo = new SolvaLin.Model.YXQRCodeRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 7.20	获取门店线下营销列表 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fId"></param>
        /// <returns></returns>
        internal Model.Functions.YingXiaoErWerMaRet GetOfflineMarketList(string name, long fId)
        {
            SolvaLin.Model.Functions.YingXiaoErWerMaRetInfo model;

            SolvaLin.Model.Functions.YingXiaoErWerMaRet oInfo = null;
            try
            {
                model = new SolvaLin.Model.Functions.YingXiaoErWerMaRetInfo();
                // The same YingXiaoErWerMaRetInfo model as CreateMarketQRCode, with fMarketId left
                // at its default. The reply type differs (YingXiaoErWerMaRet).
                model.fMarketTypeId = fId;
                model.fMarketName = name;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;
                oInfo = jService.GetOfflineMarketList(model);
                return oInfo;
            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.Functions.YingXiaoErWerMaRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 7.19	查询无敌卡方案详情
        /// </summary>
        /// <param name="_fId"></param>
        /// <returns></returns>
        internal Model.InvincebleCardPlanDetailModel GetInvincebleCardPlanDetail(string _fId)
        {
            SolvaLin.Model.InvincebleCardPlanDetailModel model = null;
            SolvaLin.Model.InvincebleCardPlanDetailModel oInfo = null;
            try
            {
                model = new SolvaLin.Model.InvincebleCardPlanDetailModel();
                // _fId is passed through as a string with no validation. An empty or null value is
                // sent to the service unchanged.
                model.fId = _fId;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.GetInvincebleCardPlanDetail(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.InvincebleCardPlanDetailModel();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 7.18 储值卡提货
        /// </summary>
        /// <param name="storagelist"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 PickUpGoods(System.Collections.Generic.List<SolvaLin.Model.PickUpGoodsModel> storagelist,string optime)
        {
            SolvaLin.Model.PickUpGoods model = null;
            SolvaLin.Model.StorageCardRet1 oInfo = null;
            try
            {
                // optime is stamped onto every entry of the caller's list before sending. The
                // field assignment on the loop variable compiles, so the entries are reference
                // objects, and the caller's items keep the new fOperTime after return. A null list
                // throws here and yields the fallback. An empty list is sent with no cards.
                foreach (SolvaLin.Model.PickUpGoodsModel obj in storagelist)
                {
                    obj.fOperTime = optime;
                }
                model= new SolvaLin.Model.PickUpGoods();
                // The whole list travels as cardList. Unlike ConfirmStorageGoodsCard, no header
                // fields are taken from any single entry.
                model.cardList= storagelist;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.PickUpGoods(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                // PickUpGoods, GetPickUpstorageCardInfo, ConfirmStorageGoodsCard,
                // ReadStorageCardInfo, QueryCusInfoByPhone and GetStorageCardList all return
                // StorageCardRet1. The fallback therefore has the same shape whichever of them
                // failed.
                oInfo = new SolvaLin.Model.StorageCardRet1();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 7.17  储值卡提货
        /// </summary>
        /// <param name="_orderNum"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 GetPickUpstorageCardInfo(string _orderNum)
        {
            SolvaLin.Model.GetPickUpstorageCardInfo model = null;
            SolvaLin.Model.StorageCardRet1 oInfo = null;
            try
            {
                model = new SolvaLin.Model.GetPickUpstorageCardInfo();
                // The argument named _orderNum is sent as cusCardCode. No other field identifies
                // the card in this request.
                model.cusCardCode = _orderNum;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.GetPickUpstorageCardInfo(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.StorageCardRet1();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 7.13	储值卡确认入库
        /// </summary>
        /// <param name="_cardId"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 ConfirmStorageGoodsCard(System.Collections.Generic.List<SolvaLin.Model.ConfirmStorageGoods> storagelist, string _cardId, string _cardCode,string optime)
        {
            SolvaLin.Model.ConfirmStorageGoodsCardModel model = null;
            SolvaLin.Model.StorageCardRet1 oInfo = null;
            try
            {
                // Same in-place stamping of optime as in PickUpGoods. It runs before the model is
                // built, so the first entry read below already carries the time.
                foreach (SolvaLin.Model.ConfirmStorageGoods obj in storagelist)
                {
                    obj.fOperTime = optime;
                }
                model = new SolvaLin.Model.ConfirmStorageGoodsCardModel();
                // fIsEcard, darkCode and printTicket for the whole request come only from the
                // first entry, and later entries are not consulted for them. An empty list throws
                // ArgumentOutOfRangeException here, so the catch returns the fallback and nothing
                // is sent.
                model.fIsEcard = storagelist[0].fIsEcard;
                model.darkCode = storagelist[0].darkCode;
                model.printTicket = storagelist[0].printTicket;
                model.cardList = storagelist;
                // _cardId and _cardCode are sent next to the darkCode taken from the first entry.
                // Nothing here checks that they agree.
                model.cardId = _cardId;
                model.cardCode = _cardCode;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.ConfirmStorageGoodsCard(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.StorageCardRet1();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 7.14 储值卡指定储值卡明细
        /// </summary>
        /// <param name="_cardCode"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 ReadStorageCardInfo(string _cusCode,string _cardCode)
        {
            SolvaLin.Model.ReadStorageCardInfoModel model = null;
            SolvaLin.Model.StorageCardRet1 oInfo = null;
            try
            {
                model = new SolvaLin.Model.ReadStorageCardInfoModel();
                model.cusCode = _cusCode;
                // _cardCode is sent as darkCode, paired with _cusCode as cusCode.
                model.darkCode = _cardCode;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.ReadStorageCardInfo(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.StorageCardRet1();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 7.16 储值卡下单(手机号查询卡)
        /// </summary>
        /// <param name="_orderNum"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 QueryCusInfoByPhone(string _orderNum)
        {
            SolvaLin.Model.GetStorageCardInfo model = null;
            SolvaLin.Model.StorageCardRet1 oInfo = null;
            try
            {
                model = new SolvaLin.Model.GetStorageCardInfo();
                // QueryCusInfoByPhone and GetStorageCardList build the same GetStorageCardInfo
                // type. This one fills only fPhone, and the argument named _orderNum carries that
                // value. The other fills only orderNum.
                model.fPhone = _orderNum;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.QueryCusInfoByPhone(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.StorageCardRet1();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 7.15 储值卡下单(条码查询卡)
        /// </summary>
        /// <param name="_orderNum"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 GetStorageCardList(string _orderNum)
        {
            SolvaLin.Model.GetStorageCardInfo model = null;
            SolvaLin.Model.StorageCardRet1 oInfo = null;
            try
            {
                model = new SolvaLin.Model.GetStorageCardInfo();
                // Only orderNum is set on this GetStorageCardInfo, so fPhone keeps its default and
                // the service call chosen below decides the lookup.
                model.orderNum = _orderNum;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                 model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.GetStorageCardList(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.StorageCardRet1();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }

        /// <summary>
        /// 7.1	超值卡方案/购物卡方案接口
        /// </summary>
        /// <param name="planId"></param>
        /// <returns></returns>
        internal SolvaLin.Model.MultipleCardRet GetMultipleCardPlanList(string planId, string _fType, string _IsECard)
        {

            SolvaLin.Model.MultipleCard model = null;
            SolvaLin.Model.MultipleCardRet oInfo = null;
            try
            {
                model = new SolvaLin.Model.MultipleCard();
                // planId is sent as fProductName and _fType as fType. _IsECard is written to both
                // fIsECard and IsECard, so both fields always carry the same value.
                model.fProductName = planId;
                model.fType = _fType;
                model.fIsECard = _IsECard;
                model.IsECard = _IsECard;
                model.keyt = Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = Global.GlobalResource.OperId;
                model.operName = Global.GlobalResource.OperName;

                oInfo = jService.GetMultipleCardPlanList(model);
                return oInfo;

            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.MultipleCardRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }

        }
        /// <summary>
        /// 获取门店所有的微信营销活动
        /// </summary>
        /// <param name="time">时间戳</param>
        /// <returns></returns>
        internal Model.WeChatMarketInfoRet GetWeChatMarketInfo(string time)
        {
            try
            {
                // Unlike the numbered card methods, this request carries no key or merchant id but
                // does carry terminalNo from UserConfig. The model is newly built, so each blank
                // check below fills the field unless the model's constructor presets it.
                SolvaLin.Model.WeChatMarketInfo model = new Model.WeChatMarketInfo();
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                // time is forwarded as given, with no format check.
                model.time = time;

                return jService.GetWeChatMarketInfo(model);
            }
            catch (Exception ex)
            {
                Model.WeChatMarketInfoRet oInfo = new Model.WeChatMarketInfoRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        /// <summary>
        /// 微信被扫支付
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal Model.WeChatPayRet WeChatPay(SolvaLin.Model.WeChatPay model)
        {
            try
            {
                // Values the caller already set on operId, shopId and terminalNo are kept. Only
                // null or empty ones are filled from global state. Because the model is changed in
                // place, the caller's object holds the filled values after the call. For example,
                // a caller shopId of "" is replaced by the UserConfig ShopId.
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }

                return jService.WeChatPay(model);
            }
            catch (Exception ex)
            {
                Model.WeChatPayRet oInfo = new Model.WeChatPayRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        /// <summary>
        /// 微信被扫订单查询
        /// </summary>
        /// <param name="kzPaySeq"></param>
        /// <param name="payType"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        internal SolvaLin.Model.WeChatOrderQueryRet WeChatOrderQuery(string kzPaySeq, string payType, string time)
        {
            try
            {
                // A fresh query model is filled with the same blank-only defaults as WeChatPay,
                // then the three arguments are copied.
                SolvaLin.Model.WeChatOrderQuery model = new Model.WeChatOrderQuery();

                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }

                // kzPaySeq, payType and time go to the service without checks. An empty kzPaySeq
                // is sent as empty.
                model.kzPaySeq = kzPaySeq;
                model.payType = payType;
                model.time = time;

                return jService.WeChatOrderQuery(model);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.WeChatOrderQueryRet oInfo = new Model.WeChatOrderQueryRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        /// <summary>
        /// 微信被扫订单撤销
        /// </summary>
        /// <param name="kzPaySeq">支付序列号</param>
        /// <param name="time">时间戳</param>
        /// <returns></returns>
        internal SolvaLin.Model.WeChatOrderReverseRet WeChatOrderReverse(string kzPaySeq, string payType, string time)
        {
            try
            {
                // The reverse request has the same shape and fill order as WeChatOrderQuery. Only
                // the model type and the service method differ.
                SolvaLin.Model.WeChatOrderReverse model = new Model.WeChatOrderReverse();

                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }

                model.kzPaySeq = kzPaySeq;
                model.payType = payType;
                model.time = time;

                return jService.WeChatOrderReverse(model);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.WeChatOrderReverseRet oInfo = new Model.WeChatOrderReverseRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        /// <summary>
        /// 支付完成和超时撤销
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Result SettleOrCancel(SolvaLin.Model.Completion model)
        {
            SolvaLin.Model.CompletionRet Info = null;
            SolvaLin.Model.Result oInfo = null;
            try
            {
                // operId, shopId and terminalNo are filled only when blank, as in the WeChat
                // methods.
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                // KzterminalNo is always overwritten from UserConfig TerminalNo, even when the
                // caller's own terminalNo was kept above. The two fields can therefore differ.
                model.KzterminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                Info = jService.CompletePayment(model);
                if (Info != null)
                {
                    // PrintLogged receives the reply and a callback. The callback prints a ticket
                    // only when all three hold: resultCode "200", model.operFlg "1", and
                    // NewUserConfig POSPRINTER "0". For example, 200 with operFlg "1" and
                    // POSPRINTER "1" prints nothing here.
                    PrintLogged(Info, () =>
                    {
                        if (Info.resultCode == "200" && model.operFlg == "1" && Global.GlobalResource.NewUserConfig["POSPRINTER"].ToString() == "0")
                            PrintTicket(Info.basePlatformResponseData.baseMapResponse);
                    });
                }
                // The reply is reduced to a Result: resultCode, resultMsg and logicCode are
                // copied, and result is empty. If CompletePayment returned null, the check above
                // skips printing, but reading Info.resultCode here throws. The caller then gets
                // the fallback reply.
                oInfo = new SolvaLin.Model.Result();
                oInfo.resultCode = Info.resultCode;
                oInfo.resultMsg = Info.resultMsg;
                oInfo.result = string.Empty;
                oInfo.logicCode = Info.logicCode;
                return oInfo;
            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.Result();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 退货
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Result ReturnedPurchase(SolvaLin.Model.GoodsReturn model)
        {
            SolvaLin.Model.GoodsReturnRet Info = null;
            SolvaLin.Model.Result oInfo = null;
            try
            {
                // Blank-only defaults as above. A caller-supplied time is kept.
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                // A blank time becomes the current local time as 14 digits, from four-digit year
                // down to seconds.
                if (string.IsNullOrEmpty(model.time)) { model.time = System.DateTime.Now.ToString("yyyyMMddHHmmss"); }
                // KzterminalNo is always replaced from UserConfig, as in SettleOrCancel.
                model.KzterminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                Info = jService.ReturnGood(model);
                // Info is used without a null check. The callback prints when resultCode is "200"
                // and POSPRINTER is anything other than "1", so "0" or any other value prints.
                // Unlike SettleOrCancel, no operFlg test applies.
                PrintLogged(Info, () =>
                {
                    if ((Global.GlobalResource.NewUserConfig["POSPRINTER"].ToString() != "1") && Info.resultCode == "200")
                     PrintTicket(Info.basePlatformResponseData.baseMapResponse);
                });
                oInfo = new SolvaLin.Model.Result();
                oInfo.resultCode = Info.resultCode;
                oInfo.resultMsg = Info.resultMsg;
                // result carries repealKzFee, so basePlatformResponseData and baseMapResponse must
                // be present even when resultCode is not "200". Otherwise this line throws and the
                // caller gets the fallback instead of the service's own message.
                oInfo.result = Info.basePlatformResponseData.baseMapResponse.repealKzFee;
                oInfo.logicCode = Info.logicCode;
                return oInfo;
            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.Result();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 退货商品详情
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.GoodOrderRet ReturnGoodDetail(SolvaLin.Model.GoodsReturn model)
        {
            SolvaLin.Model.GoodOrderRet oInfo = null;
            try
            {
                // Same GoodsReturn model and same defaults as ReturnedPurchase, including the
                // 14-digit time. The reply is returned unchanged and nothing is printed.
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                if (string.IsNullOrEmpty(model.time)) { model.time = System.DateTime.Now.ToString("yyyyMMddHHmmss"); }
                model.KzterminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                return jService.ReturnGoodDetail(model);
            }
            catch (Exception ex)
            {
                oInfo = new SolvaLin.Model.GoodOrderRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 根据订单号查询商品
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.OrderRet GetGoodList(SolvaLin.Model.Order model)
        {
            try
            {
                // GetGoodList, orderCreate and PosSettle fill an Order model in the same way.
                // keyt, operId, shopId and terminalNo are filled only when blank, and KzterminalNo
                // is always overwritten. They differ only in the jService method called.
                if (string.IsNullOrEmpty(model.keyt)) { model.keyt = Global.GlobalResource.UserConfig["Key"].ToString(); }
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                model.KzterminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                return jService.GetGoodList(model);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.OrderRet oInfo = new SolvaLin.Model.OrderRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 读取优惠券
        /// </summary>
        /// <param name="coupon"></param>
        /// <returns></returns>
        internal SolvaLin.Model.CouponRet ReadCoupon(SolvaLin.Model.Coupon coupon)
        {
            try
            {
                // The coupon is filled in place with blank-only defaults. Unlike the Order
                // methods, it gets no KzterminalNo.
                if (string.IsNullOrEmpty(coupon.keyt)) { coupon.keyt = Global.GlobalResource.UserConfig["Key"].ToString(); }
                if (string.IsNullOrEmpty(coupon.operId)) { coupon.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(coupon.shopId)) { coupon.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(coupon.terminalNo)) { coupon.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }

                // The service method is GetCoupon, whatever this wrapper is named.
                return jService.GetCoupon(coupon);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.CouponRet oInfo = new SolvaLin.Model.CouponRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// 订单创建
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.SettlementRet orderCreate(SolvaLin.Model.Order model)
        {
            try
            {
                // Same fill as GetGoodList. The returned SettlementRet is also the type
                // CancelSettle returns.
                if (string.IsNullOrEmpty(model.keyt)) { model.keyt = Global.GlobalResource.UserConfig["Key"].ToString(); }
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                model.KzterminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                return jService.orderCreate(model);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.SettlementRet oInfo = new SolvaLin.Model.SettlementRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }
        /// <summary>
        /// POS结算
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.PaymentRet PosSettle(SolvaLin.Model.Order model)
        {
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) { model.keyt = Global.GlobalResource.UserConfig["Key"].ToString(); }
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                model.KzterminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                // The reply type is PaymentRet, and its fallback differs from the orderCreate one
                // only in type.
                return jService.PosPayment(model);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.PaymentRet oInfo = new SolvaLin.Model.PaymentRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        /// <summary>
        /// keyt and shopId are always overwritten from UserConfig, even if the caller set them.
        /// operId, terminalNo and KzterminalNo are left exactly as the caller supplied them.
        /// </summary>
        internal SolvaLin.Model.PayResultInfo queryUnfinishPosOrder(SolvaLin.Model.Order model)
        {
            try
            {
                model.keyt=Global.GlobalResource.UserConfig["Key"].ToString(); 
                model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString();
                return jService.queryUnfinishPosOrder(model);
            }
            catch (Exception ex)
            {
                SolvaLin.Model.PayResultInfo oInfo = new SolvaLin.Model.PayResultInfo();
                // This fallback sets resultCode to "1" rather than logicCode. Callers testing
                // resultCode see "1" here, while logicCode is "001" as elsewhere.
                oInfo.resultCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        /// <summary>
        /// 撤销订单（支付）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.SettlementRet CancelSettle(SolvaLin.Model.Settlement model)
        {
            try
            {
                // The Settlement model gets only the three blank-only defaults. No key and no
                // KzterminalNo are added before CancelPayment.
                if (string.IsNullOrEmpty(model.operId)) { model.operId = Global.GlobalResource.OperId; }
                if (string.IsNullOrEmpty(model.shopId)) { model.shopId = Global.GlobalResource.UserConfig["ShopId"].ToString(); }
                if (string.IsNullOrEmpty(model.terminalNo)) { model.terminalNo = Global.GlobalResource.UserConfig["TerminalNo"].ToString(); }
                return jService.CancelPayment(model);
            }
            catch (Exception ex)
            {
                // The fallback uses SettlementRet, the same type orderCreate returns, so one
                // handler can read both.
                SolvaLin.Model.SettlementRet oInfo = new SolvaLin.Model.SettlementRet();
                oInfo.logicCode = "1";
                oInfo.resultMsg = "服务器不可用";
                oInfo.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return oInfo;
            }
        }

        
    }
}
