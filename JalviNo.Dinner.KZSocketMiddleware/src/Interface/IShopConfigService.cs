using JalviNo.Dinner.KZSocketMiddleware.Model;

namespace JalviNo.Dinner.KZSocketMiddleware.Interface
{
    /// <summary>The shop's POS check the cloud asks for (product versions of the terminal).</summary>
    public interface IShopConfigService : JALVINO.BCP.ISocketServiceBase
    {
        APIResult ShopCheck();
    }
}
