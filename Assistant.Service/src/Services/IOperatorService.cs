/*
 * Operator login and password change, each returning a ReturnModel.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IOperatorService
    {
        ReturnModel Login(OperatorModel model);
        ReturnModel ChangePassword(OperChangePasswordModel model);
    }
}
