/*
 * Serves boss-level sales reports. Report validates the request and splits the combined
 * branch/booth number. It resolves a connection for the main branch, maps each oper_type from "1"
 * to "13" onto its own stored procedure, and reads the rows into base_boss_report objects through
 * Dapper. For single-chain configurations, each returned branch number is prefixed with the
 * chain's branch number, so it takes the same "branch_booth" shape the request arrived in. The
 * result is wrapped in a success Response and returned as UTF-8 JSON text written by
 * DataContractJsonSerializer, while RowToBossRpt maps a DataRow by column name.
 */
using Assistant.ScanOrder.DAL;
using Assistant.ScanOrder.Models;
using Dapper;
using MassTransit.RabbitMqTransport;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Assistant.ScanOrder.BLL
{
    public class Boss
    {
        /// <summary>
        /// Returns JSON text rather than throwing for an unknown report kind: an oper_type outside
        /// "1" to "13" runs no query and yields a success response with an empty lstData. A blank
        /// ShopID or oper_type throws, as do failures from the connection lookup or the procedure
        /// call.
        /// </summary>
        public string Report<T>(T req) where T : Request<BossReportRequest>
        {
            Response<BossReportResponse> rsp = new Response<BossReportResponse>();
            BossReportResponse data = new BossReportResponse();
            data.lstData = new List<base_boss_report>();


            BLL.GetReqData<BossReportRequest>(req);

            // Whitespace-only shop ids are rejected too, because the trimmed value is checked as
            // well.
            if (string.IsNullOrEmpty(req.ShopID) || string.IsNullOrEmpty(req.ShopID.Trim())) { throw new Exception("no shopid!"); }

            // Example: branchno "A01_B02" splits into {"A01", "B02"}; a value without the
            // separator, say "A01", gives {"A01", "A01"}, and null gives {null, null}.
            string[] branchno_boothno = CombineHelper.ParseBranchBoothNo(req.Data.branchno);
            // From here on req.Data.branchno holds only the second part, which every report
            // procedure below receives as p_branchno, while the first part selects the connection.
            req.Data.branchno = branchno_boothno[1];

            string branchno_main = branchno_boothno[0];

            // The connection config is resolved before oper_type is checked, so a bad shop or auth
            // code fails here first; cfg.IsSingleChain and cfg.branch_no are read again after the
            // query.
            ConStr cfg = BLL.GetConStr(req.ShopID, true, req.AuthCode, null, branchno_main);
            
            if (string.IsNullOrEmpty(req.Data.oper_type) || string.IsNullOrEmpty(req.Data.oper_type.Trim()))
            {
                throw new Exception("oper_type为空!");
            }


            // The incoming report parameters are logged as JSON, followed by a fixed marker line.
            string logdata = JsonConvert.SerializeObject(req.Data);
            GLog.WriteLog("BOSS RPT 传入数据:" + logdata);
            GLog.WriteLog("BOSS RPT 17.2.13");

            // Starts empty so an unmatched oper_type still serializes an empty list rather than
            // null.
            List<base_boss_report> lstData = new List<base_boss_report>() ;
            if (req.Data.oper_type == "1")//总营业额统计
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    // String parameters fall back to "" so the procedure receives an empty string
                    // rather than a database null; oper_type "4" to "9" send this same
                    // five-parameter set.
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    // Dapper maps result columns to base_boss_report properties by name, so
                    // columns the class does not have are dropped.
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_sale_total_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                    
                }
            }
            else if (req.Data.oper_type == "2")//热菜、进来、凉菜销售排行
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    // The ranking query adds p_itemnum, passed without the empty-string fallback,
                    // plus the hot flag and item type filters.
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_itemnum = req.Data.itemnum,
                        p_ishot = req.Data.ishot ?? "",
                        p_item_type = req.Data.item_type ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_sale_dishorder_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "3")//菜品类型销售排行
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    // Same shape as the dish ranking, but with p_ranktype in place of p_item_type.
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_ranktype = req.Data.ranktype ?? "",
                        p_itemnum = req.Data.itemnum,
                        p_ishot = req.Data.ishot ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_sale_dishtype_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "4")//用餐人数营业统计
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_income_total_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "5")//折扣优惠统计表
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_discount_amt_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "6")//赠送优惠统计
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_gift_amt_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "7")//菜品优惠统计
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_discount_price_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }

            }
            else if (req.Data.oper_type == "8")//优惠打折统计（折率）
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_discount_percent_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "9")//退菜统计
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_back_dish_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "10")//会员营销分析(会员分析)
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    // Member and marketing analysis add a time type and p_timepart; p_timepart,
                    // like p_itemnum, is passed as it stands.
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_timetype = req.Data.timetype ?? "",
                        p_timepart = req.Data.timepart,
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_member_analyse_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "11")//会员营销分析(营销分析)
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_edt = req.Data.edt ?? "",
                        p_timetype = req.Data.timetype ?? "",
                        p_timepart = req.Data.timepart,
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_marketing_analyse_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "12")//日环比分析
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    // The day-on-day comparison takes only a start date plus p_type; no end date
                    // is sent.
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? "",
                        p_sdt = req.Data.sdt ?? "",
                        p_type = req.Data.type ?? "",
                        p_operid = req.Data.operid ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_dayannular_analyse_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            else if (req.Data.oper_type == "13")//菜品大类
            {
                using (var con = DbUtility.CreateConnection(cfg))
                {
                    // Dish categories need only shop and branch, with no date range or operator.
                    var o = new
                    {
                        p_shopid = req.Data.shopid ?? "",
                        p_branchno = req.Data.branchno ?? ""
                    };
                    lstData = con.Query<base_boss_report>("dbo.pr_rpt_get_dish_type_cyms3", o, commandType: CommandType.StoredProcedure).ToList();
                }
            }
            if (cfg.IsSingleChain && lstData != null)
            {
                // Rows with a blank branch_no are left unchanged.
                foreach (base_boss_report item in lstData)
                {
                    // 单连锁的情况下，branch_no 需要合并 连锁总店铺号
                    if (!string.IsNullOrWhiteSpace(item.branch_no))
                    {
                        // Example: with cfg.branch_no "01" and a row branch_no "005", the row
                        // becomes "01_005", which ParseBranchBoothNo splits back into main branch
                        // and booth on a later request.
                        item.branch_no = cfg.branch_no + CombineHelper.BRANCHBOOTHNO_SEPARATOR + item.branch_no;
                    }
                }
            }


            // Replaces the empty list created at the top; every path that reaches this point
            // reports success.
            data.lstData = lstData;
            rsp.Code = Codes.SUCCESS;
            rsp.Data = data;

            using (MemoryStream stream = new MemoryStream())
            {
                // The serializer is built for the runtime type Response<BossReportResponse>, so
                // only members DataContractJsonSerializer can handle reach the output.
                var ser = new DataContractJsonSerializer(rsp.GetType());
                ser.WriteObject(stream, rsp);
                stream.Flush();
                // The whole stream content is decoded as UTF-8, the encoding
                // DataContractJsonSerializer writes by default.
                return Encoding.UTF8.GetString(stream.ToArray(), 0, (int)stream.Length);
            }
        }

        /// <summary>
        /// Each field is copied only if the row's table has that column, so a result holding only
        /// item_no and num leaves every other field at its default; conversions go through the
        /// SIString helpers.
        /// </summary>
        public base_boss_report RowToBossRpt(DataRow row)
        {
            base_boss_report br = new base_boss_report();

            if (row.Table.Columns.Contains("personcount"))
            {
                br.personcount = SIString.TryInt(row["personcount"]);
            }

            if (row.Table.Columns.Contains("incomecount"))
            {
                br.incomecount = SIString.TryDec(row["incomecount"]);
            }

            if (row.Table.Columns.Contains("averageconsume"))
            {
                br.averageconsume = SIString.TryDec(row["averageconsume"]);
            }

            if (row.Table.Columns.Contains("ordercount"))
            {
                br.ordercount = SIString.TryInt(row["ordercount"]);
            }

            if (row.Table.Columns.Contains("orderaverage"))
            {
                br.orderaverage = SIString.TryDec(row["orderaverage"]);
            }

            if (row.Table.Columns.Contains("item_no"))
            {
                br.item_no = SIString.TryStr(row["item_no"]);
            }

            if (row.Table.Columns.Contains("item_name"))
            {
                br.item_name = SIString.TryStr(row["item_name"]);
            }

            if (row.Table.Columns.Contains("num"))
            {
                br.num = SIString.TryDec(row["num"]);
            }

            if (row.Table.Columns.Contains("orderby"))
            {
                br.orderby = SIString.TryInt(row["orderby"]);
            }
            return br;
        }
    }
}
