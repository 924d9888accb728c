/*
 * Reads the shop's sales statistics from the order client service, maps each row into the platform
 * upload model with reformatted dates, and posts the whole batch as one JSON array to the sales
 * sync endpoint under KZAPIUrl2. WorkOnce is the only entry point. It needs the static service to
 * be resolvable and ClientContext.Current.KZAPIUrl2 to be set before it runs. Any exception during
 * the pass is caught and logged, not thrown to the caller.
 */
using System;
using System.Collections.Generic;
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
    /// 每日销售统计数据
    /// </summary>
    public class DaySalesStatisticsNotice
    {
        /// <summary>
        /// Resolved once, when the type is first used, so the service container must already be
        /// configured by then.
        /// </summary>
        static IOrderClientService service = Dinner.WCT3.KZClientService.ServiceContainer.ClientServiceContainer.Instance.GetService<IOrderClientService>();

        public static string URL
        {
            get
            {
                // Rebuilt on every read, so a later change to KZAPIUrl2, such as the KzUser.config
                // override in ClientHelper.ContextInit, takes effect on the next call.
                return ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopSaleCtrl/saleRealDataSync";
            }
        }

        /// <summary>
        /// 每日销售统计数据
        /// </summary>
        public static void WorkOnce()
        {

            try
            {
                var list= service.GetSalesStatistics();

                List<KeZhiSalesStatistics> newList = new List<KeZhiSalesStatistics>();
                list.ForEach(item => {
                    // fCreateTime is the local date of the upload in yyyyMMdd form. An empty start
                    // or end time stays empty. Any other value must parse with DateTime.Parse
                    // under the current culture and becomes yyyyMMddHHmmss. A value that fails to
                    // parse throws into the catch, and the whole batch is abandoned.
                    newList.Add(new KeZhiSalesStatistics()
                    {
                        fOriMoney = item.OriMoney,
                        fMoney = item.Amount,
                        fKzMoney = item.KzMoney,
                        fOrderCount = item.OrderCount,
                        fTableRate = item.TableRate,
                        fAttendance = item.Attendance,
                        fPerPrice = item.PerPrice,
                        fAvePrice = item.AvePrice,
                        fToDayTableCount = item.ToDayTableCount,
                        fNowTableCount = item.NowTableCount,
                        fToDayConsumeAmount = item.fToDayConsumeAmount,
                        fCreateTime = System.DateTime.Now.ToString("yyyyMMdd"),
                        fDateType = item.fDateType,
                        fStartTime = item.fStartTime==""?"": System.DateTime.Parse(item.fStartTime).ToString("yyyyMMddHHmmss"),
                        fEndTime = item.fEndTime == "" ? "" : System.DateTime.Parse(item.fEndTime).ToString("yyyyMMddHHmmss")
                    });
                });

                // An empty result from the service sends nothing and logs nothing.
                if(newList.Count>0)
                {
                    string jsonData = JsonConvert.SerializeObject(newList);
                    ClientLogger.Info("上传销售数据任务" + jsonData);
                    KeZhiResult result = KZRequest.Instance.Post<KeZhiResult>(URL, jsonData);
                    // A null result means no response object came back, and any resultCode other
                    // than "200" counts as failure. Both are only logged; there is no retry here.
                    if (result == null || result.resultCode != "200")
                    {
                        ClientLogger.Error(string.Format("url:{0}||data:{1} \r\n result:{2}", URL, jsonData, JsonConvert.SerializeObject(result)));   //记录详细日志
                    }
                    // Logged whether the post succeeded or failed.
                    ClientLogger.Info("上传销售数据检查任务结果" + JsonConvert.SerializeObject(result)+ " 上传地址：" + URL);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Error("上传销售数据任务失败", ex);
            }
        }

    }
}
