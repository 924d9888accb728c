/*
 * Serves a member's recharge history, current balance and history size. GetRechargeLog returns one
 * page of deposits of modes 1, 2, 5 and 7, newest first, each with the amount paid and the bonus
 * num_deposit minus num_realamount, while GetRecordCount counts the same deposits for paging. Each
 * method builds its query on the t_hq_ tables and switches to the t_m_ tables when SqlEnvironment
 * reports BranchType "0", or BranchType "2" with Focus "0".
 */
using PetaPoco.Framework.Data.PetaPoco;
using System.Collections.Generic;
using System.Linq;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    #region Auto Generated Repositories

    #endregion
    #region Custom Repositories

    public class MemberDepositRepository : SingleRepository<MemberDeposit>
    {

        /// <summary>
        /// 获取充值记录
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public List<MemberDeposit> GetRechargeLog(string MemberNo,int startIndex,int endIndex)
        {
            // Rows are numbered newest first by the yyyy-mm-dd date string and filtered to the
            // inclusive range startIndex through endIndex, so 1 and 10 give the first ten
            // deposits.
            Sql sql = Sql.Builder.Append("SELECT * FROM ( ");
            sql.Append("SELECT ROW_NUMBER() OVER ( ");
            sql.Append("order by dt_operdate desc ");
            sql.Append(")AS Row, T.* ");
            sql.Append("from ( ");
            // give_amount is the bonus part of a deposit: num_deposit 120 with num_realamount 100
            // gives 20.
            sql.Append("select num_realamount,num_deposit - num_realamount as give_amount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_hq_m_deposit ");
            sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' or ch_deposit_mode = '5' or ch_deposit_mode = '7') ", MemberNo);
            sql.Append(") T ");
            sql.Append(") TT ");
            sql.Append("WHERE TT.Row between " + startIndex + " and " + endIndex + " ");

            // Discards the t_hq_m_deposit query and rebuilds it on t_m_deposit under the shared
            // branch rule.
            if (Assistant.Kernel.SqlEnvironment.BranchType == "0" || (Assistant.Kernel.SqlEnvironment.BranchType == "2" && Assistant.Kernel.SqlEnvironment.Focus == "0"))
            {
                sql = Sql.Builder.Append("SELECT * FROM ( ");
                sql.Append("SELECT ROW_NUMBER() OVER ( ");
                sql.Append("order by dt_operdate desc ");
                sql.Append(")AS Row, T.* ");
                sql.Append("from ( ");
                sql.Append("select num_realamount,num_deposit - num_realamount as give_amount,CONVERT(VARCHAR(10),dt_operdate,120) as dt_operdate from t_m_deposit ");
                sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' or ch_deposit_mode = '5' or ch_deposit_mode = '7') ", MemberNo);
                sql.Append(") T ");
                sql.Append(") TT ");
                sql.Append("WHERE TT.Row between " + startIndex + " and " + endIndex + " ");
            }
            return this.Query(sql).ToList();
        }

        /// <summary>
        /// 获取余额
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public string GetMemberAmount(string MemberNo)
        {
            Sql sql = Sql.Builder.Append(@"select vch_amount from t_hq_m_curamount where vch_memberno = @0", MemberNo);
            if (Assistant.Kernel.SqlEnvironment.BranchType == "0" || (Assistant.Kernel.SqlEnvironment.BranchType == "2" && Assistant.Kernel.SqlEnvironment.Focus == "0"))
            {
                sql = Sql.Builder.Append(@"select vch_amount from t_m_curamount where vch_memberno = @0", MemberNo);
            }
            // ?? turns a null result into an empty string, unlike the balance method in
            // MemberAmountRepository, which returns the value as it is.
            return this.Scalar(sql) ?? "";
        }


        /// <summary>
        /// 获取充值记录总数
        /// </summary>
        /// <param name="MemberNo"></param>
        /// <returns></returns>
        public string GetRecordCount(string MemberNo)
        {
            // Counts the same mode 1, 2, 5 and 7 deposits that GetRechargeLog pages through, one
            // row per deposit, which a caller uses to work out the number of pages.
            Sql sql = Sql.Builder.Append("SELECT COUNT(0) FROM ( ");
            sql.Append("select num_realamount,num_deposit - num_realamount as give_amount,dt_operdate from t_hq_m_deposit ");
            sql.Append("where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' or ch_deposit_mode = '5' or ch_deposit_mode = '7') ", MemberNo);
            sql.Append(") T ");
            // Same table switch as in GetRechargeLog; keep both filters identical so that the
            // count matches the pages.
            if (Assistant.Kernel.SqlEnvironment.BranchType == "0" || (Assistant.Kernel.SqlEnvironment.BranchType == "2" && Assistant.Kernel.SqlEnvironment.Focus == "0"))
            {
                sql = new Sql();
                sql = Sql.Builder.Append(@"SELECT COUNT(0) FROM ( 
                select num_realamount,num_deposit - num_realamount as give_amount,dt_operdate from t_m_deposit 
                where vch_memberno = @0 and (ch_deposit_mode = '1' or ch_deposit_mode = '2' or ch_deposit_mode = '5' or ch_deposit_mode = '7') ) T ", MemberNo);
            }
            return this.Scalar(sql);
        }
    }

    #endregion

}
