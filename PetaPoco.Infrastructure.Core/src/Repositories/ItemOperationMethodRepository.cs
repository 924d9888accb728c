/*
 * Produces one row per dish and memo pairing for synchronisation, with the caller's shop id echoed
 * in every row. The default query goes through the per-branch download table, so a dish downloaded
 * to two branches with three memos yields six rows; when BranchType is "0", or "2" with Focus "0",
 * it reads the dish table directly and labels all rows with one company branch number.
 */
using PetaPoco.Framework.Data.PetaPoco;
using System.Collections.Generic;
using System.Linq;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class ItemOperationMethodRepository : SingleRepository<ItemOperationMethod>
    {
        /// <param name="shopId">门店id</param>
        /// <returns></returns>
        public List<ItemOperationMethod> GetItemOperationMethod(string shopId)
        {
            Sql sWhere = Sql.Builder.Append(
    @"SELECT ");
            sWhere.Append(@"@0 as shopid,b.ch_dishno as item_no,b.vch_dishname as item_name,o.ch_branchno as branch_no, ", shopId);
            sWhere.Append(@"c.ch_typeno as ch_typeno,c.vch_typename as ch_typename,d.ch_memono as ch_memono,d.vch_memo as vch_memo, ");
            sWhere.Append(@"d.num_price as num_price,b.ch_dishtype as ch_type ");
            sWhere.Append(@"from cyhq_bt_dish_download as o ");
            sWhere.Append(@"join selrofen_bt_dish as b on o.ch_dishno = b.ch_dishno ");
            sWhere.Append(@"join selrofen_bt_dish_type as c on b.ch_typeno = c.ch_typeno ");
            // Inner join to the memo table: a dish with no memo rows produces no output.
            sWhere.Append(@"join selrofen_cp_dish_memo as d on o.ch_dishno = d.ch_dishno ");
            // Rows whose flags are NULL fail these comparisons and are dropped.
            sWhere.Append(@"where b.ch_electscale='N' and b.ch_stopflag='N' and b.ch_curflag='N'");
            if (SqlEnvironment.BranchType == "0" ||
    (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                // Without the download table, every qualifying dish is listed once per memo
                // regardless of branch.
                sWhere = Sql.Builder.Append(
@"SELECT @0 AS shopid,
                       b.ch_dishno AS item_no,
                       b.vch_dishname AS item_name,
                       (
                           SELECT TOP 1 ch_branchno FROM dbo.selrofen_sys_company
                       ) AS branch_no,
                       c.ch_typeno AS ch_typeno,
                       c.vch_typename AS ch_typename,
                       d.ch_memono AS ch_memono,
                       d.vch_memo AS vch_memo,
                       d.num_price AS num_price,
                       b.ch_dishtype AS ch_type
                FROM selrofen_bt_dish AS b
                    JOIN selrofen_bt_dish_type AS c
                        ON b.ch_typeno = c.ch_typeno
                    JOIN selrofen_cp_dish_memo AS d
                        ON b.ch_dishno = d.ch_dishno
                WHERE b.ch_electscale = 'N'
                      AND b.ch_stopflag = 'N'
                      AND b.ch_curflag = 'N';
                ", shopId);

            }

            return Query(sWhere).ToList();
        }
    }
}
