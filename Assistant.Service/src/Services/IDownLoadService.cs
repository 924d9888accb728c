/*
 * Parameterless download calls, one per data set such as shop info, dishes, series, groups, specs,
 * tables and makes, each returning a ReturnModel.
 */
using Assistant.Model;

namespace Assistant.Service.Services
{
    public interface IDownLoadService
    {
        ReturnModel GetShopInfo();
        ReturnModel GetDishSeries();
        ReturnModel GetDishs();
        ReturnModel GetDishCodeIndex();
        ReturnModel GetDishGroups();
        ReturnModel GetDishSpecs();
        ReturnModel GetReturnDishReason();
        ReturnModel GetSpecialInfo();
        ReturnModel GetDiscPlans();
        ReturnModel GetTableInfos();
        ReturnModel GetMakes();
        ReturnModel GetMakeIndex();

        ReturnModel GetDishMakes();
    }
}
