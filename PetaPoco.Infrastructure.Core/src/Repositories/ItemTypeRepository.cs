/*
 * Lists dish categories per branch for synchronisation, tagging each row with the caller's shop
 * id. Joining through dishes yields one row per dish, so SELECT DISTINCT folds them down: five
 * dishes of one category in one branch with the same ch_flag become one row.
 */
using PetaPoco.Framework.Data.PetaPoco;
using System.Linq;
using System.Collections.Generic;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class ItemTypeRepository : SingleRepository<ItemType>
    {
        /// <summary>
        /// 餐饮商品分类信息同步
        /// </summary>
        /// <param name="shopId">门店</param>
        /// <returns></returns>
        public List<ItemType> GetItemType(string shopId)
        {
            Sql sWhere = Sql.Builder.Append(
    @"SELECT DISTINCT ");
            // useflag comes from the download row's ch_flag, so a category can appear twice in a
            // branch if its dishes carry different flags; intorder is always null.
            sWhere.Append(@"@0 as shopid,o.ch_branchno as branch_no,c.ch_typeno as type_no,c.vch_typename as type_name,o.ch_flag as useflag,null as intorder ", shopId);
            sWhere.Append(@"from cyhq_bt_dish_download o ");
            sWhere.Append(@"join cyhq_bt_dish_price a on o.ch_branchno = a.ch_branchno and o.ch_dishno = a.ch_dishno ");
            sWhere.Append(@"join selrofen_bt_dish b on a.ch_dishno=b.ch_dishno ");
            sWhere.Append(@"join selrofen_bt_dish_type c on b.ch_typeno=c.ch_typeno ");
            // The left join to selrofen_bt_dish_suit keeps categories whether or not their dishes
            // have suit rows.
            sWhere.Append(@"left join selrofen_bt_dish_suit d on d.ch_dishno = o.ch_dishno ");
            sWhere.Append(@"join selrofen_bt_dish_unit e on e.ch_unitno = b.ch_unitno ");
            sWhere.Append(@"where b.ch_electscale='N' and b.ch_stopflag='N' and b.ch_curflag='N'");
            if (SqlEnvironment.BranchType == "0" ||
    (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                // Used when BranchType is "0", or "2" with Focus "0": useflag is fixed at 'Y', and
                // the left join lets dishes without a matching category produce a single row with
                // null type_no and type_name.
                sWhere = Sql.Builder.Append(
@"SELECT DISTINCT @0 as shopid,
                (SELECT TOP 1 ch_branchno FROM dbo.selrofen_sys_company) AS branch_no,
                c.ch_typeno as type_no,
                c.vch_typename as type_name,
                'Y' as useflag,null as intorder  
                    FROM selrofen_bt_dish b
                    LEFT JOIN selrofen_bt_dish_type c ON b.ch_typeno = c.ch_typeno 
                where b.ch_electscale='N' and b.ch_stopflag='N' and b.ch_curflag='N' ", shopId);
            }

            return Query(sWhere).ToList();

        }
    }
}
