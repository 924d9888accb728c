/*
 * Answers the cloud's member requests against a shop's POS database. Each action resolves the
 * shop's connection through Con, runs a stored procedure or a parameterised count or scalar query,
 * fills a typed Response and serialises it with Json. Read actions set success through Found from
 * the row count. Write actions go through Write, which inspects the procedure's first result row.
 * Actions that carry request_data first decrypt it with the shop's key through Decrypt. The static
 * checks can also be called directly with a connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using Assistant.ScanOrderHelper.BLL;
using Dapper;
using DataAccess.Models;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// The POS member checks the scan-order jobs make: t_m_member (card vch_memberno, mobile vch_handtel,
    /// state ch_state '1' = in use, bound WeChat vch_openid) and the stored-value account t_m_curamount
    /// (num_amount balance, num_real_amount paid-in part, num_point points); points for an amount by the
    /// POS function f_get_point_card. Its actions answer the cloud's member requests over the bus through the POS's
    /// pr_wxsf_member_* procedures (the writes' answering retcode 1 or their message) and the checks above.
    /// </summary>
    public class Member
    {
        /// <summary>type "0": the card exists; otherwise a member with this mobile exists.</summary>
        public static bool CheckMemberEx(string conStr, string type, string card_id, string mobile)
        {
            // Only the argument that matches type is sent: card_id for "0", and mobile for any
            // other value, null included.
            return type == "0"
                ? Count(conStr, "select count(1) from t_m_member where vch_memberno = @p0", card_id) > 0
                : Count(conStr, "select count(1) from t_m_member where vch_handtel = @p0", mobile) > 0;
        }

        public static bool CheckMemberOpenid(string conStr, string card_id, string openid)
        {
            // The card number and the open id must both match on the same member row.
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
            // A card that exists but has any state other than '1' counts as not in use.
            return Count(conStr, "select count(1) from t_m_member where vch_memberno = @p0 and ch_state = '1'", card_id) > 0;
        }

        /// <summary>The card's balance, or null when it has no account.</summary>
        public static BalanceQuery GetBalanceByConStr(string conStr, string evmetor_prod_type, string card_id, bool withPass)
        {
            using (var con = new SqlConnection(conStr))
            using (var cmd = new SqlCommand("select num_amount, num_real_amount from t_m_curamount where vch_memberno = @p0", con))
            {
                // A null card is sent as an empty string rather than DBNull.
                cmd.Parameters.AddWithValue("@p0", card_id ?? "");
                con.Open();
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read())
                    {
                        // A missing account row gives null, which BalanceQuery answers as no such
                        // member.
                        return null;
                    }
                    var q = new BalanceQuery { dec_balance = SIString.TryDec(r[0]), dec_balance_receipt = SIString.TryDec(r[1]) };
                    // The derived part is the balance minus the paid-in part. For example, 150.00
                    // with 100.00 paid in gives 50.00.
                    q.dec_balance_com = q.dec_balance - q.dec_balance_receipt;
                    // Two decimals in the current culture's format, so 12.5 becomes 12.50 where
                    // the separator is a point.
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
            // The card goes in as @p0 and the amount as @p1, in the order the scalar function
            // takes them.
            return SIString.TryDec(Scalar(conStr, "select dbo.f_get_point_card(@p0, @p1)", card_id, amount));
        }

        private static int Count(string conStr, string sql, params object[] args)
        {
            // A count(1) query returns one row, so the scalar is the number of matching rows.
            return SIString.TryInt(Scalar(conStr, sql, args));
        }

        private static object Scalar(string conStr, string sql, params object[] args)
        {
            // Each argument becomes @p0, @p1 and so on by position, with null sent as an empty
            // string. The SQL text must name its parameters in that same order.
            return new Kernel.MsSqlHelper(conStr).ExecuteQueryAsSingle(sql, System.Data.CommandType.Text,
                args.Select((a, i) => new SqlParameter("@p" + i, a ?? "")).ToArray());
        }

        public string BalanceQuery<T>(T req) where T : Request<MemberBalanceQueryRequest>
        {
            var rsp = new Response<MemberBalanceQueryResponse>();
            // The ConStr value carries both the connection and the product type that
            // GetBalanceByConStr receives.
            ConStr con = Con(req, req.Data.card_id);
            var q = GetBalanceByConStr(con, con.evmetor_prod_type, req.Data.card_id, false);
            // Only the numeric balance goes into the answer; the formatted strings and the split
            // parts are not sent.
            rsp.Data = q == null ? null : new MemberBalanceQueryResponse { balance = q.dec_balance };
            return Json(Found(rsp, q == null ? 0 : 1, "无此会员"));
        }

        public string PointQuery<T>(T req) where T : Request<MemberPointQueryRequest>
        {
            var rsp = new Response<MemberPointQueryResponse>();
            string con = Con(req, req.Data.card_id);
            // A card without a stored-value account row is answered as no such member, and
            // GetPoint then does not run.
            bool found = CheckMemberSave(con, req.Data.card_id);
            rsp.Data = found ? new MemberPointQueryResponse { now_acc_num = GetPoint(con, req.Data.card_id) } : null;
            return Json(Found(rsp, found ? 1 : 0, "无此会员"));
        }

        public string PointDetail<T>(T req) where T : Request<MemberPointDetailRequest>
        {
            var rsp = new Response<MemberPointDetailResponse>();
            // The procedure returns every row. total_count is the full count, and paging is
            // applied here in memory.
            var rows = Query<base_t_rm_vip_acclist>(Con(req, req.Data.card_id), "pr_wxsf_member_point_detail", new { card_id = req.Data.card_id ?? "" });
            rsp.Data = new MemberPointDetailResponse { total_count = rows.Count, lstData = Page(rows, req.Data.pageindex, req.Data.pagesize) };
            return Json(Found(rsp, rows.Count));
        }

        public string SaveDetail<T>(T req) where T : Request<MemberSaveDetailRequest>
        {
            var rsp = new Response<MemberSaveDetailResponse>();
            var rows = Query<base_t_rm_vip_savelist>(Con(req, req.Data.card_id), "pr_wxsf_member_save_detail", new { card_id = req.Data.card_id ?? "" });
            rsp.Data = new MemberSaveDetailResponse { total_count = rows.Count, lstData = Page(rows, req.Data.pageindex, req.Data.pagesize) };
            return Json(Found(rsp, rows.Count));
        }

        public string VoucherQuery<T>(T req) where T : Request<MemberVoucherQueryRequest>
        {
            var rsp = new Response<MemberVoucherQueryResponse>();
            var rows = Query<base_t_rm_vip_voucherlist>(Con(req, req.Data.card_id), "pr_wxsf_member_voucher_query", new { card_id = req.Data.card_id ?? "" });
            rsp.Data = new MemberVoucherQueryResponse { lstData = rows };
            return Json(Found(rsp, rows.Count));
        }

        public string GetCardType<T>(T req) where T : Request<MemberGetCardTypeRequest>
        {
            var rsp = new Response<MemberGetCardTypeResponse>();
            var rows = Query<base_wxsf_vip_info>(Con(req, null), "pr_wxsf_member_card_type", null);
            rsp.Data = new MemberGetCardTypeResponse { lstData = rows };
            return Json(Found(rsp, rows.Count));
        }

        public string GetIdByMobile<T>(T req) where T : Request<MemberGetIdByMobileRequest>
        {
            var rsp = new Response<MemberGetIdByMobileResponse>();
            var rows = Query<base_wxsf_vip_info>(Con(req, null), "pr_wxsf_member_query", new { card_id = "", mobile = req.Data.mobile ?? "" });
            rsp.Data = new MemberGetIdByMobileResponse { lstData = rows };
            return Json(Found(rsp, rows.Count, "无此会员"));
        }

        public string GetDeskStatusByTable<T>(T req) where T : Request<MemberGetDeskStatusByTableRequest>
        {
            var rsp = new Response<MemberGetDeskStatusByTableResponse>();
            var row = Query<base_table_status>(Con(req, null), "pr_wxsf_member_desk_status", new { tableNo = req.Data.tableNo ?? "", ch_branchno = req.Data.ch_branchno ?? "" }).FirstOrDefault();
            rsp.Data = row == null ? null : new MemberGetDeskStatusByTableResponse { Data = row };
            return Json(Found(rsp, row == null ? 0 : 1, "桌号不存在"));
        }

        public string VipRegisterPreferential<T>(T req) where T : Request<MemberVipRegisterPreferentialRequest>
        {
            var rsp = new Response<MemberVipRegisterPreferentialResponse>();
            var rows = Query<base_vip_register_preferential>(Con(req, req.Data.memberno), "pr_wxsf_member_register_preferential", new { memberno = req.Data.memberno ?? "" });
            rsp.Data = new MemberVipRegisterPreferentialResponse { lstData = rows };
            return Json(Found(rsp, rows.Count));
        }

        public string ChargeQuery<T>(T req) where T : Request<MemberChargeQueryRequest>
        {
            var rsp = new Response<MemberChargeQueryResponse>();
            var rows = Query<base_wxsf_member_save_list>(Con(req, req.Data.card_id), "pr_wxsf_member_charge_query", new { flow_no = req.Data.flow_no ?? "" });
            // Only rows whose is_proc is "1" count. A flow number whose rows are all unprocessed
            // is answered as no data.
            int booked = rows.Count(r => r.is_proc == "1");
            // On success, the answer carries an empty response object, so only Code tells success
            // apart.
            rsp.Data = booked > 0 ? new MemberChargeQueryResponse() : null;
            return Json(Found(rsp, booked));
        }

        public string Reg<T>(T req) where T : Request<MemberRegRequest>
        {
            var rsp = new Response<MemberRegResponse>();
            var d = req.Data;
            string con = Con(req, d.card_id);
            // Write has already set Code or Message. The member is read back by card with an empty
            // mobile only after a successful registration, so Data stays null when registration
            // fails.
            if (Write(rsp, con, "pr_wxsf_member_reg", new { d.card_id, d.card_type, d.name, d.mobile, d.openid, d.sex, d.birthday }))
            {
                // FirstOrDefault leaves Data null if the read-back finds no row, even though Code
                // already says success.
                rsp.Data = Query<MemberRegResponse>(con, "pr_wxsf_member_query", new { d.card_id, mobile = "" }).FirstOrDefault();
            }
            return Json(rsp);
        }

        public string Bind<T>(T req) where T : Request<MemberBindRequest>
        {
            var rsp = new Response<MemberBindResponse>();
            var d = req.Data;
            string con = Con(req, d.card_id);
            if (Write(rsp, con, "pr_wxsf_member_bind", new { d.card_id, d.mobile, d.openid }))
            {
                // The read-back works the same way as in Reg, by card with an empty mobile, and
                // runs only after a successful bind.
                rsp.Data = Query<MemberBindResponse>(con, "pr_wxsf_member_query", new { d.card_id, mobile = "" }).FirstOrDefault();
            }
            return Json(rsp);
        }

        public string UnBind<T>(T req) where T : Request<MemberUnBindRequest>
        {
            var rsp = new Response<MemberUnBindResponse>();
            var d = req.Data;
            // Write's return value is not needed here, because Code or Message is already set on
            // rsp either way.
            Write(rsp, Con(req, d.card_id), "pr_wxsf_member_unbind", new { d.card_id, d.openid, d.mobile });
            return Json(rsp);
        }

        public string Update<T>(T req) where T : Request<MemberUpdateRequest>
        {
            var rsp = new Response<MemberUpdateResponse>();
            var d = req.Data;
            Write(rsp, Con(req, d.card_id), "pr_wxsf_member_update", new { d.card_id, d.name, d.mobile, d.sex, d.birthday });
            return Json(rsp);
        }

        /// <summary>request_data: the card number, the old and the new password, one a line, encrypted with the shop's RSA key.</summary>
        public string ChangePwd<T>(T req) where T : Request<MemberChangePwdRequest>
        {
            var rsp = new Response<MemberChangePwdResponse>();
            string con = Con(req, null);
            // arr is null when request_data is absent or cannot be decrypted. The message is
            // already set in that case, and the procedure is skipped.
            string[] arr = Decrypt(rsp, req, req.Data.request_data);
            if (arr != null)
            {
                // The decrypted lines are read in order: card, old password, new password.
                Write(rsp, con, "pr_wxsf_member_change_pwd", new { card_id = arr[0], old_pwd = arr[1], new_pwd = arr[2] });
            }
            return Json(rsp);
        }

        /// <summary>request_data: the card's password, encrypted with the shop's RSA key.</summary>
        public string Charge<T>(T req) where T : Request<MemberChargeRequest>
        {
            var rsp = new Response<MemberChargeResponse>();
            var d = req.Data;
            ConStr con = Con(req, d.card_id);
            string[] arr = Decrypt(rsp, req, d.request_data);
            if (arr != null)
            {
                // The decrypted password replaces whatever card_pwd the request carried before the
                // save procedure receives it.
                d.card_pwd = arr[0];
                if (Write(rsp, con, "pr_wxsf_member_save", new { d.flow_no, d.card_id, d.openid, d.oper_type, d.oper_date, d.amt, d.wx_flow_no, d.branch_no, d.receipt_amt, d.card_pwd }))
                {
                    // After a successful save, the new balance is read back from the account row.
                    rsp.Data = new MemberChargeResponse { card_balance = GetBalanceByConStr(con, con.evmetor_prod_type, d.card_id, false).dec_balance };
                }
            }
            return Json(rsp);
        }

        public string AddPoint<T>(T req) where T : Request<MemberAddPointRequest>
        {
            var rsp = new Response<MemberAddPointResponse>();
            var d = req.Data;
            Write(rsp, Con(req, d.card_id), "pr_wxsf_member_add_point", new { d.card_id, d.oper_date, d.flow_no, d.consum_amt, d.acc_num, d.oper_des });
            return Json(rsp);
        }

        public string VipWriteEvaluate<T>(T req) where T : Request<MemberVipWriteEvaluateRequest>
        {
            var rsp = new Response<MemberVipWriteEvaluateResponse>();
            var d = req.Data;
            // This procedure answers with its own row shape, return_num and errorMessage, rather
            // than retcode and msg, so it is handled here instead of through Write.
            rsp.Data = Query<MemberVipWriteEvaluateResponse>(Con(req, d.vch_memberno), "pr_wxsf_member_write_evaluate", new
            {
                d.orderno, d.dt_appraise, d.dt_orderdate, d.vch_memberno, d.mobile, d.vch_appraise, d.num_amount, d.vch_paymode, d.vch_memo, d.vch_memo1
            }).First();
            if (rsp.Data.return_num == "1")
            {
                rsp.Code = Codes.SUCCESS;
            }
            else
            {
                rsp.Message = rsp.Data.errorMessage;
            }
            return Json(rsp);
        }

        /// <summary>The request's shop and its POS connection (the card's branch where the shop has several).</summary>
        internal static ConStr Con<T>(Request<T> req, string card_id)
        {
            BLL.GetReqData(req);
            // A null, empty or whitespace-only ShopID ends the request with an exception rather
            // than an answer.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            return BLL.GetConStr(req.ShopID, true, req.AuthCode, card_id, null);
        }

        /// <summary>The rows a POS procedure answers, mapped by column name.</summary>
        internal static List<R> Query<R>(string conStr, string proc, object args)
        {
            using (IDbConnection db = DbUtility.CreateConnection(conStr))
            {
                // The dbo schema is added here, so callers pass bare procedure names. Dapper binds
                // the anonymous object's property names to the procedure's parameters and maps
                // result columns to R's properties by name. A null args object sends no
                // parameters.
                return db.Query<R>("dbo." + proc, args, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>Runs a write procedure; its retcode 1 is success, else its msg is the answer's message.</summary>
        private static bool Write<R>(Response<R> rsp, string conStr, string proc, object args) where R : class
        {
            // Only the first row of the procedure's result is inspected.
            var ret = Query<ProcResult>(conStr, proc, args).First();
            // Any retcode other than "1", null included, is a failure. Code then keeps the
            // Response's default value.
            if (ret.retcode == "1")
            {
                rsp.Code = Codes.SUCCESS;
                return true;
            }
            rsp.Message = ret.msg;
            return false;
        }

        private class ProcResult
        {
            /// <summary>
            /// The column names must match what every write procedure returns, because Dapper maps
            /// them by name.
            /// </summary>
            public string retcode { get; set; }
            public string msg { get; set; }
        }

        /// <summary>request_data decrypted with the shop's RSA key, as Order.Cancel does, split into its lines; null with the answer's message when absent or undecryptable.</summary>
        private static string[] Decrypt<T, R>(Response<R> rsp, Request<T> req, string request_data) where R : class
        {
            if (string.IsNullOrEmpty(request_data))
            {
                rsp.Message = "无request_data";
                return null;
            }
            DataTable dtCfg = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
            // modn and pub_key both come from the shop's first config row. A missing table or an
            // empty one is treated the same as missing values.
            string modn = dtCfg == null || dtCfg.Rows.Count == 0 ? null : SIString.TryStr(dtCfg.Rows[0]["modn"]);
            string pub_key = dtCfg == null || dtCfg.Rows.Count == 0 ? null : SIString.TryStr(dtCfg.Rows[0]["pub_key"]);
            if (string.IsNullOrEmpty(modn) || string.IsNullOrEmpty(pub_key))
            {
                // A shop without keys throws instead of answering. Missing or undecryptable
                // request_data instead gives a message.
                throw new Exception("未激活");
            }
            try
            {
                // The plain text is split on line feeds only.
                return RsaHelper.DecryptString(modn, pub_key, request_data).Split('\n');
            }
            catch (Exception)
            {
                rsp.Message = "解密失败";
                return null;
            }
        }

        /// <summary>One page of rows (pageindex from 1); no page size gives all of them.</summary>
        private static List<R> Page<R>(List<R> rows, int pageindex, int pagesize)
        {
            // Example: pageindex 2 with pagesize 10 skips 10 rows and takes rows 11 to 20. A
            // pageindex of 0 or less acts as 1, and a page past the end gives an empty list.
            return pagesize <= 0 ? rows : rows.Skip(Math.Max(pageindex - 1, 0) * pagesize).Take(pagesize).ToList();
        }

        /// <summary>SUCCESS when there are rows, else the message (by default "没有数据", as TableInfo answers).</summary>
        internal static Response<R> Found<R>(Response<R> rsp, int count, string message = "没有数据") where R : class
        {
            // Success needs at least one row. Zero rows leave Code at its default and set the
            // message instead.
            if (count > 0)
            {
                rsp.Code = Codes.SUCCESS;
            }
            else
            {
                rsp.Message = message;
            }
            return rsp;
        }

        internal static string Json<R>(Response<R> rsp) where R : class
        {
            using (var ms = new MemoryStream())
            {
                // The serializer is built from the runtime type, so the generic Data is written
                // with its concrete members.
                new DataContractJsonSerializer(rsp.GetType()).WriteObject(ms, rsp);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
