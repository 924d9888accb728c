/*
 * Reads store master data from local SQL Server procedures and shapes it for upload. The data
 * covers items, sets, methods, item and table types, tables, promotions, dish warnings, fees and
 * business types. Most getters overwrite each row's shop and branch fields with the ShopId and
 * BranchNo of BaseService, so rows carry this store's identity whatever the procedure returned.
 * UploadData posts such lists in batches. For each id a successful post returns, it calls
 * SetItemWarnState. CheckIsCanUploadData reads the WCT_KZDOWN parameter as a go/no-go flag, and
 * UpdateUploadDataState writes '0' to that same parameter name.
 */
using Dapper;
using Newtonsoft.Json;
using JalviNo.Dinner.KZSocketMiddleware;
using JalviNo.Dinner.KZSocketMiddleware.Interface;
using JalviNo.Dinner.KZSocketMiddleware.Model;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace JalviNo.Dinner.WCT3.KZClientService.Services
{
    public class UploadDataService : BaseService, IUploadDataService
    {
       

        /// <summary>
        /// Fills a DataSet through SqlDataAdapter and serializes Tables[0] with Json.NET, which
        /// gives an array of objects keyed by column name. It then deserializes that into ItemInfo,
        /// so columns map to properties by name. It differs from GetItemInfo only in the procedure
        /// it runs.
        /// </summary>
        public List<ItemInfo> GetItemInfo_ALl()
        {
            SqlCommand sqlCommand = Conn.CreateCommand();
            sqlCommand.CommandText = $"exec pr_wct_get_iteminfo_all_kz";
            SqlDataAdapter oda = new SqlDataAdapter(sqlCommand);
            DataSet dataSet = new DataSet();
            oda.Fill(dataSet);
            string str = JsonConvert.SerializeObject(dataSet.Tables[0]);
            List<ItemInfo> list = JsonConvert.DeserializeObject<List<ItemInfo>>(str);
            list.ForEach(p =>
            {
                p.branch_no = BranchNo;
                p.shopid = ShopId;
            });
            return list;
        }

        /// <summary>
        /// Same DataSet-to-JSON-to-ItemInfo path as GetItemInfo_ALl, but it runs
        /// pr_wct_get_iteminfo_kz.
        /// </summary>
        public List<ItemInfo> GetItemInfo()
        {
            SqlCommand sqlCommand = Conn.CreateCommand();
            sqlCommand.CommandText = $"exec pr_wct_get_iteminfo_kz";
            SqlDataAdapter oda = new SqlDataAdapter(sqlCommand);
            DataSet dataSet = new DataSet();
            oda.Fill(dataSet);
            string str = JsonConvert.SerializeObject(dataSet.Tables[0]);
            List<ItemInfo> list = JsonConvert.DeserializeObject<List<ItemInfo>>(str);
            list.ForEach(p =>
            {
                p.branch_no = BranchNo;
                p.shopid = ShopId;
            });
            return list;
        }

        public List<ItemSpecialPrice> GetItemSpecialPrice()
        {
            // Dapper maps result columns straight to ItemSpecialPrice properties. The ShopId and
            // BranchNo set below replace any values the procedure put in those columns.
            var list = Conn.Query<ItemSpecialPrice>("exec pr_wct_get_item_specia_price").ToList();
            list.ForEach(p =>
            {
                p.ShopId = ShopId;
                p.BranchNo = BranchNo;
            });
            return list;
        }

        public List<ItemInfo> GetItemSuit()
        {
            var list = Conn.Query<ItemInfo>("exec pr_wct_get_itemsuit").ToList();
            list.ForEach(p =>
            {
                p.branch_no = BranchNo;
                p.shopid = ShopId;
            });
            return list;
        }

        public List<ItemOperationMethod> GetItemOperationMethod()
        {
            var list = Conn.Query<ItemOperationMethod>("exec pr_wct_get_item_operation_method_kz").ToList();
            list.ForEach(p =>
            {
                p.shopid = ShopId;
                p.branch_no = BranchNo;
            });
            return list;
        }

        public BranchInfo GetBranchInfo()
        {
            // Only shopid is stamped on the branch row. branch_no keeps whatever value the
            // procedure returned.
            var result = Conn.Query<BranchInfo>("exec pr_wct_get_branch_info").FirstOrDefault();
            // FirstOrDefault gives null when the procedure returns no row, and that null is
            // returned as is.
            if (result != null)
                result.shopid = ShopId;
            return result;
        }

        public List<ItemType> GetItemType()
        {
            var list = Conn.Query<ItemType>("exec pr_wct_get_itemtype").ToList();
            list.ForEach(p =>
            {
                p.shopid = ShopId;
                p.branch_no = BranchNo;
            });
            return list;
        }

        public List<TableType> GetTableType()
        {
            var list = Conn.Query<TableType>("exec pr_wct_get_tabletype").ToList();
            list.ForEach(p =>
            {
                p.shopid = ShopId;
                p.branch_no = BranchNo;
            });
            return list;
        }

        public List<TableInfo> GetTableInfo()
        {
            var list = Conn.Query<TableInfo>("exec pr_wct_get_tableinfo").ToList();
            list.ForEach(p =>
            {
                p.shopid = ShopId;
                p.branch_no = BranchNo;
            });
            return list;
        }

        public List<Promotion> GetPromotion()
        {
            var list = Conn.Query<Promotion>("exec pr_wct_get_promotion_upload").ToList();
            list.ForEach(p =>
            {
                p.ShopId = ShopId;
                p.BranchNo = BranchNo;
            });
            return list;
        }

        public List<PromotionOmType> GetPromotionOmType()
        {
            var list = Conn.Query<PromotionOmType>("exec pr_wct_get_promotion_omtype").ToList();
            list.ForEach(p =>
            {
                p.ShopId = ShopId;
                p.BranchNo = BranchNo;
            });
            return list;
        }

        public List<PromotionPro> GetPromotionPro()
        {
            var list = Conn.Query<PromotionPro>("exec pr_wct_get_promotion_pro").ToList();
            list.ForEach(p =>
            {
                p.ShopId = ShopId;
                p.BranchNo = BranchNo;
            });
            return list;
        }

        public List<ItemPromotionMaster> GetItemPromotionMaster()
        {
            var list = Conn.Query<ItemPromotionMaster>("exec pr_wct_get_Item_promotion_master").ToList();
            list.ForEach(p =>
            {
                p.ShopId = ShopId;
                p.BranchNo = BranchNo;
            });
            return list;
        }

        public List<ItemPromotionDetail> GetItemPromotionDetail()
        {
            var list = Conn.Query<ItemPromotionDetail>("exec pr_wct_get_Item_promotion_detail").ToList();
            list.ForEach(p =>
            {
                p.ShopId = ShopId;
                p.BranchNo = BranchNo;
            });
            return list;
        }

        /// <summary>
        /// Uses the same DataSet-to-JSON mapping as GetItemInfo_ALl. It then derives is_sell from
        /// warn_status before the rows go up for upload.
        /// </summary>
        public List<ItemWarn> GetItemWarn()
        {
            SqlCommand sqlCommand = Conn.CreateCommand();
            sqlCommand.CommandText = $"exec pr_wxsf_dishwarn_get_soh";
            SqlDataAdapter oda = new SqlDataAdapter(sqlCommand);
            DataSet dataSet = new DataSet();
            oda.Fill(dataSet);
            string str = JsonConvert.SerializeObject(dataSet.Tables[0]);
            List<ItemWarn> list = JsonConvert.DeserializeObject<List<ItemWarn>>(str);
            list.ForEach(p =>
            {
                p.BranchNo = BranchNo;
                p.ShopId = ShopId;
                // A warn_status of "0" gives is_sell "1" and blanks the warning window. Any other
                // value, null included, gives is_sell "2" and keeps warn_begin and warn_end as
                // read.
                if (p.warn_status == "0")
                {
                    p.is_sell = "1";
                    p.warn_begin = "";
                    p.warn_end = "";
                }
                else
                    p.is_sell = "2";

            });
            return list;
        }

        /// <summary>
        /// Unlike the other getters, the fee rows are returned without ShopId or BranchNo being
        /// stamped. The same holds for GetBusType.
        /// </summary>
        public List<WaterFeeModel> GetWaterFee()
        {
            SqlCommand sqlCommand = Conn.CreateCommand();
            sqlCommand.CommandText = $"exec pr_wct_m_get_teafee_list_kz";
            SqlDataAdapter oda = new SqlDataAdapter(sqlCommand);
            DataSet dataSet = new DataSet();
            oda.Fill(dataSet);
            string str = JsonConvert.SerializeObject(dataSet.Tables[0]);
            List<WaterFeeModel> list = JsonConvert.DeserializeObject<List<WaterFeeModel>>(str);
            return list;


        }

        public List<BusTypeModel> GetBusType()
        {
            SqlCommand sqlCommand = Conn.CreateCommand();
            sqlCommand.CommandText = $"exec pr_wct_m_get_bustype_kz";
            SqlDataAdapter oda = new SqlDataAdapter(sqlCommand);
            DataSet dataSet = new DataSet();
            oda.Fill(dataSet);
            string str = JsonConvert.SerializeObject(dataSet.Tables[0]);
            List<BusTypeModel> list = JsonConvert.DeserializeObject<List<BusTypeModel>>(str);
            return list;
        }

        /// <summary>
        /// Runs the writeback procedure for one returned id. Failures are logged by message only
        /// and swallowed, so UploadData goes on with the next id.
        /// </summary>
        public void SetItemWarnState(int flowId)
        {
            try
            {
                DynamicParameters dynamicParameters = new DynamicParameters();
                dynamicParameters.Add("int_flowid", flowId);
                Conn.Execute("pr_wxsf_dishwarn_writeback_soh", dynamicParameters, commandType: CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                ClientLogger.Error(ex.Message);
            }
        }
        /// <summary>
        /// 上传预警信息
        /// </summary>
        public void UploadWran()
        {
        }

        /// <summary>
        /// Splits list into slices of uploadSize and posts each slice as a JSON array to url. It
        /// adds the number of rows sent to uploadCount and returns the running total, so callers
        /// can chain several lists through one counter. An empty list returns uploadCount unchanged
        /// without any post.
        /// </summary>
        public int UploadData<T>(string url, int uploadSize, int uploadCount, List<T> list)
        {
            if (list.Count == 0)
            {
                return uploadCount;
            }
            // With 250 items and uploadSize 100, i runs 0, 1 and 2, taking 100, 100 and 50 rows.
            // The loop stops at i = 3 because 300 > 250.
            for (int i = 0; i * uploadSize <= list.Count; i++)
            {
                var retList = list.Skip(i * uploadSize).Take(uploadSize).ToList();
                // The count grows before the post, so it includes slices whose post fails or
                // throws.
                if (retList.Count < uploadSize)
                {
                    uploadCount += retList.Count;
                }
                else
                {
                    uploadCount += uploadSize;
                }
                string postData = JsonConvert.SerializeObject(retList);
                try
                {
                    var result = Utils.Post<APIResult>(url, postData);
                    // When the server reports State false, the slice is logged with its data, and
                    // no ids are written back for it.
                    if (!result.State)
                    {
                        ClientLogger.Error($"url:{url}||data:{postData}");
                        continue;
                    }
                    // The server's Data is read as a JSON array of ints. Each id is passed to
                    // SetItemWarnState. A parse failure lands in the catch below and only skips
                    // this slice.
                    var idList = JsonConvert.DeserializeObject<List<int>>(result.Data.ToString());
                    idList.ForEach(id => SetItemWarnState(id));
                }
                catch (Exception ex)
                {
                    ClientLogger.Error($"url:{url}||data:{postData}", ex);
                }

            }
            return uploadCount;
        }

        /// <summary>
        /// 检查是否需要上传数据匹配，读取云平台参数如果返回1，则下载数据，否则不执行下载
        /// </summary>
        public bool CheckIsCanUploadData()
        {
            // Starting at 1 means that a failed query, an empty value or an unparsable value all
            // leave the result true.
            var result = 1;

            try
            {
                var query = @"SELECT dbo.f_wx_get_parameter('','WCT_KZDOWN','')";

                // QueryFirst throws when the query returns no row. The catch then keeps the
                // default of 1.
                var scriptQuery = Conn.QueryFirst<string>(query);
                if (scriptQuery != null && !string.IsNullOrEmpty(scriptQuery))
                {
                    // A non-numeric value makes Convert.ToInt32 throw a FormatException. That is
                    // caught, and result stays 1.
                    result = Convert.ToInt32(scriptQuery);
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Error("查询食通天检查是否上传标记失败！", ex);
            }
            // Only values above zero allow the upload. For example, "0" or "-1" gives false, and
            // "1" or "2" gives true.
            return result > 0;
        }
        /// <summary>
        /// Sets WCT_KZDOWN to '0' through pr_wxsf_sys_param. CheckIsCanUploadData queries the same
        /// parameter name, where a '0' read back yields false. A failure here is only logged, so
        /// the flag may stay as it was.
        /// </summary>
        public void UpdateUploadDataState()
        {
            try
            {
                var sql = string.Format("EXEC pr_wxsf_sys_param @oper_type='0000',@sys_var_id='WCT_KZDOWN',@sys_var_name='客至订单自动上传标记',@sys_var_value='0'");
                Conn.Execute(sql);
            }
            catch (Exception ex)
            {
                ClientLogger.Error("更新食通天检查是否上传标记失败！", ex);
            }

        }
    }
}
