/*
 * Handles the database side of scan-to-order. It uploads scanned orders and their dish lines into
 * the order tables, and reads tables, table types, dish series and types, dishes, set meals, and
 * key/value parameters. Most queries go through one MsSqlHelper created in the constructor; the
 * dish and set-meal reads open their own Dapper connection inside a transaction. Writes are
 * collected as a dictionary from SQL text to its parameter array and handed to ExecuteNonQuery in
 * a single call. Every parameter is built by CreateParameter, which turns null into an empty
 * string.
 */
using System.Linq;
using System.Web.ModelBinding;

namespace Assistant.ScanOrderHelper.BLL
{
    using Core;
    using System;
    using System.Collections.Generic;
    using Models;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using DataAccess;
    using Newtonsoft.Json;
    using Assistant.ScanOrder.Models;
    using System.Collections;
    using System.Windows.Forms;
    using Assistant.ScanOrder.DAL;
    using Dapper;
    using System.Data.SqlClient;
    using Assistant.Kernel;
    using EVMETOR.Core.Data;
    public class UTmpOrderdishQuService
    {
        /// <summary>
        /// Built once, from the connection string current at construction. All methods use it
        /// except GetAllDishes and GetSetmeal, which read ServerConfig again on each call.
        /// </summary>
        private MsSqlHelper _databaseHelper;

        public UTmpOrderdishQuService()
        {
            _databaseHelper = new MsSqlHelper(ServerConfig.Current.ConnectionString);
        }

        /// <summary>
        /// 上传扫描点单条码到数据库(临时订单)
        /// </summary>
        /// <returns></returns>
        public bool UploadScanBarCodeOrders(List<ScanCodeOrderMasterModel> listMaster,
                                                    List<ScanCodeOrderDetailModel> listDetail,ref string errMsg)
        {
            // Statements are keyed by their SQL text, and Dictionary.Add throws on a repeated key,
            // so identical texts are made distinct by leading spaces or numbered parameter names.
            // Example: new masters A and B give keys "INSERT…" and " INSERT…", then " exec …
            // @orderno0" and " exec … @orderno1".
            IDictionary<string, DbParameter[]> sqlDicts = new Dictionary<string, DbParameter[]>();
            // Number of spaces to put in front of the next statement, which keeps repeated INSERT
            // texts unique as keys.
            int count = 0;
            errMsg = string.Empty;
            //主单据
            ArrayList orderIds = new ArrayList();
            // orderNos holds order numbers already present in wxsf_order_dish, which are skipped.
            // orderIds holds the new orders queued for insert in this call.
            ArrayList orderNos = new ArrayList();
            string sql = string.Empty;
            try
            {
                foreach (ScanCodeOrderMasterModel master in listMaster)
                {
                    // A repeated order number in listMaster is skipped here, so it is neither
                    // queried nor inserted twice. Example: masters A, A, B where B already exists:
                    // the first A is queued, the second A is ignored, and B goes to orderNos.
                    if (!orderIds.Contains(master.orderno) && !orderNos.Contains(master.orderno))
                    {
                        // This existence check runs at once, one query per new order number,
                        // before any queued statement is executed.
                        object objValue = _databaseHelper.ExecuteQueryAsSingle("select count(1) from wxsf_order_dish where orderno = @orderno",
                                 CommandType.Text, new DbParameter[] { CreateParameter("@orderno", master.orderno) });
                        // int.Parse of a non-numeric result throws; the catch below then returns
                        // false.
                        if (objValue != null && int.Parse(objValue.ToString()) > 0)
                        {
                            if (!orderNos.Contains(master.orderno))
                                orderNos.Add(master.orderno);
                            continue;
                        }
                        // PadLeft on an empty string gives count spaces. SQL Server ignores
                        // leading whitespace, so every prefixed copy runs the same INSERT. is_proc
                        // is always written as '0'.
                        sql = @"".PadLeft(count, ' ') +
                                                        @"INSERT INTO dbo.wxsf_order_dish
        ( shopid ,branchno ,openid , orderno ,total_cost ,memo ,operdate ,tableorderno ,tableno ,state ,
          deliverdate ,payflag ,paymode ,wxpayno ,upflag ,is_proc ,card_id ,card_remain ,personnum
)  VALUES  (@shopid,@branchno,@openid,@orderno,@total_cost,@memo,@operdate,@tableorderno,@tableno,@state,
@deliverdate,@payflag,@paymode,@wxpayno,@upflag,'0',@card_id,@card_remain,@personnum ) ";
                        DbParameter[] masterParams = new DbParameter[]
                        {
                            CreateParameter("@shopid", master.shopid),
                            CreateParameter("@branchno", master.branchno),
                            CreateParameter("@openid", master.openid),
                            CreateParameter("@orderno", master.orderno),
                            CreateParameter("@total_cost", master.total_cost == null ? 0 : master.total_cost),
                            CreateParameter("@memo", master.memo),
                            CreateParameter("@operdate", master.operdate),
                            CreateParameter("@tableorderno", master.tableorderno),
                            CreateParameter("@tableno", master.tableno),
                            CreateParameter("@state", master.state),
                            CreateParameter("@deliverdate", master.deliverdate),
                            CreateParameter("@payflag", master.payflag),
                            CreateParameter("@paymode", master.paymode),
                            CreateParameter("@wxpayno", master.wxpayno),
                            CreateParameter("@upflag", master.upflag),
                            CreateParameter("@card_id", master.card_id),
                            CreateParameter("@card_remain", master.card_remain == null ? 0 : master.card_remain),
                            CreateParameter("@personnum", master.personnum == null ? 1 : master.personnum)
                        };
                        sqlDicts.Add(sql, masterParams);
                        count++;
                        if (!orderIds.Contains(master.orderno))
                        {
                            orderIds.Add(master.orderno);
                        }
                    }
                }
                // The prefix restarts at zero for details. This cannot collide with master keys
                // because the detail INSERT text differs from the master text.
                count = 0;
                //从单据
                foreach (ScanCodeOrderDetailModel detail in listDetail)
                {
                    // Only lines whose order is being inserted in this call are kept. Lines for
                    // orders that already exist, or that have no master in listMaster, are dropped
                    // without error.
                    if (!orderNos.Contains(detail.orderno) && orderIds.Contains(detail.orderno))
                    {
                        // vch_chktext is always written as an empty string.
                        sql = @"".PadLeft(count, ' ') +
                                                        @"INSERT INTO dbo.wxsf_order_detail
                        ( shopid ,openid ,orderno ,itemno ,item_name , ordernum ,item_unit ,item_spec , saleprice ,saleprice_org ,
	                        type ,add_suit ,suitflag , suitno ,special , operdate ,vch_chktext ,vch_dish_memo
                        ) VALUES   (@shopid,@openid,@orderno,@itemno,@item_name,@ordernum,@item_unit,@item_spec,@saleprice,@saleprice_org,
                        @type,@add_suit,@suitflag,@suitno,@special,@operdate,'',@vch_dish_memo ) ";
                        DbParameter[] detailParams = new DbParameter[]
                        {
                            CreateParameter("@shopid", detail.shopid),
                            CreateParameter("@openid", detail.openid),
                            CreateParameter("@orderno", detail.orderno),
                            CreateParameter("@itemno", detail.itemno),
                            CreateParameter("@item_name", detail.item_name),
                            CreateParameter("@ordernum", detail.ordernum == null ? 0 : detail.ordernum),
                            CreateParameter("@item_unit", detail.item_unit),
                            CreateParameter("@item_spec", detail.item_spec),
                            CreateParameter("@saleprice", detail.saleprice == null ? 0 : detail.saleprice),
                            CreateParameter("@saleprice_org", detail.saleprice_org == null ? 0 : detail.saleprice_org),
                            CreateParameter("@type", detail.type),
                            CreateParameter("@add_suit", detail.add_suit == null ? 0 : detail.add_suit),
                            CreateParameter("@suitflag", detail.suitflag),
                            CreateParameter("@suitno", detail.suitno),
                            CreateParameter("@special", detail.special),
                            CreateParameter("@operdate", detail.operdate),
                            CreateParameter("@vch_dish_memo", detail.vch_dish_memo)
                        };
                        sqlDicts.Add(sql, detailParams);
                        count++;
                    }
                }
                if (orderIds.Count > 0)
                {
                    int index = 0;
                    // One procedure call is added per new order, after all INSERTs have been
                    // added. Each call gets its own parameter name (@orderno0, @orderno1, …), and
                    // that numbering is also what keeps the keys unique.
                    foreach (object obj in orderIds)
                    {
                        sqlDicts.Add(string.Format(@" exec pr_wxsf_order_dish_proc_mid @orderno{0}", index),
                                     new DbParameter[] { CreateParameter("@orderno" + index, obj) });
                        index++;
                    }

                }
                // With empty input, or when every order already exists, nothing is sent and the
                // result is still true.
                if (sqlDicts.Count > 0)
                {
                    bool rs = _databaseHelper.ExecuteNonQuery(sqlDicts);
                    return rs;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the existence checks, in building the batch or in executing it
                // ends here. The message goes to errMsg, is logged, and the method returns false
                // instead of throwing.
                errMsg = ex.Message;
                LoggerSM.QrError(ex);
                return false;
            }
        }
        /// <summary>
        /// 获取桌号表
        /// </summary>
        /// <returns>返回桌号列表</returns>
        public List<DiningTableModel> GetTables()
        {
            // Set when selrofen_bt_table has a ch_stopflag column; only then is the stop filter
            // added.
            bool change = false;
            // Checks whether selrofen_bt_table has a ch_stopflag column, so the same query works on
            // databases with and without that column.
            string sql2 = @"select   count(*)   from   sysobjects   a,syscolumns   b
   where a.id=b.id  and  b.name='ch_stopflag'  and a.type='u'   and   a.name='selrofen_bt_table'";
            DataTable dt2 = _databaseHelper.ExecuteQueryAsDataTable(sql2, CommandType.Text, null);
            // count(*) returns exactly one row, so Rows[0] exists whenever dt2 is not null; "1"
            // means the column was found.
            if (dt2 != null && dt2.Rows[0][0].ToString() == "1")
            {
                change = true;
            }
            StringBuilder sb = new StringBuilder();
            // RTRIM removes trailing blanks from the codes; table names are returned as stored.
            sb.Append(@"SELECT  RTRIM(a.[ch_tableno]) AS Tableno , a.[vch_tablename] AS Tablename ,RTRIM(a.[ch_typeno]) AS Typeno  FROM    [selrofen_bt_table] AS a");

            if (change)
            {
                // A NULL stop flag is treated as 'N', so only rows marked 'Y' are hidden.
                sb.Append(@" where   isnull(a.ch_stopflag,'N')<>'Y'");
            }
            sb.Append(" ORDER BY a.ch_tableno");

            IList<DiningTableModel> dtTables = _databaseHelper.ExecuteQueryAsList<DiningTableModel>(sb.ToString(), CommandType.Text, null);
            // ToList copies the helper's IList into the List type this method returns.
            return dtTables.ToList();

        }

        /// <summary>
        /// 获取所有的桌台类型
        /// </summary>
        /// <returns></returns>
        public IList<TableTypeModel> GetAllTableType()
        {
            // string.Format with no arguments returns the text unchanged; the query has no filter
            // and returns every table type.
            var sql = string.Format(@"SELECT  RTRIM(ch_typeno) AS Typeno ,
                                                RTRIM(vch_typename) AS Typename
                                        FROM    selrofen_bt_table_type");
            //匿名实体返回的列和数据库里列的数据类型是有约束的，比如int类型不能映射数据库里字符串类型，但是mssql支持字符串转化为数值
            var result = _databaseHelper.ExecuteQueryAsList<TableTypeModel>(sql, CommandType.Text);
            return result;


        }

        /// <summary>
        /// 获取所有的菜品分类组及菜品类型信息
        /// </summary>
        /// <returns></returns>
        public IList<DishSeriesModel> GetDishSeries()
        {
            // The result is one flat list holding two levels. Series rows have an empty ParentNo
            // and blank flags. Type rows carry their series number in ParentNo, plus their
            // label-print flag, token flag and picture name, with NULL picture names turned into
            // empty strings.
            var sql = @"SELECT  RTRIM(ch_seriesno) AS ChSeriesno ,
                                    vch_seriesname AS VchSeriesname ,
                                    '' AS ParentNo ,
                                    '' AS LablePrint ,
                                    '' AS TokenFlag ,
                                    '' AS VchPicname
                            FROM    selrofen_bt_dish_series
                            UNION ALL
                            SELECT  RTRIM(ch_typeno) AS ChSeriesno ,
                                    vch_typename AS VchSeriesname ,
                                    RTRIM(ch_seriesno) AS ParentNo ,
                                    ch_labelprint_flag AS LablePrint ,
                                    ch_tokenflag AS TokenFlag ,
                                    ISNULL(vch_picname, '') AS VchPicname
                            FROM    selrofen_bt_dish_type";
            var result = _databaseHelper.ExecuteQueryAsList<DishSeriesModel>(sql, CommandType.Text);
            return result;
        }

        /// <summary>
        /// 查询所有菜品信息
        /// </summary>
        /// <returns></returns>
        public IList<Assistant.ScanOrder.Models.base_t_item_info> GetAllDishes()
        {
            List<Assistant.ScanOrder.Models.base_t_item_info> dishList = new List<Assistant.ScanOrder.Models.base_t_item_info>();
            // This uses its own connection rather than _databaseHelper, reading
            // ServerConfig.Current.ConnectionString at each call.
            using (IDbConnection conn = DbUtility.CreateConnection(ServerConfig.Current.ConnectionString))
            {
                conn.Open();
                // The transaction wraps a single procedure call and is committed right after the
                // read.
                IDbTransaction transaction = conn.BeginTransaction();
                try
                {
                    // Procedure mode "1" with empty item, type and series filters. Dapper buffers
                    // the rows by default, and ToList materialises them before the commit.
                    dishList = conn.Query<Assistant.ScanOrder.Models.base_t_item_info>("dbo.pr_wxsf_item_query",
                                                           new { type = "1", itemno = "", typeno = "", seriesno = "" }, transaction, commandType: CommandType.StoredProcedure).ToList();

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback runs only while the transaction is still bound to a connection. The
                    // error is then rethrown to the caller; this method does not return an empty
                    // list on failure.
                    if (transaction != null && transaction.Connection != null)
                        transaction.Rollback();
                    throw ex;
                }
            }
            return dishList;
        }
        /// <summary>
        /// 查询套餐信息
        /// </summary>
        /// <returns></returns>
        public IList<Assistant.ScanOrder.Models.base_set_meal_info> GetSetmeal()
        {
            List<Assistant.ScanOrder.Models.base_set_meal_info> dishList = new List<Assistant.ScanOrder.Models.base_set_meal_info>();
            using (IDbConnection conn = DbUtility.CreateConnection(ServerConfig.Current.ConnectionString))
            {
                conn.Open();
                IDbTransaction transaction = conn.BeginTransaction();
                try
                {
                    // Same procedure and flow as GetAllDishes, with mode "3", mapped to the
                    // set-meal model.
                    dishList = conn.Query<Assistant.ScanOrder.Models.base_set_meal_info>("dbo.pr_wxsf_item_query",
                                                           new { type = "3", itemno = "", typeno = "", seriesno = "" }, transaction, commandType: CommandType.StoredProcedure).ToList();

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    if (transaction != null && transaction.Connection != null)
                        transaction.Rollback();
                    throw ex;
                }
            }
            return dishList;
        }

        public string GetWXParament(string parano)
        {
            string sql = @"select vch_value from selrofen_wx_parameter where vch_parameter = @parano";
            // Looks up a single value by parameter key.
            object objValue = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text, new DbParameter[] { CreateParameter("@parano", parano) });
            if (objValue != null)
            {
                return objValue.ToString();
            }
            else
            {
                // A missing key, or any null result from the helper, comes back as an empty
                // string, not null.
                return "";
            }
        }

        public bool SaveWXParament(string parano, string value, string descript)
        {
            IDictionary<string, DbParameter[]> sqlDicts = new Dictionary<string, DbParameter[]>();
            // Saving is delete-then-insert, so a key ends up with exactly one row whether or not
            // it existed. The delete must come first, or it would also remove the row just
            // inserted. Each statement has its own @parano parameter object.
            sqlDicts.Add(@"delete from selrofen_wx_parameter where vch_parameter = @parano",
                         new DbParameter[] { CreateParameter("@parano", parano) });
            sqlDicts.Add(@"INSERT INTO dbo.selrofen_wx_parameter
                                        ( vch_parameter ,
                                          vch_value ,
                                          vch_explain
                                        )
                                VALUES  ( @parano , 
                                          @value , 
                                          @descript 
                                        )", new DbParameter[]
                                        {
                                            CreateParameter("@parano", parano),
                                            CreateParameter("@value", value),
                                            CreateParameter("@descript", descript)
                                        });
            // Both statements go to the helper in one ExecuteNonQuery call; its boolean result is
            // returned unchanged.
            bool rs = _databaseHelper.ExecuteNonQuery(sqlDicts);
            return rs;

        }

        /// <summary>
        /// 获取品牌编号
        /// </summary>
        /// <returns></returns>
        public string GetWXBranchNo(out string compay)
        {
            // Reads the first row of selrofen_sys_company twice, once per column; with no row both
            // results are empty strings.
            string sql = string.Format(@"select top 1 vch_company from selrofen_sys_company ");
            object objValue = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text);
            compay = objValue == null ? "" : objValue.ToString();
            sql = string.Format(@"select top 1 ch_branchno from selrofen_sys_company ");
            objValue = _databaseHelper.ExecuteQueryAsSingle(sql, CommandType.Text);
            if (objValue != null)
            {
                return objValue.ToString();
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Removes exactly six named parameter rows and leaves all other rows in
        /// selrofen_wx_parameter untouched.
        /// </summary>
        public bool ClearParament()
        {
            IDictionary<string, DbParameter[]> sqlDicts = new Dictionary<string, DbParameter[]>();
            // The statement takes no parameters, so it is added with a null parameter array.
            sqlDicts.Add(string.Format(@"delete from selrofen_wx_parameter where vch_parameter in ('wx_reg_mobile','wx_reg_pwd','wx_reg_shopid','wx_reg_user','wx_reg_intervaltime','wx_shopid')"), null);
            bool rs = _databaseHelper.ExecuteNonQuery(sqlDicts);
            return rs;
        }

        private static DbParameter CreateParameter(string name, object value)
        {
            // A null value becomes an empty string instead of DBNull. SqlParameter infers the SQL
            // type from the value, so numeric fields are defaulted by the callers before they get
            // here.
            return new SqlParameter(name, value ?? string.Empty);
        }
    }
}
