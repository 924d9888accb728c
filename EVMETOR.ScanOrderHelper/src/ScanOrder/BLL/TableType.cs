/*
 * Builds a shop's table-type list, either as a JSON response string or as a DataTable exported by
 * user id. GetTableType checks the shop id and activation config first and refuses the isskyv6
 * product type. Otherwise it loads rows through GetDtTableType, turns each one into a
 * base_t_table_type with RowToBranch and serializes the wrapped response. GetDtTableType and
 * TableTypeExportByUserId both call GetTableTypeDt. They use a single connection when no chain
 * type is reported, and for issplazav5 they query every branch connection and merge the non-empty
 * results into one table.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using Assistant.ScanOrderHelper.BLL;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Assistant.ScanOrder.BLL
{
    /// <summary>
    /// 台位类型传输类(跟台位类型同步、食堂类型同步相同)
    /// </summary>
    public class TableType
    {

        public string GetTableType<T>(T req) where T : Request<TableTypeGetTableTypeRequest>
        {
            Response<TableTypeGetTableTypeResponse> response = new Response<TableTypeGetTableTypeResponse>();
            TableTypeGetTableTypeResponse res = new TableTypeGetTableTypeResponse();
            res.lstData = new List<base_t_table_type>();

            // This call runs before the shop id check below, so that check sees req after it.
            BLL.GetReqData(req);

            // Null, empty and whitespace-only ids all throw here, before any database access.
            if (String.IsNullOrEmpty(req.ShopID) || String.IsNullOrEmpty(req.ShopID.Trim()))
            {
                throw new Exception("no shopid!");
            }

            //检测激活信息
            var dtCfgInfo = ConfigBll.SelectCfg(req.ShopID, req.AuthCode);
            // A missing config table or zero rows stops the request with an exception instead of a
            // FAILED response.
            if (dtCfgInfo == null || dtCfgInfo.Rows.Count == 0)
            {
                throw new Exception("未激活");
            }
            var drCfg = dtCfgInfo.Rows[0];
            var prod_type = SIString.TryStr(drCfg["evmetor_prod_type"]);
            // The product type is lowered before comparing, so any casing of isskyv6 gets FAILED
            // with no Data set.
            if (prod_type.ToLower() == "isskyv6")
            {
                response.Code = Codes.FAILED;
                response.Message = "产品无此功能";
            }
            else
            {
                System.Data.DataTable dt = GetDtTableType(req.ShopID, true, req.AuthCode);
                // Only a non-null table with at least one row counts as success; otherwise FAILED
                // is returned with an empty list in Data.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        base_t_table_type m = RowToBranch(dr);

                        res.lstData.Add(m);
                    }
                    response.Code = Codes.SUCCESS;
                }
                else
                {
                    response.Code = Codes.FAILED;
                    response.Message = "没有数据";
                }

                response.Data = res;
            }

            // The whole Response object is written as JSON into memory and decoded as UTF-8 for
            // the caller.
            using (var ms = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(response.GetType());
                serializer.WriteObject(ms, response);
                ms.Flush();
                // The stream length is cast to int, which assumes the JSON stays under
                // int.MaxValue bytes.
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// 实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public base_t_table_type RowToBranch(System.Data.DataRow row)
        {
            // Columns are read by name, so a result without branch_no, type_no or type_name makes
            // the DataRow indexer throw.
            return new base_t_table_type
            {
                branch_no = SIString.TryStr(row["branch_no"]),
                type_no = SIString.TryStr(row["type_no"]),
                type_name = SIString.TryStr(row["type_name"]),
            };
        }

        /// <summary>
        /// 获取Datatable
        /// </summary>
        public System.Data.DataTable GetDtTableType(string shopid, bool vali, string authCode)
        {
            var conStr = BLL.GetConStr(shopid, vali, authCode);
            //测试发行平台是否联网版
            string tell = null;
            // The out value tell picks the path: empty means a single database, issplazav5 means a
            // loop over per-branch connections.
            var multiConStrDict = BLL.GetAllConStrByShopIdAndTellSingleChain(shopid, vali, authCode, out tell);
            System.Data.DataTable dt = null;
            if (String.IsNullOrEmpty(tell))
            {
                dt = GetTableTypeDt(conStr);
            }
            else if (tell == "issplazav5")
            {
                // Branches are visited in dictionary order. For example, if branch A returns 3
                // rows, B returns none and C returns 2, A's schema is cloned and then A and C are
                // imported.
                foreach (var conDictEntry in multiConStrDict)
                {
                    var dtRes = GetTableTypeDt(conDictEntry.Value);
                    CombineHelper.CombineWithBoothNo(dtRes, conDictEntry.Key, "branch_no");
                    if (dtRes != null && dtRes.Rows.Count > 0)
                    {
                        // Clone copies only the structure of the first non-empty result, giving
                        // later branch imports a matching empty target.
                        dt = dt ?? dtRes.Clone();
                        CombineHelper.ImportMulti(dt, dtRes);
                    }
                }
            }
            // Returns null for an unrecognized tell value or when every branch is empty.
            return dt;
        }

        public System.Data.DataTable TableTypeExportByUserId(string Userid, bool vali, string authCode)
        {
            string tellSingleChain;
            // The connection string and chain type both come from the user id lookup.
            var conStr = MyShop.GetConStrByUserId(Userid, vali, authCode, out tellSingleChain);
            System.Data.DataTable dt = null;
            if (String.IsNullOrEmpty(tellSingleChain))
            {
                dt = GetTableTypeDt(conStr);
            }
            else if (tellSingleChain == "issplazav5")
            {
                // The per-branch connections are fetched only on the chain path and keyed by
                // branch number.
                var conStrDict = BLL.GetAllConStrByUserId(Userid, vali, authCode);
                foreach (var conDictEntry in conStrDict)
                {
                    var branchNo = conDictEntry.Key;
                    var conStrTemp = conDictEntry.Value;
                    var dt2 = GetTableTypeDt(conStrTemp);
                    CombineHelper.CombineWithBoothNo(dt2, branchNo, "branch_no");
                    if (dt2 != null && dt2.Rows.Count > 0)
                    {
                        dt = dt ?? dt2.Clone();
                        CombineHelper.ImportMulti(dt, dt2);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// 执行台位类型存储过程
        /// </summary>
        public System.Data.DataTable GetTableTypeDt(String conStr)
        {
            DbUtility db = new DbUtility(conStr);
            // Runs the table-type procedure on whichever connection string the caller chose, with
            // no extra parameters.
            DbCommand cmd = db.GetStoredProcCommond("pr_wxsf_get_table_type");
            System.Data.DataTable dt = db.ExecuteDataTable(cmd);
            return dt;
        }

    }
}
