/*
 * Shop management contract that extends IAssistantService, so implementations also supply
 * AssistantInit. It covers registering and removing shops, fetching shop views and Base64 QR data,
 * managing WeChat users and operators per shop, sending a registration SMS and toggling a shop
 * item's state.
 */
using Assistant.Model;
using System.Collections.Generic;
using System.Net.Sockets;
namespace Assistant.Service.Services
{
    /// <summary>
    /// BOSS服务管理接口
    /// </summary>
    public interface IBossManagerSer : IAssistantService
    {
        ResultResponse RegistShop(string mCode,string lockNo);
        ResultResponse RmShop(string mCode);
        ViewShopModel DownShopById(string shopId);
        string GetQrcImageBase64(string qrc);
        string ReqQrcBase64Data(string shopId);

        /// <summary>
        /// port defaults to an empty string, so callers may pass only the IP.
        /// </summary>
        ResultResponse SyncInvokeAddress(string ip, string port = "");

        IList<WeiXinUserModel> GetWeiXinData(string shopId);
        ResultResponse RemoveWeChatUser(WeiXinUserModel weiXinData);
        ResultResponse UpdateUser(string wxId, string shopId, bool state);
        ResultResponse UpdateWeChatUser(object userData);
        IList<object> GetOperators(string shopId);
        ResultResponse SendRegistSmS(string mobile);

        ViewShopModel GetViewShopData(string code);

        void ChangeBossState(DeskViewShopItem item,bool state);
    }
}
