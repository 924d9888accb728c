/*
 * Forwards shop-terminal requests to the jService client: operator login and logout, pay reversal,
 * completion of other orders, verification codes, card lookups, member registration and
 * marketing-goods queries. Before sending, it stamps each request with shop, terminal, merchant,
 * key and operator values. Those values come from GlobalResource.UserConfig and from the operator
 * fields that Login and UnLogin write into GlobalResource, so the other methods send the operator
 * set by the most recent of those calls. Login and UnLogin also call kzParam, save its printer,
 * card reader and shortcut settings through CommonMethod, and then run InitConfig. Every method
 * catches any exception, logs its message and stack trace through _log, and returns a new result
 * object with a fallback message instead of throwing, so callers read logicCode and resultMsg to
 * detect failure.
 */
using System;
using SolvaLin.Model;
using SolvaLin.Log;
using System.Diagnostics;
using SolvaLin.Global;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;
using SolvaLin.Init;


namespace SolvaLin.Command
{
    public partial class Business
    {
        #region Safe
        /// <summary>
        /// Sends a pay reversal for a goods return. Caller-supplied operId, shopId and terminalNo
        /// are kept; only null or empty ones are filled from the current operator and the
        /// configured shop and terminal, while time is always replaced.
        /// </summary>
        internal Model.ReverseShopPayRet ReverseShopPay(Model.GoodsReturn model)
        {
            Model.ReverseShopPayRet result;
            try
            {
                // Null and empty are treated alike, so a caller can pass "" to get the default
                // value.
                if (string.IsNullOrEmpty(model.operId))
                    model.operId = GlobalResource.OperId;
                if (string.IsNullOrEmpty(model.shopId))
                    model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                if (string.IsNullOrEmpty(model.terminalNo))
                    model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // The timestamp is rebuilt on every call as 14 digits: four-digit year, month,
                // day, 24-hour hour, minute, second, so a call at 2:05:09 PM ends in 140509. Any
                // time the caller set is discarded.
                model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The service result is returned unchanged, including a null one; no status code
                // is inspected here.
                result = jService.ReverseShopPay(model);
                return result;
            }
            catch (Exception ex)
            {
                // Reached when anything above throws, including a null config value whose ToString
                // call fails; the caller gets a new result object instead of an exception.
                result = new Model.ReverseShopPayRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                // Only the exception's message and stack trace are written; the request model
                // itself is not logged.
                _log.WriteInfoFile(ex.Message + ex.StackTrace);

                return result;
            }
        }

        /// <summary>
        /// Completes an other-order payment, optionally prints a ticket, and flattens the service's
        /// CompletionRet into a generic Result whose result field carries kzPaySeq.
        /// </summary>
        internal Model.Result OtherComplete(Model.OtherOrder model)
        {
            Model.CompletionRet result;
            Model.Result rest;
            try
            {
                if (string.IsNullOrEmpty(model.operId))
                    model.operId = GlobalResource.OperId;
                if (string.IsNullOrEmpty(model.shopId))
                    model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                if (string.IsNullOrEmpty(model.terminalNo))
                    model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // KzterminalNo always takes the configured terminal, even when the caller supplied
                // its own terminalNo above, so both the requested and the local terminal reach the
                // service.
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                result = jService.OtherComplete(model);
                if (result != null )
                {
                    // Printing is attempted before the Result is built. PrintLogged receives the
                    // service result together with the print action.
                    PrintLogged(result, () =>
                    {
                        // A ticket is printed only when the service reports "200" and the
                        // POSPRINTER entry in NewUserConfig is "0". Login and UnLogin write that
                        // entry from kzParam's payPrintPage.
                        if (result.resultCode == "200" && GlobalResource.NewUserConfig["POSPRINTER"].ToString() == "0")
                            PrintTicket(result.basePlatformResponseData.baseMapResponse);
                    });
                }
                rest = new Model.Result();
                // A null service result gets the fallback message and no resultCode, the same
                // shape the catch block produces.
                if (result == null)
                {
                    rest.logicCode = "1";
                    rest.resultMsg = "服务器不可用";
                    rest.logicCode = "001";
                    return rest;
                }
                // Code, message and logicCode are copied straight from the service result, so a
                // non-200 response passes through unchanged to the caller.
                rest.resultCode = result.resultCode;
                rest.resultMsg = result.resultMsg;
                // The nested response is read only when present, so a response without
                // basePlatformResponseData keeps its own code and message.
                if (result.basePlatformResponseData != null && result.basePlatformResponseData.baseMapResponse != null)
                    rest.result = result.basePlatformResponseData.baseMapResponse.kzPaySeq;
                rest.logicCode = result.logicCode;
                return rest;
            }
            catch (Exception ex)
            {
                rest = new Model.Result();
                rest.logicCode = "1";
                rest.resultMsg = "服务器不可用";
                rest.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return rest;
            }
        }

        /// <summary>
        /// 营业员登录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.ShopUserLoginRet Login(Model.ShopUserLogin model)
        {
            // The model's terminal and shop always come from config, overriding whatever the
            // caller set. A "200" login copies the operator, shop name and userQXMap permission
            // flags into GlobalResource, then calls kzParam with the same model. Printer and
            // shortcut settings are saved and reloaded through InitConfig only when kzParam also
            // returns "200".
            Model.ShopUserLoginRet rest;
            try
            {
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                rest = jService.Login(model);
                // Any other resultCode returns the service response unchanged, and GlobalResource
                // keeps the previous operator.
                if (rest.resultCode == "200")
                {
                    // FirstLogin is stamped before the nested response fields are read, so it is
                    // written even if a later step throws.
                    CommonMethod.SetConfigElement("User", "FirstLogin", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    model.kzParamShopId = GlobalResource.UserConfig["ShopId"].ToString();
                    // GlobalResource.posVersion is taken from erpId.
                    GlobalResource.posVersion = rest.basePlatformResponseData.baseMapResponse.erpId;
                    GlobalResource.OperId = rest.basePlatformResponseData.baseMapResponse.operId;
                    GlobalResource.OperName = rest.basePlatformResponseData.baseMapResponse.operName;
                    GlobalResource.ShopName = rest.basePlatformResponseData.baseMapResponse.shopName;
                    GlobalResource.fIsUseGoodsSubNum = rest.basePlatformResponseData.baseMapResponse.fIsUseGoodsSubNum;
                    GlobalResource.isSalespersonCrossPointSales = rest.basePlatformResponseData.baseMapResponse.isSalespersonCrossPointSales;
                    GlobalResource.fEvmetorShopCode = rest.basePlatformResponseData.baseMapResponse.fEvmetorShopCode;
                    // Each of these permission flags is overwritten from userQXMap on every
                    // successful login, so no flag from a previous operator survives it.
                    GlobalResource.AddMember = rest.basePlatformResponseData.baseMapResponse.userQXMap.addMember;
                    GlobalResource.getQrCode = rest.basePlatformResponseData.baseMapResponse.userQXMap.getQrCode;
                    GlobalResource.getShopOrderSelf = rest.basePlatformResponseData.baseMapResponse.userQXMap.getShopOrderSelf;
                    GlobalResource.memberBusiness = rest.basePlatformResponseData.baseMapResponse.userQXMap.memberBusiness;
                    GlobalResource.packageQuery = rest.basePlatformResponseData.baseMapResponse.userQXMap.packageQuery;
                    GlobalResource.packageReturn = rest.basePlatformResponseData.baseMapResponse.userQXMap.packageReturn;
                    GlobalResource.packageSales = rest.basePlatformResponseData.baseMapResponse.userQXMap.packageSales;
                    GlobalResource.projectClear = rest.basePlatformResponseData.baseMapResponse.userQXMap.projectClear;
                    GlobalResource.projectClearReturn = rest.basePlatformResponseData.baseMapResponse.userQXMap.projectClearReturn;
                    GlobalResource.queryCardStore = rest.basePlatformResponseData.baseMapResponse.userQXMap.queryCardStore;
                    GlobalResource.queryGoodsSales = rest.basePlatformResponseData.baseMapResponse.userQXMap.queryGoodsSales;
                    GlobalResource.queryKzSales = rest.basePlatformResponseData.baseMapResponse.userQXMap.queryKzSales;
                    GlobalResource.quickClear = rest.basePlatformResponseData.baseMapResponse.userQXMap.quickClear;
                    GlobalResource.rechargeMoney = rest.basePlatformResponseData.baseMapResponse.userQXMap.rechargeMoney;
                    GlobalResource.rechargeReturn = rest.basePlatformResponseData.baseMapResponse.userQXMap.rechargeReturn;
                    GlobalResource.goodsStorage = rest.basePlatformResponseData.baseMapResponse.userQXMap.goodsStorage;
                    GlobalResource.goodsPickUp = rest.basePlatformResponseData.baseMapResponse.userQXMap.goodsPickUp;
                    GlobalResource.goodsStorageOrPickUpQuery = rest.basePlatformResponseData.baseMapResponse.userQXMap.goodsStorageOrPickUpQuery;
                    GlobalResource.shopCashCheck = rest.basePlatformResponseData.baseMapResponse.userQXMap.ShopCashCheck;
                    GlobalResource.SHOP_SUPER_SALES = rest.basePlatformResponseData.baseMapResponse.userQXMap.superSales;
                    GlobalResource.SHOP_MallSend = rest.basePlatformResponseData.baseMapResponse.userQXMap.mallSendOrder;
                    GlobalResource.SHOP_PROJECT_CHANGECARD = rest.basePlatformResponseData.baseMapResponse.userQXMap.SHOP_PROJECT_CHANGECARD;
                    GlobalResource.SHOP_PROJECT_PRICECHANGE = rest.basePlatformResponseData.baseMapResponse.userQXMap.SHOP_PROJECT_PRICECHANGE;
                    // ShopId in GlobalResource is set from config, not from the login response.
                    GlobalResource.ShopId = GlobalResource.UserConfig["ShopId"].ToString();
                    //获取商户其他配置信息
                    Model.Professional.kzParamRet result = kzParam(model);
                    if (result.resultCode == "200")
                    {
                        // GlobalResource.POSPRINTER and the POSPRINTER entry saved below both come
                        // from payPrintPage. OtherComplete reads the saved entry to decide whether
                        // to print.
                        GlobalResource.POSPRINTER = result.basePlatformResponseData.baseMapResponse.payPrintPage;
                        GlobalResource.posPrinterName = result.basePlatformResponseData.baseMapResponse.posPrinterName;
                        GlobalResource.posPrinterPhone = result.basePlatformResponseData.baseMapResponse.posPrinterPhone;
                        // Printer name and phone are also copied into the login response, so the
                        // caller receives them directly with the result.
                        rest.basePlatformResponseData.baseMapResponse.posPrinterName = result.basePlatformResponseData.baseMapResponse.posPrinterName;
                        rest.basePlatformResponseData.baseMapResponse.posPrinterPhone = result.basePlatformResponseData.baseMapResponse.posPrinterPhone;
                        // Each call stores one kzParam field under a section and key. The key
                        // strings are written exactly as spelled here, including PirnterPaper and
                        // Comfirm, so renaming one changes where the value is stored.
                        CommonMethod.SetConfigElement("CardReader", "Port", result.basePlatformResponseData.baseMapResponse.readPort);
                        CommonMethod.SetConfigElement("User", "IsPrint", result.basePlatformResponseData.baseMapResponse.kzPringPage);
                        CommonMethod.SetConfigElement("User", "PirnterPaper", result.basePlatformResponseData.baseMapResponse.pageSize);
                        CommonMethod.SetConfigElement("User", "Method", result.basePlatformResponseData.baseMapResponse.chearZer);
                        CommonMethod.SetNewUserConfigElement("User", "POSPRINTER", result.basePlatformResponseData.baseMapResponse.payPrintPage);
                        CommonMethod.SetConfigElement("Shortcut", "ReadCard", result.basePlatformResponseData.baseMapResponse.readIC);
                        CommonMethod.SetConfigElement("Shortcut", "Comfirm", result.basePlatformResponseData.baseMapResponse.payTo);
                        CommonMethod.SetConfigElement("Shortcut", "Cancel", result.basePlatformResponseData.baseMapResponse.cancelPay);
                        CommonMethod.SetConfigElement("Shortcut", "ReturnDetail", result.basePlatformResponseData.baseMapResponse.detAndgoWait);
                        CommonMethod.SetConfigElement("Shortcut", "CutTab", result.basePlatformResponseData.baseMapResponse.changeTab);
                        CommonMethod.SetConfigElement("Shortcut", "DeleteItem", result.basePlatformResponseData.baseMapResponse.delT);
                        CommonMethod.SetNewUserConfigElement("User", "POSPRINTERSHOP", result.basePlatformResponseData.baseMapResponse.posPrinterShop);
                        // Init runs only after every setting above has been written.
                        InitConfig _initConfig = new InitConfig();
                        _initConfig.Init();
                    }
                    else
                    {
                        // The login itself succeeded and GlobalResource already holds the new
                        // operator, but the caller sees logicCode "1" with kzParam's message
                        // alongside the login's own resultCode.
                        rest.logicCode = "1";
                        rest.resultMsg = result.resultMsg;
                    }
                }
                // Returned even when the settings step failed, so callers need to check logicCode
                // as well as resultCode.
                return rest;
            }
            catch (Exception ex)
            {
                rest = new Model.ShopUserLoginRet();
                rest.logicCode = "1";
                // The full exception text is searched for "401" first, then "402", and the first
                // match picks the message. For example, text containing "401 Unauthorized" yields
                // the key-not-registered message. A match anywhere counts, including inside the
                // stack trace.
                if (ex.ToString().IndexOf("401") != -1)
                {
                    rest.resultMsg = "密钥未注册或不存在！";
                }
                else if (ex.ToString().IndexOf("402") != -1)
                {
                    rest.resultMsg = "秘钥与商户或门店不匹配！";
                }
                else
                {
                    rest.resultMsg = "服务器不可用";
                }
                rest.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return rest;
            }
        }

        /// <summary>
        /// 营业员注销
        /// </summary>
        /// <returns></returns>
        internal Model.ShopUserLoginRet UnLogin()
        {
            // Calls the service's UnLogin and copies its operator, shop and permission fields into
            // GlobalResource without checking resultCode. It then requests kzParam with a new
            // model built from config. A "200" from kzParam saves the same printer, reader and
            // shortcut settings as Login, reloads them and starts the delivery helper program;
            // otherwise kzParam's code and message replace the result's.
            Model.ShopUserLoginRet result;
            try
            {
                result = jService.UnLogin();
                // A response without basePlatformResponseData or userQXMap throws here and ends in
                // the catch block with the fallback result.
                GlobalResource.OperId = result.basePlatformResponseData.baseMapResponse.operId;
                GlobalResource.posVersion = result.basePlatformResponseData.baseMapResponse.erpId;
                GlobalResource.OperName = result.basePlatformResponseData.baseMapResponse.operName;
                GlobalResource.ShopName = result.basePlatformResponseData.baseMapResponse.shopName;
                GlobalResource.fIsUseGoodsSubNum = result.basePlatformResponseData.baseMapResponse.fIsUseGoodsSubNum;
                GlobalResource.isSalespersonCrossPointSales = result.basePlatformResponseData.baseMapResponse.isSalespersonCrossPointSales;
                GlobalResource.AddMember = result.basePlatformResponseData.baseMapResponse.userQXMap.addMember;
                GlobalResource.getQrCode = result.basePlatformResponseData.baseMapResponse.userQXMap.getQrCode;
                GlobalResource.getShopOrderSelf = result.basePlatformResponseData.baseMapResponse.userQXMap.getShopOrderSelf;
                GlobalResource.memberBusiness = result.basePlatformResponseData.baseMapResponse.userQXMap.memberBusiness;
                GlobalResource.packageQuery = result.basePlatformResponseData.baseMapResponse.userQXMap.packageQuery;
                GlobalResource.packageReturn = result.basePlatformResponseData.baseMapResponse.userQXMap.packageReturn;
                GlobalResource.packageSales = result.basePlatformResponseData.baseMapResponse.userQXMap.packageSales;
                GlobalResource.projectClear = result.basePlatformResponseData.baseMapResponse.userQXMap.projectClear;
                GlobalResource.projectClearReturn = result.basePlatformResponseData.baseMapResponse.userQXMap.projectClearReturn;
                GlobalResource.queryCardStore = result.basePlatformResponseData.baseMapResponse.userQXMap.queryCardStore;
                GlobalResource.queryGoodsSales = result.basePlatformResponseData.baseMapResponse.userQXMap.queryGoodsSales;
                GlobalResource.queryKzSales = result.basePlatformResponseData.baseMapResponse.userQXMap.queryKzSales;
                GlobalResource.quickClear = result.basePlatformResponseData.baseMapResponse.userQXMap.quickClear;
                GlobalResource.rechargeMoney = result.basePlatformResponseData.baseMapResponse.userQXMap.rechargeMoney;
                GlobalResource.rechargeReturn = result.basePlatformResponseData.baseMapResponse.userQXMap.rechargeReturn;
                GlobalResource.goodsStorage = result.basePlatformResponseData.baseMapResponse.userQXMap.goodsStorage;
                GlobalResource.goodsPickUp = result.basePlatformResponseData.baseMapResponse.userQXMap.goodsPickUp;
                GlobalResource.goodsStorageOrPickUpQuery = result.basePlatformResponseData.baseMapResponse.userQXMap.goodsStorageOrPickUpQuery;
                GlobalResource.shopCashCheck = result.basePlatformResponseData.baseMapResponse.userQXMap.ShopCashCheck;
                GlobalResource.SHOP_MallSend = result.basePlatformResponseData.baseMapResponse.userQXMap.mallSendOrder;
                GlobalResource.SHOP_SUPER_SALES = result.basePlatformResponseData.baseMapResponse.userQXMap.superSales;
                GlobalResource.SHOP_PROJECT_CHANGECARD = result.basePlatformResponseData.baseMapResponse.userQXMap.SHOP_PROJECT_CHANGECARD;
                GlobalResource.SHOP_PROJECT_PRICECHANGE = result.basePlatformResponseData.baseMapResponse.userQXMap.SHOP_PROJECT_PRICECHANGE;
                GlobalResource.fEvmetorShopCode = result.basePlatformResponseData.baseMapResponse.fEvmetorShopCode;
                // Unlike the request in Login, this one carries merchantId, and its kzParamShopId
                // equals shopId from config.
                Model.ShopUserLogin uLogin=new Model.ShopUserLogin();
                uLogin.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                uLogin.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                uLogin.kzParamShopId = GlobalResource.UserConfig["ShopId"].ToString();
                uLogin.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                Model.Professional.kzParamRet kzparam = kzParam(uLogin);
                if (kzparam.resultCode == "200")
                {
                    GlobalResource.POSPRINTER = kzparam.basePlatformResponseData.baseMapResponse.payPrintPage;
                    GlobalResource.posPrinterName = kzparam.basePlatformResponseData.baseMapResponse.posPrinterName;
                    GlobalResource.posPrinterPhone = kzparam.basePlatformResponseData.baseMapResponse.posPrinterPhone;
                    // Here FirstLogin is stamped only after kzParam succeeds, whereas Login stamps
                    // it right after the login itself.
                    CommonMethod.SetConfigElement("User", "FirstLogin", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    result.basePlatformResponseData.baseMapResponse.posPrinterName = kzparam.basePlatformResponseData.baseMapResponse.posPrinterName;
                    result.basePlatformResponseData.baseMapResponse.posPrinterPhone = kzparam.basePlatformResponseData.baseMapResponse.posPrinterPhone;
                    CommonMethod.SetConfigElement("CardReader", "Port", kzparam.basePlatformResponseData.baseMapResponse.readPort);
                    CommonMethod.SetConfigElement("User", "IsPrint", kzparam.basePlatformResponseData.baseMapResponse.kzPringPage);
                    CommonMethod.SetConfigElement("User", "PirnterPaper", kzparam.basePlatformResponseData.baseMapResponse.pageSize);
                    CommonMethod.SetConfigElement("User", "Method", kzparam.basePlatformResponseData.baseMapResponse.chearZer);
                    CommonMethod.SetNewUserConfigElement("User", "POSPRINTER", kzparam.basePlatformResponseData.baseMapResponse.payPrintPage);
                    CommonMethod.SetConfigElement("Shortcut", "ReadCard", kzparam.basePlatformResponseData.baseMapResponse.readIC);
                    CommonMethod.SetConfigElement("Shortcut", "Comfirm", kzparam.basePlatformResponseData.baseMapResponse.payTo);
                    CommonMethod.SetConfigElement("Shortcut", "Cancel", kzparam.basePlatformResponseData.baseMapResponse.cancelPay);
                    CommonMethod.SetConfigElement("Shortcut", "ReturnDetail", kzparam.basePlatformResponseData.baseMapResponse.detAndgoWait);
                    CommonMethod.SetConfigElement("Shortcut", "CutTab", kzparam.basePlatformResponseData.baseMapResponse.changeTab);
                    CommonMethod.SetConfigElement("Shortcut", "DeleteItem", kzparam.basePlatformResponseData.baseMapResponse.delT);
                    CommonMethod.SetNewUserConfigElement("User", "POSPRINTERSHOP", kzparam.basePlatformResponseData.baseMapResponse.posPrinterShop);
                    InitConfig _initConfig = new InitConfig();
                    _initConfig.Init();
                    // Launch errors are caught by this inner block, so the settings already saved
                    // and the result returned below are unaffected.
                    try
                    {
                        // The path is built from the current working directory, which can differ
                        // from the folder holding the running executable.
                        string path = System.Environment.CurrentDirectory + "\\KzInstantDelivery.exe";
                        Process process = new Process();
                        process.StartInfo.FileName = path;

                        // Counts running processes named KzInstantDelivery, without the ".exe"
                        // suffix. The helper starts minimized only when none is found, so repeated
                        // calls start no second copy while one is running.
                        int num = Process.GetProcessesByName("KzInstantDelivery").Length;
                        if (num < 1)
                        {
                            process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                            process.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    // The operator globals copied from the UnLogin response stay set; only the
                    // returned result reports kzParam's failure.
                    result.resultCode = kzparam.resultCode;
                    result.logicCode = "1";
                    result.resultMsg = kzparam.resultMsg;
                }
                // As with Login, callers need to check logicCode as well as resultCode.
                return result;
            }
            catch (Exception ex)
            {
                result = new Model.ShopUserLoginRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }
        #region Member
        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <returns></returns>
        internal Model.SendValidateRet SendValidate(Model.SendValidate model)
        {
            // Every identity field is overwritten from config and the current operator, unlike the
            // card lookups, which keep caller-supplied operId, shopId and terminalNo.
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                return jService.SendValidate(model);
            }
            catch (Exception ex)
            {
                Model.SendValidateRet result = new Model.SendValidateRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }

        /// <summary>
        /// 获取储值卡卡信息
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal Model.ReadStoreCardRet GetStoreCardInfo(string cardCode, string timeStamp)
        {
            // Builds a new ReadStoreCard from config, the current operator and the given card code
            // and timestamp. timeStamp is passed through unchanged, so its format is set by the
            // caller.
            try
            {
                Model.ReadStoreCard model = new Model.ReadStoreCard();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.cardCode = cardCode;
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // On a newly created model this fills shopId unless the model's constructor has
                // already set one.
                if (string.IsNullOrEmpty(model.shopId))
                    model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();

                model.time = timeStamp;
                return jService.ReadStoreCard(model);
            }
            catch (Exception ex)
            {
                Model.ReadStoreCardRet result = new Model.ReadStoreCardRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }

        /// <summary>
        /// 获取卡信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="cardCode"></param>
        /// <param name="noShopUseLimitFlag"></param>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal Model.ReadCardRet GetCardInfo(Model.ReadStoreCard model, string cardCode, string noShopUseLimitFlag, string timeStamp)
        {
            // Caller-set operId, shopId and terminalNo are kept, while keyt, merchantId, cardCode,
            // operName, KzterminalNo, noShopUseLimitFlag and time are always overwritten.
            // GetReturnCardInfo prepares the model the same way and differs only in the service
            // method it calls.
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.cardCode = cardCode;
                if (string.IsNullOrEmpty(model.operId))
                    model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                if (string.IsNullOrEmpty(model.shopId))
                    model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                if (string.IsNullOrEmpty(model.terminalNo))
                    model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // As in OtherComplete, KzterminalNo always holds the configured terminal, even
                // when the caller supplied terminalNo.
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                // noShopUseLimitFlag is forwarded as given, including null.
                model.noShopUseLimitFlag = noShopUseLimitFlag;
                model.time = timeStamp;
                return jService.GetCardInfo(model);
            }
            catch (Exception ex)
            {
                Model.ReadCardRet result = new Model.ReadCardRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }
        /// <summary>
        /// 获取卡信息现场退货
        /// </summary>
        /// <param name="model"></param>
        /// <param name="cardCode"></param>
        /// <param name="noShopUseLimitFlag"></param>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal Model.ReadCardRet GetReturnCardInfo(Model.ReadStoreCard model, string cardCode, string noShopUseLimitFlag, string timeStamp)
        {
            // The model is filled exactly as in GetCardInfo, but the request goes to
            // jService.GetReturnCardInfo for card lookups during on-site returns.
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.cardCode = cardCode;
                if (string.IsNullOrEmpty(model.operId))
                    model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                if (string.IsNullOrEmpty(model.shopId))
                    model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                if (string.IsNullOrEmpty(model.terminalNo))
                    model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();
                model.noShopUseLimitFlag = noShopUseLimitFlag;
                model.time = timeStamp;
                return jService.GetReturnCardInfo(model);
            }
            catch (Exception ex)
            {
                Model.ReadCardRet result = new Model.ReadCardRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }
        /// <summary>
        /// 会员
        /// </summary>
        /// <param name="model"></param>
        /// <param name="orderType">订单类型0：现有 1：套餐</param>
        /// <param name="payBank">结算方式0:现金 1：刷卡 2：储值卡 3：微信 4：支付宝</param>
        /// <param name="payState">结算状态 0：结账 1：收取定金</param>
        /// <returns></returns>
        internal Model.MemberRet AddMember(Model.Member model, string timeStamp, string orderType, string payBank, string payState)
        {
            // orderType, payBank and payState are stored as the strings given, following the codes
            // in the summary. For example, payBank "2" with payState "1" marks a stored-value card
            // settlement that collects a deposit. None of these values is checked here.
            try
            {
                model.fOrderType = orderType;
                model.fPayBank = payBank;
                model.fPayState = payState;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // shopName comes from GlobalResource.ShopName, which Login and UnLogin set, so it
                // reflects the last of those calls.
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.shopName = GlobalResource.ShopName;
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();

                model.time = timeStamp;
                return jService.AddMember(model);
            }
            catch (Exception ex)
            {
                Model.MemberRet result = new Model.MemberRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }

        /// <summary>
        /// 获取扫码用户信息
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal Model.WeChatInfoRet GetWeChatInfo(string timeStamp)
        {
            // Requests the user behind a scanned code. This request sets ShopID with a capital ID
            // and sends no operName, unlike the other member requests.
            try
            {
                Model.WeChatInfo model = new Model.WeChatInfo();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.ShopID = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();

                model.time = timeStamp;
                return jService.GetWeChatInfo(model);
            }
            catch (Exception ex)
            {
                Model.WeChatInfoRet result = new Model.WeChatInfoRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }
        /// <summary>
        /// 获取所有营销商品
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal Model.QueryMarketRegisterRet LoadAddMember(string timeStamp, string packageType, string packageCode)
        {
            // packageType and packageCode narrow the query and are passed as given, null included.
            // QueryMarketRegister sends the same request type without them.
            try
            {
                Model.QueryMarketRegister model = new Model.QueryMarketRegister();
                model.packageType = packageType;
                model.packageCode = packageCode;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();

                model.time = timeStamp;
                return jService.LoadAddMember(model);
            }
            catch (Exception ex)
            {
                Model.QueryMarketRegisterRet result = new Model.QueryMarketRegisterRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }
        /// <summary>
        /// 获取可注册 商品
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        internal Model.QueryMarketRegisterRet QueryMarketRegister(string timeStamp)
        {
            // Uses the same request type as LoadAddMember but leaves packageType and packageCode
            // unset.
            try
            {
                Model.QueryMarketRegister model = new Model.QueryMarketRegister();
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();

                model.time = timeStamp;
                return jService.QueryMarketRegister(model);
            }
            catch (Exception ex)
            {
                Model.QueryMarketRegisterRet result = new Model.QueryMarketRegisterRet();
                result.logicCode = "1";
                result.resultMsg = "服务器不可用";
                result.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return result;
            }
        }

        #endregion
        #endregion
    }
}
