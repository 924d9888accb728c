/*
 * Fetches the day-end sales totals from the order client service and posts them to the shop sales
 * record endpoint under KZAPIUrl2. The single totals object is wrapped in a one-element JSON
 * array. There is no try/catch, so exceptions from the service call or the post reach the caller.
 */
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
    /// 每日销售日结数据
    /// </summary>
    public class DaySumNotice
    {
        static IOrderClientService service = Dinner.WCT3.KZClientService.ServiceContainer.ClientServiceContainer.Instance.GetService<IOrderClientService>();

        public static string URL
        {
            get
            {
                return ClientContext.Current.KZAPIUrl2 + "kzPlatformShop/shopSalesRecord/syncShopSalesRecordInfo4Add";
            }
        }

        /// <summary>
        /// 每日销售数据
        /// </summary>
        public static void WorkOnce()
        {

            var result= service.GetDaysSumTotal("");

            // When State is false, Msg is logged and nothing is posted.
            if(!result.State)
            {
                ClientLogger.Error("上传日结数据出错" + result.Msg);
                return;
            }
            List<KZDaysSumTotal> notices = new List<KZDaysSumTotal>();
            // If Data is of another type, the as cast gives null, and the array sent is [null].
            KZDaysSumTotal list = result.Data as KZDaysSumTotal;
            notices.Add(list);

            var jsonData = JsonConvert.SerializeObject(notices);

            KeZhiResult result2 = KZRequest.Instance.Post<KeZhiResult>(URL, jsonData);
            // Only the URL and payload are logged on failure; the response itself is not recorded.
            if (result2 == null || result2.resultCode != "200")
            {
                ClientLogger.Error(string.Format("url:{0}||data:{1}", URL, jsonData));   //记录详细日志
            }
        }

    }
}
