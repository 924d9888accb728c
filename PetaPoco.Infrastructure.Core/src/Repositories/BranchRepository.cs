/*
 * Pages and counts registered, not-stopped branches matched by keyword, and reads payment ids from
 * the parameter table. GetBranchLog and GetRecordCount apply the same filters so a count and its
 * pages agree, and both swap in a query on selrofen_sys_company when BranchType is "0", or "2"
 * with Focus "0".
 */
using System.Collections.Generic;
using System.Linq;
using PetaPoco.Framework.Data.PetaPoco;
using Assistant.Kernel;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class BranchRepository : SingleRepository<Branch>
    {
        /// <summary>
        /// 门店信息
        /// </summary>
        /// <param name="keyword">关键字 （地址，公司名称）</param>
        /// <param name="startIndex">起始行号</param>
        /// <param name="endIndex">结束行号</param>
        /// <returns></returns>
        public List<Branch> GetBranchLog(string keyword, int startIndex, int endIndex)
        {

            // Rows are numbered by ch_branchno in an inner query so the outer WHERE can cut out a
            // page; ROW_NUMBER starts at 1.
            Sql sWhere = Sql.Builder.Append("SELECT * FROM ( ");
            sWhere.Append("SELECT ROW_NUMBER() OVER ( ");
            sWhere.Append("order by ch_branchno asc ");
            sWhere.Append(")AS Row, T.* ");
            sWhere.Append("from ( ");
            sWhere.Append("select ch_branchno,vch_company,vch_address from selrofen_hq_branch_info where 1=1 and ch_stopflag='N' and ch_regflag='Y' ");
            // A null or empty keyword adds no condition, so every registered, not-stopped branch
            // is numbered.
            if (!string.IsNullOrEmpty(keyword))
            {
                sWhere.Append(@"  and (");
                // The keyword is wrapped in % for a substring match; each Append binds its own @0,
                // so the two fragments get separate parameters carrying the same value.
                sWhere.Append("vch_company like @0 ", "%" + keyword + "%");
                sWhere.Append("or ");
                sWhere.Append("vch_address like  @0 ) ", "%" + keyword + "%");
            }
            sWhere.Append(") T ");
            sWhere.Append(") TT ");
            // Both bounds are inclusive: startIndex 11 and endIndex 20 keep rows 11 through 20, a
            // second page of ten.
            sWhere.Append("WHERE TT.Row between '" + startIndex + "' and '" + endIndex + "' ");
            // In this configuration the paged query is replaced wholesale, so keyword and range
            // are ignored and at most one row comes back.
            if (SqlEnvironment.BranchType == "0" ||
    (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                sWhere = Sql.Builder.Append("select top 1 ch_branchno,vch_company,vch_address,vch_tel from selrofen_sys_company ");
            }
            return Query(sWhere).ToList<Branch>();
        }

        /// <summary>
        /// 门店记录总数
        /// </summary>
        /// <param name="keyword">关键字 （地址，公司名称）</param>
        /// <returns></returns>
        public string GetRecordCount(string keyword)
        {

            // Counts the same filtered set as GetBranchLog, before paging.
            Sql sWhere = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");
            sWhere.Append("select ch_branchno,vch_company,vch_address from selrofen_hq_branch_info where ch_regflag='Y' and ch_stopflag='N' ");
            if (!string.IsNullOrEmpty(keyword))
            {
                // The registered and not-stopped filters always apply, as in GetBranchLog; the
                // keyword only narrows them further.
                sWhere.Append("and (");
                sWhere.Append("vch_company like @0 ", "%" + keyword + "%");
                sWhere.Append("or ");
                sWhere.Append("vch_address like  @0 ) ", "%" + keyword + "%");
            }
            sWhere.Append(") T ");
            if (SqlEnvironment.BranchType == "0" ||
    (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                // Here every row of selrofen_sys_company is counted.
                sWhere = Sql.Builder.Append("select count(1) from selrofen_sys_company ");
            }
            return Scalar(sWhere);
        }

        /// <summary>
        /// 获取商汇店铺ID列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetEvmetorPayId()
        {
            List<string> returnValue = new List<string>();
            System.Data.DataTable returnValue01 = new System.Data.DataTable();
            // Any parameter whose name contains sisspay_id contributes a value, so several
            // matching rows give several ids.
            string vSql = "SELECT vch_value as evmetor_pay_id\r\nFROM dbo.selrofen_sys_parameter\r\nWHERE vch_parameter LIKE '%sisspay_id%'";
            Sql sWhere = Sql.Builder.Append(vSql);
            Fill(returnValue01, sWhere);

            if (returnValue01.Rows.Count > 0)
            {
                foreach (var item in returnValue01.Rows)
                {
                    // A null vch_value arrives as DBNull, whose ToString is an empty string, so
                    // such rows add "" rather than failing.
                    returnValue.Add(((System.Data.DataRow)item)["evmetor_pay_id"].ToString());
                }
            }

            return returnValue;
        }
    }
}
