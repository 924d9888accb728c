/*
 * Reads a member's balance data: a paged, newest-first history that merges payments with
 * qualifying deposits, the current balance, and the total number of history rows for paging. Every
 * method first builds its SQL against the t_hq_ tables, then rebuilds it against the t_m_ tables
 * when Assistant.Kernel.SqlEnvironment reports BranchType "0", or BranchType "2" with Focus "0".
 * The list and count queries share the same three-part union, so a caller pairs GetRecordCount
 * with GetAmountLog to page through the history.
 */
using PetaPoco.Framework.Data.PetaPoco;
using System.Collections.Generic;
using System.Linq;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    #region Auto Generated Repositories


    #endregion

    #region Custom Repositories
    /// <summary>
    /// 余额使用
    /// </summary>
    public class MemberAmountRepository : SingleRepository<MemberAmount>
    {
        /// <summary>
        /// 获取余额使用记录
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
       public List<MemberAmount> GetAmountLog(string MemberNo,int startIndex,int endIndex)
        {
            // The inner query T unions three sources, the outer query numbers them with
            // ROW_NUMBER, and the last WHERE keeps one page; Row is 1-based and both bounds are
            // inclusive, so startIndex 11 and endIndex 20 return up to ten rows.
            Sql sql = Sql.Builder.Append("SELECT * FROM ( ");
            sql.Append("SELECT ROW_NUMBER() OVER ( ");
            // dt_operdate here is the yyyy-mm-dd string that style 120 produces below, so string
            // order matches date order; rows falling on the same day have no set order among
            // themselves.
            sql.Append("order by dt_operdate desc ");
            sql.Append(")AS Row, T.* ");
            sql.Append("from ( ");
            // Each payment becomes one entry labelled 消费, with num_pay reported under
            // num_realamount so that all three branches share the same column names.
            sql.Append("select '消费' as typename, num_pay as num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_hq_m_pay where vch_memberno=@0 ", MemberNo);
            sql.Append("UNION ALL ");
            sql.Append("select '充值' as typename, num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_hq_m_deposit ");
            // Only deposit modes 1, 2, 5 and 7 are included; other modes are left out of both the
            // history and GetRecordCount.
            sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
            sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
            sql.Append("UNION ALL ");
            // Each qualifying deposit yields a second entry labelled 赠送 whose amount is
            // num_deposit minus num_realamount, e.g. 120 deposited for 100 paid gives 20; this row
            // appears even when the difference is 0, so every such deposit adds two rows.
            sql.Append("select '赠送' as typename,num_deposit - num_realamount as num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_hq_m_deposit ");
            sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
            sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
            sql.Append(") T ");
            sql.Append(") TT ");
            // startIndex and endIndex are written into the text as quoted literals, which SQL
            // Server converts to numbers when comparing them with the integer Row.
            sql.Append("WHERE TT.Row between '" + startIndex + "' and '" + endIndex + "' ");

            // When this condition holds, the t_hq_ query built above is discarded and the same
            // query is rebuilt against t_m_pay and t_m_deposit; every method in this class uses
            // the same condition to choose its tables.
            if (Assistant.Kernel.SqlEnvironment.BranchType == "0" || (Assistant.Kernel.SqlEnvironment.BranchType == "2" && Assistant.Kernel.SqlEnvironment.Focus == "0"))
            {
                sql = Sql.Builder.Append("SELECT * FROM ( ");
                sql.Append("SELECT ROW_NUMBER() OVER ( ");
                sql.Append("order by dt_operdate desc ");
                sql.Append(")AS Row, T.* ");
                sql.Append("from ( ");
                sql.Append("select '消费' as typename, num_pay as num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_m_pay where vch_memberno=@0 ", MemberNo);
                sql.Append("UNION ALL ");
                sql.Append("select '充值' as typename, num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_m_deposit ");
                sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
                sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
                sql.Append("UNION ALL ");
                sql.Append("select '赠送' as typename,num_deposit - num_realamount as num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_m_deposit ");
                sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
                sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
                sql.Append(") T ");
                sql.Append(") TT ");
                sql.Append("WHERE TT.Row between '" + startIndex + "' and '" + endIndex + "' ");
            }
            // Each result row carries typename, num_realamount, dt_operdate and Row for mapping
            // onto MemberAmount.
            return this.Query(sql).ToList<MemberAmount>();
        }

       /// <summary>
       /// 获取余额
       /// </summary>
       /// <param name="MemberNo"></param>
       /// <returns></returns>
       public string GetMemberAmount(string MemberNo)
       {
           // The balance is the vch_amount column of the member's row in the current-amount table,
           // chosen by the same branch rule as the history.
           Sql sql = Sql.Builder.Append(@"select vch_amount from t_hq_m_curamount where vch_memberno = @0", MemberNo);

           if (Assistant.Kernel.SqlEnvironment.BranchType == "0" || (Assistant.Kernel.SqlEnvironment.BranchType == "2" && Assistant.Kernel.SqlEnvironment.Focus == "0"))
           {
                sql = Sql.Builder.Append(@"select vch_amount from t_m_curamount where vch_memberno = @0", MemberNo);
           }
           return this.Scalar(sql);
       }

       /// <summary>
       /// 获取余额使用记录总数
       /// </summary>
       /// <param name="MemberNo"></param>
       /// <returns></returns>
       public string GetRecordCount(string MemberNo)
       {
           // Counts the rows of the same three-part union that GetAmountLog pages through, so a
           // payment counts once and each deposit of mode 1, 2, 5 or 7 counts twice; 3 payments
           // and 2 such deposits give 7.
           Sql sql = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");
           sql.Append("select '消费' as typename, num_pay as num_realamount,dt_operdate from t_hq_m_pay where vch_memberno=@0 ", MemberNo);
           sql.Append("UNION ALL ");
           sql.Append("select '充值' as typename, num_realamount,dt_operdate from t_hq_m_deposit ");
           sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
           sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
           sql.Append("UNION ALL ");
           sql.Append("select '赠送' as typename,num_deposit - num_realamount as num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_hq_m_deposit ");
           sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
           sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
           sql.Append(") T ");
           // Same table switch as in GetAmountLog; keep the filters of both methods identical so
           // that the total matches the pages.
           if (Assistant.Kernel.SqlEnvironment.BranchType == "0" || (Assistant.Kernel.SqlEnvironment.BranchType == "2" && Assistant.Kernel.SqlEnvironment.Focus == "0"))
           {
               sql = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");
               sql.Append("select '消费' as typename, num_pay as num_realamount,dt_operdate from t_m_pay where vch_memberno=@0 ", MemberNo);
               sql.Append("UNION ALL ");
               sql.Append("select '充值' as typename, num_realamount,dt_operdate from t_m_deposit ");
               sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
               sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
               sql.Append("UNION ALL ");
               sql.Append("select '赠送' as typename,num_deposit - num_realamount as num_realamount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_m_deposit ");
               sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' ", MemberNo);
               sql.Append("or ch_deposit_mode ='5' or ch_deposit_mode = '7')");
               sql.Append(") T ");
           }
           return this.Scalar(sql);
       }
    }
    #endregion

}
