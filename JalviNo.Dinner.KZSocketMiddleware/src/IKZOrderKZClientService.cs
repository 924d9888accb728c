using JalviNo.Dinner.KZSocketMiddleware.KZModel;
using JalviNo.Dinner.KZSocketMiddleware.Model;

namespace JalviNo.Dinner.KZSocketMiddleware
{
    /// <summary>The KZ cloud's order jobs that its socket server calls by this interface's full name.</summary>
    public interface IKZOrderKZClientService : JALVINO.BCP.ISocketServiceBase
    {
        APIResult GetKezhiPayOrder(string ftableId, string shopMode, string fOrderNumber, string fTaskNum);
        APIResult KezhiPushOrder(string fTaskNum);
        APIResult NoticeKeZhiTaiKuang(KeZhiTaiKuangNoticeBody notice);
        APIResult GetDaysSumTotal(string date);
        APIResult GetTableOrderState(string fTableCode, string fOrderNum, string fTaskNum);
        APIResult GetTableAmt(string fTaskNum);
    }
}
