/*
 * Service-provider management contract. It syncs a service address from a remote IP and returns
 * host data. It also checks client versions, polls the remote connection and returns connection
 * secret data. Shop setup and uninstall, license data and the service shop list complete it.
 */
using Assistant.Model;
using System.Collections.Generic;
namespace Assistant.Service.Services
{
    /// <summary>
    /// 服务商管理接口
    /// </summary>
    public interface ICommonManagerSer
    {
        bool SyncServiceAddress(string remoteIp);
        RemoteData GetHostData();
        //验证客户端版本
        bool CheckClientBestVersion(bool isClient, string version);
        /// <summary>
        /// currentCheck is optional and is false when omitted.
        /// </summary>
        bool PollRemoteCheckConnection(bool currentCheck=false);
        IList<string> CheckUpdateClientVer(string ver);

        //客户端连接时返回的秘钥信息
        string GetConnectionSecretData();

        ShopSetupResultModel SetupShopByShopName(string shopName);
        ShopSetupResultModel UninstallShopByAssCode(string uuid);

        ShopLicenseModel GetLicenseData(DeskViewShopItem configItem,bool isRefresh);

        IList<DeskViewShopItem> GetServicesShops(bool reload);



        
    }
}
