/*
 * Pulls sold-out dish records from the upload data service, converts them to the platform goods
 * model, and posts them as one JSON array to the sell-clear sync endpoint under KZAPIUrl. Each
 * source record is marked through SetItemWarnState by its flowid only after the platform answers
 * with resultCode "200". On any failure the records are left unmarked. Nothing here catches
 * exceptions.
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
    /// 沽清-估清通知
    /// </summary>
    public class DishWarnNotice
    {
        static IUploadDataService service = Dinner.WCT3.KZClientService.ServiceContainer.ClientServiceContainer.Instance.GetService<IUploadDataService>();

        public static string URL
        {
            get
            {
                return ClientContext.Current.KZAPIUrl + "kzPlatformProduct/goodsInfo/sellClearGoodsSync";
            }
        }

        public static void WorkOnce()
        {
            var notices = service.GetItemWarn();
            // A null result is logged and ends the run. An empty collection falls through and
            // posts nothing.
            if(notices==null)
            {
                ClientLogger.Error("没有查询沽清数据");
                return;
            }
            List<KeZhiDishWarn> list = new List<KeZhiDishWarn>();
            foreach (var notice in notices)
            {
                // Times are formatted as "yyyyMMdd HH:mm:ss", then colons and spaces are removed,
                // leaving a 14-digit yyyyMMddHHmmss string. Convert.ToDateTime throws on text it
                // cannot parse. fGoodsName is always sent empty, and an empty is_sell defaults to
                // "2".
                var np = new KeZhiDishWarn()
                {
                    fGoodsNum = notice.dishno,
                    fGoodsName = "",
                    fSizeName = notice.spec,
                    fStartDateTime = string.IsNullOrEmpty(notice.warn_begin) ? "" : Convert.ToDateTime(notice.warn_begin).ToString("yyyyMMdd HH:mm:ss").Trim().Replace(":", "").Replace(" ", ""),
                    fEndDateTime = string.IsNullOrEmpty(notice.warn_end) ? "" : Convert.ToDateTime(notice.warn_end).ToString("yyyyMMdd HH:mm:ss").Trim().Replace(":", "").Replace(" ", ""),
                    fisSell = string.IsNullOrEmpty(notice.is_sell) ? "2" : notice.is_sell
                };

                list.Add(np);

            }
            if (list.Count > 0)
            {
                // The payload is written through the error logger even on the normal path.
                ClientLogger.Error("查询沽清数据:"+JsonConvert.SerializeObject(list));
                var jsonData = JsonConvert.SerializeObject(list);
                KeZhiResult result = KZRequest.Instance.Post<KeZhiResult>(URL, jsonData);
                if (result == null || result.resultCode != "200")
                {
                    ClientLogger.Error(string.Format("url:{0}||data:{1}", URL, jsonData));   //记录详细日志
                    // Returning here skips the marking loop, so none of the records are flagged as
                    // sent.
                    return;
                }
                // Marks every record from the original query result, one call each. An exception
                // partway through leaves the later records unmarked.
                foreach (var notice in notices)
                {
                    ClientLogger.Error("更新沽清数据的状态flowId:" + notice.flowid.ToString());
                    service.SetItemWarnState(notice.flowid);
                }
            }

        }

    }
}
