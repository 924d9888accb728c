/*
 * Reads branch-specific reference and transaction data from the headquarters SQL Server database
 * into DataTables, with one public method per target table. Each method takes a DataItem that
 * carries the requesting branch number and the download mode. Most methods build fixed SQL text,
 * bind the branch number as a VarChar parameter, and run it through the single SqlDbHelper created
 * in the constructor. Several methods also write back into the DataItem: they set PrimaryKeyNames,
 * and for incremental dish and material loads they store the highest and lowest change-log flow
 * ids in ClientFlowId and ClientFlowId2. Incremental loads join the source tables with
 * t_hq_table_update_log, so each returned row also carries its change type and flow id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Reflection.Emit;
using Assistant.Kernel;
using Assistant.Model.Entities.Biz;
using EVMETOR.Assistant;
using EVMETOR.Assistant.Model.Logic;
using EVMETOR.Assistant.Model.Responsitory;
using EVMETOR.Core.Data.Mapping;
using EVMETOR.Core.Data.Query;
using EVMETOR.Core.Data.Query.Expression;
using EVMETOR.Core.Data.Query.Filter;
using Assistant.Model.Entities.Report;
using Dapper;
using EVMETOR.Core.Http.Model;
using EVMETOR.Core;
using EVMETOR.Data;
using EVMETOR.Data.Query;
using Assistant.Service.Models.DataTransfer;

namespace Assistant.Service.DataTransfer
{
    public class CustomDownloader
    {
        /// <summary>
        /// Shared by every download method. It is assigned only when the headquarters connection
        /// string is non-empty, so a working connection string must exist when the object is built.
        /// </summary>
        private SqlDbHelper _dataHelper;//总部服务器连接
        public CustomDownloader()
        {
            // The connection string is read once per instance. A later change to it does not
            // affect an existing CustomDownloader.
            string hqConn = CommDbCreater.GetHqConnection();
            if (!string.IsNullOrEmpty(hqConn))
            {
                _dataHelper = new SqlDbHelper(hqConn);
            }
        }

        #region 外卖订单

        /// <summary>
        /// 外卖订单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_u_tmp_orderdish_qu(DataItem item)
        {
            // Keeps the branch's rows whose dt_operdate is less than three days old. For example,
            // a row stamped Monday 10:00 is returned until Thursday 10:00, because GETDATE() must
            // stay below dt_operdate plus three days.
            string sql = @"	SELECT * FROM dbo.cyhq_u_tmp_orderdish_qu WHERE ch_branchno = @ch_branchno AND GETDATE() < DATEADD(day,3,dt_operdate) ";
            // A null BranchNo is sent as an empty string, so the query runs and returns no rows
            // instead of failing on the parameter. Many methods below repeat this pattern.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            // The table is named after the client-side selrofen table rather than the cyhq source
            // table it was read from.
            dt.TableName = "selrofen_u_tmp_orderdish_qu";
            return dt;
        }

        #endregion

        #region 外卖退单

        /// <summary>
        /// 退菜
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public  DataTable CustomDownload_waimai_order_refund(DataItem item)
        {
            // Under SQL's three-valued logic, a row with a NULL ch_upflag fails the <> 'Y' test
            // and is excluded along with flagged rows. Only refund statuses 1 and 9 are returned.
            string sql = @"	SELECT *
from waimai_order_refund
where ch_branchno = @ch_branchno
and ch_upflag <> 'Y'
and (RefundStatus = 1 or RefundStatus = 9)";
        DataTable dt= _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            dt.TableName = "waimai_order_refund";
            return dt;
        }


        #endregion

        #region 削减门店下载
        /// <summary>
        /// 削减门店下载
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_cyhq_u_tmp_orderdish_qu_Settlement(DataItem item)
        {
            // Only rows whose ch_update is exactly 'N' are returned, so NULL values are excluded
            // as well.
            string sql = @"SELECT *
  FROM cyhq_u_tmp_orderdish_qu_Settlement
where ch_branchNo =  @ch_branchno
and ch_update = 'N'";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            dt.TableName = "cyhq_u_tmp_orderdish_qu_Settlement";
            return dt;
        }
        #endregion

        #region selrofen_sys_parameter部分参数
        /// <summary>
        /// 客户端参数
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_sys_parameter(DataItem item)
        {
            // The OR sits outside the IN list, so every row with vch_type 'Hide' is returned
            // whatever its parameter name, in addition to the named parameters.
            string sql = "SELECT * FROM selrofen_sys_parameter WHERE vch_parameter in ( 'promotion_dis','bus_branch_promotion','cus_TwoLevelStock','sys_store_salesunit'\r\n                ,'cus_show_dishdept' ,'cus_show_spelldish' ,'blance_token') or vch_type = 'Hide'";
            if(SqlEnvironment.Focus == "0") //0-简版 1：极简版
            {
                // This variant is the same query with 'promotion_dis' removed from the name list.
                // Nothing else changes between the two modes.
                sql = "SELECT * FROM selrofen_sys_parameter WHERE vch_parameter in ( 'bus_branch_promotion','cus_TwoLevelStock','sys_store_salesunit'\r\n                ,'cus_show_dishdept' ,'cus_show_spelldish' ,'blance_token') or vch_type = 'Hide'";
            }
            // The query takes no parameters, so null is passed as the parameter list.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, null);
            dt.TableName = "selrofen_sys_parameter";
            // The table's entity mapping is looked up by name, ignoring case under the current
            // culture. SingleOrDefault throws if more than one mapping carries this table name.
            var tablemapping = EntityMappingCollection.Mappings.Where(m =>m.Value.TableName.Equals(dt.TableName, StringComparison.CurrentCultureIgnoreCase)).SingleOrDefault().Value;
            // Key columns set by the caller win. The metadata keys are used only when
            // PrimaryKeyNames is still null. An empty list counts as already set.
            if (item.PrimaryKeyNames == null && tablemapping != null)
            {
                //如果没有指定主键，则以元数据里所定义的主键为准
                var primarykeys = tablemapping.PropertyMappingCollection.Where(p => p.IsPrimaryKey).ToList();
                // The key list follows the mapping's column order. If the mapping marks no
                // property as a primary key, the list ends up empty rather than null.
                item.PrimaryKeyNames = primarykeys.Select(c => c.ColumnName).ToList(); //更换主键
            }
            return dt;
        }
        #endregion

        #region selrofen_bt_paymode部分付款方式
        /// <summary>
        /// 下载部分付款方式
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_paymode(DataItem item)
        {
            string sql = string.Empty;
            // The single value of the sys_paymode_download parameter decides which query runs. A
            // missing row comes back as null and is treated like any value other than "1".
            object iSecond = _dataHelper.ExecuteQueryAsSingle("SELECT vch_value FROM selrofen_sys_parameter WHERE vch_parameter = 'sys_paymode_download'", System.Data.CommandType.Text); //设置成0则是4+2
            bool useBranchParameter = false;
            // Any value other than exactly "1", including null, sends the whole payment-mode table
            // without a branch filter.
            if (iSecond == null || iSecond.ToString() != "1")
            {
                sql = "SELECT * FROM  selrofen_bt_paymode ";
            }
            else
            {
                // OBJECT_ID yields NULL when the table does not exist. That NULL arrives as
                // DBNull.Value, so both null and DBNull are checked before the branch-specific
                // query is used.
                object objTablename = _dataHelper.ExecuteQueryAsSingle("SELECT OBJECT_ID('t_hq_paymode_download')", System.Data.CommandType.Text);
                if (objTablename == null || objTablename == DBNull.Value)
                {
                    sql = @"SELECT *
                FROM    selrofen_bt_paymode ";

                }
                else
                {
                    // The first half returns the fixed code list plus the codes assigned to the
                    // branch, unchanged. The second half returns every other code with the literal
                    // 'N' in the ch_validflag position. Column names come from the first SELECT of
                    // a UNION, so that literal appears as ch_validflag. The branch therefore
                    // receives the full code set. If the subquery returns a NULL ch_paymodeno, NOT
                    // IN matches nothing and the second half is empty.
                    sql = @"  SELECT ch_paymodeno ,
        vch_paymode ,
        ch_type ,
        num_rate ,
        ch_shortcut ,
        num_maxface ,
        ch_pointflag ,
        ch_check ,
        ch_ticketno ,
        ch_validflag ,
        ch_hang ,
        ch_member ,
        ch_bus ,
        ch_incomeflag ,
        ch_ctrl ,
        ch_free ,
        ch_receivedflag ,
        ch_validflag_pos
 FROM   selrofen_bt_paymode
 WHERE  ch_paymodeno IN ( '00', '01', '02', '03', '88', 'XX', 'YY', 'ZZ', 'WW',
                          'UU', 'WP', 'WD', 'MT', 'EL', 'BD', 'DQ', 'DU', 'DZ', 'UF',
                          'Z3','ZU','ZA','ZW' )
        OR ch_paymodeno IN ( SELECT ch_paymodeno
                             FROM   t_hq_paymode_download
                             WHERE  ch_branchno = @ch_branchno )
 UNION ALL
 SELECT ch_paymodeno ,
        vch_paymode ,
        ch_type ,
        num_rate ,
        ch_shortcut ,
        num_maxface ,
        ch_pointflag ,
        ch_check ,
        ch_ticketno ,
        'N' ,
        ch_hang ,
        ch_member ,
        ch_bus ,
        ch_incomeflag ,
        ch_ctrl ,
        ch_free ,
        ch_receivedflag ,
        ch_validflag_pos
 FROM   dbo.selrofen_bt_paymode a
 WHERE  a.ch_paymodeno NOT  IN ( '00', '01', '02', '03', '88', 'XX', 'YY',
                                 'ZZ', 'WW', 'UU', 'WP', 'WD', 'MT', 'EL', 'BD',
                                 'DQ', 'DU', 'DZ', 'UF', 'Z3','ZU','ZA','ZW' )
        AND ch_paymodeno NOT  IN ( SELECT   ch_paymodeno
                                   FROM     t_hq_paymode_download
                                   WHERE    ch_branchno = @ch_branchno )



";
                    // Only this query references @ch_branchno. The flag makes sure the parameter
                    // is bound only when the SQL text needs it.
                    useBranchParameter = true;

                }
            }

            // Unlike most methods here, this one leaves the DataTable's name as the helper set it.
            DataTable dt = useBranchParameter
                ? _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar })
                : _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text);
            return dt;
        }


        #endregion

        #region 菜品系列和广告信息

        /// <summary>
        /// 菜品系列
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_series(DataItem item)
        {
            // The WHERE clause tests a column of b, so series without a link row for this branch
            // are dropped. A series linked to the branch twice would appear twice.
            string sql = "SELECT a.* FROM selrofen_bt_dish_series a \r\nLEFT JOIN  dbo.cyhq_bt_branch_dish_series  b ON b.ch_seriesno = a.ch_seriesno\r\nWHERE b.ch_branchno = @ch_branchno";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            dt.TableName = "selrofen_bt_dish_series";
            return dt;
        }

        /// <summary>
        /// 下载广告表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_sys_affiche(DataItem item)
        {
            // Rows must have a ch_no starting with 'HQ', be addressed to this branch, and have
            // ch_transflag 'N'. A NULL ch_transflag counts as 'N' through ISNULL.
            string sql = "SELECT * from selrofen_sys_affiche where left(ch_no,2) = 'HQ' and isnull(ch_transflag,'N') = 'N' and vch_addressee = @ch_branchno";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            dt.TableName = "selrofen_sys_affiche";
            // DataTable.PrimaryKey is empty when the helper defines no key. In that case
            // PrimaryKeyNames becomes an empty list, which differs from leaving it null.
            item.PrimaryKeyNames = dt.PrimaryKey.Select(x => x.ColumnName).ToList();
            return dt;
        }
        #endregion

        #region 菜品详细设置
        /// <summary>
        /// 需下载的菜品
        /// </summary>
        /// <param name="item"></param>
        public DataTable CustomDownload_cyhq_bt_dish_download(DataItem item)
        {
            string sql = @"SELECT *
                FROM    cyhq_bt_dish_download where
                        ch_branchno = @ch_branchno";
            // There is no null fallback here, and Size = 4 limits the value sent to at most four
            // characters of BranchNo.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo) { SqlDbType = SqlDbType.VarChar, Size = 4 });
            return dt;
        }
        /// <summary>
        /// 菜品原料
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_stbr_material(DataItem item)
        {
           
            // The DownloadType.初始化 mode sends a full snapshot. Every other mode sends change-log
            // based deltas.
            if (item.DownloadType == DownloadType.初始化)
            {
                // The branch filter is in the ON clause, so download-list rows for other branches
                // join no material and get a NULL ch_downflag. The WHERE clause then removes them.
                // Example: a material listed for branches 0001 and 0002 is returned once for a
                // 0001 request.
                string sql = @"SELECT a.*
FROM dbo.cyhq_bt_material_download b
LEFT JOIN selrofen_stbr_material AS a ON a.ch_materialno = b.ch_materialno AND b.ch_branchno = @ch_branchno
WHERE a.ch_downflag = 'Y';
";
                // No flow ids or key names are recorded in this mode, so the DataItem keeps
                // whatever values the caller set.
                DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
                return dt;
            }
            else
            {

                // The first half lists pending, non-delete log entries for materials already in
                // the branch's download list. The second half lists pending entries on the
                // download list itself, of any type. In those rows the material columns are NULL
                // when the material no longer exists. Both halves are ordered together by
                // dt_operdate, so changes arrive in log order.
                string sql = @"
                 --修改原料资料的数据
                            SELECT t2.vch_tablename,
                                   t2.int_flowId AS IdentityId,
                                   t2.ch_type AS ChangeType,
                                   t2.dt_operdate,
                                   t.*
                            FROM
                            (
                                SELECT a.*
                                FROM selrofen_stbr_material a
                                WHERE ch_materialno IN (
                                                       SELECT ch_materialno
                                                       FROM cyhq_bt_material_download
                                                       WHERE ch_branchno = @ch_branchno
                                                   )
                            ) AS t
                                LEFT JOIN t_hq_table_update_log t2
                                    ON t.ch_materialno = t2.vch_key1
                            WHERE t2.ch_branchno =@ch_branchno
                                  AND t2.ch_trans <> 'Y'
                                  AND t2.ch_type <> 'D' --原料不在客户端本地删除(有业务数据关联)
                                  AND t2.vch_tablename = 'selrofen_stbr_material'
                            --ORDER BY t2.dt_operdate
                            UNION ALL
                            --修改菜品下载范围的数据
                            SELECT b.vch_tablename,
                                   b.int_flowId AS IdentityId,
                                   b.ch_type AS ChangeType,
                                   b.dt_operdate,
                                   a.*
                            FROM t_hq_table_update_log b
                                LEFT JOIN dbo.selrofen_stbr_material a
                                    ON RTRIM(a.ch_materialno) = RTRIM(b.vch_key1)
                            WHERE b.ch_branchno =@ch_branchno
                                  AND b.vch_tablename = 'cyhq_bt_material_download'
                                  AND b.ch_trans <> 'Y'
                            ORDER BY dt_operdate;
                ";
                // BranchNo must not be null here. Size = 4 sends at most four characters.
                DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo) { SqlDbType = SqlDbType.VarChar, Size = 4 });
                dt.TableName = "selrofen_stbr_material";
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Compute aggregates over the flow ids of every returned row, from both halves
                    // of the query.
                    string maxflow = dt.Compute("Max(IdentityId)", null).ToString();
                    string minflow = dt.Compute("Min(IdentityId)", null).ToString();
                    // Example: with IdentityId values 98, 105 and 120, ClientFlowId becomes 120
                    // and ClientFlowId2 becomes 98. How the conversion treats an all-NULL result
                    // is left to TryConvert.
                    item.ClientFlowId = maxflow.TryConvert<int>();
                    item.ClientFlowId2 = minflow.TryConvert<int>();
                    // Keys and flow ids are written only when rows came back. An empty result
                    // leaves the DataItem's earlier values untouched.
                    item.PrimaryKeyNames = new List<string>() { "ch_materialno" };
                }
                return dt;
            }
        }
        /// <summary>
        /// 菜品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish(DataItem item)
        {
            if (item.DownloadType == DownloadType.初始化)
            {
                // Besides the dishes on the branch's download list, the fixed codes in the IN list
                // are always included. SQL Server ignores trailing spaces in = comparisons, so the
                // space-padded literals match whether or not the column is padded.
                string sql = @"SELECT a.* FROM selrofen_bt_dish a WHERE ch_dishno IN(SELECT ch_dishno FROM cyhq_bt_dish_download WHERE RTRIM(ch_branchno) = @ch_branchno)  OR a.ch_dishno IN ( '77777  ', '88888  ', '99999  ', 'DIS0000',
                            'DIS0001', 'DIS0002', 'lsc99  ', 'zzc99  ' )";//测试发现77777  ', '88888  ', '99999 不在ch_dishno范围内的菜品，一起强制初始化过去，后续将菜品资料的改动，同步过去。
                // Trim() is called on BranchNo, so a null BranchNo throws here, before any query
                // runs.
                DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo.Trim()) { SqlDbType = SqlDbType.VarChar, Size = 4 });
                // Records the newest dish change-log id existing at snapshot time. MAX returns
                // NULL when the branch has no log rows, and the result then depends on TryConvert.
                var flowidmax = _dataHelper.ExecuteQueryAsSingle("select MAX(ISNULL(int_flowId,0)) from t_hq_table_update_log where vch_tablename = 'selrofen_bt_dish' and RTRIM(ch_branchno) = @ch_branchno", System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo.Trim()) { SqlDbType = SqlDbType.VarChar }).TryConvert<int>();
                item.ClientFlowId = flowidmax;
                // In this mode ClientFlowId2 holds the newest download-list log id. In the
                // incremental branch below it holds the lowest returned flow id, so its meaning
                // depends on DownloadType.
                var flowidmax2 = _dataHelper.ExecuteQueryAsSingle("select MAX(ISNULL(int_flowId,0)) from t_hq_table_update_log where vch_tablename = 'cyhq_bt_dish_download' and RTRIM(ch_branchno) = @ch_branchno", System.Data.CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo.Trim()) { SqlDbType = SqlDbType.VarChar }).TryConvert<int>();
                item.ClientFlowId2 = flowidmax2;
                return dt;
            }
            else
            {
                // Same two-part shape as the incremental material query. Pending non-delete dish
                // changes come first, then pending download-list changes, all ordered by
                // dt_operdate.
                string sql = "\r\n                    --修改菜品资料的数据\r\n                  SELECT t2.vch_tablename,t2.int_flowId AS IdentityId ,t2.ch_type AS ChangeType,t2.dt_operdate,t.*                                                        \r\n                    FROM    ( SELECT    a.*\r\n                              FROM      selrofen_bt_dish a\r\n                              WHERE     ch_dishno IN ( SELECT   ch_dishno\r\n                                                       FROM     cyhq_bt_dish_download\r\n                                                       WHERE    ch_branchno = @ch_branchno\r\n                                                                )\r\n                            ) as t\r\n                            LEFT JOIN t_hq_table_update_log t2 ON t.ch_dishno = t2.vch_key1\r\n                    WHERE   t2.ch_branchno = @ch_branchno\r\n                            AND t2.ch_trans <> 'Y'\r\n                           \r\n                            AND t2.ch_type <> 'D'\t        --菜品不在客户端本地删除(有业务数据关联)\r\n                            AND t2.vch_tablename = 'selrofen_bt_dish'\r\n                    --ORDER BY t2.dt_operdate\r\n                UNION ALL \r\n                    --修改菜品下载范围的数据\r\n                    SELECT b.vch_tablename, b.int_flowId AS IdentityId, b.ch_type AS ChangeType, b.dt_operdate, a.* \r\n                    FROM t_hq_table_update_log b\r\n                    LEFT JOIN dbo.selrofen_bt_dish a  ON RTRIM(a.ch_dishno)= RTRIM(b.vch_key1)  \r\n                    WHERE b.ch_branchno = @ch_branchno \r\n                        AND b.vch_tablename = 'cyhq_bt_dish_download' \r\n                        AND b.ch_trans <> 'Y'\r\nORDER BY dt_operdate\r\n                ";

                DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo) { SqlDbType = SqlDbType.VarChar, Size = 4 });



                dt.TableName = "selrofen_bt_dish";
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The flow-id bounds cover both dish edits and download-list edits, because
                    // both halves expose int_flowId as IdentityId.
                    string maxflow = dt.Compute("Max(IdentityId)", null).ToString();
                    string minflow = dt.Compute("Min(IdentityId)", null).ToString();
                    item.ClientFlowId = maxflow.TryConvert<int>();
                    item.ClientFlowId2 = minflow.TryConvert<int>();
                    // ch_dishno is set as the key only when there are rows, matching the material
                    // method.
                    item.PrimaryKeyNames = new List<string>() { "ch_dishno" };
                }
                return dt;
            }
        }
        /// <summary>
        /// 组合菜
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_relative(DataItem item)
        {
            // A combination row is sent when its related dish, ch_dishno_relative, is on the
            // branch's download list. EXISTS returns each row at most once, even if the dish is
            // listed more than once.
            string sql = @"SELECT * FROM dbo.selrofen_bt_dish_relative a 
WHERE EXISTS(SELECT 1 FROM dbo.cyhq_bt_dish_download WHERE ch_dishno = a.ch_dishno_relative AND ch_branchno = @ch_branchno) 
";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        #endregion

        #region 方案
        /// <summary>
        /// 方案主档
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_project(DataItem item)
        {
            // Only projects that the download table flags 'Y' for this branch are returned.
            string sql = @"SELECT a.* FROM selrofen_bt_project a WHERE a.ch_projectno IN(select ch_projectno FROM cyhq_bt_project_download  WHERE ch_branchno = @ch_branchno AND ch_flag = 'Y')";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }

        /// <summary>
        /// 方案明细
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_project_detail(DataItem item)
        {
            // Uses the same project filter as the header query, so detail rows cover exactly the
            // project numbers the header download selects.
            string sql = @"SELECT a.* FROM selrofen_bt_project_detail a WHERE a.ch_projectno IN(select ch_projectno FROM cyhq_bt_project_download WHERE ch_branchno = @ch_branchno AND ch_flag = 'Y')";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }

        #endregion

        #region 菜品特价

        /// <summary>
        /// 菜品特价
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_favourable(DataItem item)
        {
            // Only deals linked to this branch are returned, because the WHERE clause tests b. A
            // NULL ch_stopflag counts as 'N'. dt_end is compared with today's date in style 23
            // (yyyy-mm-dd), so a deal ending today is still sent. int_flowID is returned a second
            // time under the alias int_flowId_hq.
            string sql = @"SELECT  a.*,a.int_flowID AS int_flowId_hq
                                        FROM    cyhq_bt_dish_favourable a
                                                LEFT JOIN cyhq_bt_dish_favourable_branch b ON a.int_flowID = b.int_flowid
                                        WHERE   b.ch_branchno = @ch_branchno AND isnull(a.ch_stopflag,'N')='N' 
                                        AND dt_end>=CONVERT(varchar(100), GETDATE(), 23)";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            dt.TableName = "selrofen_bt_dish_favourable";
            return dt;
        }

        #endregion

        #region 活动菜品

        /// <summary>
        /// 活动菜品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_special(DataItem item)
        {
           

            // A special is sent when this branch has an insert or update log entry for it with
            // ch_trans exactly 'N'. The log entry is matched on int_key4 against the special's
            // int_flowID. EXISTS gives one row per special, however many log entries match.
            string sql = @"SELECT ch_dishno,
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
       int_flowID AS int_flowId_hq,
       ch_m_typeno,
       no,
       ch_stopflag,
       vch_operid,
       dt_operdate,
       ch_type
FROM cyhq_bt_dish_special
WHERE EXISTS
(
    SELECT *
    FROM t_hq_table_update_log a
    WHERE a.ch_branchno = @branch_no
          AND a.vch_tablename = 'cyhq_bt_dish_special'
          AND (
                  a.ch_type = 'I'
                  OR a.ch_type = 'U'
              )
          AND a.ch_trans = 'N'
          AND a.int_key4 = cyhq_bt_dish_special.int_flowID
);";
            // This parameter is named @branch_no and sized 20, unlike the four-character
            // @ch_branchno used elsewhere. BranchNo must not be null.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@branch_no", item.BranchNo) { Size = 20, SqlDbType = SqlDbType.VarChar });
            return dt;
        }

        #endregion

        #region 促销下载

        /// <summary>
        /// 促销下载
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_promotion(DataItem item)
        {


            // Both the column and the parameter are trimmed, and the membership test is on
            // selrofen_bt_promotion_branch. The two methods that follow use the same subquery, so
            // promotion headers, periods and types cover the same promotion set.
            string sql = @"SELECT a.* FROM selrofen_bt_promotion a WHERE  ch_promotionno IN(SELECT ch_promotionno FROM selrofen_bt_promotion_branch WHERE RTRIM(ch_branchno) = @branchno )";
            // Trim() throws on a null BranchNo, so a branch number is required here.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@branchno", item.BranchNo.Trim()) { Size = 4, SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        /// <summary>
        /// 促销档期
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_promotion_pro(DataItem item)
        {
           

            // The same branch filter as the promotion header query keeps these period rows aligned
            // with the downloaded headers.
            string sql = @"SELECT a.* FROM selrofen_bt_promotion_pro a WHERE ch_promotionno IN(SELECT ch_promotionno FROM selrofen_bt_promotion_branch WHERE RTRIM(ch_branchno) = @branchno )";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@branchno", item.BranchNo.Trim()) { Size = 4, SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        /// <summary>
        /// 促销栏位
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_promotion_type(DataItem item)
        {
          

            // The same filter again, so type rows exist only for promotions this branch also
            // receives.
            string sql = @"SELECT a.* FROM selrofen_bt_promotion_type a WHERE ch_promotionno IN(SELECT ch_promotionno FROM selrofen_bt_promotion_branch WHERE RTRIM(ch_branchno) = @branchno )";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@branchno", item.BranchNo.Trim()) { Size = 4, SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        #endregion

        #region 菜品打折

        /// <summary>
        /// 菜品打折主表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_promotion_master(DataItem item)
        {
            // Only sheets linked to this branch with ch_state 'Y' and a dt_end of today or later
            // are returned. A sheet linked to the branch twice would appear twice.
            string sql = @" SELECT a.* FROM selrofen_bt_dish_promotion_master a
                                                          LEFT JOIN cyhq_bt_dish_promotion_branch b ON a.ch_sheetno=b.ch_sheetno
                                                     WHERE b.ch_branchno=@ch_branchno AND ch_state='Y' AND dt_end>=CONVERT(varchar(100), GETDATE(), 23)";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        /// <summary>
        /// 菜品打折明细
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_promotion_detail(DataItem item)
        {
            // The query starts from the master and left-joins the detail. A qualifying sheet with
            // no detail rows therefore yields one row whose detail columns are all NULL.
            string sql = @"SELECT b.* FROM dbo.selrofen_bt_dish_promotion_master a
                                                LEFT JOIN selrofen_bt_dish_promotion_detail b ON a.ch_sheetno=b.ch_sheetno
                                                LEFT JOIN cyhq_bt_dish_promotion_branch  c ON a.ch_sheetno = c.ch_sheetno
                                                WHERE c.ch_branchno=@ch_branchno AND a.ch_state='Y'
                                                 AND a.dt_end>=CONVERT(varchar(100), GETDATE(), 23)";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }

        #endregion

        #region 供应商

        /// <summary>
        /// 供应商资料下载
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_st_provider(DataItem item)
        {
            // The result does not depend on the requesting branch: it returns the providers stored
            // under branch '0000'.
            string sql = @"
                SELECT  *
                FROM    dbo.selrofen_st_provider a
                       WHERE ch_branchno = '0000'
                      ";
            DataTable dt =_dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, null);
            return dt;
        }

        #endregion

        #region 菜品换赠 

        /// <summary>
        /// 菜品换赠
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_present_change(DataItem item)
        {
            // The entire table is returned with no branch or date filter.
            string sql = @"
                SELECT  *
                FROM    cyhq_bt_dish_present_change a
                      ";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, null);
            return dt;
        }

        #endregion

        #region 统配下载数据

        /// <summary>
        /// 统配单据主表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_st_chain_master(DataItem item)
        {
            

            // The target branch comes from SqlEnvironment.BranchNo, not from item.BranchNo. The
            // rows must also have ch_type 'M', ch_state 'Y' and ch_trans 'N'.
            string sql = @"select * from selrofen_st_chain_master where ch_type ='M' and ch_target =@ch_target and ch_state ='Y' and ch_trans ='N' ";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_target", SqlEnvironment.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            // If the helper defines no key, this becomes an empty list rather than null.
            item.PrimaryKeyNames = dt.PrimaryKey.Select(x => x.ColumnName).ToList();
            return dt;
        }

        #endregion

        #region 操作员门店信息下载
        /// <summary>
        /// 操作员门店
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_sys_oper_branch(DataItem item)
        {
            // Trimming the column mirrors SQL Server's own disregard of trailing spaces in
            // equality, so padded and unpadded branch numbers both match.
            string sql = @"SELECT * from selrofen_sys_oper_branch 
                                                WHERE  RTRIM(ch_branchno)=@ch_branchno";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_sys_operator(DataItem item)
        {
            // This is an old-style comma join. An operator is returned once for each link row to
            // this branch, so duplicate links produce duplicate operators.
            string sql = @"SELECT a.* from selrofen_sys_operator a ,
                                                selrofen_sys_oper_branch b   
                                                WHERE RTRIM(a.vch_operID)=RTRIM(b.vch_operID) AND RTRIM(b.ch_branchno)=@ch_branchno";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }
        /// <summary>
        /// 操作员权限
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_sys_oper_purview(DataItem item)
        {
            // Same join as the operator query. Each permission row repeats once per link row that
            // the operator has for this branch.
            string sql = @"SELECT a.* from selrofen_sys_oper_purview a ,
                                                selrofen_sys_oper_branch b   
                                                WHERE RTRIM(a.vch_operID)=RTRIM(b.vch_operID) AND RTRIM(b.ch_branchno)=@ch_branchno";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }


        #endregion

        #region 金蝶接口加载项目档案
        /// <summary>
        /// 取项目档案
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_marketing_dis_project(DataItem item)
        {
            // Filters on a BranchNo column rather than ch_branchno. The null-to-empty fallback
            // still applies.
            string sql = @"SELECT * FROM marketing_dis_project WHERE  BranchNo = @ch_branchno ";
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo ?? string.Empty) { SqlDbType = SqlDbType.VarChar });
            return dt;
        }

        #endregion

        #region 菜品调价
        /// <summary>
        /// 菜品调价
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_dish_priceflow_master(DataItem item)
        {
            

            // A sheet qualifies when its branch row belongs to '0000', targets the requesting
            // branch and is not yet transferred. Here a NULL ch_trans is accepted explicitly. The
            // join also requires the master's ch_branchno to equal the link's, so the master row
            // must be '0000' too. Sheets come back in ascending sheet order.
            string sql = @"
                SELECT b.*
FROM selrofen_dish_priceflow_branch a,
     selrofen_dish_priceflow_master b
WHERE b.ch_sheetno = a.ch_sheetno
      AND a.ch_branchno = b.ch_branchno
      AND b.ch_state = 'Y'
      AND a.ch_branchno = '0000'
      AND a.ch_target = @ch_branchno
      AND (
              a.ch_trans = 'N'
              OR a.ch_trans IS NULL
          )
ORDER BY a.ch_sheetno ASC;
                      ";
            // Size = 10 sends at most ten characters of BranchNo, and there is no null fallback.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo) { Size = 10, SqlDbType = SqlDbType.VarChar });

            // Key names are taken from the DataTable's schema. An empty list results when none is
            // defined.
            item.PrimaryKeyNames = dt.PrimaryKey.Select(x => x.ColumnName).ToList();

            return dt;
        }
        #endregion

        #region 菜品换餐

        /// <summary>
        /// 菜品换餐
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_bt_dish_present(DataItem item)
        {
            // CONVERT with style 120 and CHAR(10) keeps only the yyyy-mm-dd part, which compares
            // as text in date order. A dish present ending today is therefore still included.
            string sql = @"SELECT  a.*,a.int_flowID AS int_flowId_hq
                FROM    cyhq_bt_dish_present a ,
                        cyhq_bt_dish_present_branch d
                WHERE   CONVERT(CHAR(10), a.dt_end, 120) >= CONVERT(CHAR(10), GETDATE(), 120)
                        AND a.int_flowID = d.int_flowid
                        AND d.ch_branchno = @ch_branchno";
            // Size = 4 sends at most four characters of BranchNo, which must not be null.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql,  CommandType.Text,new SqlParameter("@ch_branchno", item.BranchNo) { SqlDbType = SqlDbType.VarChar, Size = 4 });
            return dt;
        }

        #endregion

        #region 营业汇总

        /// <summary>
        /// 营业汇总
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataTable CustomDownload_selrofen_u_day_sumup(DataItem item)
        {
            // All summary rows for the branch are returned, with no date or transfer-flag limit.
            string sql = @"SELECT *
                FROM    cyhq_u_day_sumup where
                        ch_branchno = @ch_branchno";
            // The same four-character parameter limit applies as in the other Size = 4 queries.
            DataTable dt = _dataHelper.ExecuteQueryAsDataTable(sql, CommandType.Text, new SqlParameter("@ch_branchno", item.BranchNo) { SqlDbType = SqlDbType.VarChar, Size = 4 });
            return dt;
        }
        #endregion


    }
}
