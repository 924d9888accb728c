/*
 * Handles item requests for a shop: single or listed item lookup, category listing, export tables,
 * items by category, per-item stock, and dish practice lookups. The request methods run
 * `BLL.GetReqData`, require a non-blank `ShopID`, resolve a connection string, call a stored
 * procedure, map `DataRow`s to response entities and return a `Response` serialized to JSON. When
 * the connection lookup reports `processType` "issplazav5", the same query runs against every
 * connection in the returned dictionary. The non-empty results are then merged into one table
 * cloned from the first non-empty result. Any other non-empty `processType` leaves the table null.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using Assistant.ScanOrderHelper.BLL;
using Dapper;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// Holds no fields: every method builds its own `DbUtility` or connection from a connection
    /// string, so an instance carries nothing between calls.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class Item
    {
        /// <summary>
        /// 商品档案查询
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public string Query<T>(T req) where T : Request<ItemQueryRequest>
        {
            if (AppContext.IsDebug)
            {
                GLog.WriteLog("已进入item_query");
            }

            Response<ItemQueryResponse> restlt = new Response<ItemQueryResponse>();
            ItemQueryResponse outdic = new ItemQueryResponse();
            // Starts empty so the failure path and the list path serialize an empty list; the
            // oper_type "0" path later replaces `outdic` with a fresh object from `RowToEnt`, so
            // this list does not reach that response.
            outdic.lstData = new List<base_t_item_info>() { };

            // Runs before the ShopID check, so that check and everything after it see `req` as
            // `GetReqData` leaves it.
            BLL.GetReqData(req);
            //必需节点判断
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                // Query throws on a missing shop rather than returning a FAILED response, unlike
                // `PracticeQuery`.
                throw new Exception("no shopid");
            }
            //是否存在这家店的库
            var strCon = (string)BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
            // A blank oper_type becomes "0", which later selects the single-item response built
            // from the first row only.
            if (string.IsNullOrWhiteSpace(req.Data.oper_type))
            {
                req.Data.oper_type = "0";
            }
            // Example: oper_type "2" with item_clsno "" becomes "1", the value the export code
            // passes for all items, so the procedure never gets "2" without a class number.
            if (!string.IsNullOrWhiteSpace(req.Data.oper_type) && req.Data.oper_type == "2" && string.IsNullOrWhiteSpace(req.Data.item_clsno))
            {
                //兼容处理
                req.Data.oper_type = "1";
            }

            //判断是单店还是总店
            string processType = null;
            // `processType` comes back null or empty for a single shop; `conDic` is read only when
            // it is "issplazav5".
            var conDic = BLL.GetAllConStrByShopIdAndTellSingleChain(req.ShopID, true, req.AuthCode, out processType);
            DataTable dt = null;
            // If `processType` is non-empty but not "issplazav5", neither branch runs, `dt` stays
            // null and the caller gets FAILED with "无此商品".
            if (string.IsNullOrEmpty(processType))// 单店逻辑
            {
                dt = GetItemQuery(strCon, req.Data.oper_type, req.Data.item_no, req.Data.branch_no, req.Data.item_clsno);
            }
            else
            {
                if (processType == "issplazav5")
                {
                    foreach (var conItem in conDic)
                    {
                        //先获取数据
                        var ditdt = GetItemQuery(conItem.Value, req.Data.oper_type, req.Data.item_no, req.Data.branch_no, req.Data.item_clsno);
                        //商户+小票机
                        CombineHelper.CombineWithBoothNo(ditdt, conItem.Key, "branch_no");

                        // Empty tables are skipped. Example: three connections returning 0, 2 and
                        // 3 rows give a `dt` cloned from the second table's schema with no rows,
                        // then `ImportMulti` is called for the second and third tables.
                        if (ditdt != null && ditdt.Rows.Count > 0)
                        {
                            // `Clone` copies only the columns, so the first non-empty table fixes
                            // the merged schema and `ImportMulti` fills the rows.
                            dt = dt ?? ditdt.Clone();
                            CombineHelper.ImportMulti(dt, ditdt);
                        }
                    }
                }
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                // Compares the normalized oper_type: "0" returns one item as the whole `Data`
                // object, any other value returns every row in `lstData`.
                if (req.Data.oper_type == "0")
                {
                    outdic = RowToEnt(dt.Rows[0]);
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        outdic.lstData.Add(RowToEnt(row));
                    }
                }
                restlt.Code = Codes.SUCCESS;
            }
            else
            {
                restlt.Code = Codes.FAILED;
                restlt.Message = "无此商品";
            }
            restlt.Data = outdic;
            // Serialized with Newtonsoft here, while `BigCls` and `PracticeQuery` use
            // `DataContractJsonSerializer`, so the JSON shapes can differ between these endpoints.
            var r = Newtonsoft.Json.JsonConvert.SerializeObject(restlt);
            if (AppContext.IsDebug)
            {
                GLog.WriteLog("准备返回");
            }
            return r;
        }

        private DataTable GetItemQuery(string conStr, string oper_type, string item_no, string branch_no, string item_clsno)
        {
            DbUtility db = new DAL.DbUtility(conStr);
            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_item_query");
            // Null arguments become "0" or "" so the procedure never receives a null parameter;
            // from `Query`, oper_type is already non-blank here.
            db.AddInParameter(cmd, "@oper_type", DbType.String, ((oper_type == null) ? "0" : oper_type));
            db.AddInParameter(cmd, "@item_no", DbType.String, ((item_no == null) ? "" : item_no));
            db.AddInParameter(cmd, "@branch_no", DbType.String, ((branch_no == null) ? "" : branch_no));
            db.AddInParameter(cmd, "@item_clsno", DbType.String, ((item_clsno == null) ? "" : item_clsno));
            DataTable dt = db.ExecuteDataTable(cmd);
            return dt;
        }

        //实体转换
        public ItemQueryResponse RowToEnt(DataRow row)
        {
            // Every indexed column except outprice must exist, because the `DataRow` indexer
            // throws `ArgumentException` for an unknown column name; outprice is checked with
            // `Columns.Contains` and otherwise left at its default.
            ItemQueryResponse q = new ItemQueryResponse();
            q.item_no = SIString.TryStr(row["item_no"]);
            q.item_name = SIString.TryStr(row["item_name"]);
            q.type_no = SIString.TryStr(row["type_no"]);
            q.type_name = SIString.TryStr(row["type_name"]);
            q.item_unit = SIString.TryStr(row["item_unit"]);
            q.item_spec = SIString.TryStr(row["item_spec"]);
            q.item_spell = SIString.TryStr(row["item_spell"]);
            q.item_desc = SIString.TryStr(row["item_desc"]);
            q.branch_no = SIString.TryStr(row["branch_no"]);
            if (row.Table.Columns.Contains("outprice"))
            {
                q.outprice = SIString.TryDec(row["outprice"]);
            }
            q.item_price = SIString.TryDec(row["item_price"]);
            q.item_mprice = SIString.TryDec(row["item_mprice"]);
            //老价格
            q.item_oldprice = SIString.TryDec(row["item_oldprice"]);
            return q;

        }

        #region 大类查询
        /// <summary>
        /// Accepts any T but reads it only through an `as` cast to
        /// `Request&lt;ItemBigClsRequest&gt;`.
        /// </summary>
        public string BigCls<T>(T request)
        {
            var baseRequest = request as Request<ItemBigClsRequest>;

            Response<ItemBigClsResponse> restlt = new Response<ItemBigClsResponse>();
            ItemBigClsResponse outdic = new ItemBigClsResponse();
            outdic.lstData = new List<base_t_item_type>() { };

            BLL.GetReqData(baseRequest);
            //必需节点判断
            if (String.IsNullOrEmpty(baseRequest.ShopID) || String.IsNullOrEmpty(baseRequest.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }
            // Passes `true` for the validation flag with the request's auth code, as `Query` does.
            var dt = GetBigCls(baseRequest.ShopID, true, baseRequest.AuthCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    var entiy = RowToCls(row);
                    outdic.lstData.Add(entiy);
                }
                restlt.Code = Codes.SUCCESS;
            }
            else
            {
                restlt.Code = Codes.FAILED;
                restlt.Message = "没有查找到商品类别";
            }
            restlt.Data = outdic;

            using (var ms = new System.IO.MemoryStream())
            {
                var serial = new DataContractJsonSerializer(restlt.GetType());
                serial.WriteObject(ms, restlt);
                ms.Flush();
                // Decodes the stream's UTF-8 bytes into the JSON string; `ToArray` copies the
                // whole buffer, so the explicit length equals its size.
                String resJson = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
                return resJson;
            }
        }


        public base_t_item_type RowToCls(DataRow row)
        {
            // branch_no is read only when the table has that column, so tables without it still
            // map with branch_no left unset.
            base_t_item_type q = new base_t_item_type();
            q.type_no = SIString.TryStr(row["type_no"]);
            q.type_name = SIString.TryStr(row["type_name"]);
            //2016-12-1 增加branch_no
            if (row.Table.Columns.Contains("branch_no"))
            {
                q.branch_no = SIString.TryStr(row["branch_no"]);
            }
            return q;

        }

        /// <summary>
        /// 获取该门店的商品大类
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public DataTable GetBigCls(string shopid, bool vali, string AuthCode)
        {
            //不存在商品大类只能从原库中过滤
            var conStr = (string)BLL.GetConStr(shopid, vali, AuthCode, null, null);
            //判断是单店还是总店
            string processType = null;
            // Follows the same single-shop versus "issplazav5" split as `Query`, returning null
            // for any other processType and when all connections come back empty.
            var conDic = BLL.GetAllConStrByShopIdAndTellSingleChain(shopid, vali, AuthCode, out processType);

            DataTable dt = null;
            if (string.IsNullOrEmpty(processType))
            {
                dt = GetBigClsDt(conStr);
            }
            else
            {
                if (processType == "issplazav5")
                {
                    foreach (var dic in conDic)
                    {
                        var ditdt = GetBigClsDt(dic.Value);
                        //商户+小票机
                        CombineHelper.CombineWithBoothNo(ditdt, dic.Key, "branch_no");

                        if (ditdt != null && ditdt.Rows.Count > 0)
                        {
                            dt = dt ?? ditdt.Clone();
                            CombineHelper.ImportMulti(dt, ditdt);
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// 通过用户Id获取大类信息
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public DataTable GetBigClsByUserId(string UserId, bool vali, string AuthCode)
        {
            //判断是单店还是总店
            string processType = null;
            // Here the processType comes from the user-based lookup, and the connection dictionary
            // is fetched only inside the "issplazav5" branch, unlike `GetBigCls`, which fetches
            // both up front.
            string constr_one = MyShop.GetConStrByUserId(UserId, vali, AuthCode, out processType);

            DataTable dt = null;
            if (string.IsNullOrEmpty(processType))
            {
                dt = GetBigClsDt(constr_one);
            }
            else
            {
                if (processType == "issplazav5")
                {
                    var conDic = BLL.GetAllConStrByUserId(UserId, vali, AuthCode);
                    foreach (var dic in conDic)
                    {
                        var ditdt = GetBigClsDt(dic.Value);
                        //商户+小票机
                        CombineHelper.CombineWithBoothNo(ditdt, dic.Key, "branch_no");

                        if (ditdt != null && ditdt.Rows.Count > 0)
                        {
                            dt = dt ?? ditdt.Clone();
                            CombineHelper.ImportMulti(dt, ditdt);
                        }
                    }
                }
            }
            return dt;
        }

        //通过存储过程查询
        public DataTable GetBigClsDt(string conStr)
        {
            DbUtility db = new DAL.DbUtility(conStr);
            // The category procedure takes no parameters, so the result depends only on which
            // database the connection string points to.
            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_item_big_cls");
            DataTable dt = db.ExecuteDataTable(cmd);
            return dt;
        }
        #endregion

        #region 商品导出
        /// <summary>
        /// 商品导出
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public DataTable ItemExport(string shopid)
        {
            // Passes `false` for the validation flag and an empty auth code, unlike the API
            // methods, and reads a single connection with no multi-connection merge.
            var conStr = (string)BLL.GetConStr(shopid, false, "", null, null);
            DataTable dt = GetItemExportDt(conStr);
            return dt;
        }

        public DataTable GetItemExportDt(string conStr)
        {
            DbUtility db = new DAL.DbUtility(conStr);
            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_item_query");
            // Reuses the item query procedure with oper_type fixed at "1" and every filter empty,
            // the same inputs `FatchItemByCls` sends for "1".
            db.AddInParameter(cmd, "@oper_type", DbType.String, "1");//全部商品
            db.AddInParameter(cmd, "@item_no", DbType.String, "");
            db.AddInParameter(cmd, "@branch_no", DbType.String, "");
            db.AddInParameter(cmd, "@item_clsno", DbType.String, "");
            DataTable dt = db.ExecuteDataTable(cmd);
            return dt;
        }


        /// <summary>
        /// 商品导出
        /// </summary>
        /// <returns></returns>
        public DataTable ItemExportByUserId(string UserId)
        {
            // The processType output is required by the call but ignored, so this export always
            // reads the single connection string.
            string processType;
            var conStr = MyShop.GetConStrByUserId(UserId, false, "", out processType);

            return GetItemExportDt(conStr);
        }

        #endregion

        #region 非API

        /// <summary>
        /// 以类别查看商品
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="itemClsNo"></param>
        /// <returns></returns>
        public static DataTable GetItemByCls(string UserId, string itemClsNo, string oper_type, string authCode)
        {
            // `oper_type` is passed through unchanged, without the blank-to-"0" defaulting that
            // `Query` applies; a processType other than empty or "issplazav5" returns null.
            string processType;
            var conStr = MyShop.GetConStrByUserId(UserId, false, authCode, out processType);
            DataTable dt = null;
            if (string.IsNullOrEmpty(processType))
            {
                dt = FatchItemByCls(conStr, itemClsNo, oper_type);
            }
            else if (processType == "issplazav5")
            {
                var dis = BLL.GetAllConStrByUserId(UserId, false, authCode);
                foreach (var valuePair in dis)
                {
                    var ddt = FatchItemByCls(valuePair.Value, itemClsNo, oper_type);


                    CombineHelper.CombineWithBoothNo(ddt, valuePair.Key, "branch_no");


                    if (ddt != null && ddt.Rows.Count > 0)
                    {
                        dt = dt ?? ddt.Clone();
                        CombineHelper.ImportMulti(dt, ddt);
                    }
                }
            }


            return dt;
        }

        private static DataTable FatchItemByCls(string conStr, string itemClsNo, string oper_type)
        {
            //旧接口如果是查询全部的，则传入1
            DAL.DbUtility db = new DAL.DbUtility(conStr);
            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_item_query");

            // Example: oper_type "1" with itemClsNo "05" ignores the class and sends empty
            // filters, while oper_type "2" with "05" sends "2" and "05".
            if (oper_type == "1")//全部商品
            {
                db.AddInParameter(cmd, "@oper_type", DbType.String, "1");
                db.AddInParameter(cmd, "@item_no", DbType.String, "");
                db.AddInParameter(cmd, "@branch_no", DbType.String, "");
                db.AddInParameter(cmd, "@item_clsno", DbType.String, "");
            }
            else
            {
                db.AddInParameter(cmd, "@oper_type", DbType.String, oper_type);//所有类别商品
                db.AddInParameter(cmd, "@item_no", DbType.String, "");
                db.AddInParameter(cmd, "@branch_no", DbType.String, "");
                db.AddInParameter(cmd, "@item_clsno", DbType.String, itemClsNo);
            }
            DataTable dt = db.ExecuteDataTable(cmd);
            return dt;
        }

        /// <summary>
        /// 商品库存查询
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public string StockQuery<T>(T req) where T : Request<ItemStockQueryRequest>
        {
            // Reads one connection only, chosen with the booth number parsed from branch_no; there
            // is no multi-connection merge here.
            Response<ItemStockQueryResponse> restlt = new Response<ItemStockQueryResponse>();
            ItemStockQueryResponse outdic = new ItemStockQueryResponse();
            outdic.lstData = new List<base_t_item_stock>() { };
            BLL.GetReqData<ItemStockQueryRequest>(req);
            //必需节点判断
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid");
            }

            //2016-12-3 兼容 3 7小票机ID
            var strs = CombineHelper.ParseBranchBoothNo(req.Data.branch_no);
            req.Data.branch_no = strs[1];
            string boothNo = (strs[0]);
            //是否存在这家店的库
            var strCon = (string)BLL.GetConStr(req.ShopID, true, req.AuthCode, null, boothNo);

            if (string.IsNullOrWhiteSpace(req.Data.oper_type))
            {
                req.Data.oper_type = "0";
            }
            if (AppContext.IsDebug)
            {
                if (!string.IsNullOrEmpty(req.Data.branch_no))
                {
                    GLog.WriteLog("stock branch_no" + req.Data.branch_no);

                }
                GLog.WriteLog("stock 判断  item_no_list");
            }

            // Checked after the connection lookup, so an empty item list still performs that
            // lookup before throwing.
            if (req.Data.item_no_list == null || req.Data.item_no_list.Count == 0)
            {
                throw new Exception("item_no_list 为空");

            }
            if (AppContext.IsDebug)
            {
                GLog.WriteLog("stock   item_no_list 不为空/Count!=0");
            }
            // Runs one procedure call per requested item with a new `DbUtility` each time, so
            // `lstData` has exactly one entry per input item, in input order.
            foreach (base_t_item_stock stock in req.Data.item_no_list)
            {
                DbUtility db = new DAL.DbUtility(strCon);
                DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_item_stockquery");
                db.AddInParameter(cmd, "@oper_type", DbType.String, ((req.Data.oper_type == null) ? "0" : req.Data.oper_type));
                // item_no and item_spec are trimmed for the query, but the no-row fallback below
                // echoes the untrimmed input values.
                db.AddInParameter(cmd, "@item_no", DbType.String, ((stock.item_no == null) ? "" : stock.item_no.Trim()));
                db.AddInParameter(cmd, "@branch_no", DbType.String, ((req.Data.branch_no == null) ? "" : req.Data.branch_no));
                db.AddInParameter(cmd, "@item_clsno", DbType.String, ((req.Data.item_clsno == null) ? "" : req.Data.item_clsno));
                db.AddInParameter(cmd, "@item_spec", DbType.String, ((stock.item_spec == null) ? "" : stock.item_spec.Trim()));
                DataTable dt = db.ExecuteDataTable(cmd);
                if (AppContext.IsDebug)
                {
                    GLog.WriteLog("stock dt 判断是否为空");

                }
                base_t_item_stock baseEnt = new base_t_item_stock();
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (AppContext.IsDebug)
                    {
                        GLog.WriteLog("stock dt 不为空 ");
                    }
                    // Only the first returned row is used when the procedure returns several for
                    // one item.
                    baseEnt = RowToStockEnt(dt.Rows[0]);
                    if (AppContext.IsDebug)
                    {
                        GLog.WriteLog("stock item_no:" + baseEnt.item_no + " item_spec:" + baseEnt.item_spec.ToString() + " is_warn:" + baseEnt.is_warn);
                    }
                }
                else
                {
                    // With no matching row the item is still reported, with is_warn "0", so a
                    // missing item looks the same as one without a warning.
                    baseEnt.item_no = stock.item_no;
                    baseEnt.item_spec = stock.item_spec;
                    baseEnt.is_warn = "0";
                }
                outdic.lstData.Add(baseEnt);
            }
            // Set unconditionally once the loop finishes; per-item misses do not change the code.
            restlt.Code = Codes.SUCCESS;
            restlt.Data = outdic;
            var r = Newtonsoft.Json.JsonConvert.SerializeObject(restlt);
            return r;
        }

        public base_t_item_stock RowToStockEnt(DataRow row)
        {
            // is_warn gets "0" as the second argument to `TryStr`, the same value the no-row
            // fallback in `StockQuery` uses.
            return new base_t_item_stock()
            {
                item_no = SIString.TryStr(row["item_no"]),
                item_spec = SIString.TryStr(row["item_spec"]),
                is_warn = SIString.TryStr(row["is_warn"], "0")

            };
        }

        /// <summary>
        /// 菜品做法查询
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public string PracticeQuery<T>(T req) where T : Request<ItemPracticeQueryRequest>
        {
            // Unlike `Query` and `StockQuery`, a missing ShopID returns a FAILED response instead
            // of throwing, and `Data` is left unset on both failure paths.
            Response<ItemPracticeQueryResponse> restlt = new Response<ItemPracticeQueryResponse>();
            ItemPracticeQueryResponse outdic = new ItemPracticeQueryResponse();
            BLL.GetReqData(req);
            //必需检验
            //必需节点判断
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                restlt.Code = Codes.FAILED;
                restlt.Message = "没有此shopid";
            }
            else
            {
                //是否存在这家店的库
                var strCon = (string)BLL.GetConStr(req.ShopID, true, req.AuthCode, null, null);
                var cfgDt = ConfigBll.SelectCfg(req.ShopID, req.AuthCode, null, null);
                // A shop with no configuration row is reported as not activated or as having a
                // wrong auth code, without calling the practice procedure.
                if (cfgDt == null || cfgDt.Rows.Count == 0)
                {
                    restlt.Code = Codes.FAILED;
                    restlt.Message = "未激活或授权码错误";
                }
                else
                {
                    var cfgIte = cfgDt.Rows[0];
                    var evmetor_prod_type = SIString.TryStr(cfgIte["evmetor_prod_type"]);
                    var prod_mode = SIString.TryStr(cfgIte["prod_mode"]);//版本标志
                    GLog.WriteLog("开始获取菜品私有做法");

                    List<base_syzf_info> dtlis = new List<base_syzf_info>();
                    // The Dapper call runs the procedure with a 180-second timeout, and the
                    // `using` block disposes the connection right after the rows are materialized
                    // into the list.
                    using (IDbConnection conn = DAL.DbUtility.CreateConnection(strCon))
                    {
                        dtlis = conn.Query<base_syzf_info>("dbo.pr_wxsf_syzf_info",
                            new
                            {
                                as_opera_ch = req.Data.as_ch_dishno,
                            },
                            commandTimeout: 180,
                            commandType: CommandType.StoredProcedure).ToList();
                    }
                    // Groups the flat rows by `ch_dishno`, taking the header fields from each
                    // group's first row and turning every row into one `zf` entry. Example: rows
                    // (D1, memo A), (D1, memo B), (D2, memo C) become D1 with [A, B] and D2 with
                    // [C]. LINQ to Objects keeps first-appearance order for both groups and
                    // entries.
                    var outres = (from t in dtlis
                                  group t by t.ch_dishno into g
                                  select new base_syzf_info
                                  {
                                      ch_branchno = g.First().ch_branchno,
                                      ch_dishno = g.First().ch_dishno,
                                      vch_dishname = g.First().vch_dishname,
                                      ch_type = g.First().ch_type,
                                      zf = (from z in g
                                            select new base_zf_list()
                                            {
                                                ch_typeno = z.ch_typeno,
                                                ch_typename = z.ch_typename,
                                                ch_memono = z.ch_memono,
                                                vch_memo = z.vch_memo,
                                                num_price = z.num_price
                                            }).ToList()
                                  }).ToList();
                    outdic.lstData = outres;
                    restlt.Code = Codes.SUCCESS;
                    restlt.Data = outdic;

                }
            }


            // Serializes whichever response the branches above produced, so failure responses go
            // through the same `DataContractJsonSerializer` path as success.
            using (var ms = new System.IO.MemoryStream())
            {
                var serial = new DataContractJsonSerializer(restlt.GetType());
                serial.WriteObject(ms, restlt);
                ms.Flush();
                String resJson = Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
                return resJson;
            }
        }
        #endregion


    }
}
