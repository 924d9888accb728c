/*
 * Pulls data for a list of tables from the head office through DataTransferService and writes it
 * into the local SQL Server database through SqlDbHelper. The constructor fixes the table list and
 * decides whether any table may be fetched incrementally. DownloadData then handles one table at a
 * time: it fetches the rows, has the Create…/Update… helpers add SQL statements to one shared
 * dictionary, runs that dictionary, and calls the service method that matches the table. All
 * helpers for one table share that dictionary and the Index counter, which is reset to 0 for each
 * table. A failing table is logged and skipped, and the price flow procedure runs once, after the
 * last table.
 */
using Assistant.Kernel;
using Assistant.Service.Models.DataTransfer;
using PetaPoco;
using EVMETOR.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;

namespace Assistant.Service.DataTransfer
{
    /// <summary>
    /// Holds one local database helper and one service instance for its whole lifetime; the table
    /// list and the increment switch are settled in the constructor and are not changed by
    /// DownloadData.
    /// </summary>
    public class Downloader
    {
        /// <summary>
        /// Every local read, every generated statement and the connection string for
        /// UpdateDishPrice go through this helper.
        /// </summary>
        private SqlDbHelper _itemHelper;
        /// <summary>
        /// Key is the name passed to the service as DataItem.TableName; value is only the display
        /// name written into log lines, so an empty value just logs a blank name.
        /// </summary>
        private IDictionary<string, string> _downloadTables;
        /// <summary>
        /// Holds the table names that may be fetched incrementally, or stays empty so that every
        /// table is downloaded in full; DownloadData tests it by substring, not by exact name.
        /// </summary>
        private string _incrementDownloadData = string.Empty;
        /// <summary>
        /// Service that fetches rows from the head office and is told afterwards, through its
        /// Update…State methods, which rows were applied.
        /// </summary>
        private DataTransferService _downloadService;
        /// <summary>
        /// Counts the statements added for the current table; each statement key is prefixed with
        /// Index spaces, so identical SQL text added twice still gives two distinct dictionary
        /// keys, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        public int Index;

        /// <summary>
        /// Connects to the local database, picks full or incremental mode from the local dish
        /// table, and builds the table list; the Focus setting decides whether the dish, recipe and
        /// promotion tables are added.
        /// </summary>
        public Downloader()
        {
            _itemHelper = new SqlDbHelper(SqlEnvironment.ConnectionString);

            // Counts local selrofen_bt_dish rows; a count of 0 makes every table a full download
            // for the life of this object.
            var count = Convert.ToInt32(_itemHelper.ExecuteQueryAsSingle("select isnull(count(0),0) from selrofen_bt_dish"));

            if (count < 1)
                _incrementDownloadData = string.Empty;
            else
                _incrementDownloadData = TransferUtility.IncreamentTables;

            _downloadService = new DataTransferService();
            // A key that appears again in a later Add would throw ArgumentException here in the
            // constructor, because each key must be unique.
            _downloadTables = new Dictionary<string, string>
            {
                { "selrofen_hq_branch_info", "分店信息" },
                { "CustomDownload_selrofen_bt_paymode", "收银方式" },
                { "CustomDownload_cyhq_bt_dish_download", "分店下载范围" },
                { "CustomDownload_selrofen_bt_dish_series", "品项大类" },
                { "selrofen_bt_dish_type", "品项小类" },
                { "selrofen_bt_dish_unit", "品项单位" },
                { "selrofen_stbr_material_unit", "品项原料单位" },
                { "selrofen_stbr_material_series", "品项原料大类" },
                { "selrofen_stbr_material_type", "品项原料小类" },
                { "selrofen_bt_material_dept", "品项原料仓库" },
                { "selrofen_stbr_chain_price_type", "" },
                { "selrofen_stbr_material_half", "" },
                { "selrofen_bt_bustype", "市别数据" },
                { "CustomDownload_selrofen_sys_affiche", "公告" },
                { "selrofen_bt_dish_dept", "财务类别" },
                { "selrofen_hq_branch_area", "门店区域" },
                { "t_hq_m_member_type", "会员类型" },
                { "selrofen_bt_dish_eat", "菜品多吃" },
                { "selrofen_dish_priceflow_detail", "selrofen_dish_priceflow_detail" },/*特价品项方案明细*/
                { "selrofen_dish_priceflow_branch", "selrofen_dish_priceflow_branch" },/*特价品项方案门店控制*/
                { "CustomDownload_selrofen_dish_priceflow_master", "品项调价信息" },
                { "CustomDownload_selrofen_st_chain_master", "配送单" },
                { "CustomDownload_cyhq_u_tmp_orderdish_qu_Settlement", "外卖线上结算" },
            };

            _downloadTables.Add("CustomDownload_selrofen_stbr_material", "品项原料数据");
            _downloadTables.Add("selrofen_stbr_material_saleprice", "配送价");
            // Only when Focus is not "0" are dish specs, suits, recipes, promotions, discounts and
            // material formulas downloaded at all.
            if (SqlEnvironment.Focus != "0")
            {
                _downloadTables.Add("selrofen_bt_dish_spec", "品项规格");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish_relative", "品项辅材");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish", "品项资料");
                _downloadTables.Add("selrofen_bt_dish_suititem", "套餐道菜");
                _downloadTables.Add("selrofen_bt_dish_suit", "套餐明细配置");
                _downloadTables.Add("selrofen_cp_memo_type", "品项做法类型");
                _downloadTables.Add("selrofen_cp_memo", "品项做法");
                _downloadTables.Add("selrofen_cp_dish_memo", "品项做法关联");
                _downloadTables.Add("selrofen_bt_photo", "");
                _downloadTables.Add("t_stbr_spell_material", "");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish_promotion_master", "品项加价促销定义");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish_promotion_detail", "品项加价促销明细信息");
                _downloadTables.Add("CustomDownload_selrofen_bt_promotion", "满额促销");
                _downloadTables.Add("CustomDownload_selrofen_bt_promotion_pro", "满额促销明细");
                _downloadTables.Add("CustomDownload_selrofen_bt_promotion_type", "满额促销排除类型");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish_special", "特价品项信息");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish_present", "品项买赠");
                _downloadTables.Add("CustomDownload_selrofen_bt_dish_favourable", "优惠券信息");
                _downloadTables.Add("CustomDownload_selrofen_bt_project", "折扣方案");
                _downloadTables.Add("CustomDownload_selrofen_bt_project_detail", "折扣方案明细");

                _downloadTables.Add("selrofen_stbr_dish_material", "品项原料配方");
            }
        }

        public void DownloadData()
        {
            // The CustomDownload_ prefix is removed before the test, so
            // "CustomDownload_selrofen_bt_dish" is looked up as "selrofen_bt_dish"; IndexOf
            // matches anywhere in the list, so a listed "selrofen_bt_dish_type" would also make
            // "selrofen_bt_dish" Increment, and an empty list gives -1 and All for every table.
            var downloadModels = _downloadTables.Select(t => new DataItem() { TableName = t.Key, DispalyName = t.Value,
                DownloadType = _incrementDownloadData.IndexOf(t.Key.Replace("CustomDownload_", string.Empty)) >= 0 ? DownloadType.Increment : DownloadType.All,
                BranchNo = SqlEnvironment.BranchNo }).ToList();

            // One statement dictionary is reused for every table; the branches below fill it and
            // ExecuteNonQuery runs it as one batch.
            IDictionary<string, DbParameter[]> cmdDic = new Dictionary<string, DbParameter[]>();

            var sw = new Stopwatch();
            // Set when any price flow master rows arrive, so the price procedure runs once after
            // the loop instead of once per table.
            var _isupdatePriceflow = false;

            _downloadService.DownParameter(); 

            foreach (var item in downloadModels)
            {
                try
                {
                    // Statements from the previous table must not be run again, and Index restarts
                    // at 0 so key padding starts fresh for each table.
                    cmdDic.Clear();
                    Index = 0;

                    sw.Restart();

                    // Download takes the item by ref and may replace it, so routing below uses
                    // loopitem, while timing, logging and several helper calls still use item.
                    var loopitem = item;
                    var data = _downloadService.Download(ref loopitem);

                    // A null result skips the table with no log line, no timing and no state call
                    // to the service.
                    if (data == null)
                        continue;

                    // An empty incremental result has nothing to apply, and skipping it also
                    // leaves the head office state untouched; this test uses the name as returned
                    // by Download, without stripping any prefix.
                    if (data.Rows.Count == 0 && _incrementDownloadData.Contains(loopitem.TableName))
                        continue;

                    // The helpers read dt.TableName for sp_columns, for column checks and for
                    // INSERT and UPDATE targets, so it must be set before any of them runs.
                    data.TableName = loopitem.TableName;


                    // Dish changes arrive as change records for two tables, selrofen_bt_dish and
                    // cyhq_bt_dish_download, and need their own handling of stop flags and print
                    // mappings.
                    if (loopitem.TableName.Equals("selrofen_bt_dish") && loopitem.DownloadType == DownloadType.Increment)//菜品增量更新
                    {
                        // CreateDishInsert runs lookup queries against the local database while it
                        // builds statements; nothing it queues runs until the ExecuteNonQuery call
                        // after it.
                        CreateDishInsert(loopitem, data, cmdDic);

                        _itemHelper.ExecuteNonQuery(cmdDic);
                    }
                    else if (loopitem.DownloadType == DownloadType.Increment)//增量更新
                    {
                        // UpdateIncrementData reads TableName and PrimaryKeyNames from item, not
                        // from loopitem.
                        UpdateIncrementData(item, data, cmdDic);

                        _itemHelper.ExecuteNonQuery(cmdDic);
                    }

                    else if (loopitem.TableName.Equals("selrofen_u_tmp_orderdish_qu"))
                    {
                        // Downloaded rows whose bill number already exists locally in the last
                        // three days are dropped first, and the rest are only inserted, never
                        // deleted.
                        UpdateTmpQuData(data, loopitem);
                        CreateInsert(loopitem, data, cmdDic);
                        _itemHelper.ExecuteNonQuery(cmdDic);
                    }
                    else if (loopitem.TableName.Equals("selrofen_bt_dish_present")
                        || loopitem.TableName.Equals("selrofen_bt_dish_favourable") || loopitem.TableName.Equals("selrofen_bt_dish_special"))
                    {
                        if (data.Rows.Count > 0)
                        {
                            // The flow ids of the downloaded rows become a quoted IN list: ids 7
                            // and 9 give "'7','9'" once the trailing comma is trimmed.
                            var ids = data.Rows.OfType<DataRow>().Select(x => x["int_flowId_hq"]).ToList();
                            var idsStr = string.Empty;
                            foreach (var id in ids)
                            {
                                idsStr += "'" + EscapeLiteral(Convert.ToString(id)) + "',";
                            }
                            // Placeholder {1} is the table and {0} the id list, so the old rows
                            // for these ids go first and the rewrite statements from
                            // GetDataUpdateSql follow.
                            cmdDic.Add(string.Format(" delete from {1} where int_flowId_hq in ({0})", idsStr.TrimEnd(','), loopitem.TableName), null);
                            // Merging uses Add, so a key from GetDataUpdateSql equal to the delete
                            // statement above would throw and fail the table.
                            var cmdDic1 = _itemHelper.GetDataUpdateSql(data);

                            foreach (KeyValuePair<string, DbParameter[]> pair in cmdDic1)
                            {
                                cmdDic.Add(pair.Key, pair.Value);
                            }
                            _itemHelper.ExecuteNonQuery(cmdDic);
                        }
                    }
                    else if (loopitem.TableName == "selrofen_st_chain_master" && data.Rows.Count > 0)
                    {
                        // Here cmdDic is replaced by the dictionary GetDataUpdateSql returns; the
                        // ch_send reset and the detail statements are then added to that new
                        // dictionary.
                        cmdDic = _itemHelper.GetDataUpdateSql(data);
                        UpdateChainMasterState(data, cmdDic);
                        //下载主单对应的明细
                        var details = _downloadService.GetChainDetail(data);
                        if (details != null && details.Rows.Count > 0)
                        {
                            var cmdDic1 = _itemHelper.GetDataUpdateSql(details);
                            foreach (KeyValuePair<string, DbParameter[]> pair in cmdDic1)
                            {
                                cmdDic.Add(pair.Key, pair.Value);
                            }
                        }
                        _itemHelper.ExecuteNonQuery(cmdDic);
                    }
                    else if (loopitem.TableName == "selrofen_bt_paymode" && data.Rows.Count > 0)
                    {
                        // Local settings are copied onto the downloaded rows first; CreateDelete
                        // then drops some reserved codes from data, so those codes are neither
                        // deleted nor rewritten.
                        UpdatePayModeData(data, loopitem);

                        CreateDelete(item, data, cmdDic);

                        // This overload is given the data table and table name as well as the
                        // delete statements, unlike the statement-only calls above.
                        _itemHelper.ExecuteNonQuery(cmdDic, data, item.TableName);
                    }
                    else
                    {
                        // Each of the narrower branches above checks that rows are present, so an
                        // empty result for those tables also ends up here.
                        CreateDelete(item, data, cmdDic);

                        _itemHelper.ExecuteNonQuery(cmdDic, data, item.TableName);
                    }

                    // This block runs only when the statements above did not throw, so the service
                    // is told only about tables that were applied.
                    if (loopitem.DownloadType == DownloadType.Increment)
                    {
                        _downloadService.UpdateDishTransState(loopitem);
                    }
                    else if (loopitem.TableName == "selrofen_st_chain_master")
                    {
                        if (data.Rows.Count > 0)
                        {
                            _downloadService.UpdateChainMasterTranState(data);
                        }
                    }
                    else if (loopitem.TableName == "cyhq_u_tmp_orderdish_qu_Settlement" || loopitem.TableName == "waimai_order_refund")
                    {
                        if (data.Rows.Count > 0)
                        {
                            _downloadService.UpdateTranState(data);
                        }
                    }
                    else if (loopitem.TableName.Equals("selrofen_bt_dish_present")
                       || loopitem.TableName.Equals("selrofen_bt_dish_favourable")
                       || loopitem.TableName.Equals("selrofen_bt_dish_special"))
                    {
                        // None of the three names tested above contains "br", so Replace leaves
                        // them unchanged and the service receives loopitem.TableName as is.
                        if (data.Rows.Count > 0)
                        {
                            // Replace changes every "br" in the name, for example
                            // selrofen_bt_dish_present becomes cyhq_bt_dish_present, the head office
                            // table that holds the update log.
                            _downloadService.UpdateUpdateLogState(data, loopitem.TableName.Replace("br","hq"));
                        }
                    }
                    else if (loopitem.TableName == "selrofen_sys_affiche")
                    {
                        if (data.Rows.Count > 0)
                        {
                            // The service is updated before the local addressee column is cleared,
                            // both only when rows arrived.
                            _downloadService.UpdateTableState(data, loopitem.TableName);

                            // Builds a quoted list of notice numbers, e.g. "'N1','N2'" after the
                            // trailing comma is trimmed, to clear the addressee only on the
                            // notices just downloaded.
                            var chnos = string.Empty;
                            foreach (DataRow item3 in data.Rows)
                            {
                                chnos += "'" + EscapeLiteral(item3["ch_no"].ToString()) + "',";
                            }

                            chnos = chnos.TrimEnd(",".ToArray());
                            var upsql = string.Format("update selrofen_sys_affiche set vch_addressee = null where ch_no in ({0})", chnos);
                            _itemHelper.ExecuteNonQuery(upsql);
                        }
                    }

                    // Any price flow master rows set the flag; the procedure itself runs after the
                    // loop, so it sees every table downloaded in this pass.
                    if (loopitem.TableName.Equals("selrofen_dish_priceflow_master") && data.Rows.Count > 0)
                    {
                        _isupdatePriceflow = true;
                    }
                    sw.Stop();
                    // Milliseconds become seconds as a decimal, e.g. 2350 ms gives 2.35.
                    item.ElapsedTime = (decimal)sw.ElapsedMilliseconds * 1.00m / 1000;
                    // The count is taken after the helpers may have removed rows from data, so it
                    // reports the rows left, not the rows fetched.
                    item.EffectsRecordCount = data.Rows.Count;

                    Logger.Transfer(@"下载[" + item.TableName + "]" + item.DispalyName + "  总数：" + item.EffectsRecordCount + "  耗时:" + item.ElapsedTime, null);
                }
                catch (Exception ex)
                {
                    // The failure is logged with the exception and the loop moves on; the state
                    // calls for this table are skipped, and cmdDic is cleared again at the start
                    // of the next table.
                    cmdDic.Clear();
                    Logger.Transfer(@"下载[" + item.TableName + "]" + item.DispalyName + "  失败", ex);
                }
            }

            // Runs pr_dish_priceflow_effect once, after every table in this pass has been applied.
            if (_isupdatePriceflow)
                UpdateDishPrice();

            Logger.Transfer(@"本次下载完成", null);
        }

        /// <summary>
        /// Opens a separate PetaPoco connection on the helper's connection string and runs the
        /// price flow procedure; the table that FillDataTable returns is not kept.
        /// </summary>
        public void UpdateDishPrice()
        {
            using (var petaDb = new Database(_itemHelper.ConnectionString))
            {
                petaDb.FillDataTable(@"exec pr_dish_priceflow_effect ");
            }
        }

        /// <summary>
        /// Queues an update that sets ch_send to 'N' on the downloaded master rows, using the WHERE
        /// text that GetDataTableWhereSql builds from data; an empty WHERE text queues nothing.
        /// </summary>
        public void UpdateChainMasterState(DataTable data, IDictionary<string, DbParameter[]> cmdDic)
        {
            var where = _itemHelper.GetDataTableWhereSql(data);
            if (where == "")
                return;
            where = " where  " + where;
            var sql = string.Format("update {0} set ch_send='N' {1} ", data.TableName, where);
            cmdDic.Add(sql, null);
        }

        /// <summary>
        /// Turns incremental change rows into statements: a "D" row queues a delete by primary key,
        /// any other row queues a delete and an insert for that one row. Nothing runs here; the
        /// caller executes cmdDic.
        /// </summary>
        public void UpdateIncrementData(DataItem item, DataTable dt, IDictionary<string, DbParameter[]> cmdDic)
        {
            if (dt == null || dt.Rows.Count == 0) return;

            string sql = string.Empty;
            string keysql = string.Empty;
            var tmptable = dt.Clone();

            foreach (DataRow row in dt.Rows)
            {
                // ChangeType is compared ignoring case, so "d" is also treated as a delete.
                if (row["ChangeType"].ToString().Equals("D", StringComparison.CurrentCultureIgnoreCase))//删除
                {
                    keysql = string.Empty;
                    foreach (var key in item.PrimaryKeyNames)
                        keysql += string.Format(" {0} = '{1}' and", key, EscapeLiteral(row[key].ToString()));
                    // TrimEnd with "and" as a char array strips trailing a, n and d characters: "
                    // ch_no = '5' and" becomes " ch_no = '5' ", and the closing quote stops the
                    // trim.
                    sql = string.Format(" delete from {0} where {1}", item.TableName, keysql.TrimEnd("and".ToArray()));
                    // The Index padding keeps this key distinct from any identical delete added
                    // earlier for the same table.
                    cmdDic.Add("".PadLeft(Index, ' ') + sql, null);
                    Index++;
                }
                else//增加或修改
                {
                    // tmptable is a Clone of dt, so it has the same columns and the TableName that
                    // DownloadData set, which CreateInsert needs for sp_columns.
                    tmptable.ImportRow(row);

                    // CreateInsert keeps only columns that exist in the local table, so a
                    // ChangeType column is left out of the insert unless the local table has one.
                    CreateDelete(item, tmptable, cmdDic);

                    CreateInsert(item, tmptable, cmdDic);
                    Index++;

                    // Emptied so the next changed row is again processed on its own.
                    tmptable.Clear();
                }

            }
        }


        /// <summary>
        /// Queues the statements that clear rows before new ones are written. Some tables have
        /// fixed rules; selrofen_bt_paymode also has rows removed from dt; tables without usable
        /// keys are cleared whole; the rest get one delete per downloaded row.
        /// </summary>
        private void CreateDelete(DataItem item, DataTable dt, IDictionary<string, DbParameter[]> cmdDic)
        {
            /*系统参数表2.2.2删除的特殊配置*/
            if (item.TableName == "selrofen_sys_parameter")
            {
                // Only the listed parameters and rows of type 'Hide' are removed, so other local
                // parameter rows stay; the format call has no placeholder, so item.TableName is
                // not used.
                cmdDic.Add(string.Format(@"delete from selrofen_sys_parameter where  vch_parameter in ( 'system_name','store_pricebit','dish_material','full_promotion'
                        ,'store_numbit' ,'store_amtbit' ) or vch_type = 'Hide'", item.TableName), null);
                return;
            }

            /*供应商的门店过滤，只有看通用供应商*/
            if (item.TableName == "selrofen_st_provider")
            {
                // Only rows for branch '0000' are cleared before the write.
                cmdDic.Add(string.Format("delete from selrofen_st_provider WHERE ch_branchno = '0000'"), null);
                return;
            }

            if (item.TableName == "selrofen_bt_dish_suit")
            {
                // The largest local int_flowid decides the statement: 120000 chooses TRUNCATE
                // TABLE and 500 chooses DELETE; in SQL Server TRUNCATE also reseeds any identity
                // column, which DELETE does not.
                var fid = _itemHelper.ExecuteQueryAsSingle("select max(int_flowid) from selrofen_bt_dish_suit");
                if (fid.TryConvert(0L) >= 100000)
                {
                    cmdDic.Add(string.Format(@"  TRUNCATE TABLE selrofen_bt_dish_suit"), null);
                }
                else
                {
                    cmdDic.Add(string.Format(@"delete from selrofen_bt_dish_suit "), null);
                }

                return;
            }

            // Key names are filled from dt.PrimaryKey when the item has none, so the per-row
            // deletes below have keys to use.
            if (item.TableName == "selrofen_bt_paymode")
            {
                if (dt.PrimaryKey != null && dt.PrimaryKey.Length > 0)
                {
                    if (item.PrimaryKeyNames == null || item.PrimaryKeyNames.Count == 0)
                        item.PrimaryKeyNames = dt.PrimaryKey.OfType<DataColumn>().Select(x => x.ColumnName).ToList();
                }
                // For each of the codes UU, WP, ZU, ZA and ZW that already exists locally, the
                // downloaded row with that code is removed from dt, so the local row is left as it
                // is; a code missing locally is kept and written.
                var result = _itemHelper.ExecuteQueryAsSingle("select 1 from selrofen_bt_paymode where ch_paymodeno = 'UU'");
                if (result != null)
                {
                    var row = dt.Rows.OfType<DataRow>().ToList().Find(x => x["ch_paymodeno"].ToString() == "UU");
                    if (row != null)
                    {
                        dt.Rows.Remove(row);
                    }
                }

                result = _itemHelper.ExecuteQueryAsSingle("select 1 from selrofen_bt_paymode where ch_paymodeno = 'WP'");
                if (result != null)
                {
                    var row = dt.Rows.OfType<DataRow>().ToList().Find(x => x["ch_paymodeno"].ToString() == "WP");
                    if (row != null)
                    {
                        dt.Rows.Remove(row);
                    }
                }

                result = _itemHelper.ExecuteQueryAsSingle("select 1 from selrofen_bt_paymode where ch_paymodeno = 'ZU'");
                if (result != null)
                {
                    var row = dt.Rows.OfType<DataRow>().ToList().Find(x => x["ch_paymodeno"].ToString() == "ZU");
                    if (row != null)
                    {
                        dt.Rows.Remove(row);
                    }
                }

                result = _itemHelper.ExecuteQueryAsSingle("select 1 from selrofen_bt_paymode where ch_paymodeno = 'ZA'");
                if (result != null)
                {
                    var row = dt.Rows.OfType<DataRow>().ToList().Find(x => x["ch_paymodeno"].ToString() == "ZA");
                    if (row != null)
                    {
                        dt.Rows.Remove(row);
                    }
                }

                result = _itemHelper.ExecuteQueryAsSingle("select 1 from selrofen_bt_paymode where ch_paymodeno = 'ZW'");
                if (result != null)
                {
                    var row = dt.Rows.OfType<DataRow>().ToList().Find(x => x["ch_paymodeno"].ToString() == "ZW");
                    if (row != null)
                    {
                        dt.Rows.Remove(row);
                    }
                }

            }
            else if (item.PrimaryKeyNames == null || item.PrimaryKeyNames.Count == 0 || item.TableName == "selrofen_bt_dish_special")
            {

                // Without key names the whole table is emptied, and selrofen_bt_dish_special is
                // always emptied this way, even when key names are known.
                cmdDic.Add(string.Format(@"delete from {0}", item.TableName), null);
                return;
            }

            // Keeps only the key names that the helper reports for the local table and that the
            // downloaded data also carries.
            var keys = item.PrimaryKeyNames.Where(c => _itemHelper.HasColumnExists(dt.TableName, c) && dt.Columns.Contains(c)).ToArray();

            foreach (DataRow row in dt.Rows)
            {
                // String keys are compared with rtrim and trimmed values: keys ch_paymodeno
                // (string) and int_id (int) give "rtrim(ch_paymodeno) = 'CA' AND int_id = '5'". If
                // no key survived the filter, Aggregate throws on the first row, and DownloadData
                // logs the table as failed.
                var where = keys.Select(name => string.Format("{0}{1}{2} = '{3}'",
                    dt.Columns[name].DataType == typeof(string) ? "rtrim(" : "",
                    name,
                    dt.Columns[name].DataType == typeof(string) ? ")" : "",
                    EscapeLiteral(row[name].ToString().Trim()))).Aggregate((s1, s2) => s1 + " AND " + s2);

                // Each row queues its own DELETE, padded with Index spaces so the dictionary keys
                // stay distinct.
                var sql = string.Format("".PadLeft(Index, ' ') + @"DELETE FROM {0} WHERE {1}", item.TableName, where);//Index为事物执行时日志的缩进
                cmdDic.Add(sql, null);
                Index++;
            }
        }

        /// <summary>
        /// Queues one INSERT per row for the columns that exist in both the downloaded table and
        /// the local table, leaving out identity columns. Values are written as literals, not as
        /// parameters.
        /// </summary>
        private void CreateInsert(DataItem item, DataTable dt, IDictionary<string, DbParameter[]> cmdDic)
        {
            if (dt.Columns.Count == 0)
            {
                Logger.Transfer("下载数据表：" + dt.TableName + " 没有数据", null);
                return;
            }
            // sp_columns lists the local columns of dt.TableName, so the table name must already
            // be set on dt.
            var columns = _itemHelper.ExecuteQueryAsDataTable("sp_columns",
                CommandType.StoredProcedure, new SqlParameter("@table_name", dt.TableName)
                {
                    SqlDbType = SqlDbType.NVarChar,
                    Size = 384
                });
            // sp_columns reports identity columns with "identity" in TYPE_NAME, e.g. "int
            // identity"; those columns are left out so the database generates their values.
            var dtrows = columns.Rows.OfType<DataRow>().ToList().FindAll(x => !x["TYPE_NAME"].ToString().Contains("identity"));

            // The order of the columns follows dt, and each value below is built in that same
            // order.
            var keys = dt.Columns.OfType<DataColumn>().Where(c => dtrows.Exists(x => x["Column_Name"].ToString() == c.ColumnName))
                .Select(c => c.ColumnName).ToArray();
            // No shared column means the downloaded and local structures do not match; this is
            // logged and nothing is queued for the table.
            if (keys.Length == 0)
            {
                Logger.Transfer("下载异常", new Exception("下载数据表：" + dt.TableName + " 出现异常（数据结构不匹配）"));
                return;
            }
            var cols = keys.Aggregate((c1, c2) => c1 + "," + c2);
            foreach (DataRow row in dt.Rows)
            {

                var values = string.Empty;

                // The column's .NET type, mapped through ToDbType, decides how each value is
                // written.
                keys.ToList().ForEach(c =>
                {
                    // Decimal values go unquoted, with TryConvert given 0 as its fallback.
                    if (dt.Columns[c].DataType.ToDbType() == DbType.Decimal || dt.Columns[c].DataType.ToDbType() == DbType.VarNumeric)
                    {
                        values += "," + row[c].TryConvert(new decimal(0));
                    }
                    else if (dt.Columns[c].DataType.ToDbType() == DbType.Date || dt.Columns[c].DataType.ToDbType() == DbType.DateTime)
                    {
                        // DBNull turns into an empty string, so an empty date is written as SQL
                        // null; any other value is written as 'yyyy-MM-dd HH:mm:ss'.
                        if (row[c] != null && row[c].ToString() == string.Empty)
                            values += ",null";
                        else
                        {
                            row[c].TryConvert(default(DateTime));
                            values += ",'" + row[c].TryConvert(default(DateTime)).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                        }
                    }
                    else
                    {
                        // Everything else is quoted with its single quotes doubled; DBNull here
                        // becomes '' rather than null.
                        values += ",'" + EscapeLiteral(row[c].ToString()) + "'";
                    }
                });

                // Each value was added with a leading comma, so the first comma is trimmed off
                // here.
                values = values.Trim(',');

                // E.g. ch_dishno "A01", num_price 12.5 and an empty date give INSERT INTO
                // t(ch_dishno,num_price,dt_date) VALUES('A01',12.5,null).
                var sql = string.Format("".PadLeft(Index, ' ') + @"INSERT INTO {0}({1}) VALUES({2})", dt.TableName, cols,
                    values);

                cmdDic.Add(sql, null);
                Index++;
            }
        }

        /// <summary>
        /// Applies dish change records in dt_operdate order. Download range rows change stop flags
        /// and print mappings first, then the selrofen_bt_dish rows are rewritten whole.
        /// </summary>
        private void CreateDishInsert(DataItem item, DataTable dt, IDictionary<string, DbParameter[]> cmdDic)
        {
            //变化记录
            var dtstype = dt.Select("vch_tablename = 'cyhq_bt_dish_download'", "dt_operdate");
            // The download range changes are handled first, row by row in dt_operdate order, and
            // can change stop flags and print mappings of dishes that already exist locally.
            if (dtstype.Length > 0)
            {
                var dtsTypeTable = dtstype.CopyToDataTable();
                dtsTypeTable.TableName = "cyhq_bt_dish_download";
                // Local dish numbers, trimmed, decide whether a change updates an existing dish or
                // inserts a new one.
                var uploadtable = _itemHelper.ExecuteQueryAsDataTable("select rtrim(ch_dishno) as ch_dishno from selrofen_bt_dish");
                var uploaddishnos = uploadtable.Rows.OfType<DataRow>().Select(r => r["ch_dishno"].ToString().Trim()).ToList();
                var selrofenSql = string.Format("select * from cyhq_bt_dish_download ");
                // Local download range rows; a deleted range row only stops the dish when no local
                // range row remains for that dish number.
                var selrofenTable = _itemHelper.ExecuteQueryAsDataTable(selrofenSql);

                // Unlike CreateInsert, identity columns are not filtered out here, and with no
                // shared column the Aggregate on keys throws and fails the table.
                var columns = _itemHelper.ExecuteQueryAsDataTable("sp_columns",
                CommandType.StoredProcedure, new SqlParameter("@table_name", dt.TableName)
                {
                    SqlDbType = SqlDbType.NVarChar,
                    Size = 384
                });
                var dtrows = columns.Rows.OfType<DataRow>().ToList();

                var keys = dt.Columns.OfType<DataColumn>().Where(c => dtrows.Exists(x => x["Column_Name"].ToString() == c.ColumnName))
                    .Select(c => c.ColumnName).ToArray();
                var cols = keys.Aggregate((c1, c2) => c1 + "," + c2);
                // Dish numbers that already have a print mapping INSERT queued in this call, so a
                // second change row for the same dish does not queue a duplicate insert.
                var uploadList = new List<string>();
                foreach (DataRow row in dtsTypeTable.Rows)
                {
                    if (row["ChangeType"].ToString().Equals("D", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The dish number is matched here without trimming, while the checks below
                        // trim it.
                        var cybrrows = selrofenTable.Select(string.Format("ch_dishno = '{0}'", EscapeLiteral(row["ch_dishno"].ToString()))).ToList();
                        if (cybrrows == null || cybrrows.Count == 0)
                        {
                            if (uploaddishnos.Contains(row["ch_dishno"].ToString().Trim()))
                            {
                                // The dish is kept locally but stopped, with stop flag 'Y'.
                                cmdDic.Add("".PadLeft(Index, ' ') + string.Format("update selrofen_bt_dish set ch_stopflag = 'Y' where rtrim(ch_dishno) = '{0}'", EscapeLiteral(row["ch_dishno"].ToString().Trim())), null);
                                Index++;

                                // The kind '1' print mapping is reset to mode '0' with id 0 for
                                // the stopped dish.
                                var sql_dish_print = "".PadLeft(Index, ' ') +
                                    @"UPDATE  selrofen_cp_dish_print
                                                                     SET     ch_cpmode = '0' ,
                                                                             int_id = 0
                                                                     WHERE   rtrim(ch_dishno) = '{0}' and ch_kind = '1' ";
                                cmdDic.Add(string.Format(sql_dish_print, EscapeLiteral(row["ch_dishno"].ToString().Trim())), null);
                                Index++;
                            }
                        }

                    }

                    // A "U" row either updates the stop flag of a local dish or, in the else
                    // branch, inserts the dish and then assigns it a print mapping.
                    if (row["ChangeType"].ToString().Equals("U", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (uploaddishnos.Contains(row["ch_dishno"].ToString().Trim()))
                        {
                            // Padding is placed both after and before this text, which also keeps
                            // the keys distinct.
                            var sql = string.Format("update selrofen_bt_dish set ch_stopflag = '{1}' where rtrim(ch_dishno) = '{0}'", EscapeLiteral(row["ch_dishno"].ToString().Trim()),
                                EscapeLiteral(row["ch_stopflag"].ToString().Trim())) + "".PadLeft(Index, ' ');
                            cmdDic.Add("".PadLeft(Index, ' ') + sql, null);
                            Index++;

                            // This query reads the database as it stands, before any queued
                            // statement runs, so the stop flag just queued is not seen; it returns
                            // the smallest active print id among dishes of the same type, e.g. 3
                            // when ids 3 and 5 are in use.
                            var result = _itemHelper.ExecuteQueryAsDataTable(
                                @"SELECT top 1 b.int_id
                                                                                FROM    selrofen_bt_dish a,
                                                                                        selrofen_cp_dish_print b 
                                                                                WHERE rtrim(a.ch_dishno) = rtrim(b.ch_dishno) 					
                                                                                AND rtrim(a.ch_typeno) = @ch_typeno AND b.int_id > 0 AND b.ch_cpmode = '1' and a.ch_stopflag != 'Y' 
                                                                                ORDER BY b.int_id asc ", CommandType.Text,
                                new DbParameter[] { new SqlParameter("@ch_typeno", row["ch_typeno"].ToString().Trim()) });
                            if (result != null && result.Rows.Count > 0)
                            {
                                // 查询映射
                                var sql_ExecuteScalar = @"SELECT ch_cpmode
                                                                        FROM  selrofen_cp_dish_print
                                                                        WHERE rtrim(ch_dishno) = @ch_dishno and  ch_kind = '1' ";
                                var obj = _itemHelper.ExecuteQueryAsSingle(sql_ExecuteScalar, CommandType.Text,
                                    new DbParameter[] { new SqlParameter("@ch_dishno", row["ch_dishno"].ToString().Trim()) });
                                // Mode '1' means the dish already has an active mapping; continue
                                // skips the Index++ at the end of the loop, so Index is raised
                                // here first.
                                if (obj != null && obj.TryConvert<string>(null).Equals("1"))
                                {
                                    Index++;
                                    continue;
                                }
                                else if (obj != null && obj.TryConvert<string>(null).Equals("0"))
                                {
                                    // Mode '0' is switched to '1' with the print id found for the
                                    // type.
                                    var sql_dish_print = "".PadLeft(Index, ' ') +
                                    @" UPDATE  selrofen_cp_dish_print
                                                                     SET     ch_cpmode = '1' ,
                                                                             int_id = {0}
                                                                     WHERE   rtrim(ch_dishno) = '{1}' and ch_kind = '1' ";
                                    cmdDic.Add(string.Format(sql_dish_print, int.Parse(result.Rows[0]["int_id"].ToString().Trim()), EscapeLiteral(row["ch_dishno"].ToString().Trim())), null);
                                    Index++;
                                }
                                else
                                {
                                    // No mapping row exists for the dish; the insert is queued
                                    // only once per dish in this call.
                                    if (uploadList.Contains(row["ch_dishno"].ToString().Trim()))
                                    {
                                        Index++;
                                        continue;
                                    }
                                        var sql_dish3_print = "".PadLeft(Index, ' ')  + @"INSERT INTO selrofen_cp_dish_print
                                                                            ( ch_dishno ,
                                              ch_kind ,
                                              ch_cpmode ,
                                              int_id ,
                                              int_outminute ,
                                              int_outminute2 ,
                                              ch_outflag
                                            )
                                    VALUES  ( '{0}' , -- ch_dishno - char(7)
                                              '{1}' , -- ch_kind - char(1)
                                              '{2}' , -- ch_cpmode - char(1)
                                              {3} , -- int_id - int
                                              0 , -- int_outminute - int
                                              0 , -- int_outminute2 - int
                                              '0'  -- ch_outflag - char(1)
                                            )";
                                    cmdDic.Add(string.Format(sql_dish3_print, EscapeLiteral(row["ch_dishno"].ToString().Trim()),
                                    '1', '1', int.Parse(result.Rows[0]["int_id"].ToString().Trim())), null);
                                    Index++;
                                    uploadList.Add(row["ch_dishno"].ToString().Trim());
                                }

                        }

                        }
                        else
                        {
                            // The dish is not local, so it is inserted from the change row's
                            // values into dt.TableName, using only the columns in keys.
                            var values = string.Empty;

                            keys.ToList().ForEach(c =>
                            {
                                if (dtsTypeTable.Columns[c].DataType.ToDbType() == DbType.Decimal)
                                {
                                    values += "," + row[c].TryConvert(new decimal(0));
                                }
                                else if (dtsTypeTable.Columns[c].DataType.ToDbType() == DbType.Date || dtsTypeTable.Columns[c].DataType.ToDbType() == DbType.DateTime)
                                {
                                    if (row[c]!= null && row[c].ToString() == string.Empty)
                                        values += ",null";
                                    else
                                    {
                                        row[c].TryConvert(default(DateTime));
                                        values += ",'" + row[c].TryConvert(default(DateTime)).ToString("yyyy-MM-dd HH:mm:ss") + "'";
                                    }
                                }
                                else
                                {
                                    values += ",'" + EscapeLiteral(row[c].ToString()) + "'";
                                }
                            });

                            values = values.Trim(',');

                            var sql2 = "".PadLeft(Index, ' ') + string.Format(@"INSERT INTO {0}({1}) VALUES({2})" +
                                               "".PadLeft(Index + 2, ' '), dt.TableName, cols,
                                values);
                            cmdDic.Add(sql2, null);
                            Index++;


                            // Without top 1 all matches come back, but only Rows[0] is used, which
                            // is the smallest int_id because of the ORDER BY.
                            var result = _itemHelper.ExecuteQueryAsDataTable(
                                @"SELECT b.int_id
                                                                                FROM    selrofen_bt_dish a,
                                                                                        selrofen_cp_dish_print b 
                                                                                WHERE rtrim(a.ch_dishno) = rtrim(b.ch_dishno) 					
                                                                                AND rtrim(a.ch_typeno) = @ch_typeno AND b.int_id > 0 AND b.ch_cpmode = '1' and a.ch_stopflag != 'Y'  
                                                                                ORDER BY b.int_id asc ", CommandType.Text,
                                new DbParameter[] { new SqlParameter("@ch_typeno", row["ch_typeno"].ToString().Trim()) });
                            if (result != null && result.Rows.Count > 0)
                            {
                                // 查询映射
                                var sql_ExecuteScalar = @"SELECT ch_cpmode
                                                                        FROM  selrofen_cp_dish_print
                                                                        WHERE rtrim(ch_dishno) = @ch_dishno and  ch_kind = '1' ";
                                var obj = _itemHelper.ExecuteQueryAsSingle(sql_ExecuteScalar, CommandType.Text,
                                    new DbParameter[] { new SqlParameter("@ch_dishno", row["ch_dishno"].ToString().Trim()) });
                                // The mapping steps from here on match those of the update branch
                                // above.
                                if (obj != null && obj.TryConvert<string>(null).Equals("1"))
                                {
                                    Index++;
                                    continue;
                                }
                                else if (obj != null && obj.TryConvert<string>(null).Equals("0"))
                                {
                                    var sql_dish_print = "".PadLeft(Index, ' ') +
                                    @" UPDATE  selrofen_cp_dish_print
                                                                     SET     ch_cpmode = '1' ,
                                                                             int_id = {0}
                                                                     WHERE   rtrim(ch_dishno) = '{1}' and ch_kind = '1' ";
                                    cmdDic.Add(string.Format(sql_dish_print, int.Parse(result.Rows[0]["int_id"].ToString().Trim()), EscapeLiteral(row["ch_dishno"].ToString().Trim())), null);
                                    Index++;
                                }
                                else
                                {
                                    if (uploadList.Contains(row["ch_dishno"].ToString().Trim()))
                                    {
                                        Index++;
                                        continue;
                                    }
                                    var sql_dish3_print = "".PadLeft(Index, ' ') + "INSERT INTO selrofen_cp_dish_print " +
                                               @"( ch_dishno ,
                                              ch_kind ,
                                              ch_cpmode ,
                                              int_id ,
                                              int_outminute ,
                                              int_outminute2 ,
                                              ch_outflag
                                            )
                                    VALUES  ( '{0}' , -- ch_dishno - char(7)
                                              '{1}' , -- ch_kind - char(1)
                                              '{2}' , -- ch_cpmode - char(1)
                                              {3} , -- int_id - int
                                              0 , -- int_outminute - int
                                              0 , -- int_outminute2 - int
                                              '0'  -- ch_outflag - char(1)
                                            )";
                                    cmdDic.Add(string.Format(sql_dish3_print, EscapeLiteral(row["ch_dishno"].ToString().Trim()),
                                    '1', '1', int.Parse(result.Rows[0]["int_id"].ToString().Trim())), null);
                                    uploadList.Add(row["ch_dishno"].ToString().Trim());
                                    Index++;
                                }
                            }
                        }
                    }

                    // Raised once per change row, so the next row's statements get a longer
                    // padding.
                    Index++;
                }
            }

            // The selrofen_bt_dish change rows are rewritten whole afterwards, in dt_operdate
            // order.
            var dts = dt.Select("vch_tablename = 'selrofen_bt_dish'", "dt_operdate");

            if (dts.Length > 0)//使用原sql语句插入，记录唯一键交错的bug
            {
                //字段分组时对相同编号的取最后修改记录
                var dt2 = dts.CopyToDataTable();
                dt2.TableName = dt.TableName;

                // Keeps only the latest row per dish number: for A(t1), B(t2), A(t3), the second A
                // removes the first A in dt2, leaving B and A(t3); with a third A, the first
                // remaining A is removed again.
                var alist = new ArrayList();
                foreach (var r in dts)
                {
                    if (alist.Contains(r["ch_dishno"].ToString()))
                    {
                        var dataRow = dt2.Rows.OfType<DataRow>().FirstOrDefault(x => x["ch_dishno"].ToString() == r["ch_dishno"].ToString());

                        if (dataRow != null)
                            dt2.Rows.Remove(dataRow);
                    }
                    else
                    {
                        alist.Add(r["ch_dishno"].ToString());
                    }
                }

                // Every remaining row gets a key delete from CreateDelete and an insert from
                // CreateInsert, sharing the Index padding count with the statements above.
                CreateDelete(item, dt2, cmdDic);
                CreateInsert(item, dt2, cmdDic);
            }
        }

        /// <summary>
        /// Removes from data every downloaded row whose bill number already exists locally with a
        /// dt_operdate in the last three days, so CreateInsert only writes new bills.
        /// </summary>
        private void UpdateTmpQuData(DataTable data, DataItem item)
        {
            // GETDATE() < DATEADD(day,3,dt_operdate) keeps local rows less than three days old,
            // e.g. a row from two days ago matches and one from four days ago does not.
            var sql = string.Format(@"select distinct ch_billno from selrofen_u_tmp_orderdish_qu where GETDATE() < DATEADD(day,3,dt_operdate) ");
            var result = _itemHelper.GetDataTable(sql);

            if (result == null || result.Rows.Count == 0)
                return;

            var list = result.Rows.OfType<DataRow>().Select(x => x[0]);
            // The values are compared with object Equals, so the types in both tables must match
            // for a bill to be found.
            var rows = data.Rows.OfType<DataRow>().Where(x => list.Contains(x["ch_billno"]));

            if (rows != null && rows.Count() > 0)
            {
                // The lazy query is turned into a list before any removal, because removing rows
                // while the query still reads data.Rows would change the collection being read.
                rows.ToList().ForEach(x => data.Rows.Remove(x));
            }
        }

        /// <summary>
        /// Overwrites fields of the downloaded pay modes with the local values of the same code, so
        /// the shortcut, valid flags, deposit and order set in the store survive the delete and
        /// rewrite.
        /// </summary>
        private void UpdatePayModeData(DataTable dt, DataItem item)
        {
            var rows = dt.Rows.OfType<DataRow>().ToList();
            var selrofenDt = _itemHelper.ExecuteQueryAsDataTable("select * from selrofen_bt_paymode ");
            if (selrofenDt != null && selrofenDt.Rows.Count > 0)
            {
                foreach (DataRow row in selrofenDt.Rows)
                {
                    // Downloaded codes with no local row keep the values sent by the head office.
                    var selrofenRow = rows.Find(x => x["ch_paymodeno"].ToString() == row["ch_paymodeno"].ToString());
                    if (selrofenRow != null)
                    {
                        selrofenRow["ch_shortcut"] = row["ch_shortcut"].ToString();
                        selrofenRow["ch_validflag"] = row["ch_validflag"].ToString();
                        selrofenRow["ch_validflag_pos"] = row["ch_validflag_pos"].ToString();
                        selrofenRow["ch_deposit"] = row["ch_deposit"].ToString();
                        selrofenRow["int_order"] = row["int_order"].ToString();
                        // Only rows whose downloaded ch_type is "4" also keep the local ch_check
                        // and ch_ticketno.
                        if (selrofenRow["ch_type"].ToString() == "4")
                        {
                            selrofenRow["ch_check"] = row["ch_check"].ToString();
                            selrofenRow["ch_ticketno"] = row["ch_ticketno"].ToString();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds a table with the first row's schema and imports every row; returns null for a
        /// null or empty array.
        /// </summary>
        private DataTable ToDataTable(DataRow[] rows)
        {
            if (rows == null || rows.Length == 0) return null;
            DataTable tmp = rows[0].Table.Clone(); // 复制DataRow的表结构
            foreach (DataRow row in rows) tmp.ImportRow(row); // 将DataRow添加到DataTable中
            return tmp;

        }

        /// <summary>
        /// Doubles single quotes for a T-SQL literal, e.g. "a'b" becomes "a''b"; null becomes an
        /// empty string, so it is written as '' and not as null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
