/*
 * Pushes settlement notices for platform orders, one request per pending notice from
 * GetKZOrderNotices. Each notice has its attempt count bumped and is wrapped in a KZOrderNotice.
 * For notice type "1" it is filled with table info, order total, service fee and every dish line
 * with its cooking notes, all money as integer cents. After the post to the order settle endpoint
 * under KZAPIUrl3, the outcome is written back per notice through KZOrderNoticesUpdateState. There
 * is no try/catch, so an exception on one notice stops the rest of the pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.KZSocketMiddleware.Interface;
using JalviNo.Dinner.WCT3.KZClientService.ServiceContainer;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using Newtonsoft.Json;
using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using JalviNo.Dinner.KZSocketMiddleware.Model;

namespace JalviNo.Dinner.WCT3.KZClientService.Notice
{
    /// <summary>
    /// 结算通知
    /// </summary>
    public class OrderNotice
    {
        static IOrderClientService service = Dinner.WCT3.KZClientService.ServiceContainer.ClientServiceContainer.Instance.GetService<IOrderClientService>();

        public static string URL
        {
            get
            {
                return ClientContext.Current.KZAPIUrl3 + "kzPlatformOrder/orderManageCtrl/orderSettleNotice";
            }
        }

        public static void WorkOnce()
        {
            var notices = service.GetKZOrderNotices();
            notices.ForEach(notice =>
            {

                // The count is bumped before the body is built or posted, so it grows even when
                // this notice later throws.
                service.KZOrderNoticesUpdateCnt(notice.int_flowID);

                var kzNotice = new KZOrderNotice();
                kzNotice.fOrderNum = notice.vch_fOrderNum;
                kzNotice.fTableCode = notice.vch_fTableCode;
                kzNotice.fNoticeType = notice.vch_fOrderState;
                var body = new KeZhiOrderPushBody();
                body.fOrderSubList = new List<KeZhiOrderSubItem>();
                // fExtOrderNumber takes the bill number before the trimming below. The platform
                // sees the full value, while the local dish query uses the shortened one.
                body.fExtOrderNumber = notice.vch_billno;
                body.fOrderNumber = notice.vch_fOrderNum;

                // A bill number longer than 14 characters loses its first 4, so an 18-character
                // value becomes 14. This changes the notice object itself.
                if(notice.vch_billno.Length>14)
                {
                    notice.vch_billno = notice.vch_billno.Substring(4); //去掉前面填写的id
                }
                // Only type "1" gets table and dish data. Any other type is posted with an empty
                // fOrderSubList and no fTableInfo.
                if (kzNotice.fNoticeType == "1")
                {
                    var orderDishs = service.QueryBillOrderDish(notice.vch_billno, notice.vch_fTableCode, notice.vch_payno);

                    var list = orderDishs.Data as List<ReturnOrderDetailInfo>;
                    if (list.Count > 0)
                    {
                        body.fTableInfo = new KeZhiTableInfo();
                        // All table-level fields are read from the first detail row only.
                        var first = list.FirstOrDefault();
                        // Cooking notes are fetched once per bill and matched to dish lines by
                        // int_id below.
                        var memoResult = service.GetOrderMemo(first.ch_billno, first.ch_tableno);
                        List<ReturnOrderMemo> memos = memoResult.Data as List<ReturnOrderMemo>;  //做法
                        body.fTableInfo.fTableId = first.ch_tableno.Trim();
                        body.fTableInfo.fTableName = first.ch_tablename;
                        body.fTableInfo.fTablePeopleCount = first.int_person;
                        body.fTableInfo.fOpenTableTime = first.kd_date;
                        body.fTableInfo.fBz = first.vch_billmemo == null ? "" : first.vch_billmemo.Trim();
                        body.fTableInfo.fOrderNumber = first.kzorderno;
                        // The total is the sum of num_amt, rounded to 2 places with halves away
                        // from zero, then multiplied by 100. For example, 12.345 becomes 12.35 and
                        // then 1235.
                        body.fOrderMoney = Convert.ToInt32(Math.Round(list.Sum(item=>item.num_amt),2,MidpointRounding.AwayFromZero) * 100);
                        body.fServiceFee = (int)(Math.Round(first.fServiceFee, 2, MidpointRounding.AwayFromZero) * 100);   //服务费
                        list.ForEach(p =>
                        {
                            KeZhiOrderSubItem ks = new KeZhiOrderSubItem();
                            ks.fOrderNumber = first.kzorderno;
                            ks.fOrderSubNum = p.kz_flowid;
                            ks.fGoodsName = p.ch_dishname.Trim();
                            ks.fGoodsNum = p.ch_dishno.Trim();
                            ks.fPOSId = p.int_flowid.ToString();    //填写订单号，便于后续回填
                            ks.fTicketSplitMoney = Convert.ToInt32(Math.Round(p.fTicketSplitMoney, 2, MidpointRounding.AwayFromZero) * 100);  //优惠金额
                            ks.fTicketSplitMoneyOfPos = Convert.ToInt32(Math.Round(p.fTicketSplitMoneyOfPos, 2, MidpointRounding.AwayFromZero) * 100);  //优惠金额
                            ks.fGoodsCount = p.num_num;
                            ks.fGoodsPrice =Convert.ToInt32(Math.Round( p.num_price2,2, MidpointRounding.AwayFromZero) * 100); //转成分为单位
                            // The add-on amount is rounded, divided by the quantity to get a
                            // per-unit figure, then turned into cents. Convert.ToInt32 rounds the
                            // result to the nearest whole number. For example, 1.00 over 3 items
                            // gives 33.33…, which becomes 33.
                            ks.fGoodsAddPrice = Convert.ToInt32(Math.Round(p.num_price_add, 2, MidpointRounding.AwayFromZero) / p.num_num * 100); //转成分为单位
                            // Every dish line is sent with goods type 4.
                            ks.fGoodsType = 4;
                            ks.fSizeName = p.vch_spec == null ? "" : p.vch_spec.Trim();
                            ks.fGoodsCls = p.ch_typeno.Trim();
                            ks.fGoodsClsName = p.vch_typename.Trim();
                            ks.fCookList = new List<KeZhiCookItem>();
                            // A present flag of "Y" in any case, with surrounding spaces, maps to
                            // "1"; anything else maps to "0".
                            ks.fIsPostGift = p.ch_presentflag.Trim().ToUpper() == "Y" ? "1" : "0";  //是否赠送
                            ks.fOtherMoney= Convert.ToInt32(Math.Round(p.num_price_add_tmp, 2, MidpointRounding.AwayFromZero) * 100); //加其他费用
                            ks.fGoodsOriPrice = Convert.ToInt32(Math.Round(p.num_price_org, 2, MidpointRounding.AwayFromZero) * 100); //原价
                            // Only notes whose int_id equals this dish row's int_id are attached.
                            // The note count is rounded to a whole number, and the note price is
                            // converted to cents.
                            memos.Where(item => item.int_id == p.int_id).ToList().ForEach(item =>
                            {
                                KeZhiCookItem k = new KeZhiCookItem();
                                // This field carries the dish line's kz_flowid, not the order
                                // number.
                                k.fOrderNumber = p.kz_flowid;
                                k.fCookCode = item.memo_no;
                                k.fCookName = item.memo_name;
                                k.fCookCount = Convert.ToInt32(Math.Round(item.memo_num, 2, MidpointRounding.AwayFromZero));
                                k.fPrice = Convert.ToInt32(Math.Round(item.memo_price, 2, MidpointRounding.AwayFromZero) * 100);
                                ks.fCookList.Add(k);
                            });
                            body.fOrderSubList.Add(ks);
                        });
                    }
                }

                // This runs inside the per-notice loop, so each notice is serialized and posted on
                // its own.
                if (notices.Count > 0)
                {
                    kzNotice.resultBody = body;
                    var jsonData = JsonConvert.SerializeObject(kzNotice);
                    ClientLogger.Info(string.Format("结算订单回传--url:{0}||data:{1}", URL, jsonData));   //记录详细日志

                    KeZhiResult result = KZRequest.Instance.Post<KeZhiResult>(URL, jsonData);
                    ClientLogger.Info(string.Format("结算订单回传result :{0}", result == null ? "Null" : JsonConvert.SerializeObject(result)));   //记录详细日志

                    if (result == null || result.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1}", URL, jsonData));   //记录详细日志
                    }

                    // The state is "1" only when a result came back with resultCode "200";
                    // otherwise it is "0". When there is no result or no resultMsg, a fixed
                    // "cannot connect to remote server" text is stored as the message.
                    service.KZOrderNoticesUpdateState(notice.int_flowID, result == null ? "0" : (result.resultCode == "200" ? "1" : "0"), result == null || result.resultMsg == null ? "无法连接到远程服务器" : result.resultMsg);
                }

            });
        }

    }
}
