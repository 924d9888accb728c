/*
 * Reads the company phone from selrofen_sys_company and replaces a missing value with a fixed
 * message.
 */
using System.Linq;
using PetaPoco.Framework.Data.PetaPoco;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    /// <summary>
    /// Repository for company-level settings, read from selrofen_sys_company.
    /// </summary>
    public class CompanyRepository : SingleRepository<Company>
    {
        /// <summary>
        /// 公司电话
        /// </summary>
        /// <returns></returns>
        public string GetCompanyTel()
        {

                Sql sSql = Sql.Builder.Append(
@"select vch_tel from selrofen_sys_company");
            string vch_tel = Scalar(sSql);
            // A null or empty result returns the message instead, so callers never get null or "".
            if (string.IsNullOrEmpty(vch_tel))
            {
                return "公司未设置电话";
            }
            return vch_tel;

        }
    }
}
