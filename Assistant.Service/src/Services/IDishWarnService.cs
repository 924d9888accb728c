/*
 * Dish warning contract: a parameterless query returning ReturnModel, plus add, cancel and query
 * calls on typed Request wrappers returning strings.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IDishWarnService
    {
        ReturnModel QueryDishWarnForDCB();
        string Cancel<T>(T request) where T : Request<DishWarnCancel>;
        string Add<T>(T request) where T : Request<DishWarnAdd>;
        string QueryDishWarnForPos<T>(T request) where T : Request<DefaultRequest>;

    }
}
