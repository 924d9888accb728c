using JalviNo.ProxyMiddleWare.Model;

namespace JalviNo.ProxyMiddleWare.Interfaces {
    /// <summary>
    /// 补全数据服务
    /// </summary>
    public interface IProxyUploadDataServicecs {
        /// <summary>
        /// 获取菜品信息
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        APIResult GetItemInfo(string shopId);
    }
}
