using JALVINO.BCP;
using JalviNo.ProxyMiddleWare.Model;
using System.Collections.Generic;

namespace JalviNo.ProxyMiddleWare.Interfaces {
    /// <summary>
    /// Order calls to a branch. These return raw strings, models or lists rather than APIResult, so
    /// callers get no error code from them.
    /// </summary>
    public interface IProxyOrderService : ISocketServiceBase {
        /// <summary>
        /// 向门店发送订单
        /// </summary>
        /// <param name="order">订单数据</param>
        /// <returns>订单ID</returns>
        string SendOrderToBranch(ScanCodeOrderMasterModel order);
        /// <summary>
        /// 获取门店配置
        /// </summary>
        /// <returns>门店配置对象</returns>
        ConfigModel GetBranchConfig();
        /// <summary>
        /// 获取餐桌未结账订单
        /// </summary>
        /// <param name="tableNo">餐台编号</param>
        /// <returns>未结账订单对象集合</returns>
        List<BarCodeOrderPayModel> GetTableOrder(string tableNo);
        /// <summary>
        /// 订单完成
        /// </summary>
        /// <param name="tableNo"></param>
        /// <param name="amount">实付金额</param>
        /// <returns></returns>
        string FinishOrderOnBranch(string tableNo, decimal amount,string tradeno);
    }
}
