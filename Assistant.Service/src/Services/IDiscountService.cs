/*
 * Applies a discount from a DiscountManageInfo and returns a ReturnModel.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IDiscountService
    {
        ReturnModel Discount(DiscountManageInfo discount);
    }
}
