/*
 * Builds the dish list sent for synchronisation, stamping every row with the caller's shop id. The
 * default query starts from per-branch download rows and joins price, dish, category and unit
 * tables, so a dish appears once per branch it is downloaded to; when BranchType is "0", or "2"
 * with Focus "0", a query over v_bt_dish with a single company branch number is used instead.
 */
using PetaPoco.Framework.Data.PetaPoco;
using System.Collections.Generic;
using System.Linq;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class ItemInfoRepository : SingleRepository<ItemInfo>
    {
        /// <summary>
        /// 餐饮商品信息同步
        /// </summary>
        /// <param name="shopId">门店</param>
        /// <returns></returns>
        public List<ItemInfo> GetItemInfo(string shopId)
        {
            Sql sWhere = Sql.Builder.Append(
    @"SELECT ");
            sWhere.Append(@"@0 as shopid,", shopId);
            sWhere.Append(@"o.ch_branchno as branch_no,b.ch_dishno as item_no,b.vch_dishname as item_name,c.ch_typeno as typeno,c.vch_typename as typename, ");
            sWhere.Append(@"a.vch_spec as item_spec,a.num_price1 as item_price,e.vch_unitname as item_unit ");
            sWhere.Append(@"from cyhq_bt_dish_download o ");
            // Inner joins drop a download row that lacks a matching branch price, dish, category
            // or unit.
            sWhere.Append(@"join cyhq_bt_dish_price a on o.ch_branchno = a.ch_branchno and o.ch_dishno = a.ch_dishno  ");
            sWhere.Append(@"join selrofen_bt_dish b on a.ch_dishno=b.ch_dishno ");
            sWhere.Append(@"join selrofen_bt_dish_type c on b.ch_typeno=c.ch_typeno ");
            // The left join to the distinct dish numbers of selrofen_bt_dish_suit neither drops nor
            // repeats dishes; no suit column is selected.
            sWhere.Append(@"left join (select distinct ch_dishno from selrofen_bt_dish_suit) d on d.ch_dishno = o.ch_dishno ");
            sWhere.Append(@"join selrofen_bt_dish_unit e on e.ch_unitno = b.ch_unitno ");
            // Only dishes with ch_electscale, ch_stopflag and ch_curflag all 'N' are kept; a NULL
            // flag fails the comparison and the dish is dropped.
            sWhere.Append(@"where b.ch_electscale='N' and b.ch_stopflag='N' and b.ch_curflag='N'");
            if (SqlEnvironment.BranchType=="0"|| 
                (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                // This query uses left joins, so a dish missing a category or unit still appears
                // with null typename or item_unit; ISNULL treats null flags as 'N', and it adds
                // item_price2 and item_price3 columns.
                sWhere = Sql.Builder.Append(
    @"SELECT @0 as shopid,
                            (
                                SELECT TOP 1 ch_branchno FROM selrofen_sys_company
                            ) AS branch_no,
                            a.ch_dishno AS item_no,
                            a.vch_dishname AS item_name,
                            a.ch_typeno AS typeno,
                            b.vch_typename AS typename,
                            a.num_price1 AS item_price,
                            a.num_price2 AS item_price2,
                            a.num_price3 AS item_price3,
                            a.vch_spec AS item_spec,
                            e.vch_unitname AS item_unit
                        FROM v_bt_dish a
                            LEFT JOIN selrofen_bt_dish_type b
                                ON a.ch_typeno = b.ch_typeno
                            LEFT JOIN selrofen_bt_dish_unit e
                                ON e.ch_unitno = a.ch_unitno
                        WHERE ISNULL(a.ch_stopflag, 'N') = 'N'
                              AND ISNULL(a.ch_suitflag, 'N') = 'N'
                              AND ISNULL(a.ch_eatflag, 'N') = 'N';", shopId);
            }
            return Query(sWhere).ToList();
        }
    }
}
