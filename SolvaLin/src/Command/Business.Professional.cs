/*
 * Forwards point-of-sale requests to the matching jService call and returns that call's result
 * unchanged. The requests cover item trades, card and package lookups, self-pickup orders, sales
 * journals, POS consumption records, payment login and recharge reversal. Apart from PayLogin,
 * which only fills a missing key, every method first stamps its request with the merchant key,
 * merchant id and shop id from GlobalResource.UserConfig and with the operator id and name from
 * GlobalResource. No method lets an exception escape. Any failure is logged through _log and
 * replaced by a new result whose message says the server is unavailable, so callers must check
 * logicCode instead of catching.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolvaLin.Global;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Data.SqlClient;
using SolvaLin.Command;
using System.Diagnostics;
using SolvaLin.Model;
using SolvaLin.Log;
using SolvaLin.Model.Professional;
using SolvaLin.Model.Functions;

namespace SolvaLin.Command
{
    /// <summary>
    /// 接口业务类
    /// </summary>
    public partial class Business
    {
        /// <summary>
        /// 商品直销查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryItemTradeServletRet QueryItemTradeServlet(SolvaLin.Model.Professional.QueryItemTradeServletRetDetail model)
        {
            // ret is declared before the try so that both paths assign it. The caller's model is
            // changed in place: after the call it carries this terminal's key, merchant, shop and
            // operator values, whatever the caller had set in those fields.
            QueryItemTradeServletRet ret;
            try
            {
                // The UserConfig reads sit inside the try. A missing or failing config entry is
                // therefore reported to the caller as "server unavailable", just like a network
                // fault, and not as a configuration error.
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();

                // Whatever jService returns, including null, goes back to the caller as is. Only
                // QueryItemPackageInfoByCode replaces a null reply with its own result.
                ret = jService.QueryItemTradeServlet(model);
                return ret;
            }
            catch (Exception ex)
            {
                // Every catch block below repeats this pattern. logicCode is first set to "1" and
                // then to "001", so callers end up seeing "001" with the server-unavailable
                // message; the exception details reach only the log file.
                ret = new QueryItemTradeServletRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                // Message and stack trace are joined with no separator. Inner exception details
                // are not written, because only the outer exception's Message and StackTrace are
                // used.
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 获取暗码信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        internal SolvaLin.Model.MemberBusinessCardInfoRet ProQueryCardInfo(string code)
        {
            // Builds a fresh request from the darkCode string instead of taking a caller model, so
            // nothing the caller owns is modified.
            try
            {
                Model.MemberBusinessCardInfo mci = new Model.MemberBusinessCardInfo();
                mci.darkCode = code;
                mci.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                mci.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                mci.operId = GlobalResource.OperId;
                mci.operName = GlobalResource.OperName;
                mci.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                // Unlike most requests here, this one also carries the terminal number and a
                // timestamp. If the TerminalNo entry cannot be read, the whole lookup ends in the
                // server-unavailable result.
                mci.terminalNo = SolvaLin.Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                // Local time as a 14-character string with no separators: four-digit year, then
                // two digits each for month, day, 24-hour hour, minute and second.
                mci.time = DateTime.Now.ToString("yyyyMMddHHmmss");

                MemberBusinessCardInfoRet model = jService.MemberBusinessGetCardInfo(mci);
                return model;
            }
            catch (Exception ex)
            {
                MemberBusinessCardInfoRet ret = new MemberBusinessCardInfoRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 查询入口卡提货信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.GetSelfDeliveryOrderCardCodeListRet GetSelfDeliveryOrderCardCodeList(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail model)
        {
            // Takes the same request type as QuerySelfDeliveryOrderInfoByExtractingCode and
            // DelSelfDeliveryOrderInfo and stamps the same five identity fields. It differs only
            // in calling jService.GetSelfDeliveryOrderCardCodeList, which returns a different
            // result type.
            try
            {
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                GetSelfDeliveryOrderCardCodeListRet ret = jService.GetSelfDeliveryOrderCardCodeList(model);
                return ret;
            }
            catch (Exception ex)
            {
                GetSelfDeliveryOrderCardCodeListRet ret = new GetSelfDeliveryOrderCardCodeListRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 领取商品
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRet DelSelfDeliveryOrderInfo(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail model)
        {
            // Beyond the usual identity fields, this request also gets the shop name and the
            // fIsUseGoodsSubNum setting. A model reused from
            // QuerySelfDeliveryOrderInfoByExtractingCode therefore leaves here with those two
            // fields overwritten as well.
            try
            {
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.shopName = GlobalResource.ShopName;
                // Read from GlobalResource on every call, not kept from an earlier request.
                // Whatever the global holds at this moment is what gets sent.
                model.fIsUseGoodsSubNum = GlobalResource.fIsUseGoodsSubNum;
                QuerySelfDeliveryOrderInfoByExtractingCodeRet ret = jService.DelSelfDeliveryOrderInfo(model);
                return ret;
            }
            catch (Exception ex)
            {
                QuerySelfDeliveryOrderInfoByExtractingCodeRet ret = new QuerySelfDeliveryOrderInfoByExtractingCodeRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询入口卡提货信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRet QuerySelfDeliveryOrderInfoByExtractingCode(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail model)
        {
            // Only identity fields are filled here. Any search value, such as the extracting code,
            // must already be on the caller's model, and that model is modified in place.
            try
            {
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                QuerySelfDeliveryOrderInfoByExtractingCodeRet ret = jService.QuerySelfDeliveryOrderInfoByExtractingCode(model);
                return ret;
            }
            catch (Exception ex)
            {
                QuerySelfDeliveryOrderInfoByExtractingCodeRet ret = new QuerySelfDeliveryOrderInfoByExtractingCodeRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 卡项预售
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SendValidateRet UpdateKzCardServlet(SolvaLin.Model.Professional.UpdateKzCardServletRetDetail model)
        {
            // Like DelSelfDeliveryOrderInfo, this request also sends the shop name. The reply is
            // typed as the shared SendValidateRet rather than a type specific to this call.
            try
            {
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.shopName = SolvaLin.Global.GlobalResource.ShopName;
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                SendValidateRet ret = jService.UpdateKzCardServlet(model);
                return ret;
            }
            catch (Exception ex)
            {
                SendValidateRet ret = new SendValidateRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 项目编号|套餐编号查询
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryItemPackageInfoByCodeRet QueryItemPackageInfoByCode(SolvaLin.Model.Professional.QueryItemPackageInfoByCodeRetDetail model)
        {
            // Same stamping as the lookups above. The project or package code to search for must
            // already be set on the caller's model.
            try
            {
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                QueryItemPackageInfoByCodeRet ret = jService.QueryItemPackageInfoByCode(model);
                // The only method here that checks for a null reply. A null becomes logicCode "1"
                // with the "no item found" message, which is distinct from the "001" used on
                // exceptions. Callers can thus tell an empty lookup from an unreachable server,
                // and this method never returns null.
                if (ret == null) { ret = new QueryItemPackageInfoByCodeRet(); ret.logicCode = "1"; ret.resultMsg = "未查询到项目"; }
                return ret;
            }
            catch (Exception ex)
            {
                QueryItemPackageInfoByCodeRet ret = new QueryItemPackageInfoByCodeRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询卡项账户
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryCardStockRet QueryCardStock()
        {
            // Takes no arguments, so the query is scoped only by the configured merchant, shop and
            // operator. Repeated calls from one terminal send identical requests apart from any
            // change in the global operator.
            try
            {

                SolvaLin.Model.Professional.QueryCardStockRetDetail model = new QueryCardStockRetDetail();
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                QueryCardStockRet ret = jService.QueryCardStock(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryCardStockRet ret = new QueryCardStockRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 客户卡项|业务卡卡码查询
        /// </summary>
        /// <param name="cardCode"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryCusPackageInfoRet QueryCusPackageInfoByCode(string cardCode, string isDarck)
        {
            try
            {
                // cardCode and the isDarck flag are copied as given; isDarck becomes isDarkCard.
                // No check or conversion happens here, so an empty or unexpected flag value goes
                // to the server unchanged.
                SolvaLin.Model.Professional.QueryCusPackageInfoRetDetail model = new QueryCusPackageInfoRetDetail();
                model.cardCode = cardCode;
                model.isDarkCard = isDarck;
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                QueryCusPackageInfoRet ret = jService.QueryCusPackageInfoByCode(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryCusPackageInfoRet ret = new QueryCusPackageInfoRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 根据套餐明细获取可用门店
        /// </summary>
        /// <param name="fMainId"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryCusPackageDetailsInfoRet QueryCusPackageDetailsInfoByIdServlet(string fMainId)
        {
            try
            {
                // fMainId is the only caller-chosen field. Everything else identifies the
                // merchant, shop and operator.
                SolvaLin.Model.Professional.QueryCusPackageDetailsInfoRetDetail model = new QueryCusPackageDetailsInfoRetDetail();
                model.fMainId = fMainId;
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                QueryCusPackageDetailsInfoRet ret = jService.QueryCusPackageDetailsInfoByIdServlet(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryCusPackageDetailsInfoRet ret = new QueryCusPackageDetailsInfoRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询项目可用门店
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryShopInfoListRet QueryShopInfoListByPackageCode(string packageCode)
        {
            try
            {
                // packageCode is the only caller-chosen field and is passed without trimming or
                // validation.
                SolvaLin.Model.Professional.QueryShopInfoListRetDetail model = new QueryShopInfoListRetDetail();
                model.packageCode = packageCode;
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                QueryShopInfoListRet ret = jService.QueryShopInfoListByPackageCode(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryShopInfoListRet ret = new QueryShopInfoListRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询销售流水（新）
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryKzSalesOrderResult QueryKzSalesOrderNew(SolvaLin.Model.Professional.QueryKzSalesOrderSend model)
        {
            try
            {
                // QueryKzSalesOrderNew and goodsSellList fill the caller's QueryKzSalesOrderSend
                // identically and differ only in which jService method receives it. The same
                // filled model can therefore be sent to either one.
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                // fMer is a second copy of the merchant id. Both it and merchantId are read from
                // the same UserConfig entry, so they always match.
                model.fMer = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.operName = GlobalResource.OperName;

                SolvaLin.Model.Professional.QueryKzSalesOrderResult ret = jService.QueryKzSalesOrderNew(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryKzSalesOrderResult ret = new QueryKzSalesOrderResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }



        /// <summary>
        /// 查询销售流水（新）
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryKzSalesOrderResult goodsSellList(SolvaLin.Model.Professional.QueryKzSalesOrderSend model)
        {
            try
            {
                // Stamps the same fields as QueryKzSalesOrderNew, including fMer; only the
                // jService call below differs.
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.fMer = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.operName = GlobalResource.OperName;

                SolvaLin.Model.Professional.QueryKzSalesOrderResult ret = jService.goodsSellList(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryKzSalesOrderResult ret = new QueryKzSalesOrderResult();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询销售流水
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryKzSalesOrderRet QueryKzSalesOrder(
            string initGoodsInfo, string cus, string order, string saler, string trade, string tradestate, string laiyuan, string ordertype,
            string peisong, string start, string end, string start1, string end1, int pageNum, int index)
        {
            try
            {
                // Builds a new request from positional strings, copying each as given. Empty or
                // null filters pass through unchanged, and no date reformatting happens here,
                // unlike in QueryKzSalesJournals.
                SolvaLin.Model.Professional.QueryKzSalesOrderRetDetail model = new QueryKzSalesOrderRetDetail();
                model.queryType = initGoodsInfo;
                model.UserId = cus;
                model.fOrderNumber = order;
                model.fOperParamId = saler;
                model.fState = trade;
                model.fOrderStateCode = tradestate;
                model.fOrderResource = laiyuan;
                model.fOrderType = ordertype;
                model.fDeliveryType = peisong;
                model.fBuildStartTime = start;
                model.fBuildEndTime = end;
                model.fOrderOverStartTime = start1;
                model.fOrderOverEndTime = end1;
                // The argument named index becomes pageNum, and the argument named pageNum becomes
                // pageSize. A call ending in (..., 20, 3) therefore asks for page 3 with 20 rows
                // per page.
                model.pageNum = index;
                model.pageSize = pageNum;

                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;


                QueryKzSalesOrderRet ret = jService.QueryKzSalesOrder(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryKzSalesOrderRet ret = new QueryKzSalesOrderRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// Sends goods-level filters along with the order filters. goodsNUm fills fGoodsName, good
        /// fills fGoodsNum, goodsTrade fills fGoodsCategroyId and level fills queryLevel. saler
        /// goes into fAssistant, not the fOperParamId used by the other sales queries. As in
        /// QueryKzSalesOrder, index is the page number and pageNum the page size. paynum is set
        /// last, after the identity fields; none of these fields overlap, so the order has no
        /// effect.
        /// </summary>
        internal SolvaLin.Model.Professional.QueryKzSalesOrderRet QueryKzSalesDetails(
            string goodsType, string initGoodsInfo, string level, string goodsNUm, string goodsTrade, string cus, string order, string saler, string trade, string tradestate, string laiyuan, string ordertype,
            string good, string start, string end, int pageNum, int index, string paynum)
        {
            try
            {
                SolvaLin.Model.Professional.QueryKzSalesOrderRetDetail model = new QueryKzSalesOrderRetDetail();
                model.fGoodsType = goodsType;
                model.queryType = initGoodsInfo;
                model.queryLevel = level;
                model.fGoodsName = goodsNUm;
                model.fGoodsCategroyId = goodsTrade;
                model.UserId = cus;
                model.fOrderNumber = order;
                model.fAssistant = saler;
                model.fState = trade;
                model.fOrderStateCode = tradestate;
                model.fOrderResource = laiyuan;
                model.fOrderType = ordertype;
                model.fGoodsNum = good;
                model.fBuildStartTime = start;
                model.fBuildEndTime = end;
                model.pageNum = index;
                model.pageSize = pageNum;

                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                model.fPayNum = paynum;
                QueryKzSalesOrderRet ret = jService.QueryKzSalesDetails(model);
                return ret;

            }
            catch (Exception ex)
            {
                QueryKzSalesOrderRet ret = new QueryKzSalesOrderRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 查询销售流水
        /// </summary>
        /// <returns></returns>
        internal SolvaLin.Model.Professional.QueryKzSalesOrderRet QueryKzSalesJournals(
            string initGoodsInfo, string cus, string order, string saler, string trade, string pay, string ordertype, string laiyuan,
            string start, string end, int pageNum, int index, string payNum)
        {
            try
            {
                // Journal query built from positional strings. pay fills fPayType, and payNum
                // fills fPayNum. Unlike the other sales queries, this one also sends the terminal
                // number.
                SolvaLin.Model.Professional.QueryKzSalesOrderRetDetail model = new QueryKzSalesOrderRetDetail();
                model.fPayNum = payNum;
                model.queryType = initGoodsInfo;
                model.UserId = cus;
                model.fOrderNumber = order;
                model.fOperParamId = saler;
                model.fState = trade;
                model.fPayType = pay;
                model.fOrderResource = laiyuan;
                model.fOrderType = ordertype;
                model.fOrderResource = laiyuan;
                // A start date in the form yyyy-MM-dd loses its dashes and spaces to become
                // yyyyMMdd, then gets 000000 appended, which is the first second of that day. A
                // null or empty start leaves fBuildStartTime as the new model has it.
                if (!string.IsNullOrEmpty(start))
                {
                    model.fBuildStartTime = start.Replace("-", "").Replace(" ", "") + "000000";
                }
                // The end date gets 235959 appended instead, giving yyyyMMdd235959. When start and
                // end name the same day, the range runs from 000000 to 235959 of that day,
                // covering all of it.
                if (!string.IsNullOrEmpty(end))
                {
                    model.fBuildEndTime = end.Replace("-", "").Replace(" ", "") + "235959";
                }

                // Same pairing as QueryKzSalesOrder: index is the page number and pageNum is the
                // page size.
                model.pageNum = index;
                model.pageSize = pageNum;
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                // Because the terminal number is read from UserConfig here, a missing TerminalNo
                // entry turns this query into the server-unavailable result.
                model.terminalNo = SolvaLin.Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                QueryKzSalesOrderRet ret = jService.QueryKzSalesJournals(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryKzSalesOrderRet ret = new QueryKzSalesOrderRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询套餐基本信息
        /// </summary>
        /// <param name="packageType">套餐类型</param>
        /// <param name="packageCode">套餐编号或名称</param>
        /// <returns>ret</returns>
        internal SolvaLin.Model.Professional.QueryPackageInfoRet QueryPackageInfo(string packageType, string packageCode)
        {
            try
            {
                // Only the two caller values and the identity fields are set. Neither packageType
                // nor packageCode is trimmed or validated before the call.
                SolvaLin.Model.Professional.QueryPackageInfoDetail model = new QueryPackageInfoDetail();
                model.packageType = packageType;
                model.packageCode = packageCode;

                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                QueryPackageInfoRet ret = jService.QueryPackageInfo(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryPackageInfoRet ret = new QueryPackageInfoRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询POS消费单主表
        /// </summary>
        /// <returns>QueryPOSConsumetionRet</returns>
        internal SolvaLin.Model.Professional.QueryPOSConsumetionRet QueryPOSConsumetion(string tbOrder, string tbCus, string tbstate, string liuShui, string phone, string startTime, string endTime, int page)
        {
            // bean is created before the try, but all of its fields are assigned inside it, so a
            // failure while filling it still ends in the server-unavailable result. The liuShui
            // argument goes into cardCode, and only a page number is sent, with no page size.
            ShopOrderPayMainInfo bean = new ShopOrderPayMainInfo();
            try
            {
                bean.orderNum = tbOrder;
                bean.fState = tbstate;
                bean.cusCode = tbCus;
                bean.cardCode = liuShui;
                bean.phone = phone;
                bean.startTime = startTime;
                bean.endTime = endTime;
                bean.pageNum = page;

                bean.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                bean.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                bean.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                bean.operId = GlobalResource.OperId;
                bean.operName = GlobalResource.OperName;
                QueryPOSConsumetionRet ret = jService.QueryPOSConsumetion(bean);
                return ret;
            }
            catch (Exception ex)
            {
                QueryPOSConsumetionRet ret = new QueryPOSConsumetionRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询POS消费明细流水
        /// </summary>
        /// <returns>QueryPOSConsumetionDetailRet</returns>
        internal SolvaLin.Model.Professional.QueryPOSConsumetionDetailRet QueryPOSConsumetionDetail(string cusnum, string posnum, string brand, string type, string name, string typeName, string goodsNum, List<GoodsInfoBean> goodsArrayList, List<GoodsTypeBean> goodsTypeArrayList, List<BrandInfoBean> goodsBrandArrayList, string startTime, string endTime, int page, string flag, string fstate)
        {
            // model is created before the try and filled inside it, like bean in
            // QueryPOSConsumetion.
            SolvaLin.Model.Professional.QueryPOSConsumetionDetail model = new QueryPOSConsumetionDetail();
            try
            {
                model.phoneOrUserCode = cusnum;
                model.orderNum = posnum;
                model.fBrandNum = brand;
                // type fills fGoodsTypeName while typeName fills fGoodsTypeNum; further down,
                // fstate fills fStatus rather than fState.
                model.fGoodsTypeName = type;
                model.fGoodsName = name;
                model.startTime = startTime;
                model.endTime = endTime;
                model.pageNum = page;
                model.flag = flag;
                model.fGoodsTypeNum = typeName;
                model.fGoodsNum = goodsNum;
                // The three lists are stored on the model as references, not copies. Changes the
                // caller makes to them before jService uses the model are therefore seen by the
                // request.
                model.goodsArrayList = goodsArrayList;
                model.goodsTypeArrayList = goodsTypeArrayList;
                model.goodsBrandArrayList = goodsBrandArrayList;
                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;
                model.fStatus = fstate;

                QueryPOSConsumetionDetailRet ret = jService.QueryPOSConsumetionDetail(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryPOSConsumetionDetailRet ret = new QueryPOSConsumetionDetailRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询POS消费支付明细流水
        /// </summary>
        /// <returns>QueryPOSOrderPayRet</returns>
        internal SolvaLin.Model.Professional.QueryPOSOrderPayRet QueryPOSOrderPay(string tbOrder, string tbCus, string cbPay, string tbstate, string num, string startTime, string endTime, string saler, int page)
        {
            SolvaLin.Model.Professional.QueryPOSOrderPayInfo model = new QueryPOSOrderPayInfo();
            try
            {
                // num fills payAndCardAndTicketNum, cbPay fills payState, tbCus fills
                // phoneOrUserCode and saler fills fOperParamId; only a page number is sent, with
                // no page size.
                model.payAndCardAndTicketNum = num;
                model.orderNum = tbOrder;
                model.fState = tbstate;
                model.payState = cbPay;
                model.phoneOrUserCode = tbCus;
                model.startTime = startTime;
                model.endTime = endTime;
                model.pageNum = page;
                model.fOperParamId = saler;

                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                // This request also carries the terminal number, so a missing TerminalNo entry
                // fails the query through the catch below.
                model.terminalNo = SolvaLin.Global.GlobalResource.UserConfig["TerminalNo"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                QueryPOSOrderPayRet ret = jService.QueryPOSOrderPay(model);
                return ret;
            }
            catch (Exception ex)
            {
                QueryPOSOrderPayRet ret = new QueryPOSOrderPayRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }



        /// <summary>
        /// 支付登录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        internal SolvaLin.Model.PayLoginRet PayLogin(SolvaLin.Model.PayLogin model)
        {
            try
            {
                // Only the key is filled, and only when the caller left keyT null or empty; a key
                // the caller supplied is kept. Merchant, shop and operator values are not stamped
                // here and must come from the caller. The field is named keyT, not keyt as on the
                // other models.
                if (string.IsNullOrEmpty(model.keyT))
                    model.keyT = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                PayLoginRet ret = jService.PayLogin(model);
                return ret;
            }
            catch (Exception ex)
            {
                SolvaLin.Model.PayLoginRet ret = new SolvaLin.Model.PayLoginRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


        /// <summary>
        /// 查询退款冲红记录信息
        /// </summary>
        /// <param name="darkCode">卡码</param>
        /// <returns></returns>
        internal SolvaLin.Model.Functions.RechargeBackRet
            QueryStoreCardInfoForHedging(string darkCode)
        {
            try
            {
                // RechargeBackConfirm serves both reversal lookups. Here only darkCode is set and
                // rechargeId stays as the new object holds it; QueryStoreCardMarketingForHedging
                // does the opposite.
                RechargeBackConfirm model = new RechargeBackConfirm();
                model.darkCode = darkCode;

                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                RechargeBackRet ret = jService.QueryStoreCardInfoForHedging(model);
                return ret;
            }
            catch (Exception ex)
            {
                RechargeBackRet ret = new RechargeBackRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }

        /// <summary>
        /// 查询退款冲红记录信息
        /// </summary>
        /// <param name="rechargeId"></param>
        /// <returns></returns>
        internal SolvaLin.Model.Functions.RechargeBackDatailRet
            QueryStoreCardMarketingForHedging(string rechargeId)
        {
            try
            {
                // Looks up by rechargeId alone, leaving darkCode unset. Despite the shared request
                // type, this method returns RechargeBackDatailRet rather than RechargeBackRet.
                RechargeBackConfirm model = new RechargeBackConfirm();
                model.rechargeId = rechargeId;

                model.keyt = SolvaLin.Global.GlobalResource.UserConfig["Key"].ToString();
                model.merchantId = SolvaLin.Global.GlobalResource.UserConfig["MerchantId"].ToString();
                model.shopId = SolvaLin.Global.GlobalResource.UserConfig["ShopId"].ToString();
                model.operId = GlobalResource.OperId;
                model.operName = GlobalResource.OperName;

                RechargeBackDatailRet ret = jService.QueryStoreCardMarketingForHedging(model);
                return ret;
            }
            catch (Exception ex)
            {
                RechargeBackDatailRet ret = new RechargeBackDatailRet();
                ret.logicCode = "1";
                ret.resultMsg = "服务器不可用";
                ret.logicCode = "001";
                _log.WriteInfoFile(ex.Message + ex.StackTrace);
                return ret;
            }
        }


    }

}
