/*
 * Gives the till's business operations one place to call the backend service. Each public or
 * internal method takes a request model, fills in identity fields such as key, merchant, shop,
 * terminal and operator from GlobalResource, and passes the model to the JavaService method of the
 * same name. Some methods always overwrite these fields; others fill a field only when the caller
 * left it null or empty, so a caller can target another shop or operator. Every method catches any
 * exception, logs it, and returns a new result object whose resultMsg is "服务器不可用" and whose
 * logicCode is "001", so callers check codes rather than catch exceptions. The refund confirmation
 * can also print a ticket after a successful backend call.
 */
using SolvaLin.Global;
using SolvaLin.Init;
using SolvaLin.Log;
using SolvaLin.Model;
using SolvaLin.Model.Functions;
using SolvaLin.Model.Professional;
using System;

namespace SolvaLin.Command
{
    public partial class Business
    {
        /// <summary>
        /// Used only in the catch blocks below, where it writes the exception message followed by
        /// its stack trace to the info log.
        /// </summary>
        LogHelper _log = new LogHelper();

        /// <summary>
        /// Backend client created once in the constructor and shared by every method of this
        /// instance; all backend traffic in this class goes through it.
        /// </summary>
        JavaService jService;
        int count = 0;
        /// <summary>
        /// Each new Business instance runs InitConfig.Init again before creating its JavaService,
        /// so building several instances repeats that start-up work each time.
        /// </summary>
        public Business()
        {
            InitConfig config = new InitConfig();
            config.Init();
            jService = new JavaService();
        }

        /// <summary>
        /// 手机号关闭
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.PhoneTurnOffRet phoneTurnOffByAddMember(Model.Professional.PhoneTurnOff model)
        {
            // Always overwrites key, merchant, shop, operator id and operator name on the model
            // with the logged-in values, so any values the caller set for these fields are
            // replaced before the call.
            Model.Professional.PhoneTurnOffRet ret = new Model.Professional.PhoneTurnOffRet();
            try
            {
                // These config reads are inside the try block. A failed lookup or a null model
                // ends in the catch below and gives the same "server unavailable" result as a
                // failed backend call.
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                ret = jService.phoneTurnOffByAddMember(model);
                return ret;
            }
            catch (Exception ex)
            {
                // Fallback pattern shared by every method in this class: a fresh result object is
                // built, logicCode is assigned twice and ends as "001", resultMsg is set to
                // "服务器不可用", and the exception is logged. Callers therefore never see the
                // exception, and a config error cannot be told apart from a network error by the
                // returned codes alone.
                ret = new Model.Professional.PhoneTurnOffRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message+ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 门店关闭 手机号相关
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.PhoneTurnOffRet phoneTurnOff(Model.Professional.PhoneTurnOff model)
        {
            // Fills the same five identity fields as phoneTurnOffByAddMember, always overwriting
            // them, and differs only in the backend call it makes.
            Model.Professional.PhoneTurnOffRet ret = new Model.Professional.PhoneTurnOffRet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                ret = jService.phoneTurnOff(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.PhoneTurnOffRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询营销参数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.kzParamRet kzParam(Model.ShopUserLogin model)
        {
            // Unlike most methods, this one sets only the key and the shop. It leaves merchant and
            // operator as the caller supplied them, and it takes the shop from a separate field on
            // the login model.
            Model.Professional.kzParamRet ret = new Model.Professional.kzParamRet();
            try
            {
                // Keeps a key the caller already supplied; the configured key is used only when
                // keyt is null or empty.
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"].ToString();
                // The shop always comes from kzParamShopId, even when that field is null or empty,
                // so any shopId set earlier on the model is replaced.
                model.shopId = model.kzParamShopId;
                ret = jService.kzParam(model);

                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.kzParamRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
            
        }


        /// <summary>
        /// 储物卡领取详情
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.pickOrdersDetailRet pickOrdersDetail(GetStorageCardInfo model)
        {
            // Always overwrites key, merchant, shop, operator id and operator name before asking
            // the backend for the storage-card pickup details.
            Model.Professional.pickOrdersDetailRet ret = new Model.Professional.pickOrdersDetailRet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                ret = jService.pickOrdersDetail( model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.pickOrdersDetailRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 自动核销
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.autoUseTicketServletRet autoUseTicketServlet(Order model)
        {
            // Fills defaults only where the order model is empty, so an order that already carries
            // a shop, terminal, operator or key keeps those values. KzterminalNo is always set
            // from this till's config.
            Model.Professional.autoUseTicketServletRet ret = new Model.Professional.autoUseTicketServletRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                if (string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;
                if (string.IsNullOrEmpty(model.fOperId) && string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;
                // Null or empty shopId falls back to the configured shop; a non-empty value from
                // the caller is kept.
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                if (string.IsNullOrEmpty(model.terminalNo)) model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编号
                // Always written, whatever terminalNo holds. If the caller passes terminalNo "T2"
                // and the config holds "T1", terminalNo stays "T2" while KzterminalNo becomes
                // "T1", so the backend receives both the order's terminal and this till's
                // terminal.
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编号
                ret = jService.autoUseTicketServlet(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.autoUseTicketServletRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }



        /// <summary>
        /// 自动核销确认
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.comfirmAutoUseTicketServletRet comfirmAutoUseTicketServlet(Order model)
        {
            // Applies the same defaulting rules as autoUseTicketServlet to the same Order type, so
            // the confirm request carries the same key, operator, shop and terminal values as the
            // first call when given the same model.
            Model.Professional.comfirmAutoUseTicketServletRet ret = new Model.Professional.comfirmAutoUseTicketServletRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                if (string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;
                if (string.IsNullOrEmpty(model.fOperId) && string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                if (string.IsNullOrEmpty(model.terminalNo)) model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编号
                // Overwritten with the configured terminal even when the caller supplied
                // terminalNo, as in the first step of auto write-off.
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编号
                ret = jService.comfirmAutoUseTicketServlet(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.comfirmAutoUseTicketServletRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }

        }

        /// <summary>
        /// 销售员服务（div_salesActivitySetList）、导购服务（div_guideActivitySetList）
        /// 推荐员服务（div_recommendActivitySetList）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Model.Professional.tradeAssistantSet tradeAssistant(Model.Professional.tradeAssistantSend model)
        {
            // Overwrites the five identity fields and also copies the global
            // isSalespersonCrossPointSales flag onto the request, so the backend receives that
            // setting with every call.
            Model.Professional.tradeAssistantSet ret = new Model.Professional.tradeAssistantSet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // Read from GlobalResource at call time, so a change to the global flag takes
                // effect on the next call without building a new Business.
                model.isSalespersonCrossPointSales = GlobalResource.isSalespersonCrossPointSales;
                ret = jService.tradeAssistant(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.tradeAssistantSet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
            
        }

        /// <summary>
        /// 自动升级
        /// </summary>
        /// <returns></returns>
        public Model.Professional.autoUpgradeRet autoUpgrade(Model.Professional.autoUpgrade model)
        {
            // Overwrites key, merchant, shop, operator id and operator name, then passes the
            // upgrade request to the backend. The result comes back unchanged, or as the "server
            // unavailable" fallback if any step throws.
            Model.Professional.autoUpgradeRet ret = new Model.Professional.autoUpgradeRet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                ret = jService.autoUpgrade(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.autoUpgradeRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 自提扫码还劵
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 ReturnPickUpGoods(SolvaLin.Model.PickUpGoods model)
        {
            // Stamps the logged-in identity onto the pickup-goods model, always overwriting it,
            // before asking the backend to return the voucher. It shares the StorageCardRet1
            // result type with ReturnStorageCard.
            SolvaLin.Model.StorageCardRet1 ret = new Model.StorageCardRet1();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                ret = jService.ReturnPickUpGoods(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.StorageCardRet1();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 权益卡还卷
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.StorageCardRet1 ReturnStorageCard(SolvaLin.Model.ConfirmStorageGoodsCardModel model)
        {
            // Same identity overwrite as ReturnPickUpGoods but sends a
            // ConfirmStorageGoodsCardModel, so both return paths yield a StorageCardRet1 that
            // callers can handle the same way.
            SolvaLin.Model.StorageCardRet1 ret = new Model.StorageCardRet1();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                ret = jService.ReturnStorageCard(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.StorageCardRet1();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 目录树查询
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryPaySubTempListModel QueryPaySubTempList(Model.Professional.QueryPaySubTempListSend model)
        {
            // Overwrites key, merchant, operator id, shop and terminal; operator name is not set
            // here, unlike the phone and storage-card calls.
            Model.Professional.QueryPaySubTempListModel ret = new Model.Professional.QueryPaySubTempListModel();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//终端机编码
                ret = new Model.Professional.QueryPaySubTempListModel();
                ret = jService.QueryPaySubTempList(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.QueryPaySubTempListModel();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }



        /// <summary>
        /// 查看目录列表详细信息
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryPaySubTempListModel QueryPayContentList(Model.Professional.QueryPaySubTempListSend model)
        {
            // Uses the same request type and the same five overwritten fields as
            // QueryPaySubTempList; only the backend method differs.
            Model.Professional.QueryPaySubTempListModel ret = new Model.Professional.QueryPaySubTempListModel();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//终端机编码
                ret = new Model.Professional.QueryPaySubTempListModel();
                ret = jService.QueryPayContentList(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.QueryPaySubTempListModel();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查看订货列表详细信息
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryPaySubTempListModel QueryOrderContentList(Model.Professional.QueryPaySubTempListSend model)
        {
            // Third method sharing QueryPaySubTempListSend and QueryPaySubTempListModel. The
            // identity fields are filled the same way, so one request object can be reused across
            // these three queries.
            Model.Professional.QueryPaySubTempListModel ret = new Model.Professional.QueryPaySubTempListModel();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//终端机编码
                ret = new Model.Professional.QueryPaySubTempListModel();
                ret = jService.QueryOrderContentList(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Professional.QueryPaySubTempListModel();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }
        /// <summary>
        /// 确认/取消订单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal Model.Professional.SubmitOrCancelOrderResult SubmitOrCancelOrder(Model.Professional.QueryPaySubTempListSend model)
        {
            // Does not branch between confirming and cancelling itself. It overwrites the five
            // identity fields and forwards the model, so whatever the model carries decides the
            // action.
            Model.Professional.SubmitOrCancelOrderResult ret = new Model.Professional.SubmitOrCancelOrderResult();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//终端机编码
                ret = new Model.Professional.SubmitOrCancelOrderResult();
                ret = jService.SubmitOrCancelOrder(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new Model.Professional.SubmitOrCancelOrderResult();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }



        /// <summary>
        /// 查询订单状态
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.CompletionRet QueryOrderState(SolvaLin.Model.OtherOrder model)
        {
            // Adds no identity fields, so the OtherOrder model must already hold whatever the
            // backend needs. It is forwarded exactly as received.
            SolvaLin.Model.CompletionRet ret = new CompletionRet();
            try
            {
                ret = new Model.CompletionRet();
                ret = jService.QueryOrderState(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new Model.CompletionRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 银联云闪付tonken查询
        /// </summary>
        /// <returns></returns>
        internal Model.Professional.QueryUnionTokenServletRet QueryUnionTokenServlet()
        {
            // Takes no input and sets no fields. It returns the backend's token result, or the
            // fallback result if the call throws.
            SolvaLin.Model.Professional.QueryUnionTokenServletRet ret = new QueryUnionTokenServletRet();
            try
            {
                ret = jService.QueryUnionTokenServlet();
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QueryUnionTokenServletRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// mallSelfDeliveryOrderRevoke 商城自提单信息退回
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.MallSelfDeliveryOrderRevokeServletRet MallSelfDeliveryOrderRevokeServlet(SolvaLin.Model.Professional.MallSelfDeliveryOrderRevokeSend model)
        {
            // Only the key gets a default, and only when keyt is null or empty. Merchant, shop and
            // operator are left as the caller supplied them.
            SolvaLin.Model.Professional.MallSelfDeliveryOrderRevokeServletRet ret = new MallSelfDeliveryOrderRevokeServletRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"].ToString();
                ret = jService.MallSelfDeliveryOrderRevokeServlet(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new MallSelfDeliveryOrderRevokeServletRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// delSelfDeliveryIntoShopServlet 到店自提信息删除
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.DelSelfDeliveryIntoShopServletRet1 DelSelfDeliveryIntoShopServlet(SolvaLin.Model.Professional.DelSelfDeliveryIntoShopServletSendRet model)
        {
            // Overwrites key, merchant, operator id, shop and operator name before the delete
            // request. Terminal is not set for this call.
            SolvaLin.Model.Professional.DelSelfDeliveryIntoShopServletRet1 ret = new DelSelfDeliveryIntoShopServletRet1();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                model.operName = GlobalResource.OperName;
                ret = jService.DelSelfDeliveryIntoShopServlet(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new DelSelfDeliveryIntoShopServletRet1();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// queryPackageSubInfoByPackageCode 权益卡卡号查询权益卡
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRet queryPackageSubInfoByPackageCode(string code)
        {
            // Builds its own request from the card code. A null or empty code is placed in
            // packageCode as is, and the backend decides how to answer it.
            SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRet ret = new QueryPackageSubInfoByPackageCodeRet();
            try
            {
                SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRetSend model = new SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRetSend();
                model.packageCode = code;
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                ret = jService.queryPackageSubInfoByPackageCode(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QueryPackageSubInfoByPackageCodeRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// querySelfDeliveryOrderInfoByOrderNumServlet  自提信息查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByOrderNumServletRet QuerySelfDeliveryOrderInfoByOrderNumServlet(SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServlet model)
        {
            // Every identity field here is fill-if-empty, so a caller can look up an order for
            // another shop or operator by presetting those fields.
            SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByOrderNumServletRet ret = new QuerySelfDeliveryOrderInfoByOrderNumServletRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                if (string.IsNullOrEmpty(model.merchantId)) model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                if (string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;//操作员编码
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                ret = jService.QuerySelfDeliveryOrderInfoByOrderNumServlet(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QuerySelfDeliveryOrderInfoByOrderNumServletRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// querySelfDeliveryOrderListServlet 自提信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServletRet QuerySelfDeliveryOrderListServlet(SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServlet model)
        {
            // Takes the same model type as QuerySelfDeliveryOrderInfoByOrderNumServlet, but always
            // overwrites key, merchant, operator and shop, so the list is always for the logged-in
            // shop and operator.
            SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServletRet ret = new QuerySelfDeliveryOrderListServletRet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                ret = jService.QuerySelfDeliveryOrderListServlet(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new QuerySelfDeliveryOrderListServletRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// QueryOrders 查询订单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.OrdersRet QueryOrders(SolvaLin.Model.Professional.QueryOrdersParamInfo model)
        {
            // Only keyt is defaulted, when null or empty; every other query field is passed
            // through untouched.
            SolvaLin.Model.Professional.OrdersRet ret = new OrdersRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                ret = jService.QueryOrders(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new OrdersRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 营销指标
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Functions.AccesscommodityqueryModel Accesscommodityqueryjava(SolvaLin.Model.Functions.AccesscommodityqueryRet model)
        {
            // Overwrites key, merchant, operator id and shop on the query model before requesting
            // the marketing figures; operator name and terminal are not set.
            SolvaLin.Model.Functions.AccesscommodityqueryModel ret = new Model.Functions.AccesscommodityqueryModel();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operId = GlobalResource.OperId;//操作员编码
                model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                ret = jService.Accesscommodityqueryjava(model);
                return ret;
            }
            catch (Exception ex)
            {
                ret = new Model.Functions.AccesscommodityqueryModel();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 查询微信二维码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal YXQRCodeRet QueryWechatAndAlipayPayConfig(YingXiaoErWerMaRetInfo model)
        {
            // Mixed rules: operator id and shop are filled only when empty, while key, merchant
            // and operator name always take the logged-in values.
            YXQRCodeRet ret = new YXQRCodeRet();
            try
            {
                // A caller-supplied operator id survives, but operName below is always replaced,
                // so the two can describe different operators.
                if (string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;//操作员编码
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();//商户Id
                model.operName = GlobalResource.OperName;
                ret = jService.QueryWechatAndAlipayPayConfig(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new YXQRCodeRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 营业员登录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.ShopUserLoginRet checkBusinessLogin(SolvaLin.Model.ShopUserLogin model)
        {
            // Sends the login model untouched; no key, shop or operator is added, because this is
            // the call that checks the credentials themselves.
            SolvaLin.Model.ShopUserLoginRet ret = new SolvaLin.Model.ShopUserLoginRet();
            try
            {
                ret = jService.checkBusinessLogin(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new SolvaLin.Model.ShopUserLoginRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }



        /// <summary>
        /// 确认退款
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.GoodsReturnRet comfirmRepealPay(SolvaLin.Model.Order model)
        {
            // Fills key, operator, shop and terminal only when empty, always sets KzterminalNo
            // from config, calls the backend refund, and may print a ticket before returning the
            // backend result.
            SolvaLin.Model.GoodsReturnRet ret = new SolvaLin.Model.GoodsReturnRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                if (string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;//操作员编码
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                if (string.IsNullOrEmpty(model.terminalNo)) model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编号
                // Always overwritten, even when terminalNo came from the caller. This matches the
                // auto write-off calls.
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编
                ret = jService.comfirmRepealPay(model);
                // A ticket is printed here only when the POSPRINTER setting is not "1" and the
                // backend returned resultCode "200". A print failure (a missing setting, a printer
                // error) is only logged, so the refund's own result is still returned.
                PrintLogged(ret, () =>
                {
                    if (GlobalResource.NewUserConfig["POSPRINTER"].ToString() != "1")
                        if (ret.resultCode == "200") PrintTicket(ret.basePlatformResponseData.baseMapResponse);
                });
                // Reached after the print step, so the backend's refund result is returned whether
                // or not a ticket was printed.
                return ret;

            }
            catch (Exception ex)
            {
                // An exception from the refund call jumps here before the print step, so no ticket
                // is printed and the fallback result is returned.
                ret = new SolvaLin.Model.GoodsReturnRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 单据查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.loadRepealPayListRet loadRepealPayList(SolvaLin.Model.Order model)
        {
            // Same key, operator, shop and terminal defaulting as comfirmRepealPay, plus a default
            // query time.
            SolvaLin.Model.Professional.loadRepealPayListRet ret = new SolvaLin.Model.Professional.loadRepealPayListRet();
            try
            {
                if (string.IsNullOrEmpty(model.keyt)) model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                if (string.IsNullOrEmpty(model.operId)) model.operId = GlobalResource.OperId;//操作员编码
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();//门店ID
                if (string.IsNullOrEmpty(model.terminalNo)) model.terminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编号
                model.KzterminalNo = GlobalResource.UserConfig["TerminalNo"].ToString();//门店收款机编
                // Only used when time is null or empty. The format is 14 digits of year, month,
                // day, hour, minute and second, so a call at 09:05:03 ends in "090503".
                if (string.IsNullOrEmpty(model.time)) model.time = DateTime.Now.ToString("yyyyMMddHHmmss");
                ret = jService.loadRepealPayList(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new SolvaLin.Model.Professional.loadRepealPayListRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 单据查询详情
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.loadRepealGoodsRet loadRepealGoods(SolvaLin.Model.Professional.queryOrderPayRetDetail model)
        {

            // Only key and merchant are overwritten. Shop, operator and terminal must already be
            // on the detail model, for example from a previous queryOrderPay call on the same
            // object.
            SolvaLin.Model.Professional.loadRepealGoodsRet ret = new SolvaLin.Model.Professional.loadRepealGoodsRet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                ret = jService.loadRepealGoods(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new SolvaLin.Model.Professional.loadRepealGoodsRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 查询订单详情
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.queryOrderPayRet queryOrderPay(SolvaLin.Model.Professional.queryOrderPayRetDetail model)
        {
            // Always sets key, merchant, operator id and operator name, but keeps a shop the
            // caller provided, so an order's details can be queried for another shop.
            SolvaLin.Model.Professional.queryOrderPayRet ret = new SolvaLin.Model.Professional.queryOrderPayRet();
            try
            {
                model.keyt = GlobalResource.UserConfig["Key"].ToString();//令牌
                model.merchantId = GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // Falls back to the configured shop only when shopId is null or empty.
                if (string.IsNullOrEmpty(model.shopId)) model.shopId = GlobalResource.UserConfig["ShopId"].ToString();
                ret = jService.queryOrderPay(model);
                return ret;

            }
            catch (Exception ex)
            {
                ret = new SolvaLin.Model.Professional.queryOrderPayRet();
                ret.logicCode = "1";

                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }




    }
}
