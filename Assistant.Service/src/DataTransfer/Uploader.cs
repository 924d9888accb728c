/*
 * Reads pending rows from local database tables, sends them through a transfer service and then
 * flags the sent rows locally so later runs skip them. The constructor fixes a default table list
 * once. UploadData walks that list, or one the caller passes, in order. For each table it builds a
 * query, loads a DataTable and puts ch_branchno into its key. It then uploads the rows whole or in
 * chunks and marks them through ch_upflag or ch_trans by primary key. The day-sumup date range is
 * kept on the instance and read by later tables, so list order matters. UpdateLocalTranFlag then
 * marks the update-log entries for selrofen_bt_dish_special.
 */
using Assistant.Kernel;
using Assistant.Service.Models.DataTransfer;
using EVMETOR.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;

namespace Assistant.Service.DataTransfer
{
    /// <summary>
    /// An instance keeps one transfer service, one database helper and the day-sumup range for its
    /// whole life, so repeated UploadData calls on the same instance share that range.
    /// </summary>
    public class Uploader
    {
        /// <summary>
        /// Upload returns a bool. Only on true are the sent rows flagged locally.
        /// </summary>
        private DataTransferService _transferService;
        /// <summary>
        /// Every local read, schema check and flag update in this class goes through this helper,
        /// on SqlEnvironment.ConnectionString.
        /// </summary>
        private SqlDbHelper _itemHelper;
        /// <summary>
        /// Default table list, built once in the constructor. UploadData uses it when called with
        /// no list.
        /// </summary>
        private IList<TransferModel> _uploadTables;
        /// <summary>
        /// Filled in only when selrofen_u_day_sumup is uploaded, and kept for later tables and later
        /// calls on this instance. Until then the range covers only the first instant of
        /// 2000-01-01.
        /// </summary>
        private string _begindate = "2000-01-01";
        /// <summary>
        /// Upper end of the day-sumup range, set together with _begindate from the same load. It is
        /// inclusive, because the checkout query compares with &lt;=.
        /// </summary>
        private string _enddate = "2000-01-01";
        public Uploader()
        {
            // Created once and reused for every table and every call.
            _transferService = new DataTransferService();
            _itemHelper = new SqlDbHelper(SqlEnvironment.ConnectionString);
            // The exclusion uses string.Contains on one comma-joined string, so it is a substring
            // test. Any table whose name appears anywhere inside that text is dropped. Because of
            // this, the query branches further down for these five tables only run when a caller
            // passes a list that contains them.
            _uploadTables = TransferUtility
                                .GetUploadData()
                                .Where(x =>
                                 {
                                     //注销收银系统后很多表在提供线硬件工作时依然需要上传 
                                     return !"selrofen_bt_tableInfo,selrofen_sys_emp,selrofen_bt_table_type,selrofen_bt_table,selrofen_bt_waitertable".Contains(x.FromTableName);
                                 })
                                .ToList();
        }

        /// <summary>
        /// 上传数据
        /// </summary>
        /// <param name="listmodel"></param>
        public void UploadData(IList<TransferModel> listmodel = null)
        {
            // Restarted for each table so that the logged time covers only that table's query,
            // upload and flag update.
            Stopwatch innerWatch = new Stopwatch();
            if (listmodel == null)
            {
                // A caller's list replaces the default one completely. An empty list uploads
                // nothing and only logs completion.
                listmodel = _uploadTables;
            }
            // Read once per call, so a change to Transfer_month takes effect on the next call.
            string month = DbValueHelper.GetkeyValue("Transfer_month", "");
            foreach (var transModel in listmodel)
            {
                string tableName = transModel.FromTableName;
                // When Transfer_month is set and is not "1", only the four stock tables named here
                // are processed and every other table is skipped. For example, month "3" uploads
                // selrofen_st_month_sumup but skips selrofen_u_handover. When it is empty or "1", every
                // table in the list is processed.
                if (!(string.IsNullOrEmpty(month) || month == "1" || tableName == "selrofen_st_material_io_flow_upload" || tableName == "selrofen_st_material_price"
                    || tableName == "selrofen_st_month_sumup"
                    || tableName == "selrofen_st_month_sumup_detail"))
                    continue;
                // A failure in one table is logged in the catch below and the loop moves on to the
                // next table.
                try
                {
                    // Row count above which the table is sent in chunks of this size. It is
                    // lowered to 10 for selrofen_u_checkout_master and to 1 for
                    // selrofen_u_day_sumup. With 250 rows and 100, the chunks hold 100, 100 and 50
                    // rows.
                    int piChunk = 100;
                    // Data is filled in just before each upload. Min and Max are set only by the
                    // two log-window branches below.
                    DataItem item = new DataItem
                    {
                        TableName = tableName,
                        BranchNo = SqlEnvironment.BranchNo,
                        DispalyName = transModel.Description,
                    };

                    // Restart resets the stopwatch to zero for this table.
                    innerWatch.Restart();

                    //目前使用的数据都含有ch_upflag字段 如果没有则告知开发维护人员进行调整

                    string sql = $"select  a.* from {tableName} as a where isnull(upper(a.ch_upflag),'N') = 'N'"; //条件 需要上传

                    // A table-specific branch below replaces this query when one matches. The
                    // final branch replaces it only when the table has no ch_upflag column.
                    if (transModel.IsAll) { sql = $"select  a.* from {tableName} as a where 1 = 1 "; }

                    //表自定义条件扩展
                    if (tableName == "selrofen_u_handover")  //交款表
                    {
                        // Only handover rows with ch_flag 'Y' are sent, on top of the pending-flag
                        // test.
                        sql = $"select  a.* from {tableName} as a where isnull(upper(a.ch_upflag),'N') = 'N' and ch_flag = 'Y'";
                    }
                    else if (tableName == "selrofen_u_togo")
                    {
                        // Only takeaway orders with no ch_payno are sent. Because this branch
                        // comes first, a later branch naming selrofen_u_togo is never reached for this
                        // table.
                        sql = $"select  a.* from {tableName} as a where  isnull(upper(a.ch_upflag),'N')='N'  and isnull(ch_payno,'') = ''";
                    }
                    else if (tableName == "selrofen_st_material_num")
                    {
                        // Always the whole table, whatever IsAll or the flags say.
                        sql = $"select  a.* from {tableName} as a where 1 = 1 ";
                    }
                    else if (tableName == "selrofen_st_chain_master")
                    {
                        // Takes rows of type 'Y' not yet transferred: this branch's own rows in
                        // state 'Y' and other branches' rows in state 'Z'. The union adds this
                        // branch's type 'K' rows in state 'Y'. Both halves read the same table, so
                        // their columns line up, and UNION drops rows that both halves return.
                        sql = $@"select  a.* from {tableName} as a where isnull(ch_trans,'N') = 'N' and  ch_type = 'Y'
                                              AND (
                                                      (
                                                          ch_branchno = '{SqlEnvironment.BranchNo}'
                                                          AND ch_state = 'Y'
                                                      )
                                                      OR (
                                                             ch_branchno <> '{SqlEnvironment.BranchNo}'
                                                             AND ch_state = 'Z'
                                                         )
                                                    )
                                                union 
                                                select * from selrofen_st_chain_master where ch_type ='K' and ch_branchno ='{SqlEnvironment.BranchNo}' and ch_state ='Y' and ch_trans ='N' 
                                                  ";
                    }
                    else if (tableName == "selrofen_st_voucher_master")
                    {
                        // Only approved vouchers (ch_state 'Y') of type 'E' or 'B' that are still
                        // unflagged.
                        sql = $@" select * from {tableName} where ch_state = 'Y' and isnull(ch_upflag,'N') = 'N' and (ch_type='E' or ch_type='B') ";
                    }
                    else if (tableName == "selrofen_st_pd_master")
                    {
                        // Stock-count headers are sent once dt_audit is filled, while ch_state is
                        // still 'N'.
                        sql = $@" select *  from selrofen_st_pd_master where ch_state = 'N' and isnull(ch_upflag,'N') = 'N' and dt_audit is not null ";
                    }
                    else if (tableName == "selrofen_st_provider" || tableName == "selrofen_st_provider_type")
                    {
                        // All of this branch's rows on every run, with no flag filter. These two
                        // tables are also kept out of chunking below.
                        sql = $"select  a.* from {tableName} as a where ch_branchno = '{SqlEnvironment.BranchNo}'";
                    }
                    else if (tableName == "selrofen_st_material_io_flow")
                    {
                        // Puts the branch number in front as ch_branchno_io. The table's own
                        // columns follow it unchanged.
                        sql = $"select  '{SqlEnvironment.BranchNo}' as ch_branchno_io, a.* from {tableName} as a where  isnull(ch_upflag,'N') = 'N' ";
                    }
                    else if (tableName == "selrofen_u_checkout_master" || tableName == "selrofen_u_togo")
                    {
                        // Smaller chunks for checkout rows. Only selrofen_u_checkout_master
                        // reaches this branch.
                        piChunk = 10;
                        // Uses the day-sumup range captured earlier in this same call. So
                        // selrofen_u_day_sumup must come before this table in the list, or only rows
                        // flagged 'N' and rows on the default date are matched.
                        sql = $"select  a.* from {tableName} as a where (dt_operdate >= '{_begindate}' AND dt_operdate <= '{_enddate}') OR ISNULL( a.ch_upflag,'') = 'N' ";
                    }
                    else if (tableName == "selrofen_bt_table_type")
                    {
                        // The branch number is taken from the first row of selrofen_sys_company, so
                        // head office can key the table types by branch.
                        sql = $@"  SELECT 'ch_branchno' = (select top 1 ch_branchno from selrofen_sys_company),
			                                                selrofen_bt_table_type.ch_typeno,   
                                                         selrofen_bt_table_type.vch_typename,   
                                                         selrofen_bt_table_type.vch_picname,   
                                                         selrofen_bt_table_type.ch_pricekind,   
                                                         selrofen_bt_table_type.ch_service_mode,   
                                                         selrofen_bt_table_type.ch_serviceflag,   
                                                         selrofen_bt_table_type.int_start_minute,   
                                                         selrofen_bt_table_type.num_start_amount,   
                                                         selrofen_bt_table_type.int_unit_minute,   
                                                         selrofen_bt_table_type.num_unit_amount,   
                                                         selrofen_bt_table_type.int_over,   
                                                         selrofen_bt_table_type.num_ration,   
                                                         selrofen_bt_table_type.int_rate,   
                                                         selrofen_bt_table_type.num_max_service,   
                                                         selrofen_bt_table_type.ch_low_mode,   
                                                         selrofen_bt_table_type.num_lowcost,   
                                                         selrofen_bt_table_type.int_begin_time,   
                                                         selrofen_bt_table_type.ch_service_discountflag,   
                                                         selrofen_bt_table_type.ch_period_mode,   
                                                         selrofen_bt_table_type.ch_service_lower,   
                                                         selrofen_bt_table_type.int_person_from,   
                                                         selrofen_bt_table_type.int_person_to,   
                                                         selrofen_bt_table_type.ch_queue_prefix  
                                                    FROM selrofen_bt_table_type   
 ";
                    }
                    else if (tableName == "selrofen_sys_emp")
                    {
                        // vch_empno_hq is built as "hb" + branch + trimmed employee number. Branch
                        // "0101" and employee " 12 " give "hb010112". The derived table B holds
                        // one row, so the comma join adds the company columns to every employee.
                        sql = $@" SELECT 'vch_empno_hq' ='hb' + B.ch_branchno + RTRIM(LTRIM(vch_empno)),
			                                vch_empno,
			                                vch_empname,
			                                vch_duty,
			                                ch_state,
			                                ch_branchno,
			                                'vch_branchname' = b.vch_company,
			                                ch_waiterflag,
			                                ch_saleflag,
			                                ch_outflag,
			                                 ch_markflag,
			                                 ch_operflag,
			                                 vch_handtel,
			                                 ch_storeflag,
			                                 ch_stockflag,
			                                 ch_cookflag,openid,vch_password,A.ch_depositno,A.ch_depositno_hq
                                    FROM selrofen_sys_emp A, (select top 1 ch_branchno,vch_company from selrofen_sys_company) B ";
                    }
                    else if (tableName == "selrofen_bt_dish_suit")
                    {
                        // The local int_flowID is renamed int_flowID_br and the branch number from
                        // the company table is added. No flag column is selected, so every row is
                        // read each time.
                        sql = $@" SELECT [int_flowID] AS int_flowID_br,
'ch_branchno' = (select top 1 ch_branchno from selrofen_sys_company)
      ,[int_suititem]
      ,[ch_suitno]
      ,[ch_dishno]
      ,[vch_spec]
      ,[num_num]
      ,[num_price_add]
      ,[ch_default]
  FROM [dbo].[selrofen_bt_dish_suit] ";
                    }
                    else if (tableName == "selrofen_bt_table")
                    {
                        // The branch number is taken from the first row of selrofen_sys_company, as
                        // for the table types.
                        sql = $@"  SELECT 'ch_branchno' = (select top 1 ch_branchno from selrofen_sys_company),   
         selrofen_bt_table.ch_tableno,   
         selrofen_bt_table.vch_tablename,   
         selrofen_bt_table.ch_typeno,   
         selrofen_bt_table.ch_areano,   
         selrofen_bt_table.int_person,   
         selrofen_bt_table.ch_stopflag,   
         selrofen_bt_table.ch_present_mode,   
         selrofen_bt_table.num_value  
    FROM selrofen_bt_table ";
                    }
                    else if (tableName == "selrofen_bt_waitertable")
                    {
                        // Whole table, and always uploaded in one piece because it is kept out of
                        // chunking below.
                        sql = $@" select *  from {tableName} ";
                    }
                    else if (tableName == "selrofen_sys_parameter")
                    {
                        // LIKE with no % matches a single name, though '_' in the pattern matches
                        // any one character. The name is returned with the branch appended, so for
                        // branch "0101" it becomes "sisspay_id_0101". The key is set on
                        // vch_parameter further down.
                        sql = $@"SELECT vch_parameter + '_{item.BranchNo}' AS vch_parameter,
                                               vch_value,
                                               vch_explain
                                        FROM dbo.selrofen_sys_parameter
                                        WHERE vch_parameter LIKE 'sisspay_id';";
                    }
                    else if (tableName == "selrofen_dish_priceflow_master")
                    {
                        // Price-flow headers not yet transferred, leaving out rows whose
                        // ch_branchno is '0000'.
                        sql = $@" select *  from {tableName} where isnull(ch_trans,'N') = 'N' and ch_branchno != '0000' ";
                    }
                    else if (tableName == "t_m_sale_detail")
                    {
                        //2021-4-15 门店这边这个是会员储值销售，只需要上传会员的数据 店内的在本地走会员的储值
                        if (SqlEnvironment.IsWCT3)
                        {
                            // With IsWCT3 set, a row must also have ch_trans 'Y' before it is
                            // sent. int_flowid is returned a second time as int_flowid_br.
                            sql = $@" select int_flowid,vch_memberno,ch_billno ,ch_tableno , int_id , num_sale ,ch_deposit_mode , vch_RedOperid , ch_pay_mode, vch_operID , dt_operdate ,
                                                ch_branchno ,  ch_kind ,   ch_trans ,  int_cnt ,  ch_upflag , vch_saleno ,      ch_can ,      vch_billno , dt_operdate_o ,int_flowid as int_flowid_br from {tableName} 
                                                 where ch_can = 'Y' and ch_trans = 'Y' and ch_upflag = 'N' and ch_deposit_mode in ( '2','3','4') ";
                        }
                        else
                        {
                            // Same columns as above, but without the ch_trans condition.
                            sql = $@" select int_flowid,vch_memberno,ch_billno ,ch_tableno , int_id , num_sale ,ch_deposit_mode , vch_RedOperid , ch_pay_mode, vch_operID , dt_operdate ,
                                                ch_branchno ,  ch_kind ,   ch_trans ,  int_cnt ,  ch_upflag , vch_saleno ,      ch_can ,      vch_billno , dt_operdate_o ,int_flowid as int_flowid_br from {tableName} 
                                                 where ch_can = 'Y' and ch_upflag = 'N' and ch_deposit_mode in ( '2','3','4') ";
                        }
                    }
                    else if (tableName == "selrofen_bt_tableInfo")
                    {
                        // A snapshot of every table that is not stopped, stamped with the current
                        // time. int_stateflag is 1 when the table has open entries (ch_state '1')
                        // in selrofen_u_tmp_table, otherwise 0. The cost and person counts are summed
                        // per table and are 0 when the table has none.
                        sql = string.Format(@"SELECT '{0}' AS ch_branchno,
                                                   a.[ch_tableno] AS ch_tableno,
                                                   a.[vch_tablename] AS vch_tablename,
                                                   a.[int_person] AS int_person_max,
                                                   '{1}' AS dt_opertime,
                                                   CASE
                                                       WHEN b.[ch_tableno] IS null  THEN
                                                           0
                                                       ELSE
                                                           1
                                                   END AS int_stateflag,
                                                   isnull(b.num_cost, 0) AS num_cost,
                                                   isnull(b.int_person, 0) AS int_person
                                            FROM [selrofen_bt_table] AS a
                                             LEFT JOIN  (
                                                    SELECT ch_tableno,
                                                           SUM(num_cost) AS num_cost,
                                                           SUM(int_person) AS int_person
                                                    FROM selrofen_u_tmp_table
                                                    WHERE ch_state = '1'
                                                    GROUP BY ch_tableno
                                                ) b  ON a.ch_tableno = b.ch_tableno
                                                WHERE ISNULL(a.ch_stopflag, 'N') = 'N' 
                                            ORDER BY a.ch_tableno;", item.BranchNo, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else if (tableName == "selrofen_bt_dish_special")
                    {
                        //这里使用loglow进行特殊处理，当时没有特殊处理无法同步删除 门市【不是一个品牌那么多门市周围数据的时间比较】
                        var dt = _itemHelper.GetDataTable($@"SELECT ISNULL(MIN(int_flowId), 0),
                                                                               ISNULL(MAX(int_flowId), 0)
                                                                        FROM t_hq_table_update_log
                                                                        WHERE ch_branchno = '{SqlEnvironment.BranchNo}'
                                                                              AND vch_tablename = 'selrofen_bt_dish_special'
                                                                              AND (
                                                                                      ch_type = 'I'
                                                                                      OR ch_type = 'U'
                                                                                       OR ch_type = 'D' 
                                                                                  )
                                                                              AND ch_trans = 'N';");

                        // Window of pending log ids for this branch. Both stay 0 when nothing is
                        // pending, because ISNULL turns an empty MIN/MAX into 0.
                        int min = 0, max = 0;

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Cells that fail to convert fall back to 0 through the default given
                            // to TryConvert.
                            min = dt.Rows[0][0].TryConvert<int>(0);
                            max = dt.Rows[0][1].TryConvert<int>(0);

                        }
                        // Kept on the item so that UpdateLocalTranFlag marks exactly this window.
                        // With pending ids 40 to 55, an entry logged as id 56 during the upload
                        // stays 'N' and goes out next run.
                        item.Min = min;
                        item.Max = max;


                        // Driven by the log, not by the special-price table. The LEFT JOIN keeps
                        // log rows whose price row no longer exists, such as deletes; for those
                        // the b columns are null, but logType and int_key4 still say what changed.
                        // ch_branchno is a literal, not a column.
                        sql = $@"SELECT '{SqlEnvironment.BranchNo}' ch_branchno,
                                                       ch_dishno,
                                                       vch_spec,
                                                       num_price1,
                                                       num_price2,
                                                       num_price3,
                                                       num_m_price1,
                                                       num_m_price2,
                                                       num_m_price3,
                                                       dt_begin,
                                                       dt_end,
                                                       dt_starttime,
                                                       dt_endtime,
                                                       ch_sun,
                                                       ch_mon,
                                                       ch_tues,
                                                       ch_wed,
                                                       ch_thurs,
                                                       ch_friday,
                                                       ch_sat,
                                                       b.int_flowID AS int_flowID_br,
                                                       ch_m_typeno,
                                                       no,
                                                       ch_stopflag,
                                                       vch_operid,
                                                       b.dt_operdate,
                                                       b.ch_type,
	                                                   a.ch_type AS logType,
                                                    --   a.int_flowId as logflowId,
	                                                   a.int_key4 AS int_key4
                                                FROM t_hq_table_update_log a 
                                                LEFT JOIN selrofen_bt_dish_special b ON a.int_key4 = b.int_flowID   AND a.vch_tablename = 'selrofen_bt_dish_special'
                                                 WHERE a.ch_branchno = '{SqlEnvironment.BranchNo}'
        
                                                          AND (
                                                                  a.ch_type = 'I'
                                                                  OR a.ch_type = 'U'
				                                                  OR a.ch_type = 'D'
                                                              )
                                                          AND a.ch_trans = 'N'
                                                          AND a.int_flowId
                                                          BETWEEN {min} AND {max}";
                    }
                    /*---该表只会增加不更新改数据 另外日志记录不完整  所以使用仅仅如下方式记录---*/
                    else if (tableName == "selrofen_st_material_io_flow_upload")
                    {
                        // Id window of rows still flagged 'N'. It is (0, 0) when there are none,
                        // which matches no rows as long as real ids start above 0.
                        var dt = _itemHelper.GetDataTable($@"SELECT ISNULL(MIN(int_flowId), 0),
                                                                               ISNULL(MAX(int_flowId), 0)
                                                                        FROM selrofen_st_material_io_flow_upload
                                                                        WHERE ch_upflag = 'N' ;");

                        int min = 0, max = 0;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            min = dt.Rows[0][0].TryConvert<int>(0);
                            max = dt.Rows[0][1].TryConvert<int>(0);
                        }
                        // Stored like the special-price window. UpdateLocalTranFlag acts only on
                        // selrofen_bt_dish_special, so for this table the ch_upflag marking below
                        // is what flags the rows.
                        item.Min = min;
                        item.Max = max;

                        // Reads every row inside the window, including any already flagged 'Y'.
                        // The ordering by int_flowid makes the chunks go out in id order.
                        sql = $@"SELECT *
                                                FROM selrofen_st_material_io_flow_upload a 
                                                 WHERE a.int_flowId
                                                          BETWEEN {min} AND {max} order by a.int_flowid";
                    }
                    else if (!_itemHelper.HasColumnExists(item.TableName, "ch_upflag"))
                    {//没有标记更新字段 只能进行覆盖性操作  所以只能分批次 还需要根据当前是插入还是更新语句来进行拼装 就用loglow表完全就是为了这个时候比较比较处理的 
                        // Reached only when no branch above matched. With no flag column, the
                        // whole table is read on every run.
                        sql = $"select  a.* from {tableName} as a  ";
                    }
                    // An empty result skips the rest, including the timing log at the end, so
                    // tables with nothing to send leave no per-table log line.
                    var dtTable = _itemHelper.GetDataTable(sql);
                    if (dtTable == null || dtTable.Rows.Count <= 0)
                        continue;
                    // The name set here is carried by Clone into ChunkPackage. It is used in the
                    // key-column lookup and is what UpdateLocalTranFlag checks.
                    dtTable.TableName = tableName;
                    if (tableName == "selrofen_u_checkout_master")
                    {
                        Logger.LogSql("selrofen_u_checkout_master : " + sql);
                    }
                    if (tableName == "selrofen_u_day_sumup")
                    {
                        // Min and Max are computed over the loaded day-sumup rows and kept as text
                        // in the instance fields. The checkout query later in the same pass
                        // compares dt_operdate against them. These rows then go out one per chunk.
                        _begindate = dtTable.Compute("Min(dt_begin)", null).TryConvert<DateTime>().ToString("yyyy-MM-dd HH:mm:ss");
                        _enddate = dtTable.Compute("Max(dt_end)", null).TryConvert<DateTime>().ToString("yyyy-MM-dd HH:mm:ss");

                        //这里每天的交易数据太多 暂且不使用批量  容易造成数据不匹配
                        piChunk = 1;
                    }

                    if (tableName == "selrofen_sys_parameter")
                    {
                        // The parameter query has no ch_branchno and is kept out of the column
                        // addition below, so vch_parameter alone identifies each row.
                        DataColumn _column = dtTable.Columns.OfType<DataColumn>().FirstOrDefault(x => x.ColumnName == "vch_parameter");
                        if (_column != null)
                            dtTable.PrimaryKey = new DataColumn[] { _column };
                    }

                    // A column added with a DefaultValue also fills that value into rows already
                    // in the table, so every row gets this branch number. It then joins whatever
                    // key the table already has, which is how rows from different branches stay
                    // apart once uploaded.
                    if (!dtTable.Columns.Contains("ch_branchno") && tableName != "selrofen_sys_parameter")
                    {
                        DataColumn _column = new DataColumn
                        {
                            ColumnName = "ch_branchno",
                            DataType = typeof(string),
                            AllowDBNull = false,
                            DefaultValue = SqlEnvironment.BranchNo,
                        };
                        dtTable.Columns.Add(_column);
                        var primaryKeys = dtTable.PrimaryKey.OfType<DataColumn>().ToList();
                        primaryKeys.Add(_column);
                        dtTable.PrimaryKey = primaryKeys.ToArray();
                    }

                    // Reused for each statement built below. After the loops it holds the last
                    // statement built.
                    string sqlupdate = string.Empty;
                    // Whether the whole table was sent. Only then does the special handling at the
                    // end of this table run.
                    bool uploaded = false;

                    // Maps each update statement's text to its parameters, which are always null
                    // here. It is filled for this table and handed to ExecuteNonQuery.
                    Dictionary<string, DbParameter[]> param = new Dictionary<string, DbParameter[]>();
                    if (dtTable.Rows.Count > 0)
                    {
                        // Chunking is used only above piChunk rows, and never for the four tables
                        // named here, which always go in one piece.
                        if (dtTable.Rows.Count > piChunk && !(item.TableName == "selrofen_bt_waitertable") && !(item.TableName == "selrofen_bt_tableInfo") && !(item.TableName == "selrofen_st_provider") && !(item.TableName == "selrofen_st_provider_type"))
                        {
                            // sw times a whole chunk, while sw1 times the server call and then the
                            // local marking separately.
                            Stopwatch sw = new Stopwatch();
                            Stopwatch sw1 = new Stopwatch();
                            Logger.Transfer($"开始批量上传[{item.TableName}]{item.DispalyName}  总数：{dtTable.Rows.Count}");
                            // Advances only after a chunk is uploaded successfully. A failed
                            // chunk ends the loop and is sent again on a later run.
                            int finishRows = 0;

                            //本次上传成功的记录集
                            DataTable ChunkPackage = dtTable.Clone();

                            #region 存储当前表差异列 ，没有列的差异上传的话在云端会出错的！！！！！
                            // Copy of the schema whose primary key is cut down to the key columns
                            // the database reports for this table. With key (ch_billno,
                            // ch_branchno) and only ch_billno reported, the key becomes ch_billno
                            // alone.
                            var notdifferent = dtTable.Clone();
                            notdifferent.Rows.Clear();
                            // KEY_COLUMN_USAGE lists the columns of every key constraint on the
                            // named table, including primary, unique and foreign keys.
                            var diffTable = _itemHelper.ExecuteQueryAsDataTable($@"  SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE TABLE_NAME='{ChunkPackage.TableName }'");

                            if (diffTable != null && diffTable.Rows.Count > 0)
                            {
                                var primarys = notdifferent.PrimaryKey.ToList();

                                foreach (var item1 in ChunkPackage.PrimaryKey)
                                {
                                    if (!diffTable.Rows.OfType<DataRow>().ToList().Exists(x => x[0].ToString() == item1.ColumnName))
                                    {
                                        var primary = primarys.Find(x => x.ColumnName == item1.ColumnName);
                                        if (primary != null)
                                        {
                                            primarys.Remove(primary);
                                        }
                                    }
                                }

                                notdifferent.PrimaryKey = primarys.ToArray();
                            }

                            #endregion
                            // Ends when all rows are done or when the break below runs after a
                            // failed upload.
                            while (finishRows < dtTable.Rows.Count)
                            {

                                sw1.Restart();
                                sw.Restart();

                                // Re-enumerates from the start each time and skips past the rows
                                // already finished.
                                var block = dtTable.Rows.OfType<DataRow>().Skip(finishRows).Take(piChunk).ToList();

                                // ImportRow copies values and row state into the reused package,
                                // so no row belongs to two tables.
                                ChunkPackage.Rows.Clear();

                                foreach (var item1 in block)
                                {
                                    ChunkPackage.ImportRow(item1);
                                }

                                // The service is given only this chunk. DataItem's other fields
                                // stay the same across chunks.
                                item.Data = ChunkPackage;
                                var transferResult = _transferService.Upload(item);
                                sw1.Stop();
                                Logger.Transfer($"开始批量上传[{item.TableName}]{item.DispalyName}  服务器执行  耗时:{sw1.ElapsedMilliseconds * 1.00m / 1000}");
                                // Only a successful upload leads to marking. The marking result
                                // itself does not stop the loop.
                                if (transferResult)
                                {
                                    sw1.Restart();
                                    // Without ch_upflag the chunk is marked through ch_trans when
                                    // the table has it, and then counts as done.
                                    if (_itemHelper.HasColumnExists(item.TableName, "ch_upflag"))
                                    {   //生成 语句
                                        /*
                                            update [表名]
                                                set ch_upflag = 'Y'
                                                where 表关键字1 = '值2' and... or ...
                                             */
                                        sqlupdate = $"update {item.TableName} set ch_upflag = 'Y' where  ";
                                        // One parenthesised group is built per row, with its key
                                        // columns joined by "and", and the groups are joined by
                                        // "or". For key (ch_billno text, int_id int) and row
                                        // ('A1', 3), the group reads "( ch_billno = 'A1' and
                                        // int_id = 3) or ".
                                        string where = string.Empty;
                                        foreach (var chunkRow in block)
                                        {
                                            //此处字段名和表内字段可能会不匹配  需做转义处理 应为比较字段只需要支持原表索引就可以了
                                            foreach (var key in dtTable.PrimaryKey)
                                            {
                                                // The added branch column is skipped because the
                                                // update runs against the local table.
                                                if (key.ColumnName == "ch_branchno")
                                                    continue;
                                                // Values of these three types are written without
                                                // quotes. Dates are rewritten in a fixed format.
                                                // Everything else is quoted, with single quotes
                                                // doubled.
                                                if (key.DataType.ToDbType() == DbType.Int32 || key.DataType.ToDbType() == DbType.Decimal || key.DataType.ToDbType() == DbType.VarNumeric)
                                                {   //如果是数值类型  则直接比较值即可
                                                    where += $"  {key.ColumnName} = {chunkRow[key.ColumnName]} and ";
                                                }
                                                else if (key.DataType.ToDbType() == DbType.Date || key.DataType.ToDbType() == DbType.DateTime)
                                                {   //如果是日期 需要使用 固定格式 
                                                    try
                                                    {
                                                        // DateTime.Parse reads the cell's text under the
                                                        // current culture. If parsing fails, the catch logs
                                                        // it and writes the raw text in quotes.
                                                        DateTime dateKey = DateTime.Parse(chunkRow[key.ColumnName].ToString());
                                                        where += $" {key.ColumnName} = '{dateKey.ToString("yyyy-MM-dd HH:mm:ss")}' and ";

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Logger.Error($"上传[{item.TableName}]时间格式转换失败[{chunkRow[key.ColumnName].ToString()}]:{ex.ToString()}");
                                                        where += $"  {key.ColumnName} = '{chunkRow[key.ColumnName].ToString().Replace("'", "''")}' and ";
                                                    }
                                                }
                                                else
                                                {   //字符串处理
                                                    where += $"  {key.ColumnName} = '{chunkRow[key.ColumnName].ToString().Replace("'", "''")}' and ";
                                                }
                                            }
                                            where = where.TrimEnd(" and ".ToArray());

                                            // The ch_state read earlier must still match, so a
                                            // checkout row whose state changed locally after
                                            // reading is not flagged.
                                            if (item.TableName == "selrofen_u_checkout_master")
                                            {
                                                where += $" and ch_state = '{chunkRow["ch_state"].ToString().Replace("'", "''")}' ";
                                            }

                                            //根据表主键拼接记录条件
                                            where = $" ({where}) or ";

                                            sqlupdate += where;
                                            where = string.Empty;
                                        }

                                        // TrimEnd removes trailing ' ', 'o' and 'r' characters,
                                        // not the word. It stops at the closing parenthesis of the
                                        // last group, so only the final " or " goes.
                                        sqlupdate = sqlupdate.TrimEnd(" or ".ToArray());
                                        //记录标记统一使用sql
                                        Logger.LogSql(item.TableName + " 更新本地上传标记 : " + sqlupdate);

                                        // Statement text is the dictionary key.
                                        param.Add(sqlupdate, null);
                                        // The marking result overwrites transferResult, but
                                        // finishRows advances next whatever it returns.
                                        transferResult = _itemHelper.ExecuteNonQuery(param);

                                        finishRows += block.Count;

                                        sw1.Stop();
                                        Logger.Transfer($"开始批量上传[{item.TableName}]{item.DispalyName}  本地执行sql  耗时:{sw1.ElapsedMilliseconds * 1.00m / 1000}");
                                    }
                                    else
                                    {
                                        // Without ch_upflag, rows are marked through ch_trans when
                                        // that column exists. If neither column exists, nothing is
                                        // marked locally. In both cases the chunk still counts as
                                        // done.
                                        if (_itemHelper.HasColumnExists(item.TableName, "ch_trans"))
                                        {
                                            foreach (var chunkRow in block)
                                            {
                                                string userWhere = string.Empty;
                                                foreach (var key in dtTable.PrimaryKey)
                                                {
                                                    if (key.ColumnName == "ch_branchno")
                                                        continue;
                                                    // In this path Int32 keys are quoted. Only Decimal
                                                    // and VarNumeric go unquoted.
                                                    if (key.DataType.ToDbType() == DbType.Decimal || key.DataType.ToDbType() == DbType.VarNumeric)
                                                    {
                                                        userWhere += $" and {key.ColumnName} = {chunkRow[key.ColumnName]}";
                                                    }
                                                    else
                                                    {
                                                        userWhere += $" and {key.ColumnName} = '{chunkRow[key.ColumnName].ToString().Replace("'", "''")}'";
                                                    }
                                                }
                                                // One statement per row, each starting from "where
                                                // 1=1" so that every key condition can begin with "
                                                // and ".
                                                sqlupdate = $"update {item.TableName} set ch_trans = 'Y' where 1=1 ";
                                                Logger.LogSql(item.TableName + " 更新本地上传标记 : " + sqlupdate + userWhere);
                                                param.Add(sqlupdate + userWhere, null);
                                            }
                                            // Runs the per-row statements gathered for this chunk.
                                            transferResult = _itemHelper.ExecuteNonQuery(param);
                                        }
                                        finishRows += block.Count;
                                    }
                                }
                                else
                                {
                                    // Chunks uploaded before the failure stay marked. The rest
                                    // keep their pending state for the next run.
                                    break;
                                }
                                sw.Stop();
                                Logger.Transfer($"开始批量上传[{item.TableName}]{item.DispalyName}  上传数：{block.Count}  耗时:{sw.ElapsedMilliseconds * 1.00m / 1000}");
                            }
                            // True only when every chunk went through. A break leaves finishRows
                            // short.
                            uploaded = finishRows >= dtTable.Rows.Count;
                        }
                        else
                        {
                            // Whole-table upload. uploaded follows the server result alone, not
                            // the local marking.
                            item.Data = dtTable;
                            var transferResult = _transferService.Upload(item);
                            uploaded = transferResult;
                            if (transferResult)
                            {
                                if (_itemHelper.HasColumnExists(item.TableName, "ch_upflag"))
                                {
                                    //生成 语句
                                    /*
                                        update [表名]
                                            set ch_upflag = 'Y'
                                            where 表关键字1 = '值2' and... or ...
                                        */
                                    foreach (DataRow _row in dtTable.Rows)
                                    {
                                        string userWhere = string.Empty;
                                        // Same shape as the ch_trans statements: "where 1=1"
                                        // followed by one " and col = value" per key column.
                                        sqlupdate = $"update {item.TableName} set ch_upflag = 'Y' where 1=1 ";

                                        //此处字段名和表内字段可能会不匹配  需做转义处理 应为比较字段只需要支持原表索引就可以了
                                        foreach (var key in dtTable.PrimaryKey)
                                        {
                                            // The names are compared as exact, case-sensitive
                                            // strings.
                                            if (key.ColumnName == "ch_branchno" || key.ColumnName == "int_flowid_br") //这两个字段是上传主键，本地会有可能不存在该字段
                                                continue;
                                            // Only Decimal and VarNumeric are unquoted here. Dates
                                            // and integers go in as their ToString text inside
                                            // quotes.
                                            if (key.DataType.ToDbType() == DbType.Decimal || key.DataType.ToDbType() == DbType.VarNumeric)
                                            {   //如果是数值类型  则直接比较值即可
                                                userWhere += $" and {key.ColumnName} = {_row[key.ColumnName]}";
                                            }
                                            else
                                            {   //字符串处理
                                                userWhere += $" and {key.ColumnName} = '{_row[key.ColumnName].ToString().Replace("'", "''")}'";
                                            }
                                        }

                                        // As in the chunked path, the ch_state read earlier must
                                        // still match.
                                        if (item.TableName == "selrofen_u_checkout_master")
                                        {
                                            userWhere += $" and ch_state = '{_row["ch_state"].ToString().Replace("'", "''")}' ";
                                        }

                                        //记录标记统一使用sql
                                        Logger.LogSql(item.TableName + " 更新本地上传标记 : " + sqlupdate + userWhere);

                                        // One entry per row, all run together below.
                                        param.Add(sqlupdate + userWhere, null);
                                    }

                                    // Result is stored but not read again, so a failed marking
                                    // leaves uploaded true.
                                    transferResult = _itemHelper.ExecuteNonQuery(param);
                                }
                                else if (_itemHelper.HasColumnExists(item.TableName, "ch_trans"))
                                {
                                    //生成 语句
                                    /*
                                        update [表名]
                                            set ch_trans = 'Y'
                                            where 表关键字1 = '值2' and... or ...
                                        */
                                    foreach (DataRow _row in dtTable.Rows)
                                    {
                                        string userWhere = string.Empty;
                                        // Used only when the table has ch_trans but no ch_upflag.
                                        sqlupdate = $"update {item.TableName} set ch_trans = 'Y' where 1=1 ";


                                        //此处字段名和表内字段可能会不匹配  需做转义处理 应为比较字段只需要支持原表索引就可以了
                                        foreach (var key in dtTable.PrimaryKey)
                                        {
                                            // Unlike the ch_upflag path, only the branch column is
                                            // skipped here.
                                            if (key.ColumnName == "ch_branchno")
                                                continue;
                                            if (key.DataType.ToDbType() == DbType.Decimal || key.DataType.ToDbType() == DbType.VarNumeric)
                                            {   //如果是数值类型  则直接比较值即可
                                                userWhere += $" and {key.ColumnName} = {_row[key.ColumnName]}";
                                            }
                                            else
                                            {   //字符串处理
                                                userWhere += $" and {key.ColumnName} = '{_row[key.ColumnName].ToString().Replace("'", "''")}'";
                                            }
                                        }

                                        //记录标记统一使用sql
                                        Logger.LogSql(item.TableName + " 更新本地上传标记 : " + sqlupdate + userWhere);

                                        param.Add(sqlupdate + userWhere, null);
                                    }

                                    // As above, this result does not change uploaded.
                                    transferResult = _itemHelper.ExecuteNonQuery(param);
                                }
                            }
                        }
                        //单表更新后进行特殊处理
                        if (uploaded)
                            UpdateLocalTranFlag(item);
                    }
                    // Stopped only on the path that reached the upload, since empty tables
                    // continue earlier.
                    innerWatch.Stop();
                    item.ElapsedTime = innerWatch.ElapsedMilliseconds * 1.00m / 1000;
                    // Counts the rows read, not the rows uploaded or marked.
                    item.EffectsRecordCount = dtTable.Rows.Count;
                    Logger.Transfer($"上传[{item.TableName}]{item.DispalyName}  总数：{item.EffectsRecordCount}  耗时:{item.ElapsedTime}");
                }
                catch (Exception ex)
                {
                    // The exception is logged with the table name. The watch is restarted for the
                    // next table.
                    Logger.Error("上传" + tableName + "数据失败", ex);
                }
            }
            // Logged once per call, whatever happened to the individual tables.
            Logger.Transfer($"本次上传完成");
        }

        /// <summary>
        /// 更新上传标记为已上传
        /// </summary>
        /// <param name="item"></param>
        public void UpdateLocalTranFlag(DataItem item)
        {
            /* ------------- 不可使用批量处理  这是需要同时根据插入、更新、删除三个类型操作 *** 如果一并处理则之后无法识别是进行什么操作
             注意：当前特殊也设置必定是标记处理完成的 ！！*/
            if (item.Data.TableName == "selrofen_bt_dish_special")
            {
                // Only the special-price log is handled here. Its inserts, updates and deletes are
                // marked together once the upload has succeeded.
                string sqlupdate = "update t_hq_table_update_log set ch_trans='Y' where ch_branchno = '" + SqlEnvironment.BranchNo + "' and vch_tablename='selrofen_bt_dish_special' and (ch_type = 'I' or ch_type = 'U' or ch_type = 'D') and ch_trans = 'N'";
                // With nothing pending, both ends stay 0 and the range is 0 to 0.
                int min = 0, max = 0;
                // Min and Max come from the window stored by UploadData. Item.Data must already be
                // set, because its TableName is checked above.
                if (item.Min > 0 || item.Max > 0)
                {
                    min = item.Min;
                    max = item.Max;
                }
                // For Min 40 and Max 55 this appends " and (int_flowId BETWEEN 40 AND 55)". Log
                // entries added after the window was read stay 'N'.
                sqlupdate += $" and (int_flowId BETWEEN {min} AND {max})";
                // The string overload is used and its result is ignored.
                _itemHelper.ExecuteNonQuery(sqlupdate);
                // The statement is logged after it runs.
                Logger.LogSql(item.TableName + " 更新本地上传标记 : " + sqlupdate);
            }
        }

    }


}
