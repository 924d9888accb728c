/*
 * Declares the calls a host program makes into the Dada delivery plug-in: set the mobile, register
 * a shop, then quote, place and track deliveries.
 */
namespace JalviNo.Dinner.WCT3.DadaClient
{
    /// <summary>
    /// 达达配送插件接口(供收银主程序调用)
    /// </summary>
    public interface IBootUp
    {
        void Init(string mobile);

        string RegShop();

        string QueryDeliverFee(string receiver_phone, string receiver_name, string receiver_address, string receiver_lat, string receiver_lng, string cargo_price, string origin_id);

        string AddAfterQuery(string deliveryNo);

        string OrderStatusQuery(string order_id);
    }
}
