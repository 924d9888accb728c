/*
 * Forwards shop-terminal requests to the remote service held in jService. Each method builds a
 * request model or takes one from the caller, adds the merchant, shop, terminal and key values
 * from GlobalResource.UserConfig and the logged-in operator from GlobalResource, then returns the
 * service's result object as it comes back. The methods share no state apart from those global
 * settings, and none of them needs another to have run first. If reading settings, mapping inputs
 * or calling the service throws, the method writes the message and stack trace through _log. It
 * then returns a new result of the expected type with logicCode "001" and a fixed
 * server-unavailable message, so failures reach callers as a result object rather than an
 * exception. The identity fields and the timestamp format sent differ from call to call.
 */
using SolvaLin.Global;
using SolvaLin.Log;
using SolvaLin.Model;
using SolvaLin.Model.Functions;
using SolvaLin.Model.Professional;
using System;
using System.Collections.Generic;

namespace SolvaLin.Command
{
    public partial class Business
    {
        #region 会员动作

        /// <summary>
        /// Builds a card state-change request from the caller's member, state, card and remark
        /// values, then adds the configured identity, the operator and a local timestamp before
        /// sending it. cardType is stored in the model field fcardType. All strings pass through as
        /// given, with no check here for empty or null values.
        /// </summary>
        internal FrozenAndLossCardRet FrozenAndLossCard(string memberId, string cardState, string cardType, string fId, string cardCode, string darkCode, string remarks)
        {
            // Both locals are declared before the try so that the catch block can build and return
            // a result through the same variable.
            FrozenAndLossCard model;
            FrozenAndLossCardRet ret;
            try
            {
                model = new FrozenAndLossCard();
                model.memberId = memberId;
                model.cardState = cardState;
                model.fcardType = cardType;
                model.fId = fId;
                model.cardCode = cardCode;
                model.darkCode = darkCode;
                model.remarks = remarks;
                // Each setting is read by key and turned into a string with ToString(). If the
                // lookup or the ToString call throws, for example on an absent or null entry, the
                // catch below handles it and the caller gets the fallback result, not a sent
                // request.
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // Local clock as a 14-digit stamp: a four-digit year, then two digits each for
                // month, day, hour, minute and second. The hour is on the 24-hour clock, so 2 PM
                // becomes 14 and 2:05:09 PM ends the stamp with 140509.
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                ret = jService.FrozenAndLossCard(model);
                return ret;

            }
            catch (Exception ex)
            {
                // Fallback result. The later assignment replaces "1", so the logicCode that comes
                // back is "001", together with the fixed message.
                ret = new FrozenAndLossCardRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                // Message and stack trace are joined with no separator into one entry written
                // through WriteInfoFile. The exception is not rethrown.
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }


        /// <summary>
        /// Takes a request the caller has built and fills in only the shared fields: key, merchant,
        /// operator id and name, shop, terminal and a local 14-digit timestamp. The card details
        /// the caller set are sent unchanged, and these seven fields replace whatever the caller
        /// put in them. A null model throws on the first assignment, and the fallback result is
        /// returned.
        /// </summary>
        internal RepairChangeCardRet RepairChangeCard(RepairChangeCard model)
        {
            RepairChangeCardRet ret;
            try
            {

                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                ret = jService.RepairChangeCard(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new RepairChangeCardRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }


        /// <summary>
        /// Same fill-and-send pattern as RepairChangeCard, for the return-card request. The seven
        /// identity and time fields are overwritten and every other field goes out as the caller
        /// left it.
        /// </summary>
        internal ReturnCardRet ReturnCard(ReturnCard model)
        {
            ReturnCardRet ret;
            try
            {

                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                ret = jService.ReturnCard(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new ReturnCardRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }


        /// <summary>
        /// Sends a new login password for the member, whose id goes into cusCode. Unlike the card
        /// calls, this request has no operator name, terminal number or timestamp; only key,
        /// merchant, operator id and shop are added. No old password is included, unlike
        /// ChangePayPsw.
        /// </summary>
        internal CommonResult ChangeLoginPsw(string memberid, string newPsw)
        {
            ChangeLoginPsw model;
            CommonResult ret;
            try
            {

                model = new ChangeLoginPsw();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.cusCode = memberid;
                model.pwd = newPsw;
                ret = jService.ChangeLoginPsw(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new CommonResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }



        /// <summary>
        /// Sends both the old and the new payment password exactly as given. Nothing here compares
        /// them or checks their format, so any acceptance or rejection arrives only through the
        /// returned CommonResult.
        /// </summary>
        internal CommonResult ChangePayPsw(string memberid, string oldPsw, string newPsw)
        {
            ChangePayPsw model;
            CommonResult ret;
            try
            {

                model = new ChangePayPsw();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.cusCode = memberid;
                model.newPwd = newPsw;
                model.oldPwd = oldPsw;
                ret = jService.ChangePayPsw(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new CommonResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }


        /// <summary>
        /// Changes a member's phone number. Besides key, merchant, operator id and shop, this
        /// request also carries the operator name and the shop name from GlobalResource. Terminal
        /// number and timestamp are not set.
        /// </summary>
        internal CommonResult ChangePhone(string memberid, string phone)
        {
            ChangeMemberPhone model;
            CommonResult ret;
            try
            {


                model = new ChangeMemberPhone();
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.cusCode = memberid;
                model.phone = phone;
                ret = jService.ChangePhone(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new CommonResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }



        /// <summary>
        /// Requests the discount tickets for a member identified by cusCode. The request carries
        /// only that code and the four identity values.
        /// </summary>
        internal DiscountTicketRet QueryMemberTickets(string memberid)
        {
            DiscountTicket model;
            DiscountTicketRet ret;
            try
            {

                model = new DiscountTicket();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.cusCode = memberid;
                ret = jService.QueryMemberTickets(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new DiscountTicketRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }


        /// <summary>
        /// Sends the phone number together with the four identity values. The answer is whatever
        /// the service puts in TelExistRet; no member id is involved.
        /// </summary>
        internal TelExistRet IsTelExist(string phone)
        {
            TelExist model;
            TelExistRet ret;
            try
            {

                model = new TelExist();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;

                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.phone = phone;
                ret = jService.IsTelExist(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new TelExistRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }



        #endregion


        #region 自助开单
        /// <summary>
        /// Queries items by fItemId for self-service ordering. The time value comes from the
        /// caller, not the local clock, so its format is the caller's responsibility. PushProject,
        /// ReadProject and ConfirmProject take time the same way, which lets one caller-side stamp
        /// be reused across a sequence of these calls.
        /// </summary>
        internal QueryItemListRet QueryItemList(string itemId,string time)
        {

            QueryItemList model;
            QueryItemListRet ret;
            try
            {


                model = new QueryItemList();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.fItemId = itemId;
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = time;
                ret = jService.QueryItemList(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QueryItemListRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }

        }

        /// <summary>
        /// Submits a self-service order with the selected items, the order price, the item count
        /// and the member. Money and count arrive as strings and are sent without parsing, so their
        /// format must already match what the service expects. Nothing here checks that totalCount
        /// agrees with the number of items in projectList.
        /// </summary>
        internal CommonResult  PushProject(List<QueryItemListRetInfo> projectList, string money, string totalCount, string time,string memberId)
        {

            PushProject model;
            CommonResult ret;
            try
            {
                model = new PushProject();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.itemAllCount = totalCount;
                model.itemInfos = projectList;
                model.memberId = memberId;
                model.orderPrice = money;
                model.time = time;
                ret = jService.PushProject(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new CommonResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }

        }

        /// <summary>
        /// Sends a code with a payment amount and a flag saying whether the balance may be used.
        /// All values except the flag pass through as strings unchanged.
        /// </summary>
        internal ReadProjectRet ReadProject(string code, bool isUseBalance, string time,string payFee)
        {
            ReadProject model;
            ReadProjectRet ret;
            try
            {


                model = new ReadProject();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.code = code;
                // Turns the bool into the string flag carried by the request: true sends "1" and
                // false sends "0".
                model.useBalance = isUseBalance ? "1" : "0";
                model.time = time;
                model.payFee = payFee;
                ret = jService.ReadProject(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new ReadProjectRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Confirms a self-service order. money is sent as accountMoney, totalCount as accountNum,
        /// and flag as operFlg without any check. The item list is the same type that PushProject
        /// sends.
        /// </summary>
        internal ProjectConfirmRet ConfirmProject(List<QueryItemListRetInfo> projectList, string money, string totalCount, string time,string flag)
        {

            ProjectConfirm model;
            ProjectConfirmRet ret;
            try
            {
                model = new ProjectConfirm();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.accountMoney = money;
                model.accountNum = totalCount;
                model.time = time;
                model.itemInfos = projectList;
                model.operFlg = flag;
                ret = jService.ConfirmProject(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new ProjectConfirmRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }

        }

        
        #endregion


        #region 项目开单动作
        /// <summary>
        /// Queries projects for project billing. This request and ProjectRechargePay carry no key.
        /// They do carry the operator name as well as the id, the terminal number and the
        /// caller-supplied time.
        /// </summary>
        internal QueryProjectRet QueryProjectList(string projectId, string time)
        {
            QueryProject model;
            QueryProjectRet ret;
            try
            {
                model = new QueryProject();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = time;
                model.projectId = projectId;
                ret = jService.QueryProjectList(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QueryProjectRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Builds a project recharge payment from a prior card-lookup result, the chosen projects,
        /// the pay-mode list and a total. It copies member details out of the lookup result and
        /// turns the project list into id-and-quantity pairs before sending.
        /// </summary>
        internal ProjectRechargePayRet ProjectRechargePay(ReadCardRet member, List<QueryProjectRetInfo> projectList, List<ProjectRechargePayRInfo> payList, string time, string totalMoney)
        {
            ProjectRechargePay model;
            List<ProjectRechargePayPInfo> lp;
            ProjectRechargePayRet ret;
            try
            {
                model = new ProjectRechargePay();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = time;
                // Member card fields are copied only when the lookup result has resultCode "200".
                // For any other code the request goes out without cardCode, cardId, cusCode,
                // cusPhone or darkCode, which keep their defaults. A null member, or a null link
                // in basePlatformResponseData.baseMapResponse.rows on the "200" path, throws and
                // returns the fallback result.
                if (member.resultCode=="200")
                {
                    model.cardCode = member.basePlatformResponseData.baseMapResponse.rows.cardCode;
                    model.cardId = member.basePlatformResponseData.baseMapResponse.rows.cardId;
                    // The member id goes out in cusCode, the same field the member-action calls
                    // use for member ids.
                    model.cusCode = member.basePlatformResponseData.baseMapResponse.rows.memberId;
                    model.cusPhone = member.basePlatformResponseData.baseMapResponse.rows.phone;
                    model.darkCode = member.basePlatformResponseData.baseMapResponse.rows.darkCode;
                }
               // totalMoney and payList are sent as given. Nothing here checks that the pay modes
               // add up to totalMoney.
               model.totalMoney = totalMoney;
                model.payModeList = payList;
                // Each project is reduced to its fId and its fTotalNum, which becomes the quantity
                // fNum. For example, two projects with totals 3 and 1 give two entries, with fNum
                // 3 and fNum 1. An empty projectList sends an empty list; a null one throws in the
                // foreach and returns the fallback result.
                lp = new List<ProjectRechargePayPInfo>();
                foreach (QueryProjectRetInfo l in projectList)
                {
                    lp.Add(new ProjectRechargePayPInfo { fId = l.fId, fNum = l.fTotalNum });
                }
                model.projectList = lp;
                ret = jService.ProjectRechargePay(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new ProjectRechargePayRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }




        #endregion

        #region 商家管理后台动作

        /// <summary>
        /// Requests a reconciliation for the startTime to endTime range as the caller formats it.
        /// This request has no key but carries operator name and terminal number.
        /// </summary>
        internal ShopCheckMoneyRet ShopCheckMoney(string startTime, string endTime)
        {
            ShopCheckMoney model;
            ShopCheckMoneyRet ret;
            try
            {
                model = new ShopCheckMoney();
                model.startTime = startTime;
                model.endTime = endTime;
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // Date only: eight digits for year, month and day, with no time of day. Every call
                // on the same local day therefore sends the same value, unlike the 14-digit stamp
                // used by the card calls.
                model.time = DateTime.Now.ToString("yyyyMMdd");
                ret = jService.ShopCheckMoney(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new ShopCheckMoneyRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Takes no input from the caller. The request is built entirely from the global settings,
        /// the operator id and name, and today's eight-digit date.
        /// </summary>
        internal SalesCashCheckRet SalesCashCheck()
        {
            SalesCashCheck model;
            SalesCashCheckRet ret;
            try
            {
                model = new SalesCashCheck();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMdd");
                model.operName = GlobalResource.OperName;
                ret = jService.SalesCashCheck(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new SalesCashCheckRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Like SalesCashCheck but without the operator name. This method only sends the request
        /// and returns the service's CommonResult.
        /// </summary>
        internal CommonResult CashCheckAndPrint()
        {
            CashCheckAndPrint model;
            CommonResult ret;
            try
            {
                model = new CashCheckAndPrint();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMdd");
                ret = jService.CashCheckAndPrint(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new CommonResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }


        #endregion

        #region 扫码支付
        /// <summary>
        /// Looks up a scan-code payment by partnerOrderNum. Unlike every other method here, the
        /// shop id comes from the argument, not the configured ShopId. Only merchant id and key are
        /// read from settings, and no operator, terminal or time is sent.
        /// </summary>
        internal QueryShopPayRet QueryShopPay(string partnerOrderNum,string shopId)
        {
           
            QueryShopPay model;
            QueryShopPayRet ret;
            try
            {
                model = new QueryShopPay();
                model.merchantId =GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = shopId;
                model.partnerOrderNum = partnerOrderNum;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.QueryShopPay(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QueryShopPayRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }
        #endregion

        #region 二维码
        /// <summary>
        /// Requests a QR code for this terminal, stamped with today's eight-digit date.
        /// </summary>
        internal QRCodeRet GetQRCode()
        {
            QRCode model;
            QRCodeRet ret;
            try
            {
                model = new QRCode();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                // The model names these fields ShopID and keyT, but they hold the same configured
                // shop id and key that the other requests send as shopId and keyt.
                model.ShopID = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.time = DateTime.Now.ToString("yyyyMMdd");
                model.keyT = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.GetQRCode(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QRCodeRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }
        #endregion


        #region 常用功能
        /// <summary>
        /// Adds merchant, operator id, shop and key to a print request the caller has built. It
        /// also copies the global fIsUseGoodsSubNum setting, which packageBuyNum and validRecharge
        /// do not add even though they use the same RePrinterSend type.
        /// </summary>
        internal RePrinter receipiPrint(RePrinterSend model)
        {
            RePrinter ret;
            try
            {
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.fIsUseGoodsSubNum = GlobalResource.fIsUseGoodsSubNum;
                ret = jService.receipiPrint(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new RePrinter();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Same request and result types as receipiPrint, sent to a different service call. Only
        /// the four identity fields are added; any other field, including fIsUseGoodsSubNum, goes
        /// out as the caller set it.
        /// </summary>
        internal RePrinter packageBuyNum(RePrinterSend model)
        {
            RePrinter ret;
            try
            {

                
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.packageBuyNum(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new RePrinter();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Same pattern as packageBuyNum for the validRecharge service call: four identity fields
        /// are added and everything else on the model is sent as given.
        /// </summary>
        internal RePrinter validRecharge(RePrinterSend model)
        {
            RePrinter ret;
            try
            {

                
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.validRecharge(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new RePrinter();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }
        #endregion

        #region 远程配送
        /// <summary>
        /// Every delivery call uses queryDistantDistributionOrderSend and adds the operator name
        /// and shop name along with the identity fields and key. All other fields on the model come
        /// from the caller.
        /// </summary>
        internal queryDistantDistributionOrderRet queryDistantDistributionOrderInfo(queryDistantDistributionOrderSend model)
        {
            queryDistantDistributionOrderRet ret;
            try
            {
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.queryDistantDistributionOrderInfo(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new queryDistantDistributionOrderRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        /// <summary>
        /// Same request type and stamping as the order query, sent to the detail service call and
        /// returned as queryOrderDetailInfoRet.
        /// </summary>
        internal queryOrderDetailInfoRet queryOrderDetailInfo(queryDistantDistributionOrderSend model)
        {
            queryOrderDetailInfoRet ret;
            try
            {
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.queryOrderDetailInfo(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new queryOrderDetailInfoRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

      

        /// <summary>
        /// The method has the same name as its return type. It adds the identity fields and names
        /// and returns whatever the service sends back in that type.
        /// </summary>
        internal addInstantDistributionOrder addInstantDistributionOrder(queryDistantDistributionOrderSend model)
        {
            addInstantDistributionOrder ret;
            try
            {
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.addInstantDistributionOrder(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new addInstantDistributionOrder();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }




        /// <summary>
        /// Uses the same request type and the same return type as addInstantDistributionOrder, sent
        /// to the refund service call.
        /// </summary>
        internal addInstantDistributionOrder delRefundOrder(queryDistantDistributionOrderSend model)
        {
            addInstantDistributionOrder ret;
            try
            {
                // fDeliveryType is set to "3" before anything else and replaces any value the
                // caller gave. The other delivery calls leave this field as given.
                model.fDeliveryType = "3";
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.delRefundOrder(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new addInstantDistributionOrder();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }



        #endregion

        #region 商家活动

        /// <summary>
        /// Adds operator id and name, shop id and name, merchant and key to the caller's request,
        /// then returns the service's answer. Nothing about the password is checked in this method.
        /// </summary>
        internal queryPayPasswordRet queryPayPassword(queryPayPasswordSend model)
        {
            queryPayPasswordRet ret;
            try
            {
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.queryPayPassword(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new queryPayPasswordRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return ret;

            }
        }

        #endregion


    }
}
