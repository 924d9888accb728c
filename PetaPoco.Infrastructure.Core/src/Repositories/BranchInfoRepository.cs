/*
 * Looks up one branch's number, company, address and phone, choosing the source table from
 * SqlEnvironment settings.
 */
using System;
using System.Linq;
using PetaPoco.Framework.Data.PetaPoco;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class BranchInfoRepository : SingleRepository<BranchInfo>
    {
        /// <summary>
        /// 输入分店编号 返回分店基本信息
        /// </summary>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public BranchInfo GetBranchInfo(string branchId)
        {
            Sql sWhere = Sql.Builder.Append(
@"select ch_branchno,vch_company,vch_address,vch_tel from selrofen_hq_branch_info where ch_branchno = @0", branchId);
            // When BranchType is "0", or "2" with Focus "0", the branch-specific query is
            // discarded and the first row of selrofen_sys_company is read instead, so branchId no
            // longer affects the result.
            if (SqlEnvironment.BranchType == "0" ||
    (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                sWhere = Sql.Builder.Append(
@"select top 1 ch_branchno,vch_company,vch_address,vch_tel from selrofen_sys_company ", branchId);

            }
            return Single(sWhere);
        }
    }
}
