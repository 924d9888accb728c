using System.Linq;
using System.Collections.Generic;
using PetaPoco.Framework.Data.PetaPoco;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    /// <summary>
    /// Builds the branch sync list, either from all branches or from the company row in
    /// single-store mode.
    /// </summary>
    public class ItemBranchInfoRepository : SingleRepository<ItemBranchInfo>
    {
        /// <summary>
        /// 门店信息同步
        /// </summary>
        /// <param name="shopId">门店</param>
        /// <returns></returns>
        public List<ItemBranchInfo> GetItemBranchInfo(string shopId)
        {
            Sql sWhere = Sql.Builder.Append(
    @"SELECT ");
            // Column aliases must match the ItemBranchInfo properties that PetaPoco maps them to.
            sWhere.Append(@"@0 as shopid,a.ch_branchno as branch_no,a.vch_company as branch_name,a.ch_stopflag as stop_flag,a.vch_address as branch_address,a.vch_tel as tel ", shopId);
            sWhere.Append(@"from selrofen_hq_branch_info as a ");
            if (SqlEnvironment.BranchType == "0" ||
    (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                // In single-store mode at most one row is returned; its address and phone columns
                // are vch_address and vch_tel, aliased to branch_address and tel.
                sWhere = Sql.Builder.Append(
    @"select top 1 @0 as shopid ,ch_branchno as branch_no,vch_company as branch_name ,vch_address as branch_address,vch_tel as tel from selrofen_sys_company ", shopId);
               
            }

            return Query(sWhere).ToList();
        }
    }
}
