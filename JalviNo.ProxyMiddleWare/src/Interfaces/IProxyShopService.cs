using JALVINO.BCP;
using JalviNo.ProxyMiddleWare.Model;
using System.Collections.Generic;

namespace JalviNo.ProxyMiddleWare.Interfaces {
    /// <summary>
    /// 中心统一认证系统服务
    /// </summary>
    public interface IProxyShopService : ISocketServiceBase {
        /// <summary>
        /// 门店数据
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        APIResult GetBranchLog(string keyWord, int startIndex, int endIndex);
        /// <summary>
        /// Returns the common result, so a lookup failure arrives as an error code in APIResult.
        /// </summary>
        APIResult GetBranchInfo(string branchId);
        /// <summary>
        /// Returns a bare list rather than APIResult, so it carries no error code.
        /// </summary>
        List<string> GetEvmetorPayId();
    }
}
