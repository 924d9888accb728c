using System.Data.SqlClient;
using System.Linq;
using Assistant.ScanOrder.Models;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// The POS member checks the scan-order jobs make: t_m_member (card vch_memberno, mobile vch_handtel,
    /// state ch_state '1' = in use, bound WeChat vch_openid) and the stored-value account t_m_curamount
    /// (num_amount balance, num_real_amount paid-in part, num_point points); points for an amount by the
    /// POS function f_get_point_card.
    /// </summary>
    public static class Member
    {
        /// <summary>type "0": the card exists; otherwise a member with this mobile exists.</summary>
        public static bool CheckMemberEx(string conStr, string type, string card_id, string mobile)
        {
            return type == "0"
                ? Count(conStr, "select count(1) from t_m_member where vch_memberno = @p0", card_id) > 0
                : Count(conStr, "select count(1) from t_m_member where vch_handtel = @p0", mobile) > 0;
        }

        public static bool CheckMemberOpenid(string conStr, string card_id, string openid)
        {
            return Count(conStr, "select count(1) from t_m_member where vch_memberno = @p0 and vch_openid = @p1", card_id, openid) > 0;
        }

        /// <summary>The card has a stored-value account.</summary>
        public static bool CheckMemberSave(string conStr, string card_id)
        {
            return Count(conStr, "select count(1) from t_m_curamount where vch_memberno = @p0", card_id) > 0;
        }

        /// <summary>type "0": the card is in use (ch_state '1').</summary>
        public static bool CheckMemberStatus(string conStr, string type, string card_id)
        {
            return Count(conStr, "select count(1) from t_m_member where vch_memberno = @p0 and ch_state = '1'", card_id) > 0;
        }

        /// <summary>The card's balance, or null when it has no account.</summary>
        public static BalanceQuery GetBalanceByConStr(string conStr, string evmetor_prod_type, string card_id, bool withPass)
        {
            using (var con = new SqlConnection(conStr))
            using (var cmd = new SqlCommand("select num_amount, num_real_amount from t_m_curamount where vch_memberno = @p0", con))
            {
                cmd.Parameters.AddWithValue("@p0", card_id ?? "");
                con.Open();
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read())
                    {
                        return null;
                    }
                    var q = new BalanceQuery { dec_balance = SIString.TryDec(r[0]), dec_balance_receipt = SIString.TryDec(r[1]) };
                    q.dec_balance_com = q.dec_balance - q.dec_balance_receipt;
                    q.balance = q.dec_balance.ToString("0.00");
                    q.balance_receipt = q.dec_balance_receipt.ToString("0.00");
                    q.balance_com = q.dec_balance_com.ToString("0.00");
                    return q;
                }
            }
        }

        public static decimal GetPoint(string conStr, string card_id)
        {
            return SIString.TryDec(Scalar(conStr, "select num_point from t_m_curamount where vch_memberno = @p0", card_id));
        }

        /// <summary>The points the card earns for this amount.</summary>
        public static decimal f_get_point_card(string conStr, decimal amount, string card_id)
        {
            return SIString.TryDec(Scalar(conStr, "select dbo.f_get_point_card(@p0, @p1)", card_id, amount));
        }

        private static int Count(string conStr, string sql, params object[] args)
        {
            return SIString.TryInt(Scalar(conStr, sql, args));
        }

        private static object Scalar(string conStr, string sql, params object[] args)
        {
            return new Kernel.MsSqlHelper(conStr).ExecuteQueryAsSingle(sql, System.Data.CommandType.Text,
                args.Select((a, i) => new SqlParameter("@p" + i, a ?? "")).ToArray());
        }
    }
}
