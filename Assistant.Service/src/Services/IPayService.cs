/*
 * Payment contract: fetch a pay URL, pay by bar code and look up a pay result.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IPayService
    {

        ReturnModel GetPayUrl(DCBPayURLModel pay);
        ReturnModel PayByBarCode(DCBPayModel pay);
        ReturnModel SearchPayRsult(DCBPayModel pay);
    }
}
