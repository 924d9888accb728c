/*
 * Looks up, binds and registers members keyed by openid (wx_openid), phone number or member
 * number, and reads their balance, points and ticket count. Most methods build a query on the
 * t_hq_ tables first and then use the same SqlEnvironment test on BranchType and Focus to swap in
 * a fresh Sql.Builder on the t_m_ tables. GetMember_ticketCount always reads t_m_member_ticket.
 * BindMemberTel writes inside a transaction, moving an openid from whichever member held it to the
 * member that owns a phone. Reister creates a member through a stored procedure and reports
 * success from that procedure's output message.
 */
using Assistant.Kernel;
using PetaPoco.Framework.Data.PetaPoco;
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

namespace PetaPoco.Infrastructure.Core.Repositories
{
    public class MemberRepository : SingleRepository<Member>
    {
        /// <summary>
        /// Matches openId against wx_openid and joins the member type to get its name. Because the
        /// join is inner, a member whose ch_typeno has no type row is not found; top 1 keeps a
        /// single row when several members carry the same openid.
        /// </summary>
        public Member GetMemberByUnionId(string openId)
        {
            Sql builder = Sql.Builder;
            builder.Append( "select top 1 b.vch_typename,a.vch_cardno,a.vch_memberno from t_hq_m_member as a inner join t_hq_m_member_type as b on a.ch_typeno= b.ch_typeno  where wx_openid = @0 ", openId);
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                // Sql.Builder hands out a new Sql, so the t_hq_ query built above is dropped
                // rather than appended to.
                builder = Sql.Builder;
                builder.Append("select top 1 b.vch_typename,a.vch_cardno,a.vch_memberno from t_m_member as a inner join t_m_member_type as b on a.ch_typeno= b.ch_typeno  where wx_openid = @0 ", openId);
            }

            return this.Single(builder);
        }
        /// <summary>
        /// 获取会员帐户
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberCuramount(String MemberNo)
        {
            DataTable table = new DataTable();
            Sql builder = Sql.Builder;
            builder.Append("select num_point,vch_amount from t_hq_m_curamount where vch_memberno = @0", MemberNo);
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                builder = Sql.Builder;
                builder.Append("select num_point,vch_amount from t_m_curamount where vch_memberno = @0", MemberNo);

            }
            // Returns null instead of an empty table when the member has no account row, so
            // callers test for null before reading Rows[0].
            this.Fill(table, builder);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            return table;
        }

        /// <summary>
        /// 获取会员优惠卷数
        /// </summary>
        /// <returns></returns>
        public int GetMember_ticketCount(String MemberNo)
        {
            // Reads t_m_member_ticket under every setting, because there is no t_hq_ branch here.
            Sql builder = Sql.Builder;
            builder.Append("select COUNT(0) from t_m_member_ticket where vch_memberno = @0 ", MemberNo);
            string str = this.Scalar(builder);
            // Convert.ToInt32 turns a null string into 0, so a missing result reads as no tickets.
            return Convert.ToInt32(str);
        }
        /// <summary>
        /// 判断会员手机号是否存在
        /// </summary>
        /// <returns></returns>
        public bool ExistsMemberPhone(String Phone)
        {
            Sql builder = Sql.Builder;
            builder.Append("select COUNT(0) from t_hq_m_member where vch_handtel = @0 ", Phone);
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                builder = Sql.Builder;
                builder.Append("select COUNT(0) from t_m_member where vch_handtel = @0 ", Phone);
            }
            string str = this.Scalar(builder);
            // Any count other than "0" yields true, including 2 or more members that share one
            // phone.
            if (str.Equals("0"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 绑定手机号
        /// </summary>
        /// <returns></returns>
        public Member BindMemberTel(string openId,string Phone)
        {
            // 开始事务
            var db = Db;
            // Nothing is committed unless Complete runs. Leaving the using block without it rolls
            // back every update made inside.
            using (ITransaction transaction = db.GetTransaction())
            {

                Member member = null;
                if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
                {
                    //第二次使用 有可能情况库里会存在未解绑 并选择绑定已绑定过的手机号
                    Sql builder11 = Sql.Builder;
                    // First clears this openId from any member that already holds it, so after the
                    // next update it sits only on the member or members owning Phone.
                    builder11.Append("update t_m_member set wx_openid = @0 where wx_openid= @1 ", string.Empty, openId);
                    db.Execute(builder11);
                    Sql builder22 = Sql.Builder;
                    builder22.Append("update t_m_member set wx_openid = @0 where vch_handtel= @1 ", openId, Phone);
                    // result is the number of rows updated. If several members share Phone, all of
                    // them receive the openId.
                    var result = db.Execute(builder22);
                    if (result.Equals(0))
                    {
                        // Returning here skips Complete, so the clearing update above is rolled
                        // back, the openId stays with its previous member, and the caller gets
                        // null.
                        return member;
                    }
                    else
                    {
                        Sql builder = Sql.Builder;
                        builder.Append("select top 1 b.vch_typename,a.vch_cardno,a.vch_memberno from t_m_member as a inner join t_m_member_type as b on a.ch_typeno= b.ch_typeno  where wx_openid = @0 and vch_handtel= @1", openId, Phone);
                        // SingleOrDefault gives null when the inner join finds no type row.
                        // Complete still runs in that case, so the binding is kept while null is
                        // returned.
                        member = db.SingleOrDefault<Member>(builder);
                    }

                    transaction.Complete();
                }
                else
                {

                    //第二次使用 有可能情况库里会存在未解绑 并选择绑定已绑定过的手机号
                    Sql builder11 = Sql.Builder;
                    // Follows the same steps as the branch above, against t_hq_m_member and
                    // t_hq_m_member_type.
                    builder11.Append("update t_hq_m_member set wx_openid = @0 where wx_openid= @1 ", string.Empty,openId);
                    db.Execute(builder11);
                    Sql builder22 = Sql.Builder;
                    builder22.Append("update t_hq_m_member set wx_openid = @0 where vch_handtel= @1 ", openId,Phone);
                    var result = db.Execute(builder22);
                    if (result.Equals(0))
                    {
                        return member;
                    }
                    else
                    {
                        Sql builder = Sql.Builder;
                        builder.Append("select top 1 b.vch_typename,a.vch_cardno,a.vch_memberno from t_hq_m_member as a inner join t_hq_m_member_type as b on a.ch_typeno= b.ch_typeno  where wx_openid = @0 and vch_handtel= @1", openId, Phone);
                        member = db.SingleOrDefault<Member>(builder);
                    }

                    transaction.Complete();
                }

                return member;
            }
        }
        /// <summary>
        /// 判断会员是否存在
        /// </summary>
        /// <returns></returns>
        public bool ExistsMember(String MemberNo)
        {
            // Counts members by vch_memberno in the table the branch test selects. Only a count of
            // "0" gives false.
            Sql builder = Sql.Builder;
            builder.Append("select COUNT(0) from t_hq_m_member where vch_memberno = @0 ", MemberNo);
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                builder = Sql.Builder;
                builder.Append("select COUNT(0) from t_m_member where vch_memberno = @0 ", MemberNo);
            }
            string str = this.Scalar(builder);
            if (str.Equals("0"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取会员积分 
        /// </summary>
        /// <returns></returns>
        public String GetMemberPoint(String MemberNo)
        {
            Sql builder = Sql.Builder;
            builder.Append("select num_point from t_hq_m_curamount where vch_memberno = @0", MemberNo);
            if (SqlEnvironment.BranchType == "0" || (SqlEnvironment.BranchType == "2" && SqlEnvironment.Focus == "0"))
            {
                builder = Sql.Builder;
                builder.Append("select num_point from t_m_curamount where vch_memberno = @0", MemberNo);
            }
            // Returns num_point as text straight from Scalar, with no conversion done here.
            string str = this.Scalar(builder);
            return str;
        }
        /// <summary>
        /// 注册会员
        /// </summary>
        /// <returns></returns>
        public bool Reister(String Phone, String openId,out string resultErrorMsg)
        {
            // Set on the shared Db and never restored, so it stays off for later queries on the
            // same instance.
            Db.EnableAutoSelect = false;
            //存储过程：pr_wx_t_hq_m_member_Add 
            // 参数--vch_memberno 卡号   vch_member  姓名  vch_handtel  手机号  
            //       ch_state  1 审核会员   ch_cardflag 会员卡标示 Y  
            //       vch_cardno 会员卡号   vch_operID  操作员 0000
            SqlParameter param1 = new SqlParameter("@vch_memberno", SqlDbType.VarChar, 20);
            param1.Direction = ParameterDirection.Input;
            param1.Value = Phone;
            SqlParameter param2 = new SqlParameter("@vch_member", SqlDbType.VarChar, 40);
            param2.Direction = ParameterDirection.Input;
            param2.Value = "微会员";
            SqlParameter param3 = new SqlParameter("@vch_handtel", SqlDbType.VarChar, 20);
            param3.Direction = ParameterDirection.Input;
            param3.Value = Phone;

            SqlParameter param4 = new SqlParameter("@ch_state", SqlDbType.VarChar, 40);
            param4.Direction = ParameterDirection.Input;
            param4.Value = "1";
            SqlParameter param5 = new SqlParameter("@ch_cardflag", SqlDbType.VarChar, 1);
            param5.Direction = ParameterDirection.Input;
            param5.Value = "Y";

            SqlParameter param6 = new SqlParameter("@vch_cardno", SqlDbType.VarChar, 20);
            param6.Direction = ParameterDirection.Input;
            param6.Value = Phone;
            SqlParameter param7 = new SqlParameter("@vch_operID", SqlDbType.VarChar, 6);
            param7.Direction = ParameterDirection.Input;
            param7.Value = "0000";

            SqlParameter param8 = new SqlParameter("@wx_openid", SqlDbType.VarChar, 50);
            param8.Direction = ParameterDirection.Input;
            param8.Value = openId;

            // The only output parameter. Its value is read after Execute returns.
            SqlParameter param9 = new SqlParameter("@errorMsg", SqlDbType.VarChar, 50);
            param9.Direction = ParameterDirection.Output;
            param9.Value = DBNull.Value;
            Sql builder = Sql.Builder;
            // Nine arguments fill @0 to @8. @8 is param9, marked output so that the procedure's
            // message lands in param9.Value.
            builder.Append("exec [pr_wx_t_hq_m_member_Add] @0,@1,@2,@3,@4,@5,@6,@7,@8 output", param1, param2, param3, param4, param5, param6, param7, param8,param9);

            try
            {
                // @errorMsg 返回 “用户注册成功” 或 “用户已存在” 时视为成功
                Db.Execute(builder);
                resultErrorMsg = param9.Value.ToString();
                // An existing user also counts as success, so true does not mean a new row was
                // created. Any other message returns false, with that message left in
                // resultErrorMsg.
                if (resultErrorMsg.Equals("用户注册成功") || resultErrorMsg.Equals("用户已存在"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the connection or the procedure, is logged, and its
                // message is handed back in resultErrorMsg with false.
                Logger.XCXError("注册会员失败：" + ex.ToString());
                resultErrorMsg = ex.Message;
                return false;
            }


        }





    }
}
