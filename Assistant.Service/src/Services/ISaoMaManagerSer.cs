/*
 * Management contract for activating or cancelling a shop item, toggling its state, syncing a
 * remoting port to an address and re-saving its configuration.
 */
using Assistant.Model;

namespace Assistant.Service.Services
{
    /// <summary>
    /// 微信托管管理接口
    /// </summary>
    public interface ISaoMaManagerSer
    {
        /// <summary>
        /// 激活/取消服务商
        /// </summary>
        /// <param name="shopItem">服务商</param>
        /// <param name="activedState">激活/取消</param>
        ResultResponse ActiveWctShopItem(DeskViewShopItem shopItem, bool activedState);


        void ChangeSaoMaState(DeskViewShopItem item,bool state);

        bool SyncRemotingPortToAddress(string remotingIp);

        bool ReSaveSaoMaConfig();
    }
}
