/*
 * Converts orders between two forms: local bill lines and memos from IOrderClientService, which is
 * looked up in ClientServiceContainer, and KeZhiOrderPushBody objects whose money fields are
 * integer hundredths. GetKezhiPayOrder, GetKezhiPayOrderData and CreateKezhiPayOrderData build a
 * body from a table's bill and upload it through MiddlerWareService. GetTableOrderState and
 * GetTableAmt upload state in the same way. KezhiPushOrder fetches a pushed body by task number,
 * and KezhiPushOrderData routes it by fOrderOperType. KezhiPushOrderCommon converts items with
 * OnlineModelConvertOffline, dividing amounts by 100, and then confirms or checks out the bill.
 * Most failures come back as an APIResult with State false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.KZSocketMiddleware.Interface;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using JalviNo.Dinner.WCT3.KZClientService.AsyncBusiness;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using Newtonsoft.Json;

namespace JalviNo.Dinner.WCT3.KZClientService.Services
{
    /// <summary>
    /// Apart from the lazily created instance, the shown members keep no fields; each method looks
    /// up IOrderClientService again on every call.
    /// </summary>
    public class KZOrderKZClientService : BaseService, IKZOrderKZClientService
    {
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static KZOrderKZClientService instance = null;

        public static KZOrderKZClientService Instance
        {
            get
            {
                // Created on first access; later reads return the same object.
                if (instance == null)
                {
                    instance = new KZOrderKZClientService();
                }
                return instance;
            }
        }
        /// <summary>
        /// Builds the table's pay order through GetKezhiPayOrderData and, only when that succeeds,
        /// wraps the body with fTaskNum in a KZOrderState and uploads it; the upload's result is
        /// what the caller receives.
        /// </summary>
        public APIResult GetKezhiPayOrder(string ftableId, string shopMode, string fOrderNumber, string fTaskNum)
        {
            try
            {
                ClientLogger.Info(string.Format("GetKezhiPayOrder  {0} {1} {2} {3}", ftableId, shopMode, fOrderNumber, fTaskNum));
                // The third-party order number is passed as an empty string, so the lookup rests
                // on table, mode and fOrderNumber.
                APIResult result = GetKezhiPayOrderData(ftableId, shopMode, fOrderNumber,"");
                // A null or failed build result is returned unchanged, so its Msg (for example the
                // no-dishes message) reaches the caller and nothing is uploaded.
                if (result == null || !result.State)
                {
                    return result;
                }

                // Data holds the KeZhiOrderPushBody put there by CreateKezhiPayOrderData; the as
                // cast yields null for any other type.
                KeZhiOrderPushBody body = result.Data as KeZhiOrderPushBody;

                KZOrderState state = new KZOrderState();
                state.fTaskNum = fTaskNum;
                state.resultBody = body;

                APIResult uploadResult = MiddlerWareService.Instance.UploadTableOrder(state);
                ClientLogger.Info(string.Format("GetKezhiPayOrder返回  {0} ", JsonConvert.SerializeObject(uploadResult)));
                return uploadResult;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the upload, is logged twice and becomes a
                // failed result carrying only the exception message.
                ClientLogger.Info(string.Format("GetKezhiPayOrder返回异常  {0} ", ex.ToString()));
                ClientLogger.Error("GetKezhiPayOrder Error:", ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        /// <summary>
        /// Loads the bill lines for a table through GetOrder, checks them, loads the bill's memo
        /// rows and hands both lists to CreateKezhiPayOrderData, whose result is returned as is.
        /// </summary>
        public APIResult GetKezhiPayOrderData(string ftableId, string shopMode, string fOrderNumber, string fThirdOrderNum)
        {
            try
            {
                KeZhiOrderPushBody order = new KeZhiOrderPushBody();
                order.fOrderSubList = new List<KeZhiOrderSubItem>();

                var orderClientService = ClientServiceContainer.Instance.GetService<IOrderClientService>();

                var result = orderClientService.GetOrder(ftableId, "1", "", false, shopMode, fOrderNumber, fThirdOrderNum);

                // GetOrder's Data is expected to be a List<ReturnOrderDetailInfo>; any other type
                // gives null here and is treated like an empty list.
                List<ReturnOrderDetailInfo> lst = result.Data as List<ReturnOrderDetailInfo>;
                // An empty or missing list is logged with the whole GetOrder result and turned
                // into an exception, which the catch below converts into a failed result whose Msg
                // names the table.
                if (lst == null || lst.Count == 0)
                {
                    ClientLogger.Info(string.Format("GetKezhiPayOrderDAta  GetOrder返回数据: {0} ", JsonConvert.SerializeObject(result)));
                    lst = new List<ReturnOrderDetailInfo>();
                    throw new Exception(string.Format("餐桌[{0}]未查询到需要结账的菜品，请咨询服务员！", ftableId));
                }


                order.fTableInfo = new KeZhiTableInfo();

                // Any line flagged issuccess "N" stops the build; the ret_message of the first
                // such line becomes the error message.
                if (lst.Any(p => p.issuccess == "N"))
                {
                    return new APIResult { State = false, Msg = lst.FirstOrDefault(p => p.issuccess == "N").ret_message };
                }
                // The first line with ch_type "2" supplies the bill number for the memo query;
                // CreateKezhiPayOrderData selects the same line again for the header.
                ReturnOrderDetailInfo returnFirstItem = lst.FirstOrDefault(p => p.ch_type == "2");


                // Memos are fetched by bill number and table, cast to List<ReturnOrderMemo> and
                // passed on.
                var result1 = orderClientService.GetOrderMemo(returnFirstItem.ch_billno, ftableId);

                List<ReturnOrderMemo> lst1 = result1.Data as List<ReturnOrderMemo>;


                var createResult = CreateKezhiPayOrderData(lst, lst1);
                return createResult;
            }
            catch (Exception ex)
            {
                ClientLogger.Info(string.Format("GetKezhiPayOrderDAta返回异常  {0} ", ex.ToString()));
                ClientLogger.Error("GetKezhiPayOrderData Error:", ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        /// <summary>
        /// Turns local bill lines and their memos into a KeZhiOrderPushBody. The header comes from
        /// the first line whose ch_type is "2". Only lines of that type become sub-items, and each
        /// collects, as cook items, the memos whose int_id matches its own. Money is rounded to two
        /// decimals away from zero, then scaled to integer hundredths.
        /// </summary>
        public APIResult CreateKezhiPayOrderData(List<ReturnOrderDetailInfo> list, List<ReturnOrderMemo> memos)
        {
            APIResult result;
            try
            {
                KeZhiOrderPushBody order = new KeZhiOrderPushBody();
                order.fOrderSubList = new List<KeZhiOrderSubItem>();

                order.fTableInfo = new KeZhiTableInfo();

                // Same rule as in GetKezhiPayOrderData: a line with issuccess "N" stops the build
                // and its ret_message is returned.
                if (list.Any(p => p.issuccess == "N"))
                {
                    return new APIResult { State = false, Msg = list.FirstOrDefault(p => p.issuccess == "N").ret_message };
                }
                // When no line has ch_type "2", flist is null and the next statement throws; the
                // catch then returns a failed result with that exception's message.
                var flist = list.FirstOrDefault(p => p.ch_type == "2");

                

                order.fTableInfo.fTableId = flist.ch_tableno.Trim();
                order.fTableInfo.fTablePeopleCount = flist.int_person;
                order.fTableInfo.fTableName = flist.ch_tablename;
                order.fTableInfo.fOpenTableTime = flist.kd_date;
                order.fTableInfo.fBz = flist.vch_billmemo == null ? "" : flist.vch_billmemo.Trim();
                order.fTableInfo.fOrderNumber = flist.kzorderno;
                // The total sums every line, not only the ch_type "2" lines, rounding each to two
                // places before adding and then multiplying by 100 and truncating: lines of 3.50
                // and 1.25 give 4.75, stored as 475.
                order.fOrderMoney = (int)(list.Sum(p => Math.Round(p.num_amt, 2, MidpointRounding.AwayFromZero)) * 100);
                order.fOrderNumber = flist.kzorderno;
                // The external number is branchno, or "0000" when that is null, followed directly
                // by the bill number: a null branch and bill "B01" give "0000B01".
                order.fExtOrderNumber = (flist.branchno ?? "0000") + flist.ch_billno;
                // "2" is one of the values that KezhiPushOrderData sends to KezhiPushOrderCommon,
                // according to the case labels there.
                order.fOrderOperType = "2";
                order.fOrderType = 4;
                order.fOrderResource = 3;
                order.fBuildTime = flist.kd_date;
                // The service fee comes from the header line alone, not from a sum over the lines.
                order.fServiceFee = (int)(Math.Round(flist.fServiceFee, 2, MidpointRounding.AwayFromZero) * 100);
                order.fExtOrderNum = flist.fExtOrderNum;

                // The return inside the lambda skips only the current line; lines of other ch_type
                // values count toward fOrderMoney above but produce no sub-item.
                list.ForEach(p=> {
                    if (p.ch_type != "2")
                    {
                        return;
                    }
                    KeZhiOrderSubItem item = new KeZhiOrderSubItem();
                    // Every sub-item carries the header line's kzorderno rather than its own
                    // line's.
                    item.fOrderNumber = flist.kzorderno;
                    item.fOrderSubNum = p.kz_flowid;
                    item.fGoodsName = p.ch_dishname.Trim();
                    item.fGoodsNum = p.ch_dishno.Trim();
                    item.fGoodsCount = p.num_num;
                    item.fGoodsPrice = (int)(Math.Round(p.num_price2, 2, MidpointRounding.AwayFromZero) * 100);
                    // The add-on price is per unit: num_price_add 6 over num_num 2 gives 3.00,
                    // stored as 300; a zero quantity yields 0 instead of dividing.
                    item.fGoodsAddPrice = p.num_num == 0 ? 0 : (int)(Math.Round(p.num_price_add / p.num_num, 2, MidpointRounding.AwayFromZero) * 100);
                    item.fGoodsType = 4;
                    item.fSizeName = p.vch_spec == null ? "" : p.vch_spec.Trim();
                    item.fGoodsCls = p.ch_typeno.Trim();
                    item.fGoodsClsName = p.vch_typename.Trim();
                    item.fCookList = new List<KeZhiCookItem>();
                    item.fOtherMoney = (int)(Math.Round(p.num_price_add_tmp, 2, MidpointRounding.AwayFromZero) * 100);
                    // Both gift flags become "1" when ch_presentflag is Y in either case after
                    // trimming, otherwise "0".
                    item.fIsPostGift = p.ch_presentflag.ToUpper().Trim() == "Y" ? "1" : "0";
                    item.fIsPosGift = p.ch_presentflag.ToUpper().Trim() == "Y" ? "1" : "0";
                    item.fPOSId = p.int_flowid.ToString();
                    item.fTicketSplitMoney = (int)(Math.Round(p.fTicketSplitMoney, 2, MidpointRounding.AwayFromZero) * 100);
                    item.fTicketSplitMoneyOfPos = (int)(Math.Round(p.fTicketSplitMoneyOfPos, 2, MidpointRounding.AwayFromZero) * 100);
                    // Null flags default to "1" and "0"; KezhiPushOrderCommon later treats any
                    // non-empty fIsOnlineModifyPrice other than "0" as a line whose price must be
                    // updated.
                    item.fIsOnlineCanMofifyPrice = p.fIsOnlineCanMofifyPrice ?? "1";
                    item.fIsOnlineModifyPrice = p.fIsOnlineModifyPrice ?? "0";
                    item.fGoodsOriPrice = (int)(Math.Round(p.num_price_org, 2, MidpointRounding.AwayFromZero) * 100);
                    item.fLineSuitFlag = p.fLineSuitFlag;

                    // A memo belongs to this line when its int_id matches; each becomes a cook
                    // item whose fOrderNumber is the line's kz_flowid.
                    memos.Where(memo => memo.int_id == p.int_id).ToList().ForEach(memo => {
                        KeZhiCookItem cookItem = new KeZhiCookItem();
                        cookItem.fOrderNumber = p.kz_flowid;
                        cookItem.fCookCode = memo.memo_no;
                        cookItem.fCookName = memo.memo_name;
                        // The count is rounded to two places and then truncated by the int cast:
                        // 1.5 stays 1.50 and becomes 1, while 2.999 rounds to 3.00 and becomes 3.
                        cookItem.fCookCount = (int)Math.Round(memo.memo_num, 2, MidpointRounding.AwayFromZero);
                        cookItem.fPrice = (int)(Math.Round(memo.memo_price, 2, MidpointRounding.AwayFromZero) * 100);
                        item.fCookList.Add(cookItem);
                    });
                    order.fOrderSubList.Add(item);
                });

                // On success the body sits in Data, which GetKezhiPayOrder reads back with an as
                // cast.
                result = new APIResult { State = true, Data = order };
                ClientLogger.Info(string.Format("CreateKezhiPayOrderData返回  {0} ", JsonConvert.SerializeObject(result)));
                return result;
            }
            catch (Exception ex)
            {
                ClientLogger.Info(string.Format("CreateKezhiPayOrderData返回异常  {0} ", ex.ToString()));
                ClientLogger.Error("CreateKezhiPayOrderData Error:", ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        /// <summary>
        /// Fetches the pushed order for a task number, deserializes its Data, taken as JSON text
        /// through ToString, into a KeZhiOrderPushBody, and processes it with KezhiPushOrderData.
        /// That call lies outside the try, so this catch only covers fetching and parsing.
        /// </summary>
        public APIResult KezhiPushOrder(string fTaskNum)
        {
            KeZhiOrderPushBody data = null;
            ClientLogger.Info("获取订单推送的信息：" + JsonConvert.SerializeObject(fTaskNum));
            try
            {
                var orderDetailResult = MiddlerWareService.Instance.GetOrderDetail(fTaskNum);
                // A null Data becomes an empty string, which Json.NET deserializes to null; the
                // check below then reports the failure.
                data = JsonConvert.DeserializeObject<KeZhiOrderPushBody>(orderDetailResult.Data == null ? "" : orderDetailResult.Data.ToString());

                if (data == null)
                {
                    ClientLogger.Info(string.Format("拉取订单[{0}]失败", fTaskNum));
                    return new APIResult { State = false, Msg = string.Format("拉取订单[{0}]失败 data为null", fTaskNum) };
                }
                ClientLogger.Info(string.Format("拉取订单[{0}]成功:{1}", fTaskNum, JsonConvert.SerializeObject(data)));
            }
            catch (Exception ex)
            {
                // Fetch or parse exceptions are logged through Info, not Error, and returned with
                // the task number in the message.
                ClientLogger.Info(string.Format("拉取订单[{0}]失败:{1}", fTaskNum, ex.ToString()));
                return new APIResult { State = false, Msg = string.Format("拉取订单[{0}]失败:{1}", fTaskNum, ex.Message) };
            }

            return KezhiPushOrderData(data);

        }

        /// <summary>
        /// Routes a pushed body by fOrderOperType. "1" to "4" and any unlisted value go to
        /// KezhiPushOrderCommon. "5" calls KzDeleteBill. "6" calls KzDeleteBill, gets a bill number
        /// for the table and clears its rounding amount. "7" calls KzBackBill. Exceptions from any
        /// branch land in the catch below.
        /// </summary>
        public APIResult KezhiPushOrderData(KeZhiOrderPushBody data)
        {
            ClientLogger.Info("获取订单推送的信息：" + JsonConvert.SerializeObject(data));
            try
            {
                var orderClientService = ClientServiceContainer.Instance.GetService<IOrderClientService>();
                string fTableCode = string.Empty;
                // The table code comes from fTableInfo when present, else from fTablId; only case
                // "6" uses it here, since KezhiPushOrderCommon reads fTableInfo.fTableId itself.
                if (data.fTableInfo == null)
                {
                    fTableCode = data.fTablId;
                }
                else
                {
                    fTableCode = data.fTableInfo.fTableId;
                }
                // ch_resv is "1" only for fBusinessModel "1", and dishPicture is "1" only for
                // fSettlementMode "2"; case "6" passes both to GetBillNo, as KezhiPushOrderCommon
                // does.
                string ch_resv = data.fBusinessModel == "1" ? "1" : "0";
                string dishPicture = data.fSettlementMode == "2" ? "1" : "0";

                switch (data.fOrderOperType)
                {
                    case "1"://加菜
                    case "2"://结账并打印
                    case "3"://结账不打印
                    case "4"://实时结账
                        return KezhiPushOrderCommon(data);                        

                    case "5"://取消订单
                    {
                        // A null result fails with an empty message; a result with State false
                        // passes its own Msg up.
                        var result = orderClientService.KzDeleteBill(data.fOrderNumber, data.fNewOrderNumber, data.fRemark);
                            if (result == null || !result.State)
                            {
                                return new APIResult { State = false, Msg = result == null ? "" : result.Msg };
                            }
                            return new APIResult { State = true };
                        }
                    case "6":
                        {
                            var result = orderClientService.KzDeleteBill(data.fOrderNumber, data.fNewOrderNumber, data.fRemark);
                            if (result == null || !result.State)
                            {
                                return new APIResult { State = false, Msg = result == null ? "" : result.Msg };
                            }

                            // The flag argument is always true in this branch because
                            // fOrderOperType is "6".
                            var billnoByResult = orderClientService.GetBillNo(fTableCode, dishPicture, data.fOrderOperType == "6", ch_resv, data.fExtOrderNumber);
                            if (billnoByResult == null || !billnoByResult.State)
                            {
                                return new APIResult { State = false, Msg = "获取线下开单号失败" + (billnoByResult == null ? "" : billnoByResult.Msg) };
                            }
                            string tempBillNo = billnoByResult.Data.ToString();
                            // DeleteBillML on the bill just obtained runs only when the body lists
                            // at least one item; with none, the case succeeds right after
                            // GetBillNo.
                            if (data.fOrderSubList.Count > 0)
                            {
                                var deletebillmlResult = orderClientService.DeleteBillML(tempBillNo, fTableCode);
                                if (deletebillmlResult == null || !deletebillmlResult.State)
                                {
                                    return new APIResult { State = false, Msg = "清除抹零金额失败" + (deletebillmlResult == null ? "" : deletebillmlResult.Msg) };
                                }
                            }

                            return new APIResult { State = true };

                        }                        

                    case "7"://退订单
                        {
                            var result = orderClientService.KzBackBill(data.fOrderNumber, data.fRemark);
                            if (result == null || !result.State)
                            {
                                return new APIResult { State = false, Msg = result == null ? "" : result.Msg };
                            }
                            return new APIResult { State = true };
                        }
                    // Unlisted operation types take the same path as "1" to "4".
                    default:
                        return KezhiPushOrderCommon(data);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and then the whole body as JSON; the caller gets only the
                // exception message.
                ClientLogger.Error("KezhiPushOrder Error:", ex);
                ClientLogger.Error("KezhiPushOrderJson:" + JsonConvert.SerializeObject(data), null);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        //加菜、结账并打印、结账不打印、实时结账
        public APIResult KezhiPushOrderCommon(KeZhiOrderPushBody data)
        {
            // Gets a bill number and then takes one of three paths. fSettlementMode "2" with
            // fState 0 checks out; fSettlementMode "2" otherwise checks and confirms the items;
            // any other mode sends the items and checks out. The table code comes only from
            // fTableInfo, so a body without it throws, and KezhiPushOrderData's catch turns that
            // into a failed result.
            string fTableCode = data.fTableInfo.fTableId;
            string ch_resv = data.fBusinessModel == "1" ? "1" : "0";
            string dishPicture = data.fSettlementMode == "2" ? "1" : "0";
            string kzorderno = data.fOrderNumber;

            var orderClientService = ClientServiceContainer.Instance.GetService<IOrderClientService>();

            // GetBillNo's Data, as a string, is the bill number for every later call in this
            // method.
            var billnoByResult = orderClientService.GetBillNo(fTableCode, dishPicture, data.fOrderOperType == "6", ch_resv, data.fExtOrderNumber);
            if (billnoByResult == null || !billnoByResult.State)
            {
                return new APIResult { State = false, Msg = "获取线下开单号失败" + (billnoByResult == null ? "" : billnoByResult.Msg) };
            }
            string tempBillNo = billnoByResult.Data.ToString();

            if (data.fSettlementMode == "2")//先付后吃
            {
                // fState 0 selects the checkout path; a null fPayMainInfo or any other fState
                // falls to the confirm-only path below.
                if (data.fPayMainInfo != null && data.fPayMainInfo.fState == 0)//进行结账
                {
                    // Only operation "6" places the converted items before checkout on this path;
                    // other types go straight to the waiting call and checkout.
                    if (data.fOrderOperType == "6")
                    {
                        //换台下单
                        var orderIntIdResult = orderClientService.GetOrderIntId(tempBillNo, fTableCode);
                        if (orderIntIdResult == null || !orderIntIdResult.State)
                        {
                            return new APIResult { State = false, Msg = "获取线下菜品序号失败" };
                        }
                        // GetOrderIntId's Data is parsed as the starting int_id, and
                        // OnlineModelConvertOffline numbers the dishes consecutively from it.
                        int int_id = Convert.ToInt32(orderIntIdResult.Data.ToString());

                        //转换菜单
                        List<selrofen_u_tmp_orderdish> list = new List<selrofen_u_tmp_orderdish>();
                        List<selrofen_u_orderdish_memo> memos = new List<selrofen_u_orderdish_memo>();//做法表

                        OnlineModelConvertOffline(data, fTableCode, tempBillNo, int_id, list, memos);

                        // Confirm is skipped when the body has no sub-items, since the converted
                        // dish list is then empty.
                        if (list.Count > 0)
                        {
                            string json = JsonConvert.SerializeObject(list);
                            string jsonMemo = JsonConvert.SerializeObject(memos);

                            //下单
                            var confirmResult = orderClientService.Confirm(json, jsonMemo, data.fTableInfo.fTablePeopleCount, kzorderno);
                            if (confirmResult == null || !confirmResult.State)
                            {
                                return new APIResult { State = false, Msg = "下单失败" + (confirmResult == null ? "" : confirmResult.Msg) };
                            }
                        }
                    }
                    //await等待状态
                    var waitResult = orderClientService.TableWaitBalacnce(tempBillNo, fTableCode);

                    //payno
                    var result0 = orderClientService.GetPayNo("1");
                    // A payno failure returns before any price update or checkout.
                    if (result0 == null || !result0.State)
                    {
                        return new APIResult { State = false, Msg = "获取payno失败" + (result0 == null ? "" : result0.Msg) };
                    }
                    ClientLogger.Info("GetPayNo:" + JsonConvert.SerializeObject(result0));
                    string payno = result0.Data.ToString();
                    ClientLogger.Info("PayNo:" + payno);
                    //checkout
                    ClientLogger.Info("kzorderno:" + kzorderno);
                    ClientLogger.Info("begin CheckOutSum");
                    if (data.fOrderSubList != null)
                    {
                        //菜单改价
                        if (data.fOrderSubList.ToList().Exists(x => !string.IsNullOrEmpty(x.fIsOnlineModifyPrice) && x.fIsOnlineModifyPrice != "0"))
                        {
                            List<KeZhiOrderSubItem> itemList = data.fOrderSubList.ToList().FindAll(x => !string.IsNullOrEmpty(x.fIsOnlineModifyPrice) && x.fIsOnlineModifyPrice != "0");

                            foreach (KeZhiOrderSubItem item in itemList)
                            {
                                var updateDishPrice = orderClientService.UpdateDishPrice(item, tempBillNo, fTableCode);
                                if (!updateDishPrice.State)
                                {
                                    throw new Exception(updateDishPrice.Msg);
                                }
                            }
                        }

                    }

                    List<PayMethodInfo> payModelList = new List<PayMethodInfo>();
                    // Each payment sub-entry becomes a PayMethodInfo with fFee converted from
                    // hundredths, so 2550 becomes 25.50; pay state and type are passed as strings.
                    if (data.fPayMainInfo != null && data.fPayMainInfo.fPaySubInfoList != null)
                    {
                        //卡酒券结账
                        data.fPayMainInfo.fPaySubInfoList.ToList().ForEach(item => { payModelList.Add(new PayMethodInfo { PayNum = item.fPayNum, PaySubNum = item.fPaySubNum, Fee = item.fFee / 100.0M, PayState = item.fPayState.ToString(), PayType = item.fPayType.ToString(), PayTime = item.fPayTime, CardCode = item.fCardCode, DarkCode = item.fDarkCode, fRemark = item.fRemark }); });

                    }
                    // The service fee is converted from hundredths: 1200 becomes 12.00.
                    decimal fingSvrAmt = data.fServiceFee / 100.0M;

                    // The type argument "1" matches GetPayNo("1"), and the total is fFeeAll
                    // divided by 100; this call's result is the method's result. The last two
                    // arguments are empty strings, whereas the other-mode checkout passes
                    // fEatModel and a caret-joined string.
                    var result = orderClientService.CheckOutSum(tempBillNo, payno, fTableCode, "1", data.fPayMainInfo.fFeeAll / 100.0M, fingSvrAmt, 0.0M, 100, "", data.fPayMainInfo.fPayNum, "", "", payModelList, 0.0M, 0.0M, data.fTableInfo.fTablePeopleCount, 0.0M, "", 0.0M, kzorderno, data.fTakeFoodCode, ch_resv, 0.0M, data.fPayMainInfo.fPaySource, data.fOperId, data.fRemark ?? "", "", "");
                    ClientLogger.Info("fin CheckOutSum");
                    return result;
                }
                else//非进行结账
                {
                    // Without checkout, OrderCheck on the bill and the online order number has to
                    // succeed before the items are numbered and confirmed.
                    var orderCheckResult = orderClientService.OrderCheck(tempBillNo, fTableCode, kzorderno);
                    if (orderCheckResult == null || !orderCheckResult.State)
                    {
                        return new APIResult { State = false, Msg = orderCheckResult == null ? "" : orderCheckResult.Msg };
                    }


                    var orderIntIdResult = orderClientService.GetOrderIntId(tempBillNo, fTableCode);
                    if (orderIntIdResult == null || !orderIntIdResult.State)
                    {
                        return new APIResult { State = false, Msg = "获取线下菜品序号失败" };
                    }
                    int int_id = Convert.ToInt32(orderIntIdResult.Data.ToString());

                    //转换菜单
                    List<selrofen_u_tmp_orderdish> list = new List<selrofen_u_tmp_orderdish>();
                    List<selrofen_u_orderdish_memo> memos = new List<selrofen_u_orderdish_memo>();//做法表

                    // Unlike the operation "6" checkout path, Confirm is called here even when the
                    // converted list is empty.
                    OnlineModelConvertOffline(data, fTableCode, tempBillNo, int_id, list, memos);
                    string json = JsonConvert.SerializeObject(list);
                    string jsonMemo = JsonConvert.SerializeObject(memos);

                    //下单
                    var confirmResult = orderClientService.Confirm(json, jsonMemo, data.fTableInfo.fTablePeopleCount, kzorderno);
                    return confirmResult;
                }
            }
            else
            {
                //转换菜单
                List<selrofen_u_tmp_orderdish> list = new List<selrofen_u_tmp_orderdish>();
                List<selrofen_u_orderdish_memo> memos = new List<selrofen_u_orderdish_memo>();//做法表

                // For any fSettlementMode other than "2", the items are numbered, converted and
                // sent with RequestOfflineDataV2 before checkout; there is no OrderCheck or
                // Confirm step on this path.
                var orderIntIdResult = orderClientService.GetOrderIntId(tempBillNo, fTableCode);
                if (orderIntIdResult == null || !orderIntIdResult.State)
                {
                    return new APIResult { State = false, Msg = "获取线下菜品IntId失败" };
                }
                int int_id = Convert.ToInt32(orderIntIdResult.Data.ToString());
                OnlineModelConvertOffline(data, fTableCode, tempBillNo, int_id, list, memos);

                string json = JsonConvert.SerializeObject(list);
                string jsonMemo = JsonConvert.SerializeObject(memos);

                // A null or failed result stops the method before any payno is requested.
                var reqOfflineDataResult = orderClientService.RequestOfflineDataV2(json, jsonMemo, "");
                if (reqOfflineDataResult == null || !reqOfflineDataResult.State)
                {
                    return new APIResult { State = false, Msg = "请求线下数据失败" };
                }

                //payno
                var result0 = orderClientService.GetPayNo("0");
                // This path requests payno with "0" and later passes "0" to CheckOutSum, where the
                // fState path uses "1" for both.
                if (result0 == null || !result0.State)
                {
                    return new APIResult { State = false, Msg = "获取payno失败" + (result0 == null ? "" : result0.Msg) };
                }
                ClientLogger.Info("GetPayNo:" + JsonConvert.SerializeObject(result0));
                string payno = result0.Data.ToString();

                ClientLogger.Info("kzorderno:" + kzorderno);
                ClientLogger.Info("begin CheckOutSum");

                List<PayMethodInfo> payModelList = new List<PayMethodInfo>();
                // Payment entries become PayMethodInfo objects in the same way as on the fState
                // path.
                if (data.fPayMainInfo.fPaySubInfoList != null)
                {

                    //卡酒券结账
                    data.fPayMainInfo.fPaySubInfoList.ToList().ForEach(item => { payModelList.Add(new PayMethodInfo { PayNum = item.fPayNum, PaySubNum = item.fPaySubNum, Fee = item.fFee / 100.0M, PayState = item.fPayState.ToString(), PayType = item.fPayType.ToString(), PayTime = item.fPayTime, CardCode = item.fCardCode, DarkCode = item.fDarkCode, fRemark = item.fRemark }); });
                }
                // Price updates run after RequestOfflineDataV2 has sent the items for this bill.
                if (data.fOrderSubList != null)
                {
                    //菜单改价
                    if (data.fOrderSubList.ToList().Exists(x => !string.IsNullOrEmpty(x.fIsOnlineModifyPrice) && x.fIsOnlineModifyPrice != "0"))
                    {
                        List<KeZhiOrderSubItem> itemList = data.fOrderSubList.ToList().FindAll(x => !string.IsNullOrEmpty(x.fIsOnlineModifyPrice) && x.fIsOnlineModifyPrice != "0");

                        foreach (KeZhiOrderSubItem item in itemList)
                        {
                            var updateDishPrice = orderClientService.UpdateDishPrice(item, tempBillNo, fTableCode);
                            if (!updateDishPrice.State)
                            {
                                throw new Exception(updateDishPrice.Msg);
                            }
                        }
                    }

                }

                decimal fingSvrAmt = data.fServiceFee / 100.0M;
                // The last argument joins fScheduledTime, fBuildMemberName and fCusPhone with "^",
                // using empty text for nulls: "18:30", null and "555" give "18:30^^555"; fEatModel
                // is passed just before it.
                var result = orderClientService.CheckOutSum(tempBillNo, payno, fTableCode, "0", data.fPayMainInfo.fFeeAll / 100.0M, fingSvrAmt, 0.0M, 100, "", data.fPayMainInfo.fPayNum, "", "", payModelList, 0.0M, 0.0M, data.fTableInfo.fTablePeopleCount, 0.0M, "", 0.0M, kzorderno, data.fTakeFoodCode, ch_resv, 0.0M, data.fPayMainInfo.fPaySource, data.fOperId, data.fRemark ?? "", data.fEatModel, (data.fScheduledTime??"") + "^" + (data.fBuildMemberName??"") + "^" + (data.fCusPhone??""));
                ClientLogger.Info("fin CheckOutSum");
                return result;
            }
        }


        /// <summary>
        /// Appends to the caller's list and memos from the push body. A non-empty fRemark becomes
        /// one memo of type "3" with id 0. Each sub-item becomes a dish numbered from int_id, and
        /// its fCookList entries become type "1" memos tied to that dish id. Amounts are converted
        /// from hundredths by dividing by 100.
        /// </summary>
        private static void OnlineModelConvertOffline(KeZhiOrderPushBody order, string tableno, string billno, int int_id, List<selrofen_u_tmp_orderdish> list, List<selrofen_u_orderdish_memo> memos)
        {
            if (!string.IsNullOrEmpty(order.fRemark))
            {
                memos.Add(new selrofen_u_orderdish_memo
                {
                    id = 0,
                    billno = billno,
                    tableno = tableno,
                    type = "3",
                    num = 1,
                    int_pm_id = 1,
                    hand = "N",
                    weigh = "N",
                    no = "",
                    print_memo = order.fRemark,
                    price = 0,
                    qtyflag = "N"
                });
            }

            // Sub-items are visited in order, and that order decides the dish ids.
            order.fOrderSubList.ToList().ForEach(item => {
                var discount = item.fPromoMoney;

                selrofen_u_tmp_orderdish dish = new selrofen_u_tmp_orderdish();

                dish.presentflag = item.fIsPostGift == "1" ? "Y" : "N";
                dish.kz_flowid = item.fOrderSubNum;
                // int_id counts up once per sub-item: starting at 40, three items get ids 40, 41
                // and 42. fPOSId is overwritten with the same id, and since int_id is a by-value
                // parameter, the caller's variable is unchanged.
                dish.id = int_id;
                item.fPOSId = int_id.ToString();
                int_id++;
                dish.billno = billno;
                dish.tableno = tableno;
                dish.dishno = item.fGoodsNum;
                dish.spec = item.fSizeName;
                dish.num = item.fGoodsCount;
                // divdeModel is the constant 100, which turns integer hundredths into decimals:
                // fGoodsPrice 1880 gives 18.80.
                decimal divdeModel = 100.00M;
                dish.price = divdeModel == 0 ? 0 : item.fGoodsPrice / divdeModel;
                // price_org falls back to fGoodsPrice when fGoodsOriPrice is 0: prices 1880 and 0
                // give 18.80 for both.
                dish.price_org = divdeModel == 0 ? 0 : (item.fGoodsOriPrice==0? item.fGoodsPrice : item.fGoodsOriPrice) / divdeModel;
                dish.amt_change = divdeModel == 0 ? 0 : item.fOtherMoney / divdeModel;
                dish.change_dish = "";
                dish.suitflag = "N";
                dish.suitno = "";
                dish.special = "N";
                dish.seatflag = "N";
                dish.dishflag = "N";
                dish.weigh = "N";
                dish.operdate = System.DateTime.Now;
                // Every dish gets a discount of 100.
                dish.discount = 100;
                decimal discount2 = 0;

                dish.fTicketSplitMoney = divdeModel == 0 ? 0 : item.fTicketSplitMoney / divdeModel;
                dish.fTicketSplitMoneyOfPos = divdeModel == 0 ? 0 : item.fTicketSplitMoneyOfPos / divdeModel;
                // suitflag, set to "N" above, is replaced here by fLineSuitFlag when that is
                // non-empty.
                dish.suitflag = string.IsNullOrEmpty(item.fLineSuitFlag) ? "N" : item.fLineSuitFlag;

                if (item.fCookList != null)
                {
                    foreach (var cook in item.fCookList)
                    {
                        // pmid is the cook entry's 1-based position found through IndexOf: the
                        // third cook entry gets int_pm_id 3.
                        int pmid = item.fCookList.IndexOf(cook) + 1;
                        // The memo count is the cook count times the absolute dish count: 2 per
                        // dish on 3 dishes gives 6, and on -3 dishes still 6.
                        var memo = new selrofen_u_orderdish_memo
                        {
                            billno = billno,
                            tableno = tableno,
                            id = dish.id,
                            int_pm_id = pmid,
                            type = "1",
                            no = cook.fCookCode,
                            print_memo = cook.fCookName,
                            num = (decimal)cook.fCookCount * Math.Abs(item.fGoodsCount),
                            price = divdeModel == 0 ? 0 : cook.fPrice / divdeModel,
                            qtyflag = cook.fType,
                            hand = "N",
                            weigh = "N"
                        };
                        // When fPaySource is "1", the count is not multiplied, so it stays 2 in
                        // that example.
                        if (order.fPayMainInfo != null && order.fPayMainInfo.fPaySource == "1")
                        {
                            memo.num = (decimal)cook.fCookCount;
                        }
                        memos.Add(memo);
                        discount2 += (divdeModel == 0 ? 0 : cook.fPrice / divdeModel) * (decimal)cook.fCookCount;
                    }
                }
                // amt_add is the add-on price times the quantity plus amt_change: fGoodsAddPrice
                // 300, count 2 and fOtherMoney 150 give 6.00 + 1.50 = 7.50.
                dish.amt_add = (divdeModel == 0 ? 0 : (item.fGoodsAddPrice * item.fGoodsCount / divdeModel)) + dish.amt_change;

                list.Add(dish);
            });
        }

        /// <summary>
        /// Only logs the notice as JSON and reports success; an exception while serializing gives a
        /// failed result.
        /// </summary>
        public APIResult NoticeKeZhiTaiKuang(KeZhiTaiKuangNoticeBody notice)
        {
            try
            {
                ClientLogger.Info(JsonConvert.SerializeObject(notice));
                return new APIResult { State = true };
            }
            catch (Exception ex)
            {
                ClientLogger.Error("NoticeKeZhiTaiKuang Error:", ex);
                return new APIResult { State = false, Msg = ex.Message };
            }
        }

        /// <summary>
        /// Passes the date to IOrderClientService.GetDaysSumTotal and returns its result unchanged.
        /// </summary>
        public APIResult GetDaysSumTotal(string date)
        {
            IOrderClientService orderClientService = ClientServiceContainer.Instance.GetService<IOrderClientService>();

            var result = orderClientService.GetDaysSumTotal(date);
            return result;
        }

        /// <summary>
        /// Reads the local state of a table's order and uploads it with fTaskNum through
        /// UploadCheckOutDetail. When the state has a payno, the bill's lines and memos are rebuilt
        /// into a body much as CreateKezhiPayOrderData does, with every line included and the first
        /// one as header. There is no catch here, so exceptions reach the caller.
        /// </summary>
        public APIResult GetTableOrderState(string fTableCode, string fOrderNum,string fTaskNum)
        {
            IOrderClientService orderClientService = ClientServiceContainer.Instance.GetService<IOrderClientService>();

            var state = orderClientService.GetTableOrderState(fTableCode, fOrderNum);
            KZOrderState orderState = new KZOrderState();
            orderState.fOrderState = state.ch_state;
            orderState.fTaskNum = fTaskNum;
            // A non-empty payno is what triggers the detail query; without it, only the state and
            // task number are uploaded.
            if (!string.IsNullOrEmpty(state.payno))
            {
                KeZhiOrderPushBody uploadOrder = new KeZhiOrderPushBody();
                uploadOrder.fOrderSubList = new List<KeZhiOrderSubItem>();
                uploadOrder.fExtOrderNumber = state.billno;

                var result = orderClientService.QueryBillOrderDish(state.billno, state.tableno, state.payno);
                List<ReturnOrderDetailInfo> orders = result.Data as List<ReturnOrderDetailInfo>;
                // With no lines, the body keeps just the bill number and gets the requested
                // fOrderNum in the else branch below.
                if (orders.Count > 0)
                {
                    uploadOrder.fTableInfo = new KeZhiTableInfo();
                    var firstItem = orders.FirstOrDefault();

                    var result1 = orderClientService.GetOrderMemo(firstItem.ch_billno, firstItem.ch_tableno);

                    List<ReturnOrderMemo> memos = result1.Data as List<ReturnOrderMemo>;

                    uploadOrder.fTableInfo.fTableId = firstItem.ch_tableno.Trim();
                    uploadOrder.fTableInfo.fTablePeopleCount = firstItem.int_person;
                    uploadOrder.fTableInfo.fOpenTableTime = firstItem.kd_date;
                    uploadOrder.fTableInfo.fBz = firstItem.vch_billmemo == null ? "" : firstItem.vch_billmemo.Trim();
                    uploadOrder.fTableInfo.fOrderNumber = firstItem.kzorderno;
                    // The sum is rounded once after adding, unlike CreateKezhiPayOrderData, which
                    // rounds each line first: two lines of 1.004 give 2.01 here but 1.00 + 1.00 =
                    // 2.00 there.
                    uploadOrder.fOrderMoney = (int)(Math.Round(orders.Sum(item => item.num_amt), 2, MidpointRounding.AwayFromZero) * 100);
                    uploadOrder.fOrderNumber = firstItem.kzorderno;
                    uploadOrder.fServiceFee = (int)(Math.Round(firstItem.fServiceFee, 2, MidpointRounding.AwayFromZero) * 100);

                    // Every line becomes a sub-item whatever its ch_type; fIsPosGift, the
                    // price-modification flags, the suit flag and the original price are not set
                    // here.
                    orders.ForEach(p =>
                    {
                        KeZhiOrderSubItem item = new KeZhiOrderSubItem();
                        item.fOrderNumber = firstItem.kzorderno;
                        item.fOrderSubNum = p.kz_flowid;
                        item.fGoodsName = p.ch_dishname.Trim();
                        item.fGoodsNum = p.ch_dishno.Trim();
                        item.fPOSId = p.int_flowid.ToString();
                        item.fTicketSplitMoney = (int)(Math.Round(p.fTicketSplitMoney, 2, MidpointRounding.AwayFromZero) * 100);
                        item.fGoodsCount = p.num_num;
                        item.fGoodsPrice = (int)(Math.Round(p.num_price2, 2, MidpointRounding.AwayFromZero) * 100);
                        item.fGoodsAddPrice = p.num_num == 0 ? 0 : (int)(Math.Round(p.num_price_add / p.num_num, 2, MidpointRounding.AwayFromZero) * 100);
                        item.fGoodsType = 4;
                        item.fSizeName = p.vch_spec == null ? "" : p.vch_spec.Trim();
                        item.fGoodsCls = p.ch_typeno.Trim();
                        item.fGoodsClsName = p.vch_typename.Trim();
                        item.fCookList = new List<KeZhiCookItem>();
                        item.fOtherMoney = (int)(Math.Round(p.num_price_add_tmp, 2, MidpointRounding.AwayFromZero) * 100);
                        item.fIsPostGift = p.ch_presentflag.Trim().ToUpper() == "Y" ? "1" : "0";

                        // Memos are matched by int_id as in CreateKezhiPayOrderData, with the same
                        // truncating count conversion.
                        memos.Where(memo => memo.int_id == p.int_id).ToList().ForEach(memo => {
                            KeZhiCookItem cookItem = new KeZhiCookItem();
                            cookItem.fOrderNumber = p.kz_flowid;
                            cookItem.fCookCode = memo.memo_no;
                            cookItem.fCookName = memo.memo_name;
                            cookItem.fCookCount = (int)Math.Round(memo.memo_num, 2, MidpointRounding.AwayFromZero);
                            cookItem.fPrice = (int)(Math.Round(memo.memo_price, 2, MidpointRounding.AwayFromZero) * 100);
                            item.fCookList.Add(cookItem);
                        });
                        uploadOrder.fOrderSubList.Add(item);
                    });

                }
                else
                {
                    // Ties the upload to the requested order when the bill has no lines.
                    uploadOrder.fOrderNumber = fOrderNum;
                }
                orderState.resultBody = uploadOrder;
            }

            // The upload happens with or without a body, and its result is the method's result.
            var uploadState = MiddlerWareService.Instance.UploadCheckOutDetail(orderState);
            return uploadState;
        }

        /// <summary>
        /// Fetches per-table amounts and, on success, uploads them with fTaskNum through
        /// UploadTableAmt; a failed fetch is returned as is and nothing is uploaded.
        /// </summary>
        public APIResult GetTableAmt(string fTaskNum)
        {

            ClientLogger.Info("GetTableAmt:" + fTaskNum);
            IOrderClientService orderClientService = ClientServiceContainer.Instance.GetService<IOrderClientService>();
            var state = orderClientService.GetTableAmt();
            ClientLogger.Info("GetTableAmt result:" + JsonConvert.SerializeObject(state));
            if (!state.State)
            {
                return state;
            }

            // Data is cast to List<KZTableState>; any other type leaves resultArray null, and the
            // body is still uploaded.
            List<KZTableState> list = state.Data as List<KZTableState>;
            KZTableStateMaster resultBody = new KZTableStateMaster();
            resultBody.fTaskNum = fTaskNum;
            resultBody.resultArray = list;

            state = MiddlerWareService.Instance.UploadTableAmt(resultBody);
            ClientLogger.Info("UploadTableAmt result:" + JsonConvert.SerializeObject(state));
            return state;
        }
    }
}
