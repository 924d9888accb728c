/*
 * Helpers for the combined "branch_booth" numbers used when several databases are served as one.
 * CombineWithBoothNo prefixes a column with a branch key and the separator, ParseBranchBoothNo
 * splits such a value back into its parts, and ImportMulti appends rows from one DataTable to
 * another.
 */
using Assistant.ScanOrder.Models;
using System;
using System.Data;
using System.Linq;

namespace Assistant.ScanOrder.BLL
{
    public static class CombineHelper
    {
        /// <summary>
        /// Should not occur inside a branch or booth number itself, since ParseBranchBoothNo splits
        /// on every occurrence.
        /// </summary>
        internal static readonly string BRANCHBOOTHNO_SEPARATOR = "_";

        /// <summary>
        /// 两个DataTable合并
        /// </summary>
        /// <param name="dt_target">目标table</param>
        /// <param name="dt_from">被合并的table，不会影响这个table</param>
        public static void ImportMulti(DataTable dt_target, DataTable dt_from)
        {
            // An empty source returns before the reference check, so passing the same empty table
            // twice does not throw.
            if (dt_from == null || dt_from.Rows.Count == 0)
            {
                return;
            }

            if (object.ReferenceEquals(dt_target, dt_from))
            {
                throw new Exception("两个DataTable引用相同");
            }

            // ImportRow copies each row's values and row state into the target, leaving the source
            // rows in place; the reference check above keeps this loop from adding to the
            // collection it is reading.
            foreach (DataRow row in dt_from.Rows)
            {
                dt_target.ImportRow(row);
            }
        }

        /// <summary>
        /// DataTable 的某行，追加 业务流水号
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static void CombineWithBoothNo(DataTable dt, string branch_no, string fieldName= "branch_no")
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow row in dt.Rows)
            {
                // The as cast yields null for DBNull or non-string values, so those cells are
                // skipped like blank ones; the column must exist or the indexer throws.
                string val = row[fieldName] as string;

                if (!string.IsNullOrWhiteSpace(val))
                {
                    row[fieldName] = branch_no + BRANCHBOOTHNO_SEPARATOR + val;
                }
            }
        }
        /// <summary>
        /// 解析 branchno_boothno，返回{分公司号，流水号}，本店没有返回 null  
        /// </summary>
        /// <param name="branchno_boothno"></param>
        /// <returns></returns>
        public static string[] ParseBranchBoothNo(string branchno_boothno)
        {
            // Example: "S1_005" gives {"S1", "005"}, while "005" or a blank value gives the input
            // twice.
            if (string.IsNullOrWhiteSpace(branchno_boothno) || !branchno_boothno.Contains(CombineHelper.BRANCHBOOTHNO_SEPARATOR))
            {
                return new string[2] { branchno_boothno, branchno_boothno }; ;
            }

            // 返回{分公司号，流水号}
            return branchno_boothno.Split(CombineHelper.BRANCHBOOTHNO_SEPARATOR.ToCharArray());
        }

    }
}
