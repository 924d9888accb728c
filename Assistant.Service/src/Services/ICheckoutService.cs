/*
 * Checkout contract: a pay amount lookup and two checkout calls sharing CashCheckModel, all
 * returning ReturnModel.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface ICheckoutService
    {
        ReturnModel Checkout(CashCheckModel model);
        ReturnModel GetPayAmount(CheckOutAmountModel model);

        ReturnModel CheckoutTable(CashCheckModel model);
    }
}
