/*
 * Looks up a member by any identifier a user may type and builds a short text summary of the
 * member's name, type and discount method. One SQL statement searches both the store and the
 * head-office member tables with substring matches across six columns and ranks exact matches
 * first. The first row then decides the result. A second query runs only when the discount kind is
 * a scheme, to fetch the scheme name. Every outcome gets Code 0; success and failure differ only
 * in whether GetSuccessResponse or GetErrorResponse built Datas.
 */
using Assistant.Service.Services;
using Assistant.Model;
using Assistant.Kernel;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace Assistant.Service.Business
{
    public class MemberService : ServiceBase, IMemberService
    {
        /// <summary>
        /// 会员查询
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        public ReturnModel MemberQuery(MemberManageInfo member)
        {
            ReturnModel resp = new ReturnModel();
            string errString = string.Empty;
            try
            {

                // int_exact is 0 when the input equals one of the six identifier columns and 1
                // when it only appears inside one, and ORDER BY int_exact puts exact matches
                // first. UNION removes rows identical across the store and head-office tables. The
                // `@memberNo <> ''` test makes empty input return no rows, since '%%' would match
                // everyone.
                var sql = @"SELECT a.vch_member,
                                           a.ch_typeno,
                                           b.vch_typename,
                                           b.ch_favourable,
                                           b.int_discount,
                                           b.ch_projectno,
                                           ch_pricekind, a.vch_memberno,
                                           CASE WHEN @memberNo IN (a.vch_memberno, a.vch_member, a.vch_cardno, a.vch_cardnumber, a.vch_tel, a.vch_handtel) THEN 0 ELSE 1 END AS int_exact
                                    FROM t_m_member a,
                                         t_m_member_type b
                                    WHERE a.ch_typeno = b.ch_typeno
                                          AND (
                                                  a.vch_memberno LIKE '%' + @memberNo + '%'
                                                  OR a.vch_member LIKE '%' + @memberNo + '%'
                                                    OR a.vch_cardno LIKE '%' + @memberNo + '%'
                                                    OR a.vch_cardnumber LIKE '%' + @memberNo + '%'
                                                  OR a.vch_tel LIKE '%' + @memberNo + '%'
                                                  OR a.vch_handtel LIKE '%' + @memberNo + '%'
                                              )
                                          AND @memberNo <> ''
                                    UNION
                                    SELECT a.vch_member,
                                           a.ch_typeno,
                                           b.vch_typename,
                                           b.ch_favourable,
                                           b.int_discount,
                                           b.ch_projectno,
                                           ch_pricekind, a.vch_memberno,
                                           CASE WHEN @memberNo IN (a.vch_memberno, a.vch_member, a.vch_cardno, a.vch_cardnumber, a.vch_tel, a.vch_handtel) THEN 0 ELSE 1 END AS int_exact
                                    FROM t_hq_m_member a,
                                         t_hq_m_member_type b
                                    WHERE a.ch_typeno = b.ch_typeno
                                          AND (
                                                  a.vch_memberno LIKE '%' + @memberNo + '%'
                                                  OR a.vch_member LIKE '%' + @memberNo + '%'
                                                    OR a.vch_cardnumber LIKE '%' + @memberNo + '%'
                                                     OR a.vch_cardno LIKE '%' + @memberNo + '%'
                                                  OR a.vch_tel LIKE '%' + @memberNo + '%'
                                                  OR a.vch_handtel LIKE '%' + @memberNo + '%'
                                              )
                                          AND @memberNo <> ''
                                    ORDER BY int_exact;";
                // A null MemberNo is bound as an empty string, which the query answers with no
                // rows.
                var datatable = _dbHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text,
                    new DbParameter[] { new SqlParameter("@memberNo", member.MemberNo ?? string.Empty) });
                // A number that matches no member exactly but part of several members finds no one.
                if (datatable == null || datatable.Rows.Count == 0
                    || datatable.Rows[0]["int_exact"].ToString() != "0" && datatable.DefaultView.ToTable(true, "vch_memberno").Rows.Count > 1)
                {
                    // Reached on no rows, or when the first row is only a partial match and the
                    // rows cover more than one distinct vch_memberno. A partial input hitting one
                    // member through several columns or both tables still passes, since one
                    // distinct number remains. Any exact match sorts first and is accepted.
                    errString = "找不到对应的会员信息";
                    resp =  new ReturnModel() { Code = 0, Datas = GetErrorResponse(errString) };
                    return resp;
                }
                // Only the first row is read; after the ordering it is an exact match whenever one
                // exists.
                string VipName = datatable.Rows[0]["vch_member"].ToString();
                string VipNo = datatable.Rows[0]["ch_typeno"].ToString();
                string VipTypeName = datatable.Rows[0]["vch_typename"].ToString();
                string ch_favourable = datatable.Rows[0]["ch_favourable"].ToString();
                int int_discount = datatable.Rows[0]["int_discount"].ToString().TryConvert<int>();
                string Vipproject = datatable.Rows[0]["ch_projectno"].ToString();
                string pricekind = datatable.Rows[0]["ch_pricekind"].ToString();
                string strFavourable = string.Empty;
                // A row with an empty member name is treated as not found.
                if (string.IsNullOrEmpty(VipName))
                {
                    errString = "找不到对应的会员信息!";
                    resp = new ReturnModel() { Code = 0, Datas = GetErrorResponse(errString) };
                    return resp;
                }

                // ch_favourable picks how the discount is described: 1 is a member price level
                // taken from ch_pricekind, 2 is a whole-order discount, 3 is a named scheme, and
                // anything else means none.
                switch (ch_favourable)
                {
                    case "1":         //[特价方案]
                        // pricekind 2 and 3 select the second and third member price; any other
                        // value, empty included, falls back to the first.
                        if (pricekind == "2")
                        {
                            strFavourable = "会员价二";
                        }
                        else if (pricekind == "3")
                        {
                            strFavourable = "会员价三";
                        }
                        else
                        {
                            strFavourable = "会员价一";
                        }
                        break;
                    case "2":         //[折扣]
                        // int_discount is stored in tenths, so a stored 85 becomes the value 8.5
                        // here.
                        strFavourable = "整单" + (int_discount * 1.0m / 10) + "折";
                        break;
                    case "3":         //[优惠方案]
                        sql = "select vch_projectname  from selrofen_bt_project where ch_projectno = @projectNo";
                        var v = _dbHelper.ExecuteQueryAsSingle(sql, System.Data.CommandType.Text,
                            new DbParameter[] { new SqlParameter("@projectNo", Vipproject) });
                        // A missing or empty scheme name aborts with an error naming the project
                        // number instead of returning a partial summary.
                        if (v == null || v.ToString() == "")
                        {
                            errString = "获取会员优惠方式失败:" + Vipproject;
                            resp = new ReturnModel() { Code = 0, Datas = GetErrorResponse(errString) };
                            return resp;
                        }
                        strFavourable = "优惠方案:" + v.ToString();
                        break;
                    default:
                        strFavourable = "无优惠方式";
                        break;
                }
                // errString is empty by this point, since every earlier error returned. The full
                // summary is used when it fits in 200 characters; otherwise the discount line is
                // dropped and only name and type are sent.
                if (string.Format(errString + "会员名称:" + VipName + "\r\n会员类型:" + VipTypeName + "\r\n优惠方式:" + strFavourable + "\r\n").Length <= 200)
                    errString = errString + "会员名称:" + VipName + "\r\n会员类型:" + VipTypeName + "\r\n优惠方式:" + strFavourable + "\r\n";
                else
                    errString = errString + "会员名称:" + VipName + "\r\n会员类型:" + VipTypeName + "\r\n";

                resp = new ReturnModel() { Code = 0, Datas = GetSuccessResponse(errString) };


            }
            catch (Exception ex)
            {
                // Only the exception message reaches the client here, without the stack trace.
                errString = "获取会员信息失败:" + ex.Message;
                resp = new ReturnModel() { Code = 0, Datas = GetErrorResponse(errString) };
            }
            return resp;

        }
    }
}
