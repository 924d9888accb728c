/*
 * Queries a member from a MemberManageInfo and returns a ReturnModel.
 */
using Assistant.Model;
namespace Assistant.Service.Services
{
    public interface IMemberService
    {
        ReturnModel MemberQuery(MemberManageInfo member);
    }
}
