/*
 * Looks up branch records for a shop or a user and returns them as a JSON response or a DataTable.
 * GetBranch validates the request, takes a table from GetDtBranch and maps each row with
 * RowToBranch. GetDtBranch and BranchExportByUserId use one database when no product type comes
 * back. For the "issplazav5" product they query every configured database, prefix each branch_no
 * with that database's key through CombineHelper, and merge the rows into one table. GetBranchDt
 * runs the pr_wxsf_branch_get stored procedure against a single connection string.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Assistant.ScanOrder.BLL
{
    public class Branch
    {
        /// <summary>
        /// T must be Request&lt;BranchGetBranchRequest&gt;; the as cast leaves req null for any
        /// other type. An empty or null table sets Codes.FAILED with a message, but the empty
        /// lstData is still returned.
        /// </summary>
        public string GetBranch<T>(T request)
        {
            Request<BranchGetBranchRequest> req = request as Request<BranchGetBranchRequest>;

            Response<BranchGetBranchResponse> rsp = new Response<BranchGetBranchResponse>();
            BranchGetBranchResponse data = new BranchGetBranchResponse();
            data.lstData = new List<base_t_branch_info>();


            BLL.GetReqData<BranchGetBranchRequest>(req);

            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim())) { throw new Exception("no shopid!"); }
            if (string.IsNullOrEmpty(req.Data.oper_type) || string.IsNullOrEmpty(req.Data.oper_type.Trim()))
            {
                throw new Exception("oper_type为空!");
            }
            System.Data.DataTable dt = GetDtBranch(req.ShopID, req.Data.oper_type, req.Data.branch_no, true, req.AuthCode);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    base_t_branch_info item = RowToBranch(row);
                    data.lstData.Add(item);
                }

                rsp.Code = Codes.SUCCESS;
            }
            else
            {
                rsp.Code = Codes.FAILED;
                rsp.Message = "没有此门店";
            }
            rsp.Data = data;

            using (MemoryStream stream = new MemoryStream())
            {
                var ser = new DataContractJsonSerializer(rsp.GetType());
                ser.WriteObject(stream, rsp);
                stream.Flush();
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }


        /// <summary>
        /// branch_no, branch_name, provice, city, branch_address and tel must exist in the row's
        /// table, since the DataRow indexer throws for unknown column names; only ch_tableflag is
        /// optional.
        /// </summary>
        public base_t_branch_info RowToBranch(System.Data.DataRow row)
        {
            base_t_branch_info br = new base_t_branch_info();
            br.branch_no = SIString.TryStr(row["branch_no"]);
            br.branch_name = SIString.TryStr(row["branch_name"]);
            br.provice = SIString.TryStr(row["provice"]);
            br.city = SIString.TryStr(row["city"]);
            br.branch_address = SIString.TryStr(row["branch_address"]);
            br.tel = SIString.TryStr(row["tel"]);
            string ch_tableflag = "ch_tableflag";
            if (row.Table.Columns.Contains(ch_tableflag))
            { br.ch_tableflag = SIString.TryStr(row[ch_tableflag]); }
            return br;
        }

        /// <summary>
        /// Returns null when the product type is neither empty nor "issplazav5", or when no
        /// database returns rows in the multi-database case. The same oper_type and branch_no
        /// filter goes to every database unchanged.
        /// </summary>
        public System.Data.DataTable GetDtBranch(string shopid, string oper_type, string branch_no, bool vali, string authCode)
        {
            var cfg = BLL.GetConStr(shopid, vali, authCode, null, null);
            string productType;
            IDictionary<string, string> conStrs = BLL.GetAllConStrByShopIdAndTellSingleChain(shopid, vali, authCode, out productType);

            DataTable dataTable = null;
            if (string.IsNullOrEmpty(productType))
            {
                dataTable = GetBranchDt(cfg, oper_type, branch_no);
            }
            else if (productType == "issplazav5")
            {
                foreach (var t in conStrs)
                {
                    var temp = GetBranchDt(t.Value, oper_type, branch_no);
                    // Prefixing happens before the row check; CombineWithBoothNo does nothing for
                    // a null or empty table.
                    CombineHelper.CombineWithBoothNo(temp, t.Key);
                    if (temp != null && temp.Rows.Count > 0)
                    {
                        // The first non-empty result supplies the schema through Clone, which
                        // copies columns but no rows, and every table is then appended. Example:
                        // keys "S1" and "S2" each returning branch "001" give rows "S1_001" and
                        // "S2_001".
                        dataTable = dataTable ?? temp.Clone();
                        CombineHelper.ImportMulti(dataTable, temp);
                    }
                }

            }

            return dataTable;
        }

        /// <summary>
        /// Mirrors GetDtBranch but is keyed by user id. The full connection list is fetched only on
        /// the "issplazav5" path; the single-database path uses the string returned together with
        /// the product type.
        /// </summary>
        public System.Data.DataTable BranchExportByUserId(string UserId, string oper_type, string branch_no, bool vali, string authCode)
        {
            string productType;
            string conStr = MyShop.GetConStrByUserId(UserId, vali, authCode, out productType);
            DataTable dataTable = null;
            if (string.IsNullOrEmpty(productType))
            {
                dataTable = GetBranchDt(conStr, oper_type, branch_no);
            }
            else if (productType == "issplazav5")
            {
                var conStrs = BLL.GetAllConStrByUserId(UserId, vali, authCode);
                foreach (var t in conStrs)
                {
                    var temp = GetBranchDt(t.Value, oper_type, branch_no);
                    CombineHelper.CombineWithBoothNo(temp, t.Key);
                    if (temp != null && temp.Rows.Count > 0)
                    {
                        dataTable = dataTable ?? temp.Clone();
                        CombineHelper.ImportMulti(dataTable, temp);
                    }
                }

            }

            return dataTable;
        }





        /// <summary>
        /// 从门店表获取门店简要信息
        /// </summary>
        /// <param name="conStr"></param>
        /// <param name="oper_type"></param>
        /// <param name="branch_no"></param>
        /// <returns></returns>
        public DataTable GetBranchDt(string conStr, string oper_type, string branch_no)
        {
            DbUtility db = new DbUtility(conStr);
            var cmd = db.GetStoredProcCommond("pr_wxsf_branch_get");
            // Null filters are sent as empty strings, not database nulls.
            db.AddInParameter(cmd, "@oper_type", DbType.String, oper_type == null ? "" : oper_type);
            db.AddInParameter(cmd, "@branch_no", DbType.String, branch_no == null ? "" : branch_no);
            var dt = db.ExecuteDataTable(cmd);
            List<base_t_branch_info> lstData = new List<base_t_branch_info>();
            foreach (System.Data.DataRow row in dt.Rows)
            {
                base_t_branch_info item = RowToBranch(row);
                lstData.Add(item);
            }
            // The procedure's table is returned as read; its rows are not filtered or changed
            // here.
            return dt;
        }
    }
}
