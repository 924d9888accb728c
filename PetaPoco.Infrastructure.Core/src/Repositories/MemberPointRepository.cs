/*
 * Reads a member's point history for paging. GetPointList returns one window of rows, each with a
 * type label, a point amount and a yyyy-mm-dd date, newest first. GetRecordCount returns how many
 * rows that member has in total, so a caller can work out the page count. Both methods first build
 * their SQL against the t_hq_ tables. When SqlEnvironment says BranchType is "0", or "2" with
 * Focus "0", they throw that query away and rebuild it against the t_m_ tables; these static
 * settings are read on every call.
 */
using Assistant.Kernel;
using PetaPoco.Framework.Data.PetaPoco;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class MemberPointRepository : SingleRepository<MemberPoint>
    {
        /// <summary>
        /// 获取积分记录
        /// </summary>
        /// <returns></returns>
        public List<MemberPoint> GetPointList(String MemberNo, int startIndex, int endIndex)
        {
            // Rows are numbered by Operdate, which is the date cut to a yyyy-mm-dd string by style
            // 120, so the descending order is by day and rows from the same day have no set order
            // among themselves.
            Sql builder = Sql.Builder.Append("SELECT * FROM ( ");
            builder.Append("SELECT ROW_NUMBER() OVER ( ");
            builder.Append("order by Operdate desc ");
            builder.Append(")AS Row, T.* ");
            builder.Append("from ( ");
            builder.Append("select * from (  SELECT");
            // The CASE has no ELSE, so a ch_type code without a WHEN branch, such as '3' or '7',
            // gets a NULL TypeName instead of being dropped.
            builder.Append("(CASE a.ch_type");
            builder.Append("WHEN '1' THEN '优惠积分'");
            builder.Append("WHEN '2' THEN '充值付款积分'");
            builder.Append("WHEN '4' THEN '兑换礼品'");
            builder.Append("WHEN '5' THEN '手工充积分'");
            builder.Append("WHEN '6' THEN '手工减积分'");
            builder.Append("WHEN '8' THEN '积分转储值'");
            builder.Append("WHEN '9' THEN '升级扣积分'\r\n                        WHEN 'b' THEN  '充值送积分'");
            builder.Append("END ) AS TypeName ,");
            builder.Append("a.num_point AS Point ,");
            builder.Append("CONVERT(VARCHAR(10),a.dt_operdate,120) AS Operdate");
            builder.Append("FROM t_hq_m_point a");
            // The LEFT JOIN keeps every point row whether or not a branch row matches, and no
            // column of b is selected.
            builder.Append("LEFT JOIN dbo.selrofen_hq_branch_info b ON a.ch_branchno = b.ch_branchno");
            builder.Append("WHERE( a.vch_memberno = @0 ) ) as a", MemberNo);
            builder.Append(") T ");
            builder.Append(") TT ");
            // Each Append numbers its own arguments from @0, so here @0 and @1 bind to startIndex
            // and endIndex, not to MemberNo. BETWEEN is inclusive and ROW_NUMBER starts at 1, so
            // startIndex 11 and endIndex 20 return the ten rows of the second page of ten.
            builder.Append("WHERE TT.Row between @0 and @1 ", startIndex, endIndex);
            // Replaces the whole query rather than editing it: the same shape and labels, but
            // reading t_m_point with no branch join.
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {

                builder = new Sql();
                builder = Sql.Builder.Append("SELECT * FROM ( SELECT ROW_NUMBER() OVER ( order by Operdate desc )AS Row, T.* \r\n                from ( select * from (  SELECT (CASE a.ch_type \r\n                WHEN '1' THEN '优惠积分'\r\nWHEN '2' THEN '充值付款积分'\r\nWHEN '4' THEN '兑换礼品'\r\nWHEN '5' THEN '手工充积分'\r\nWHEN '6' THEN '手工减积分'\r\nWHEN '8' THEN '积分转储值'\r\nWHEN '9' THEN '升级扣积分'\r\nWHEN 'b' THEN  '充值送积分'\r\nEND ) AS TypeName ,\r\na.num_point AS Point ,\r\nCONVERT(VARCHAR(10),a.dt_operdate,120) AS Operdate\r\nFROM t_m_point a\r\nWHERE( a.vch_memberno = @0 ) ) as a", MemberNo);
                builder.Append(") T ) TT WHERE TT.Row between @0 and @1 ", startIndex, endIndex);
            }
            return this.Query(builder).ToList();
        }
        /// <summary>
        /// 获取积分记录总条数
        /// </summary>
        /// <returns></returns>
        public String GetRecordCount(String MemberNo)
        {
            // Counts the same inner row set that GetPointList pages through, with no ROW_NUMBER
            // window, so the result equals the largest Row number it can return. The raw
            // dt_operdate is kept because only the count is read.
            Sql builder = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");
            builder.Append("select * from (  SELECT");
            builder.Append("(CASE a.ch_type");
            builder.Append("WHEN '1' THEN '优惠积分'");
            builder.Append("WHEN '2' THEN '充值付款积分'");
            builder.Append("WHEN '4' THEN '兑换礼品'");
            builder.Append("WHEN '5' THEN '手工充积分'");
            builder.Append("WHEN '6' THEN '手工减积分'");
            builder.Append("WHEN '8' THEN '积分转储值'");
            builder.Append("WHEN '9' THEN '升级扣积分'\r\n                        WHEN 'b' THEN  '充值送积分'");
            builder.Append("END ) AS TypeName ,");
            builder.Append("a.num_point AS Point ,");
            builder.Append("a.dt_operdate AS Operdate");
            builder.Append("FROM t_hq_m_point a");
            builder.Append("LEFT JOIN dbo.selrofen_hq_branch_info b ON a.ch_branchno = b.ch_branchno");
            builder.Append("WHERE( a.vch_memberno = @0 ) ) as a", MemberNo);
            builder.Append(") T ");

            // Uses the same branch test as GetPointList, so for a given setting the count and the
            // page come from the same table.
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {

                builder = new Sql();
                builder = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");
                builder.Append("select * from (  SELECT");
                builder.Append("(CASE a.ch_type");
                builder.Append("WHEN '1' THEN '优惠积分'");
                builder.Append("WHEN '2' THEN '充值付款积分'");
                builder.Append("WHEN '4' THEN '兑换礼品'");
                builder.Append("WHEN '5' THEN '手工充积分'");
                builder.Append("WHEN '6' THEN '手工减积分'");
                builder.Append("WHEN '8' THEN '积分转储值'");
                builder.Append("WHEN '9' THEN '升级扣积分'\r\n                        WHEN 'b' THEN  '充值送积分'");
                builder.Append("END ) AS TypeName ,");
                builder.Append("a.num_point AS Point ,");
                builder.Append("a.dt_operdate AS Operdate");
                builder.Append("FROM t_m_point a");
                builder.Append("WHERE( a.vch_memberno = @0 ) ) as a", MemberNo);
                builder.Append(") T ");
            }


            // The count comes back as text, for example "25", and callers convert it themselves.
            return this.Scalar(builder);
        }
    }
}
