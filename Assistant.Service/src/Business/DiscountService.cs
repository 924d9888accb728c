/*
 * Applies a discount to the unpaid dishes of an opened table, either one ratio for the whole order
 * or a named discount plan, inside one read-committed transaction. Discount chooses between Whole
 * and Project by DiscountType. Both resolve the table's bill number first and check the operator's
 * discount limit unless the operator id is "0000". Both then rewrite the per-dish int_discount and
 * price columns, delete type '2' order-log rows, recompute the table's num_cost, and write a
 * journal row plus a discount label. Commands share the transaction's connection and are reused by
 * resetting their text and parameters through SetParameters. The int_discount value is the
 * percentage of the price that is paid, so 100 means no discount.
 */
using Assistant.Model;
using Assistant.Service.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.Core.Data;
using EVMETOR.Core;
using System.Data.Common;

namespace Assistant.Service.Business
{
    /// <summary>
    /// 折扣处理
    /// </summary>
    public class DiscountService : ServiceBase ,IDiscountService
    {
        public DiscountService()
        {
        }

        /// <summary>
        /// 整单折扣、方案折扣
        /// </summary>
        /// <param name="discount"></param>
        /// <returns></returns>
        public Model.ReturnModel Discount(DiscountManageInfo discount)
        {
            // A DiscountType of 0 selects the whole-order ratio path; any other value, including
            // negatives, goes to the plan path.
            if (discount.DiscountType == 0)
            {
                return Whole(discount);
            }
            else
            {
                return Project(discount);
            }
        }

        /// <summary>
        /// 设置命令参数（名称、值成对传入）
        /// </summary>
        private static void SetParameters(DbCommand comm, params object[] nameValues)
        {
            // Clearing first matters because each command object is reused for many statements;
            // parameters bound for an earlier statement would otherwise stay attached.
            comm.Parameters.Clear();
            // Arguments are read as name/value pairs, and the i + 1 bound drops a trailing name
            // that has no value, so ("@a", 1, "@b") adds only @a.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                DbParameter para = comm.CreateParameter();
                para.ParameterName = nameValues[i].ToString();
                // A null value is bound as DBNull.Value, so passing null sends SQL NULL instead of
                // leaving the parameter unset.
                para.Value = nameValues[i + 1] ?? DBNull.Value;
                comm.Parameters.Add(para);
            }
        }

        /// <summary>
        /// 整单折扣
        /// </summary>
        /// <param name="discount"></param>
        /// <returns></returns>
        private ReturnModel Whole(DiscountManageInfo discount)
        {
            List<DbParameter> paras = new List<DbParameter>();
            paras.Add(_dbHelper.CreateParameter("@tableno", discount.TableNo));
            paras.Add(_dbHelper.CreateParameter("@int_discount", discount.DiscountRatio));           
            paras.Add(_dbHelper.CreateParameter("@vch_operID", discount.OperId));

            // Every statement below runs on this transaction's connection, so price rewrites, log
            // deletions, the cost update and the journal row commit or roll back together.
            using (DbTransaction trans = _dbHelper.BeginTransaction(IsolationLevel.ReadCommitted))
            {                
                try
                {
                    DbCommand comm = trans.Connection.CreateCommand();
                    comm.Transaction = trans;

                    string billno = string.Empty;
                    comm.CommandText = "select ch_billno from selrofen_bt_table where ch_tableno = @tableno";
                    SetParameters(comm, "@tableno", discount.TableNo);
                    // The table row holds the open bill number; ExecuteScalar returns null when no
                    // row matches, which is reported as the table not being opened.
                    object query = comm.ExecuteScalar();
                    if (query == null)
                    {
                        return new ReturnModel() { Code = 0, Datas = GetErrorResponse("餐桌未开台，不能折扣！") };
                    }
                    else
                    {
                        billno = query.ToString();
                    }

                    decimal discountTemp;
                    object tempDate;
                    // A ratio of exactly "100" cancels the order discount instead of applying one;
                    // the check is a string compare, so "100.0" takes the apply path.
                    if (discount.DiscountRatio == "100")
                    {
                        //还原会员折扣
                        comm.CommandText = @"select 1 from selrofen_u_orderdish_log a,selrofen_u_tmp_orderdish b
						    where a.int_orderflow = b.int_flowID and a.ch_type = '2' 
							and rtrim(b.ch_dishno) not in (select rtrim(ch_dishno) from selrofen_bt_dish where rtrim(selrofen_bt_dish.ch_dishno) = rtrim(b.ch_dishno) 
														and isnull(selrofen_bt_dish.ch_curflag,'N') = 'Y')
							and a.vch_reason = '会员折扣' and a.vch_memo like '会员特价%'
							and rtrim(b.ch_billno) = @billno and isnull(b.ch_payno,'')='' ";
                        SetParameters(comm, "@billno", billno);
                        // The probe finds a row only if some unpaid line of the bill has a type
                        // '2' log entry whose reason and memo match the member-discount texts, and
                        // whose dish is not flagged ch_curflag 'Y'; only then are prices reloaded
                        // from the menu.
                        query = comm.ExecuteScalar();
                        if (query != null)
                        {
                            comm.CommandText = @"SELECT ch_tableno ,ch_dishno ,int_flowid,vch_spec 
		                                                            FROM selrofen_u_tmp_orderdish      
		                                                            WHERE (selrofen_u_tmp_orderdish.ch_billno = @billno ) and
			                                                        ( selrofen_u_tmp_orderdish.ch_presentflag = 'N' )  and
			                                                        ( isnull(selrofen_u_tmp_orderdish.ch_payno,'')='' or rtrim(selrofen_u_tmp_orderdish.ch_payno) = '') and
			                                                        ( (selrofen_u_tmp_orderdish.num_price + selrofen_u_tmp_orderdish.num_price_add) <> 0 ) and  ch_consult = '0' ";
                            SetParameters(comm, "@billno", billno);
                            // The reader visits every unpaid, non-present, non-consult line with a
                            // non-zero price; a second command is needed because comm stays busy
                            // while this reader is open.
                            using (DbDataReader dr1 = comm.ExecuteReader())
                            {
                                DbCommand comm2 = trans.Connection.CreateCommand();                                
                                comm2.Transaction = trans;
                                while (dr1.Read())
                                {
                                    string ch_tableno = dr1["ch_tableno"].ToString().Trim();
                                    string ch_dishno = dr1["ch_dishno"].ToString().Trim();
                                    int int_flowid = Convert.ToInt32(dr1["int_flowid"]);
                                    string vch_spec = dr1["vch_spec"].ToString().Trim();

                                    // The price for the line's spec is tried first; when no spec
                                    // row exists, the dish's own num_price1 is used instead.
                                    comm2.CommandText = "Select  num_price1 from selrofen_bt_dish_spec where rtrim(ch_dishno) = @dishno and isnull(vch_spec,'') = @spec";
                                    SetParameters(comm2, "@dishno", ch_dishno, "@spec", vch_spec);
                                    query = comm2.ExecuteScalar();
                                    if (query == null)
                                    {
                                        comm2.CommandText = "Select num_price1  from selrofen_bt_dish where rtrim(ch_dishno) = @dishno";
                                        SetParameters(comm2, "@dishno", ch_dishno);
                                        query = comm2.ExecuteScalar();
                                    }

                                    comm2.CommandText = @"Update selrofen_u_tmp_orderdish Set num_price = @price 
			                                                           where int_flowid = @flowid
		                                                               and ch_presentflag = 'N' and ch_consult = '0' and ch_specialflag = 'N' 
		                                                               and ch_faviurable = 'N' and isnull(ch_payno,'')='' and (num_price + num_price_add) <> 0";
                                    // If neither lookup returned a row, Convert.ToDecimal(null)
                                    // yields 0; the WHERE clause further limits the write to lines
                                    // that are not special and not favourable.
                                    SetParameters(comm2, "@price", Convert.ToDecimal(query), "@flowid", int_flowid);
                                    comm2.ExecuteNonQuery();
                                }
                            }
                        }

                        // Resets every unpaid, non-consult line of this bill and table to 100 and
                        // clears the member number, undoing both order and member discounts.
                        comm.CommandText = "Update selrofen_u_tmp_orderdish Set int_discount = 100, vch_memberno = null where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno and isnull(ch_payno,'')='' and int_discount <> 100 and ch_consult = '0'";
                        SetParameters(comm, "@tableno", discount.TableNo, "@billno", billno);
                        comm.ExecuteNonQuery();
                        // Type '2' log rows for the bill's unpaid lines are removed so no discount
                        // record remains for lines now back at full price.
                        comm.CommandText = @"Delete  from selrofen_u_orderdish_log 
                                                                  where int_orderflow in(select int_flowID From selrofen_u_tmp_orderdish where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno and isnull(ch_payno,'')='')  
                                                                  and ch_type = '2'";
                        SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo);
                        comm.ExecuteNonQuery();
                        // Lines carrying both special flags get their price back from
                        // num_price_org unless already paid; the same batch writes the
                        // cancellation journal row stamped with SQLite's local date.
                        comm.CommandText = @"Update selrofen_u_tmp_orderdish set num_price = num_price_org,ch_specialflag = 'N', ch_specialflag_m = 'N'
			                where rtrim(ch_billno) = @billno  and rtrim(ch_tableno) = @tableno and isnull(ch_payno,'' ) = '' 
			                and ch_specialflag = 'Y' AND ch_specialflag_m = 'Y'
			                and isnull ( ch_alreadypay, 'N' ) = 'N';
			                
			                InSert Into t_sys_journal(vch_module, vch_function, vch_description, vch_billtype, vch_billno, vch_operid, vch_powerid, dt_operdate, vch_computer)
			                Values ('结算折扣', '结算', '取消单据折扣', '结算', @billno, @operid, @operid, strftime('%Y-%m-%d','now','localtime'), 'IPAD');";
                        SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo, "@operid", discount.OperId);
                        comm.ExecuteNonQuery();
                    }
                    else
                    {
                        // Operator id "0000" skips the permission check entirely.
                        if (discount.OperId != "0000")
                        {
                            // IFNull turns a NULL limit into 100; if the operator has no row at
                            // all, ExecuteScalar returns null and no limit check is made.
                            comm.CommandText = "Select IFNull(int_discount,100)  from selrofen_sys_operator where vch_operID = @operid";
                            SetParameters(comm, "@operid", discount.OperId);
                            tempDate = comm.ExecuteScalar();
                            if (tempDate != null)
                            {
                                // The operator's int_discount is the lowest ratio they may grant:
                                // with a limit of 80, a request of 70 is refused and a request of
                                // 90 is accepted.
                                if ((discount.DiscountRatio.TryDecimal(0) < Convert.ToDecimal(tempDate)))
                                {
                                    // The rollback ends the transaction before the early return.
                                    trans.Rollback();
                                    return new ReturnModel() { Code = 0, Datas = GetErrorResponse("折扣权限不够！") };
                                }
                            }
                            else
                            {
                                tempDate = 100;
                            }
                        }

                        // Only lines whose dish is marked ch_discount 'Y' on the menu and that are
                        // not presents, not consult, not special or favourable, unpaid and
                        // non-zero in price take the new ratio. The member number is cleared
                        // because the order ratio replaces the member discount. The same batch
                        // removes type '2' log rows and journals the ratio with SQL string
                        // concatenation (||).
                        comm.CommandText = @"
                                               Update selrofen_u_tmp_orderdish Set int_discount = @ratio, vch_memberno = null 
                                               where rtrim(ch_dishno) in ( select rtrim(ch_dishno) From selrofen_bt_dish where  rtrim(ch_discount) = 'Y' ) and rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno
                                               and ch_presentflag = 'N' and ch_consult = '0' and ch_specialflag = 'N' 
                                               and isnull(ch_faviurable,'N') = 'N' and isnull(ch_payno,'')=''  and (num_price + num_price_add) <> 0;
                                               
                                               Delete  from selrofen_u_orderdish_log 
                                               where int_orderflow in (select int_flowID from selrofen_u_tmp_orderdish where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno and isnull(ch_payno,'')='')  and ch_type = '2';
                                               
                                               InSert Into t_sys_journal(vch_module, vch_function, vch_description, vch_billtype, vch_billno, vch_operid, vch_powerid, dt_operdate, vch_computer)
                                               Values ('结算折扣', '结算', '使用整单折扣，折扣值为：' || @ratio, '结算', @billno, @operid, '', @operdate, 'IPAD')";
                        // The ratio is bound as the request's raw string, and the operation time
                        // is bound as local-time text.
                        SetParameters(comm, "@ratio", discount.DiscountRatio, "@billno", billno, "@tableno", discount.TableNo, "@operid", discount.OperId, "@operdate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        comm.ExecuteNonQuery();
                    }

                    // discountTemp stays 0 when the sum query gives no value.
                    discountTemp = 0;

                    // Recomputes the payable total of the bill's non-present lines as ((ordered
                    // minus returned) times price plus add-on) times int_discount percent: for 2
                    // ordered, 0 returned, price 50, add-on 0 and discount 80, this is (2 * 50 +
                    // 0) * 80 * 0.01 = 80.
                    comm.CommandText = @"select sum( ((num_num - num_back) * num_price + num_price_add) * int_discount * 0.01 )
	                                                       from selrofen_u_tmp_orderdish
	                                                       where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno and ch_presentflag='N'";
                    SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo);
                    tempDate = comm.ExecuteScalar();
                    if (tempDate != null)
                    {
                        discountTemp = Convert.ToDecimal(tempDate);
                    }
                    // Both the apply and cancel paths end here, so the table's num_cost always
                    // reflects the discount state just written.
                    comm.CommandText = "Update selrofen_u_tmp_table Set num_cost = @cost where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno";
                    SetParameters(comm, "@cost", discountTemp, "@billno", billno, "@tableno", discount.TableNo);
                    comm.ExecuteNonQuery();

                    string vchdisproject = "";
                    // The label embeds the requested ratio text, so the cancel path also records a
                    // label containing "100".
                    vchdisproject = "全单" + discount.DiscountRatio.ToString() + "折";

                    comm.CommandText = "update selrofen_u_master set vch_disproject = @disproject where rtrim(ch_billno) = @billno";
                    SetParameters(comm, "@disproject", vchdisproject, "@billno", billno);
                    comm.ExecuteNonQuery();
                    // The commit comes only after the label update, so a failure at any earlier
                    // step leaves nothing written.
                    trans.Commit();
                    // Code is 0 on both success and error returns; the outcome is carried by the
                    // response placed in Datas.
                    return new ReturnModel() { Code = 0, Datas = GetSuccessResponse("折扣成功！") };
                }
                catch (Exception ext)
                {                    
                    // Any exception rolls back every change made so far, and the full exception
                    // text is appended to the returned error message.
                    trans.Rollback();
                    return new ReturnModel() { Code = 0, Datas = GetErrorResponse("整单折扣失败!" + ext.ToString()) };
                }
            }            
        }
        /// <summary>
        /// 方案折扣
        /// </summary>
        /// <param name="discount"></param>
        /// <returns></returns>
        private ReturnModel Project(DiscountManageInfo discount)
        {
            // Uses the same pattern as Whole: one connection, reused commands and a single commit
            // at the end.
            using (DbTransaction trans = _dbHelper.BeginTransaction(IsolationLevel.ReadCommitted))
            {               
                try
                {
                    DbCommand comm = trans.Connection.CreateCommand();               
                    comm.Transaction = trans;
                    
                    string billno = string.Empty;
                    comm.CommandText = "select ch_billno from selrofen_bt_table where ch_tableno = @tableno";
                    SetParameters(comm, "@tableno", discount.TableNo);
                    object query = comm.ExecuteScalar();
                    if (query == null)
                    {
                        return new ReturnModel() { Code = 0, Datas = GetErrorResponse("餐桌未开台，不能折扣！") };
                    }
                    else
                    {
                        billno = query.ToString();
                    }

                    // The plan must exist under this number; its name is read only to test for
                    // existence.
                    comm.CommandText = @"	SELECT vch_projectname  FROM selrofen_bt_project WHERE ch_projectno = @plan";
                    SetParameters(comm, "@plan", discount.DiscountPlan);
                    query = comm.ExecuteScalar();
                    if (query == null)
                    {
                        trans.Rollback();
                        return new ReturnModel() { Code = 0, Datas = GetErrorResponse("折扣方案不存在！") };
                    }


                    if (discount.OperId != "0000")
                    {
                        // The plan's deepest discount is the minimum int_discount over its detail
                        // rows, and this is the value compared against the operator's limit.
                        comm.CommandText = "Select min(int_discount) from selrofen_bt_project_detail where ch_projectno = @plan";
                        SetParameters(comm, "@plan", discount.DiscountPlan);
                        query = comm.ExecuteScalar();
                        if (query == null)
                        {
                            trans.Rollback();
                            return new ReturnModel() { Code = 0, Datas = GetErrorResponse("折扣方案不存在！") };
                        }

                        comm.CommandText = "Select int_discount from selrofen_sys_operator where vch_operID = @operid";
                        SetParameters(comm, "@operid", discount.OperId);
                        object query3 = comm.ExecuteScalar();
                        if (query3 == null)
                        {
                            // An operator with no row is treated as having limit 100, which passes
                            // only when the plan's lowest detail ratio is 100 or more.
                            query3 = 100;
                        }
                        
                        // The plan is refused when the operator's limit is above its lowest ratio:
                        // a limit of 80 against a lowest detail of 70 is rejected, while a lowest
                        // detail of 85 is allowed.
                        if (Convert.ToDecimal(query3) > Convert.ToDecimal(query))
                        {
                            trans.Rollback();
                            return new ReturnModel() { Code = 0, Datas = GetErrorResponse("操作员折扣权限不够！") };
                        }

                    }

                    // The moment is captured once as text so that the plan time-window check and
                    // the journal row share it.
                    string dt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Earlier discounts on the bill's unpaid non-consult lines are reset to 100
                    // before the plan is applied, so lines the plan does not match end up
                    // undiscounted.
                    comm.CommandText = @"Update selrofen_u_tmp_orderdish Set int_discount = 100
	                                                      where rtrim(ch_billno) = @billno and rtrim(ch_tableno) like @tableno
	                                                      and int_discount <> 100 and (isnull(ch_payno,'')='' or ch_payno = '') and ch_consult = '0';";
                    SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo);
                    comm.ExecuteNonQuery();
                    // Special-price lines flagged in both columns go back to num_price_org,
                    // mirroring the cancel path in Whole.
                    comm.CommandText = @"Update selrofen_u_tmp_orderdish set num_price = num_price_org,ch_specialflag = 'N', ch_specialflag_m = 'N'
	                                                    where rtrim(ch_billno) = @billno and rtrim(ch_tableno) like @tableno  and isnull(ch_payno,'')='' 
	                                                    and ch_specialflag = 'Y' AND ch_specialflag_m = 'Y'
	                                                    and isnull ( ch_alreadypay, 'N' ) = 'N';";
                    SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo);
                    comm.ExecuteNonQuery();
                    comm.CommandText = @"select int_flowid from selrofen_u_tmp_orderdish
	                                                    where rtrim(ch_billno) = @billno and (isnull(ch_payno,'')='' or ch_payno = '') and rtrim(ch_tableno) like @tableno;";
                    SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo);
                    // Type '2' log rows are deleted one unpaid line at a time, through a second
                    // command because the reader keeps comm busy.
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        DbCommand comm2 = trans.Connection.CreateCommand();                   
                        comm2.Transaction = trans;
                        while (reader.Read())
                        {
                            comm2.CommandText = @"delete from selrofen_u_orderdish_log where int_orderflow = @flowid and ch_type = '2';";
                            SetParameters(comm2, "@flowid", Convert.ToInt32(reader["int_flowid"]));
                            comm2.ExecuteNonQuery();
                        }
                    }

                    // ldt_begin keeps the date part; characters 11 to 18 of the formatted text
                    // give ltm_begin as HH:mm:ss.
                    DateTime dtime = Convert.ToDateTime(dt);
                    string ldt_begin = dtime.ToString("yyyy-MM-dd");

                    DateTime d = Convert.ToDateTime(dt);
                    string ltm_begin = dtime.ToString("yyyy-MM-dd HH:mm:ss").Substring(11, 8);
                    
         // Selects eligible unpaid lines whose dish type has a detail row in the plan, limited to
         // plans whose date range includes today. When dt_begintime is later than dt_endtime the
         // window crosses midnight, so begin 22:00 and end 02:00 match 23:30 through the first
         // branch and 01:00 through the second. The weekday test joins the seven day flags
         // starting with Sunday and takes the character at strftime('%w') + 1, so Wednesday (3)
         // reads position 4, the ch_wed flag.
         comm.CommandText = @"Select distinct a.int_flowID,a.ch_dishno,b.ch_discount,c.int_discount,d.ch_dishflag,a.int_discount,a.num_price, a.num_price_org, a.ch_suitflag
            from selrofen_u_tmp_orderdish a, selrofen_bt_dish b, selrofen_bt_project_detail c, selrofen_bt_project d
            Where (rtrim(a.ch_dishno) = rtrim(b.ch_dishno) and rtrim(b.ch_typeno) = rtrim(c.ch_typeno) and rtrim(c.ch_projectno) = rtrim(d.ch_projectno) and rtrim(c.ch_projectno) = @plan)
            and (rtrim(a.ch_billno) = @billno and rtrim(a.ch_tableno) like @tableno)
            and (ifNull(a.ch_payno,'')='' or a.ch_payno = '')
            and (a.ch_presentflag = 'N' and rtrim(a.ch_consult) = '0' and a.ch_specialflag = 'N' and isnull(a.ch_faviurable,'N') = 'N' and a.ch_specialflag <> 'H' and (a.num_price +a.num_price_add) <> 0)
            and strftime('%Y-%m-%d',d.dt_begin,'localtime') <= @day and strftime('%Y-%m-%d',d.dt_end,'localtime') >= @day
            aND (
            (
            time(dt_begintime) > time(dt_endtime) 
            and  ( 
            @time between time(dt_begintime) and '23:59:59'
            or @time between '00:00:00' and time(dt_endtime) 
            ))
            OR (@time between time(dt_begintime) and time(dt_endtime)))
            and substr(isnull(d.ch_sun,'N') || isnull(d.ch_mon,'N') || isnull(d.ch_tues,'N') || isnull(d.ch_wed,'N')
            ||  isnull(d.ch_thurs,'N') || isnull(d.ch_friday,'N') || isnull(d.ch_sat,'N'),(strftime('%w','now','localtime') + 1),1) = 'Y'
            Order by a.int_flowID";
                    // Values are trimmed because the SQL compares them against rtrim'd columns;
                    // @day and @time must use the same text formats that strftime and time()
                    // produce.
                    SetParameters(comm, "@plan", discount.DiscountPlan.Trim(), "@billno", billno.Trim(), "@tableno", discount.TableNo.Trim(), "@day", ldt_begin, "@time", ltm_begin);

                    using (DbDataReader drdata = comm.ExecuteReader())
                    {
                        DbCommand comm2 = trans.Connection.CreateCommand();
                        comm2.Transaction = trans;
                        while (drdata.Read())
                        {
                            // A plan with ch_dishflag 'Y' discounts only dishes marked ch_discount
                            // 'Y', a plan with 'N' discounts every matched dish, and any other
                            // flag value skips the line.
                            if ((drdata["ch_dishflag"].ToString().Trim() == "Y" && drdata["ch_discount"].ToString().Trim() == "Y") || drdata["ch_dishflag"].ToString().Trim() == "N")
                            {
                                // Only ratios strictly between 0 and 100 are applied, and applying
                                // one also restores num_price_org; a value of 0 or 100 leaves the
                                // line at the 100 set earlier.
                                if (Convert.ToInt32(drdata["int_discount"]) > 0 && Convert.ToInt32(drdata["int_discount"]) < 100)
                                {
                                    comm2.CommandText = "Update selrofen_u_tmp_orderdish Set int_discount = @discount,num_price = num_price_org where int_flowid = @flowid";
                                    SetParameters(comm2, "@flowid", drdata["int_flowID"], "@discount", Convert.ToInt32(drdata["int_discount"]));
                                    comm2.ExecuteNonQuery();
                                }

                                // Lines flagged ch_suitflag 'Y' get price 0 whether or not a ratio
                                // was applied above.
                                if (drdata["ch_suitflag"].ToString().Trim() == "Y")
                                {
                                    comm2.CommandText = @"Update selrofen_u_tmp_orderdish Set num_price = 0  WHERE int_flowid = @flowid and ch_suitflag='Y' AND rtrim(ch_dishno) = @dishno";
                                    SetParameters(comm2, "@flowid", drdata["int_flowID"], "@dishno", drdata["ch_dishno"].ToString().Trim());
                                    comm2.ExecuteNonQuery();
                                }
                            }    
                        }
                    }

                    // Costs are recomputed for each distinct table number carried by the bill's
                    // lines that matches @tableno.
                    comm.CommandText = "Select distinct ch_tableno from selrofen_u_tmp_orderdish where rtrim(ch_billno) = @billno and rtrim(ch_tableno) like @tableno";
                    SetParameters(comm, "@billno", billno, "@tableno", discount.TableNo);
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        DbCommand comm3 = trans.Connection.CreateCommand();
                        comm3.Transaction = trans;
                        while (reader.Read())
                        {                                
                            // num_cost is set from ldec_amount, the discounted total of
                            // non-present lines: for example 3 ordered at price 20 with discount
                            // 90 gives 3 * 20 * 90 * 0.01 = 54.
                            comm3.CommandText = @"select 
			                                 sum((num_num - num_back) * num_price + num_price_add) as ldec_cost,
			                                 sum( case when ch_presentflag = 'Y' then 0 else ((num_num - num_back) * num_price + num_price_add) * int_discount * 0.01 end) as ldec_amount,
			                                 sum( case when ch_presentflag = 'Y' then 0 else ( ( num_num - num_back ) *  num_price + num_price_add ) * ( 100 - int_discount) * 001 end ) as ldec_discount,
			                                 sum ( case  when ch_presentflag = 'Y' then ((num_num - num_back) * num_price + num_price_add) else 0  end ) as ldec_present
		                                     from selrofen_u_tmp_orderdish
		                                     where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno";
                            SetParameters(comm3, "@billno", billno, "@tableno", reader["ch_tableno"].ToString().Trim());
                            // ai_dec_amount stays 0 if the sum row cannot be read.
                            decimal ai_dec_amount = 0;
                            using (DbDataReader dr = comm3.ExecuteReader())
                            {
                                if (dr.Read())
                                {
                                    decimal ldec_cost = Convert.ToDecimal(dr["ldec_cost"]);
                                    decimal ldec_amount = Convert.ToDecimal(dr["ldec_amount"]);
                                    decimal ldec_discount = Convert.ToDecimal(dr["ldec_discount"]);
                                    decimal ldec_present = Convert.ToDecimal(dr["ldec_present"]);
                                    ai_dec_amount = ldec_amount;
                                }
                            }
                            comm3.CommandText = "Update selrofen_u_tmp_table  Set num_cost = @cost where rtrim(ch_billno) = @billno and rtrim(ch_tableno) = @tableno";
                            SetParameters(comm3, "@cost", ai_dec_amount, "@billno", billno, "@tableno", reader["ch_tableno"].ToString().Trim());
                            comm3.ExecuteNonQuery();
                        }
                        // The journal row and the plan label are written once, after all tables
                        // have been processed, and still inside the transaction.
                        comm3.CommandText = @"InSert Into t_sys_journal(vch_module, vch_function, vch_description, vch_billtype, vch_billno, vch_operid, vch_powerid, dt_operdate, vch_computer)
	                                     Values ('结算折扣', '结算','使用折扣方案' || @plan || '进行折扣', '结算', @billno, @operid, '', @operdate, 'IPAD')";
                        SetParameters(comm3, "@plan", discount.DiscountPlan, "@billno", billno, "@operid", discount.OperId, "@operdate", dt);
                        comm3.ExecuteNonQuery();
                        // Here the plan number itself becomes the discount label, stored on the
                        // selrofen_u_tmp_master row.
                        comm3.CommandText = "update selrofen_u_tmp_master set vch_disproject = @plan where ch_billno = @billno";
                        SetParameters(comm3, "@plan", discount.DiscountPlan, "@billno", billno);
                        comm3.ExecuteNonQuery();
                        
                        // This single commit makes the reset, plan prices, log deletions, costs,
                        // journal row and label permanent together.
                        trans.Commit();
                        return new ReturnModel() { Code = 0, Datas = GetSuccessResponse("折扣成功！") };
                    }
                }
                catch (Exception ext)
                {                    
                    // Any exception rolls back all plan changes, and the exception text is
                    // appended to the returned error message.
                    trans.Rollback();
                    return new ReturnModel() { Code = 0, Datas = GetErrorResponse("方案折扣失败： " + ext.ToString()) };
                }
            }            
        }
    }
}
