// The client of the member, card and payment cloud: each call posts its request model as JSON to
// {Base/ServerUrl}{call name} and reads the reply model; an HTTP error (401 key not registered ...) throws.
using System.Net;
using System.Text;
using Newtonsoft.Json;
using SolvaLin.Global;
using SolvaLin.Model;
using SolvaLin.Model.Functions;
using SolvaLin.Model.Professional;

namespace SolvaLin.Command
{
    /// <summary>
    /// Keeps no fields and no state between calls. Every public method hands its work to the static
    /// Post helper, so one instance behaves like any other. Each method ties together three things:
    /// a request type, a reply type and an endpoint string. The C# method name can be renamed
    /// freely. The string literal is what reaches the server, so it must stay character for
    /// character as written, letter case included.
    /// </summary>
    public class JavaService
    {
        /// <summary>
        /// Sends one synchronous request and blocks the caller until the reply has been read and
        /// parsed. The model is typed as object, so Json.NET serializes it by its runtime type.
        /// That lets the same helper take both the named request classes and the anonymous objects
        /// built in QueryUnionTokenServlet and UnLogin. T only decides how the reply text is read
        /// back. Nothing checks that the reply really matches T, so members absent from the reply
        /// keep whatever value the reply class gives them when it is constructed.
        /// </summary>
        static T Post<T>(string name, object model)
        {
            // A new WebClient is created for each call and disposed when the using block ends, so
            // headers set here never carry over to another request. Setting Encoding to UTF-8
            // makes UploadString turn the JSON string into UTF-8 bytes. Non-ASCII text in the
            // request, such as member names, is therefore sent intact.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Declares the body as UTF-8 JSON. This charset matches the Encoding set on the
                // client just above, so the two must be changed together. Otherwise the server
                // would read the bytes with a different character set than the one used to write
                // them.
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                // Builds the endpoint by plain string concatenation of ServerUrl and the call
                // name, with no separator added. If ServerUrl ends in a slash, Login lands on that
                // prefix followed by Login. If it does not, the name is glued onto the last path
                // segment. ServerUrl is looked up on every call, so a changed value applies from
                // the next request on. UploadString with only an address and data sends a POST.
                return JsonConvert.DeserializeObject<T>(client.UploadString(GlobalResource.BaseConfig["ServerUrl"] + name, JsonConvert.SerializeObject(model)));
            }
        }

        /// <summary>
        /// Here the type ending in Ret is the request and the type ending in Model is the reply.
        /// That is the reverse of most pairs in this class.
        /// </summary>
        public SolvaLin.Model.Functions.AccesscommodityqueryModel Accesscommodityqueryjava(SolvaLin.Model.Functions.AccesscommodityqueryRet model) => Post<SolvaLin.Model.Functions.AccesscommodityqueryModel>("Accesscommodityqueryjava", model);
        public Model.MemberRet AddMember(Model.Member model) => Post<Model.MemberRet>("AddMember", model);
        /// <summary>
        /// Reads its reply as the same SettlementRet type that orderCreate returns, but sends a
        /// Settlement rather than an Order.
        /// </summary>
        public SolvaLin.Model.SettlementRet CancelPayment(SolvaLin.Model.Settlement model) => Post<SolvaLin.Model.SettlementRet>("CancelPayment", model);
        public SolvaLin.Model.Functions.RechargeBackContirmRet CancelStoreCardRechargeForHedging(SolvaLin.Model.Functions.RechargeBackConfirm model) => Post<SolvaLin.Model.Functions.RechargeBackContirmRet>("CancelStoreCardRechargeForHedging", model);
        /// <summary>
        /// This call, the next three and PushProject all read their reply as CommonResult. A change
        /// to that class therefore affects all five.
        /// </summary>
        public CommonResult CashCheckAndPrint(CashCheckAndPrint model) => Post<CommonResult>("CashCheckAndPrint", model);
        public CommonResult ChangeLoginPsw(ChangeLoginPsw model) => Post<CommonResult>("ChangeLoginPsw", model);
        public CommonResult ChangePayPsw(ChangePayPsw model) => Post<CommonResult>("ChangePayPsw", model);
        public CommonResult ChangePhone(ChangeMemberPhone model) => Post<CommonResult>("ChangePhone", model);
        /// <summary>
        /// Shares its reply type, SolvaLin.Model.CompletionRet, with QueryOrderState. Code that
        /// inspects a completion result can handle both.
        /// </summary>
        public SolvaLin.Model.CompletionRet CompletePayment(SolvaLin.Model.Completion model) => Post<SolvaLin.Model.CompletionRet>("CompletePayment", model);
        public ProjectConfirmRet ConfirmProject(ProjectConfirm model) => Post<ProjectConfirmRet>("ConfirmProject", model);
        /// <summary>
        /// ReturnStorageCard sends the same request type. This call is also one of eight methods
        /// whose reply is read as SolvaLin.Model.StorageCardRet1, so a change to that class touches
        /// all of them.
        /// </summary>
        public SolvaLin.Model.StorageCardRet1 ConfirmStorageGoodsCard(SolvaLin.Model.ConfirmStorageGoodsCardModel model) => Post<SolvaLin.Model.StorageCardRet1>("ConfirmStorageGoodsCard", model);
        /// <summary>
        /// Sends the same request type as GetOfflineMarketList, yet each endpoint's reply is parsed
        /// into a different class.
        /// </summary>
        public SolvaLin.Model.YXQRCodeRet CreateMarketQRCode(SolvaLin.Model.Functions.YingXiaoErWerMaRetInfo model) => Post<SolvaLin.Model.YXQRCodeRet>("CreateMarketQRCode", model);
        public SolvaLin.Model.Professional.DelSelfDeliveryIntoShopServletRet1 DelSelfDeliveryIntoShopServlet(SolvaLin.Model.Professional.DelSelfDeliveryIntoShopServletSendRet model) => Post<SolvaLin.Model.Professional.DelSelfDeliveryIntoShopServletRet1>("DelSelfDeliveryIntoShopServlet", model);
        /// <summary>
        /// Takes the same request type as GetSelfDeliveryOrderCardCodeList and
        /// QuerySelfDeliveryOrderInfoByExtractingCode. It also reads its reply into the same class
        /// as the latter, so one request object can be passed to all three.
        /// </summary>
        public QuerySelfDeliveryOrderInfoByExtractingCodeRet DelSelfDeliveryOrderInfo(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail model) => Post<QuerySelfDeliveryOrderInfoByExtractingCodeRet>("DelSelfDeliveryOrderInfo", model);
        public FrozenAndLossCardRet FrozenAndLossCard(FrozenAndLossCard model) => Post<FrozenAndLossCardRet>("FrozenAndLossCard", model);
        /// <summary>
        /// GetReturnCardInfo uses exactly the same request and reply types and differs only in the
        /// endpoint string. ReadStoreCard takes the same request but parses a different reply.
        /// </summary>
        public Model.ReadCardRet GetCardInfo(Model.ReadStoreCard model) => Post<Model.ReadCardRet>("GetCardInfo", model);
        public SolvaLin.Model.CouponRet GetCoupon(SolvaLin.Model.Coupon model) => Post<SolvaLin.Model.CouponRet>("GetCoupon", model);
        public GiftCardRet GetGiftCardInfo(GiftCard model) => Post<GiftCardRet>("GetGiftCardInfo", model);
        public SolvaLin.Model.OrderRet GetGoodList(SolvaLin.Model.Order model) => Post<SolvaLin.Model.OrderRet>("GetGoodList", model);
        /// <summary>
        /// Sends and receives the same model type, but the reply is a newly deserialized object.
        /// The argument passed in is left unchanged, so callers must use the return value.
        /// </summary>
        public SolvaLin.Model.InvincebleCardPlanDetailModel GetInvincebleCardPlanDetail(SolvaLin.Model.InvincebleCardPlanDetailModel model) => Post<SolvaLin.Model.InvincebleCardPlanDetailModel>("GetInvincebleCardPlanDetail", model);
        public QueryMarketRet GetMarket(QueryMarket model) => Post<QueryMarketRet>("GetMarket", model);
        public MultipleCardRet GetMultipleCardInfo(MultipleCard model) => Post<MultipleCardRet>("GetMultipleCardInfo", model);
        public SolvaLin.Model.MultipleCardRet GetMultipleCardPlanList(SolvaLin.Model.MultipleCard model) => Post<SolvaLin.Model.MultipleCardRet>("GetMultipleCardPlanList", model);
        /// <summary>
        /// Same request type as CreateMarketQRCode; only the endpoint string and the reply class
        /// differ.
        /// </summary>
        public SolvaLin.Model.Functions.YingXiaoErWerMaRet GetOfflineMarketList(SolvaLin.Model.Functions.YingXiaoErWerMaRetInfo model) => Post<SolvaLin.Model.Functions.YingXiaoErWerMaRet>("GetOfflineMarketList", model);
        public SolvaLin.Model.StorageCardRet1 GetPickUpstorageCardInfo(SolvaLin.Model.GetPickUpstorageCardInfo model) => Post<SolvaLin.Model.StorageCardRet1>("GetPickUpstorageCardInfo", model);
        public QRCodeRet GetQRCode(QRCode model) => Post<QRCodeRet>("GetQRCode", model);
        /// <summary>
        /// QueryShopParam also sends a RechargeLevel, so the same request object can drive both
        /// calls. Each parses its reply into its own class.
        /// </summary>
        public RechargeLevelRet GetRechargeLevel(RechargeLevel model) => Post<RechargeLevelRet>("GetRechargeLevel", model);
        public Model.ReadCardRet GetReturnCardInfo(Model.ReadStoreCard model) => Post<Model.ReadCardRet>("GetReturnCardInfo", model);
        public GetSelfDeliveryOrderCardCodeListRet GetSelfDeliveryOrderCardCodeList(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail model) => Post<GetSelfDeliveryOrderCardCodeListRet>("GetSelfDeliveryOrderCardCodeList", model);
        public SolvaLin.Model.StorageCardRet1 GetStorageCardList(SolvaLin.Model.GetStorageCardInfo model) => Post<SolvaLin.Model.StorageCardRet1>("GetStorageCardList", model);
        public Model.WeChatInfoRet GetWeChatInfo(Model.WeChatInfo model) => Post<Model.WeChatInfoRet>("GetWeChatInfo", model);
        public Model.WeChatMarketInfoRet GetWeChatMarketInfo(SolvaLin.Model.WeChatMarketInfo model) => Post<Model.WeChatMarketInfoRet>("GetWeChatMarketInfo", model);
        public GiftCardComfirmRet GiftCardComfirm(GiftCardComfirm model) => Post<GiftCardComfirmRet>("GiftCardComfirm", model);
        public TelExistRet IsTelExist(TelExist model) => Post<TelExistRet>("IsTelExist", model);
        /// <summary>
        /// Uses the same request and reply types as QueryMarketRegister; the two are told apart
        /// only by the endpoint string.
        /// </summary>
        public Model.QueryMarketRegisterRet LoadAddMember(Model.QueryMarketRegister model) => Post<Model.QueryMarketRegisterRet>("LoadAddMember", model);
        /// <summary>
        /// Its reply type is also the one UnLogin returns. UnLogin, however, builds its own
        /// anonymous body instead of taking a model.
        /// </summary>
        public Model.ShopUserLoginRet Login(Model.ShopUserLogin model) => Post<Model.ShopUserLoginRet>("Login", model);
        public SolvaLin.Model.Professional.MallSelfDeliveryOrderRevokeServletRet MallSelfDeliveryOrderRevokeServlet(SolvaLin.Model.Professional.MallSelfDeliveryOrderRevokeSend model) => Post<SolvaLin.Model.Professional.MallSelfDeliveryOrderRevokeServletRet>("MallSelfDeliveryOrderRevokeServlet", model);
        /// <summary>
        /// Shares both request and reply types with MemberBusinessBindCard below, so only the
        /// endpoint string decides which operation the server performs.
        /// </summary>
        public MemberBusinessBindCardRet MemberBindInvinceableCard(MemberBusinessBindCard model) => Post<MemberBusinessBindCardRet>("MemberBindInvinceableCard", model);
        public MemberBusinessBindCardRet MemberBusinessBindCard(MemberBusinessBindCard model) => Post<MemberBusinessBindCardRet>("MemberBusinessBindCard", model);
        public MemberBusinessCardInfoRet MemberBusinessGetCardInfo(MemberBusinessCardInfo model) => Post<MemberBusinessCardInfoRet>("MemberBusinessGetCardInfo", model);
        /// <summary>
        /// MemberBusinessReadCard and UpdateKzCardServlet also read their replies as
        /// SendValidateRet, even though each sends a different request type.
        /// </summary>
        public SendValidateRet MemberBusinessPswCheck(SendValidate model) => Post<SendValidateRet>("MemberBusinessPswCheck", model);
        public SendValidateRet MemberBusinessReadCard(MemberBusinessReadCard model) => Post<SendValidateRet>("MemberBusinessReadCard", model);
        public MultipleCardConfirmRet MultiplCardComfirm(MultipleCardConfirm model) => Post<MultipleCardConfirmRet>("MultiplCardComfirm", model);
        public Model.CompletionRet OtherComplete(Model.OtherOrder model) => Post<Model.CompletionRet>("OtherComplete", model);
        public PayLoginRet PayLogin(SolvaLin.Model.PayLogin model) => Post<PayLoginRet>("PayLogin", model);
        public SolvaLin.Model.StorageCardRet1 PickUpGoods(SolvaLin.Model.PickUpGoods model) => Post<SolvaLin.Model.StorageCardRet1>("PickUpGoods", model);
        /// <summary>
        /// The Order type passed here is also sent by GetGoodList, orderCreate, comfirmRepealPay,
        /// loadRepealPayList and queryUnfinishPosOrder. Json.NET writes out every public member by
        /// default, including null ones, so each of these calls sends the whole object whether or
        /// not the endpoint uses every field.
        /// </summary>
        public SolvaLin.Model.PaymentRet PosPayment(SolvaLin.Model.Order model) => Post<SolvaLin.Model.PaymentRet>("PosPayment", model);
        public ProjectRechargePayRet ProjectRechargePay(ProjectRechargePay model) => Post<ProjectRechargePayRet>("ProjectRechargePay", model);
        public CommonResult PushProject(PushProject model) => Post<CommonResult>("PushProject", model);
        public QueryAreaRet QueryArea(QueryArea model) => Post<QueryAreaRet>("QueryArea", model);
        public QueryCardListByStateRet QueryCardByState(QueryCardListByState model) => Post<QueryCardListByStateRet>("QueryCardByState", model);
        public QueryCardRet QueryCardInfo(QueryCard model) => Post<QueryCardRet>("QueryCardInfo", model);
        public QueryCardItemRet QueryCardProject(QueryCardItem model) => Post<QueryCardItemRet>("QueryCardProject", model);
        public QueryCardStockRet QueryCardStock(SolvaLin.Model.Professional.QueryCardStockRetDetail model) => Post<QueryCardStockRet>("QueryCardStock", model);
        public SolvaLin.Model.StorageCardRet1 QueryCusInfoByPhone(SolvaLin.Model.GetStorageCardInfo model) => Post<SolvaLin.Model.StorageCardRet1>("QueryCusInfoByPhone", model);
        public QueryCusPackageDetailsInfoRet QueryCusPackageDetailsInfoByIdServlet(SolvaLin.Model.Professional.QueryCusPackageDetailsInfoRetDetail model) => Post<QueryCusPackageDetailsInfoRet>("QueryCusPackageDetailsInfoByIdServlet", model);
        public QueryCusPackageInfoRet QueryCusPackageInfoByCode(SolvaLin.Model.Professional.QueryCusPackageInfoRetDetail model) => Post<QueryCusPackageInfoRet>("QueryCusPackageInfoByCode", model);
        public QueryItemListRet QueryItemList(QueryItemList model) => Post<QueryItemListRet>("QueryItemList", model);
        public QueryItemPackageInfoByCodeRet QueryItemPackageInfoByCode(SolvaLin.Model.Professional.QueryItemPackageInfoByCodeRetDetail model) => Post<QueryItemPackageInfoByCodeRet>("QueryItemPackageInfoByCode", model);
        public QueryItemTradeServletRet QueryItemTradeServlet(SolvaLin.Model.Professional.QueryItemTradeServletRetDetail model) => Post<QueryItemTradeServletRet>("QueryItemTradeServlet", model);
        /// <summary>
        /// This call and the next two share one request type and one reply type. Only the endpoint
        /// string selects details, journals or orders, so swapping the literals would silently
        /// change what comes back.
        /// </summary>
        public QueryKzSalesOrderRet QueryKzSalesDetails(QueryKzSalesOrderRetDetail model) => Post<QueryKzSalesOrderRet>("QueryKzSalesDetails", model);
        public QueryKzSalesOrderRet QueryKzSalesJournals(QueryKzSalesOrderRetDetail model) => Post<QueryKzSalesOrderRet>("QueryKzSalesJournals", model);
        public QueryKzSalesOrderRet QueryKzSalesOrder(QueryKzSalesOrderRetDetail model) => Post<QueryKzSalesOrderRet>("QueryKzSalesOrder", model);
        /// <summary>
        /// goodsSellList uses the identical pair of types, so the same request object and reply
        /// handling serve both endpoints.
        /// </summary>
        public SolvaLin.Model.Professional.QueryKzSalesOrderResult QueryKzSalesOrderNew(SolvaLin.Model.Professional.QueryKzSalesOrderSend model) => Post<SolvaLin.Model.Professional.QueryKzSalesOrderResult>("QueryKzSalesOrderNew", model);
        public Model.QueryMarketRegisterRet QueryMarketRegister(Model.QueryMarketRegister model) => Post<Model.QueryMarketRegisterRet>("QueryMarketRegister", model);
        public DiscountTicketRet QueryMemberTickets(DiscountTicket model) => Post<DiscountTicketRet>("QueryMemberTickets", model);
        /// <summary>
        /// QueryPayContentList and QueryPaySubTempList use the same request and reply types.
        /// SubmitOrCancelOrder takes the same request but parses a different result class.
        /// </summary>
        public Model.Professional.QueryPaySubTempListModel QueryOrderContentList(Model.Professional.QueryPaySubTempListSend model) => Post<Model.Professional.QueryPaySubTempListModel>("QueryOrderContentList", model);
        public SolvaLin.Model.CompletionRet QueryOrderState(SolvaLin.Model.OtherOrder model) => Post<SolvaLin.Model.CompletionRet>("QueryOrderState", model);
        public SolvaLin.Model.Professional.OrdersRet QueryOrders(SolvaLin.Model.Professional.QueryOrdersParamInfo model) => Post<SolvaLin.Model.Professional.OrdersRet>("QueryOrders", model);
        public QueryPOSConsumetionRet QueryPOSConsumetion(ShopOrderPayMainInfo model) => Post<QueryPOSConsumetionRet>("QueryPOSConsumetion", model);
        public QueryPOSConsumetionDetailRet QueryPOSConsumetionDetail(SolvaLin.Model.Professional.QueryPOSConsumetionDetail model) => Post<QueryPOSConsumetionDetailRet>("QueryPOSConsumetionDetail", model);
        public QueryPOSOrderPayRet QueryPOSOrderPay(SolvaLin.Model.Professional.QueryPOSOrderPayInfo model) => Post<QueryPOSOrderPayRet>("QueryPOSOrderPay", model);
        public QueryPackageInfoRet QueryPackageInfo(SolvaLin.Model.Professional.QueryPackageInfoDetail model) => Post<QueryPackageInfoRet>("QueryPackageInfo", model);
        public Model.Professional.QueryPaySubTempListModel QueryPayContentList(Model.Professional.QueryPaySubTempListSend model) => Post<Model.Professional.QueryPaySubTempListModel>("QueryPayContentList", model);
        public Model.Professional.QueryPaySubTempListModel QueryPaySubTempList(Model.Professional.QueryPaySubTempListSend model) => Post<Model.Professional.QueryPaySubTempListModel>("QueryPaySubTempList", model);
        public QueryProjectDetailRet QueryProjectDetail(QueryProjectDetail model) => Post<QueryProjectDetailRet>("QueryProjectDetail", model);
        public QueryProjectInfoRet QueryProjectInfo(QueryProjectInfo model) => Post<QueryProjectInfoRet>("QueryProjectInfo", model);
        public QueryProjectRet QueryProjectList(QueryProject model) => Post<QueryProjectRet>("QueryProjectList", model);
        public QuerySelfDeliveryOrderInfoByExtractingCodeRet QuerySelfDeliveryOrderInfoByExtractingCode(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail model) => Post<QuerySelfDeliveryOrderInfoByExtractingCodeRet>("QuerySelfDeliveryOrderInfoByExtractingCode", model);
        /// <summary>
        /// QuerySelfDeliveryOrderListServlet takes the same request type, so one request object can
        /// fetch either the single order or the list.
        /// </summary>
        public SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByOrderNumServletRet QuerySelfDeliveryOrderInfoByOrderNumServlet(SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServlet model) => Post<SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByOrderNumServletRet>("QuerySelfDeliveryOrderInfoByOrderNumServlet", model);
        public SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServletRet QuerySelfDeliveryOrderListServlet(SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServlet model) => Post<SolvaLin.Model.Professional.QuerySelfDeliveryOrderListServletRet>("QuerySelfDeliveryOrderListServlet", model);
        public QueryShopInfoListRet QueryShopInfoListByPackageCode(SolvaLin.Model.Professional.QueryShopInfoListRetDetail model) => Post<QueryShopInfoListRet>("QueryShopInfoListByPackageCode", model);
        public QueryShopParamRet QueryShopParam(RechargeLevel model) => Post<QueryShopParamRet>("QueryShopParam", model);
        public QueryShopPayRet QueryShopPay(QueryShopPay model) => Post<QueryShopPayRet>("QueryShopPay", model);
        /// <summary>
        /// QueryStoreCardMarketingForHedging sends the same RechargeBackConfirm request but reads
        /// its reply into a different class.
        /// </summary>
        public RechargeBackRet QueryStoreCardInfoForHedging(RechargeBackConfirm model) => Post<RechargeBackRet>("QueryStoreCardInfoForHedging", model);
        public RechargeBackDatailRet QueryStoreCardMarketingForHedging(RechargeBackConfirm model) => Post<RechargeBackDatailRet>("QueryStoreCardMarketingForHedging", model);
        /// <summary>
        /// Takes no argument and builds an anonymous body from UserConfig and OperId when the call
        /// runs. Whatever GlobalResource holds at that moment is what gets sent. Json.NET writes
        /// anonymous property names exactly as spelled, so keyt, shopId, terminalNo and operId must
        /// keep their letters and case to match the keys the server reads.
        /// </summary>
        public SolvaLin.Model.Professional.QueryUnionTokenServletRet QueryUnionTokenServlet() => Post<SolvaLin.Model.Professional.QueryUnionTokenServletRet>("QueryUnionTokenServlet", new { keyt = GlobalResource.UserConfig["Key"], shopId = GlobalResource.UserConfig["ShopId"], terminalNo = GlobalResource.UserConfig["TerminalNo"], operId = GlobalResource.OperId });
        public YXQRCodeRet QueryWechatAndAlipayPayConfig(YingXiaoErWerMaRetInfo model) => Post<YXQRCodeRet>("QueryWechatAndAlipayPayConfig", model);
        public ShopUsersRet QureyShopUsers(ShopUsers model) => Post<ShopUsersRet>("QureyShopUsers", model);
        public ReadProjectRet ReadProject(ReadProject model) => Post<ReadProjectRet>("ReadProject", model);
        /// <summary>
        /// RetreatMultipleCard sends the same request type, so the object filled for this read can
        /// be passed straight on. Each call parses its reply into its own class.
        /// </summary>
        public SolvaLin.Model.Functions.WDcardBackRet ReadRetreatMultipleCard(SolvaLin.Model.Functions.WDcardBackConfirm model) => Post<SolvaLin.Model.Functions.WDcardBackRet>("ReadRetreatMultipleCard", model);
        public SolvaLin.Model.StorageCardRet1 ReadStorageCardInfo(SolvaLin.Model.ReadStorageCardInfoModel model) => Post<SolvaLin.Model.StorageCardRet1>("ReadStorageCardInfo", model);
        public Model.ReadStoreCardRet ReadStoreCard(Model.ReadStoreCard model) => Post<Model.ReadStoreCardRet>("ReadStoreCard", model);
        public RechargeConfirmRet RechargeComfirm(RechargeConfirm model) => Post<RechargeConfirmRet>("RechargeComfirm", model);
        public RechargePayRet RechargePay(RechargePay model) => Post<RechargePayRet>("RechargePay", model);
        public RepairChangeCardRet RepairChangeCard(RepairChangeCard model) => Post<RepairChangeCardRet>("RepairChangeCard", model);
        public SolvaLin.Model.Functions.WDcardBackContirmRet RetreatMultipleCard(SolvaLin.Model.Functions.WDcardBackConfirm model) => Post<SolvaLin.Model.Functions.WDcardBackContirmRet>("RetreatMultipleCard", model);
        public ReturnCardRet ReturnCard(ReturnCard model) => Post<ReturnCardRet>("ReturnCard", model);
        /// <summary>
        /// ReturnGoodDetail sends the same GoodsReturn request and reads a different reply class;
        /// the endpoint string decides which one comes back.
        /// </summary>
        public SolvaLin.Model.GoodsReturnRet ReturnGood(SolvaLin.Model.GoodsReturn model) => Post<SolvaLin.Model.GoodsReturnRet>("ReturnGood", model);
        public SolvaLin.Model.GoodOrderRet ReturnGoodDetail(SolvaLin.Model.GoodsReturn model) => Post<SolvaLin.Model.GoodOrderRet>("ReturnGoodDetail", model);
        public SolvaLin.Model.StorageCardRet1 ReturnPickUpGoods(SolvaLin.Model.PickUpGoods model) => Post<SolvaLin.Model.StorageCardRet1>("ReturnPickUpGoods", model);
        /// <summary>
        /// Sends the same request type as ConfirmStorageGoodsCard, and both read their reply as
        /// StorageCardRet1.
        /// </summary>
        public SolvaLin.Model.StorageCardRet1 ReturnStorageCard(SolvaLin.Model.ConfirmStorageGoodsCardModel model) => Post<SolvaLin.Model.StorageCardRet1>("ReturnStorageCard", model);
        public Model.ReverseShopPayRet ReverseShopPay(Model.GoodsReturn model) => Post<Model.ReverseShopPayRet>("ReverseShopPay", model);
        public SalesCashCheckRet SalesCashCheck(SalesCashCheck model) => Post<SalesCashCheckRet>("SalesCashCheck", model);
        public Model.SendValidateRet SendValidate(Model.SendValidate model) => Post<Model.SendValidateRet>("SendValidate", model);
        public SettleCardRet SettleCard(SettleCard model) => Post<SettleCardRet>("SettleCard", model);
        public ShopCheckMoneyRet ShopCheckMoney(ShopCheckMoney model) => Post<ShopCheckMoneyRet>("ShopCheckMoney", model);
        public Model.Professional.SubmitOrCancelOrderResult SubmitOrCancelOrder(Model.Professional.QueryPaySubTempListSend model) => Post<Model.Professional.SubmitOrCancelOrderResult>("SubmitOrCancelOrder", model);
        /// <summary>
        /// Builds the same four-field anonymous body as QueryUnionTokenServlet from the values
        /// GlobalResource holds at call time. A change to one body's field names should be matched
        /// in the other.
        /// </summary>
        public Model.ShopUserLoginRet UnLogin() => Post<Model.ShopUserLoginRet>("UnLogin", new { keyt = GlobalResource.UserConfig["Key"], shopId = GlobalResource.UserConfig["ShopId"], terminalNo = GlobalResource.UserConfig["TerminalNo"], operId = GlobalResource.OperId });
        public SendValidateRet UpdateKzCardServlet(SolvaLin.Model.Professional.UpdateKzCardServletRetDetail model) => Post<SendValidateRet>("UpdateKzCardServlet", model);
        public SolvaLin.Model.WeChatOrderQueryRet WeChatOrderQuery(SolvaLin.Model.WeChatOrderQuery model) => Post<SolvaLin.Model.WeChatOrderQueryRet>("WeChatOrderQuery", model);
        public SolvaLin.Model.WeChatOrderReverseRet WeChatOrderReverse(SolvaLin.Model.WeChatOrderReverse model) => Post<SolvaLin.Model.WeChatOrderReverseRet>("WeChatOrderReverse", model);
        public Model.WeChatPayRet WeChatPay(SolvaLin.Model.WeChatPay model) => Post<Model.WeChatPayRet>("WeChatPay", model);
        /// <summary>
        /// The method has the same name as the class it returns. Inside the type argument, the name
        /// resolves to the type. delRefundOrder, queryDistantDistributionOrderInfo and
        /// queryOrderDetailInfo also take queryDistantDistributionOrderSend.
        /// </summary>
        public addInstantDistributionOrder addInstantDistributionOrder(queryDistantDistributionOrderSend model) => Post<addInstantDistributionOrder>("addInstantDistributionOrder", model);
        public Model.Professional.autoUpgradeRet autoUpgrade(Model.Professional.autoUpgrade model) => Post<Model.Professional.autoUpgradeRet>("autoUpgrade", model);
        /// <summary>
        /// comfirmAutoUseTicketServlet sends the same Order request and reads a different reply
        /// class; the endpoint string is the only thing that separates them.
        /// </summary>
        public Model.Professional.autoUseTicketServletRet autoUseTicketServlet(Order model) => Post<Model.Professional.autoUseTicketServletRet>("autoUseTicketServlet", model);
        public SolvaLin.Model.ShopUserLoginRet checkBusinessLogin(SolvaLin.Model.ShopUserLogin model) => Post<SolvaLin.Model.ShopUserLoginRet>("checkBusinessLogin", model);
        public Model.Professional.comfirmAutoUseTicketServletRet comfirmAutoUseTicketServlet(Order model) => Post<Model.Professional.comfirmAutoUseTicketServletRet>("comfirmAutoUseTicketServlet", model);
        public SolvaLin.Model.GoodsReturnRet comfirmRepealPay(SolvaLin.Model.Order model) => Post<SolvaLin.Model.GoodsReturnRet>("comfirmRepealPay", model);
        public addInstantDistributionOrder delRefundOrder(queryDistantDistributionOrderSend model) => Post<addInstantDistributionOrder>("delRefundOrder", model);
        public SolvaLin.Model.Professional.QueryKzSalesOrderResult goodsSellList(SolvaLin.Model.Professional.QueryKzSalesOrderSend model) => Post<SolvaLin.Model.Professional.QueryKzSalesOrderResult>("goodsSellList", model);
        public Model.Professional.kzParamRet kzParam(Model.ShopUserLogin model) => Post<Model.Professional.kzParamRet>("kzParam", model);
        public SolvaLin.Model.Professional.loadRepealGoodsRet loadRepealGoods(SolvaLin.Model.Professional.queryOrderPayRetDetail model) => Post<SolvaLin.Model.Professional.loadRepealGoodsRet>("loadRepealGoods", model);
        public SolvaLin.Model.Professional.loadRepealPayListRet loadRepealPayList(SolvaLin.Model.Order model) => Post<SolvaLin.Model.Professional.loadRepealPayListRet>("loadRepealPayList", model);
        public SolvaLin.Model.SettlementRet orderCreate(SolvaLin.Model.Order model) => Post<SolvaLin.Model.SettlementRet>("orderCreate", model);
        /// <summary>
        /// receipiPrint and validRecharge share this request and reply pair, so the endpoint string
        /// alone chooses what the server returns.
        /// </summary>
        public RePrinter packageBuyNum(RePrinterSend model) => Post<RePrinter>("packageBuyNum", model);
        /// <summary>
        /// phoneTurnOffByAddMember below uses exactly the same types and differs only in its
        /// endpoint string.
        /// </summary>
        public Model.Professional.PhoneTurnOffRet phoneTurnOff(Model.Professional.PhoneTurnOff model) => Post<Model.Professional.PhoneTurnOffRet>("phoneTurnOff", model);
        public Model.Professional.PhoneTurnOffRet phoneTurnOffByAddMember(Model.Professional.PhoneTurnOff model) => Post<Model.Professional.PhoneTurnOffRet>("phoneTurnOffByAddMember", model);
        public Model.Professional.pickOrdersDetailRet pickOrdersDetail(GetStorageCardInfo model) => Post<Model.Professional.pickOrdersDetailRet>("pickOrdersDetail", model);
        public queryDistantDistributionOrderRet queryDistantDistributionOrderInfo(queryDistantDistributionOrderSend model) => Post<queryDistantDistributionOrderRet>("queryDistantDistributionOrderInfo", model);
        public queryOrderDetailInfoRet queryOrderDetailInfo(queryDistantDistributionOrderSend model) => Post<queryOrderDetailInfoRet>("queryOrderDetailInfo", model);
        public SolvaLin.Model.Professional.queryOrderPayRet queryOrderPay(SolvaLin.Model.Professional.queryOrderPayRetDetail model) => Post<SolvaLin.Model.Professional.queryOrderPayRet>("queryOrderPay", model);
        public SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRet queryPackageSubInfoByPackageCode(SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRetSend model) => Post<SolvaLin.Model.Professional.QueryPackageSubInfoByPackageCodeRet>("queryPackageSubInfoByPackageCode", model);
        public queryPayPasswordRet queryPayPassword(queryPayPasswordSend model) => Post<queryPayPasswordRet>("queryPayPassword", model);
        /// <summary>
        /// Reads its reply as PayResultInfo. CancelCuopon does the same, while taking an Order
        /// request.
        /// </summary>
        public SolvaLin.Model.PayResultInfo queryUnfinishPosOrder(SolvaLin.Model.Order model) => Post<SolvaLin.Model.PayResultInfo>("queryUnfinishPosOrder", model);
        public RePrinter receipiPrint(RePrinterSend model) => Post<RePrinter>("receipiPrint", model);
        public Model.Professional.tradeAssistantSet tradeAssistant(Model.Professional.tradeAssistantSend model) => Post<Model.Professional.tradeAssistantSet>("tradeAssistant", model);
        public RePrinter validRecharge(RePrinterSend model) => Post<RePrinter>("validRecharge", model);
        public PrintdeskResult PrintDeskNo(PrintdeskSend model) => Post<PrintdeskResult>("PrintDeskNo", model);
        /// <summary>
        /// The endpoint string must stay exactly as written, because it is appended unchanged to
        /// ServerUrl.
        /// </summary>
        public PayResultInfo CancelCuopon(Order model) => Post<PayResultInfo>("CancelCuopon", model);
    }
}
