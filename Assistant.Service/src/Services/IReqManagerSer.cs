using Assistant.Model;

namespace Assistant.Service.Services
{
    /// <summary>
    /// 请求类管理服务接口
    /// </summary>
    public interface IReqManagerSer
    {
        //request:CreateReq
        object CreateReq(string reqData);
    }
}
