/*
 * Lists the tables to transfer, each entry pairing a source table name with a target name and a
 * description. GetUploadData builds the upload list in a fixed order. Eight entries are added only
 * when SqlEnvironment.Focus is "0", and t_m_sale_detail always comes last. GetDownLoadData returns
 * an empty list, and IncreamentTables holds table names in a single string.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace Assistant.Service.Models.DataTransfer
{
    /// <summary>
    /// 说明：selrofen_中的表代表本地表（branch）；t_m或cvhq－t_hq-代表（hq）表
    /// </summary>
    public class TransferModel
    {
        /// <summary>
        /// Source table. In the upload list every source except t_m_sale_detail carries the
        /// selrofen_ prefix.
        /// </summary>
        public string FromTableName { get; set; }

        /// <summary>
        /// Target table. Many entries use the same name as the source, and others switch to a
        /// cyhq_, t_hq_ or _br name.
        /// </summary>
        public string ToTableName { get; set; }

        /// <summary>
        /// Free text. Several entries just repeat the table name here.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// No entry in this file sets IsAll, so every upload entry carries the default false.
        /// </summary>
        public bool IsAll { get; set; }
    }

    /// <summary>
    /// IncreamentTables separates its names with commas, line breaks and indentation, and it
    /// contains a blank line. Splitting it on commas gives three names only after each piece is
    /// trimmed.
    /// </summary>
    public static class TransferUtility
    {
        /// <summary>
        /// 增量列表
        /// </summary>
        public static string IncreamentTables = @"selrofen_stbr_material,
                                                selrofen_stbr_material_saleprice,
                                                
                                                selrofen_bt_dish
                                               ";

        /// <summary>
        /// 获取下载数据的数据表列表
        /// </summary>
        /// <returns></returns>
        public static List<TransferModel> GetDownLoadData()
        {
            // A new empty list on every call, so anything iterating the download list finds no
            // tables.
            List<TransferModel> retModels = new List<TransferModel>();

            return retModels;
        }

        /// <summary>
        /// 获取上载数据的数据表列表
        /// </summary>
        /// <returns></returns>
        public static List<TransferModel> GetUploadData()
        {

            // The initializer fixes the first 22 entries in this order: business flow tables, the
            // table-status entry, base data, then the two red packet tables. The Add calls below
            // append after them in statement order.
            List<TransferModel> retModels = new List<TransferModel>
            {
                #region 业务流水

                new TransferModel{FromTableName = "selrofen_u_day_sumup",
                ToTableName = "cyhq_u_day_sumup",
                Description = "日结数据"},

                new TransferModel{FromTableName = "selrofen_u_checkout_master",
                ToTableName = "cyhq_u_checkout_master",
                Description = "收银主表数据"},

                new TransferModel{FromTableName = "selrofen_u_togo",
                ToTableName = "cyhq_u_togo",
                Description = "外送数据"},

                new TransferModel{FromTableName = "selrofen_u_handover",
                ToTableName = "cyhq_u_handover",
                Description = "交班对账"},

                new TransferModel{FromTableName = "selrofen_u_handover_detail",
                ToTableName = "cyhq_u_handover_detail",
                Description = "交班对账统计"},

                new TransferModel{FromTableName = "selrofen_u_handover_total",
                ToTableName = "cyhq_u_handover_total",
                Description = "交班对账明细"},

                new TransferModel{FromTableName = "selrofen_u_other",
                ToTableName = "cyhq_u_other",
                Description = "其它营业收入"},

                new TransferModel{FromTableName = "selrofen_u_gift_extend",
                ToTableName = "cyhq_u_gift_extend",
                Description = "发票或礼券发放记录"},

                new TransferModel{FromTableName = "selrofen_u_expens_flow",
                ToTableName = "cyhq_u_expens_flow",
                Description = "费用支出"},

                new TransferModel//配送单
                {
                    FromTableName ="selrofen_st_chain_master",
                    ToTableName ="selrofen_st_chain_master",
                    Description = "配送单"
                },

                new TransferModel
                {
                    FromTableName = "selrofen_st_month_sumup",
                    ToTableName = "selrofen_st_month_sumup",
                    Description ="selrofen_st_month_sumup",
                },

                new TransferModel
                {
                    FromTableName = "selrofen_st_month_sumup_detail",
                    ToTableName = "selrofen_st_month_sumup_detail",
                    Description ="selrofen_st_month_sumup_detail",
                },

                new TransferModel
                {
                    FromTableName = "selrofen_st_voucher_master",
                    ToTableName = "selrofen_st_voucher_master",
                    Description ="selrofen_st_voucher_master",
                },

                new TransferModel
                {
                    FromTableName = "selrofen_st_pd_master",
                    ToTableName = "selrofen_st_pd_master",
                    Description ="selrofen_st_pd_master",
                },

                new TransferModel
                {
                    FromTableName = "selrofen_u_drink_master",
                    ToTableName = "cyhq_u_drink_master",
                    Description ="selrofen_u_drink_master"
                },

                #endregion

                #region 台况信息上载

                new TransferModel
                {
                    FromTableName = "selrofen_bt_tableInfo",
                    ToTableName = "cyhq_bt_table_boss_rpt",
                    Description ="台况信息",
                },

                #endregion

                #region 基础资料

                new TransferModel
                {
                    FromTableName = "selrofen_sys_emp",
                    ToTableName = "cyhq_sys_emp",
                    Description ="操作员",
                },
                new TransferModel
                {
                    FromTableName = "selrofen_bt_table_type",
                    ToTableName = "cyhq_bt_table_type",
                    Description ="餐桌类型",
                },
                new TransferModel
                {
                    FromTableName = "selrofen_bt_table",
                    ToTableName = "cyhq_bt_table",
                    Description ="餐桌资料",
                },
                new TransferModel
                {
                    FromTableName = "selrofen_bt_waitertable",
                    ToTableName = "selrofen_bt_waitertable",
                    Description ="selrofen_bt_waitertable",
                },

                #endregion

                #region 微信

                new TransferModel//抢红包
                {
                    FromTableName = "selrofen_wx_red_packet",
                    ToTableName = "cyhq_wx_red_packet",
                    Description ="结账红包主表",
                },

                new TransferModel//扫红包
                {
                    FromTableName = "selrofen_wx_red_packet_detail",
                    ToTableName = "cyhq_wx_red_packet_detail",
                    Description ="结账红包明细表",
                },

                #endregion
            };
            // The first appended entry follows the red packet tables, and like most below it keeps
            // the same table name on both sides.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_u_bill_wo",
                ToTableName = "selrofen_u_bill_wo",
                Description = "selrofen_u_bill_wo"
            });
            // The target here uses the t_hq_ prefix, unlike the other material entries, which keep
            // their selrofen_ names.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_st_material_io_flow",
                ToTableName = "t_hq_material_io_flow",
                Description = "耗料流水"
            });
            // Stock quantity goes up under its own name, after the consumption flow entry above.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_st_material_num",
                ToTableName = "selrofen_st_material_num",
                Description = "库存"
            });
            // The upload log of the material flow follows the flow and stock entries.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_st_material_io_flow_upload",
                ToTableName = "selrofen_st_material_io_flow_upload",
                Description = "流水日志"
            });

            // Material stock prices also keep their local name at the target.
            retModels.Add(new TransferModel
            {
                FromTableName="selrofen_st_material_price",
                ToTableName="selrofen_st_material_price",
                Description="库存价"
            });

            // Bookings map to a cyhq_ target, as the business flow tables in the initializer do.
            retModels.Add(new TransferModel
            {
                FromTableName="selrofen_book_master",
                ToTableName="cyhq_book_master",
                Description="selrofen_book_master"
            });
            // Deposited goods likewise map to a cyhq_ target.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_u_deposit_goods",
                ToTableName = "cyhq_u_deposit_goods",
                Description = "selrofen_u_deposit_goods"
            });

            // selrofen_sys_parameter is uploaded under the same name, so the head-office table must
            // accept rows from many branches.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_sys_parameter",
                ToTableName = "selrofen_sys_parameter",
                Description = "本地参数"
            });

            // Provider types come before providers in the list.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_st_provider_type",
                ToTableName = "selrofen_st_provider_type",
                Description = "selrofen_st_provider_type"
            });
            // Providers keep their local table name at the target.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_st_provider",
                ToTableName = "selrofen_st_provider",
                Description = "selrofen_st_provider"
            });
            // Only the price flow master is added for every Focus value. Its detail and branch
            // tables are added only inside the Focus block below.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_dish_priceflow_master",
                ToTableName = "selrofen_dish_priceflow_master",
                Description = "selrofen_dish_priceflow_master"
            });

            // The branch special price table is added for every Focus value and maps to a cyhq_
            // target.
            retModels.Add(new TransferModel
            {
                FromTableName = "selrofen_bt_dish_special",
                ToTableName = "cyhq_bt_dish_special",
                Description = "门店特价单"
            });

            // The test is against the string "0", so any other value skips these eight entries.
            // The full list then has 35 entries when Focus is "0" is false and 43 when it is true
            // (22 from the initializer, 12 appended, 8 here, plus t_m_sale_detail).
            if (Assistant.Kernel.SqlEnvironment.Focus == "0")
            {
                //同餐厅网络版，餐厅特有表上传
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_bt_dish_spec",
                    ToTableName = "selrofen_bt_dish_spec_br",
                    Description = "菜品规格"
                });
                // selrofen_bt_dish is also listed in IncreamentTables. Here it goes to the separate
                // selrofen_bt_dish_br target.
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_bt_dish",
                    ToTableName = "selrofen_bt_dish_br",
                    Description = "菜品"
                });
                // The first four entries in this block write to targets with a _br suffix. The
                // last four keep the source name.
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_bt_dish_suit",
                    ToTableName = "selrofen_bt_dish_suit_br",
                    Description = "菜品套餐明细"
                });

                // Dish ingredients also go to a _br target, so the stbr_ source becomes
                // stbr_..._br at the target.
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_stbr_dish_material",
                    ToTableName = "selrofen_stbr_dish_material_br",
                    Description = "菜品配料"
                });

                // Price flow detail is added here, after its master, which was appended outside
                // this block.
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_dish_priceflow_detail",
                    ToTableName = "selrofen_dish_priceflow_detail",
                    Description = "selrofen_dish_priceflow_detail"
                });

                // The per-branch price flow table, also kept under its local name.
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_dish_priceflow_branch",
                    ToTableName = "selrofen_dish_priceflow_branch",
                    Description = "selrofen_dish_priceflow_branch"
                });
                // The balance detail comes before its balance master in the list, so anything
                // processing in list order handles detail rows first.
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_st_provider_balance_detail",
                    ToTableName = "selrofen_st_provider_balance_detail",
                    Description = "selrofen_st_provider_balance_detail"
                });

                // Last entry in the Focus block; nothing else is added when Focus is anything
                // other than "0".
                retModels.Add(new TransferModel
                {
                    FromTableName = "selrofen_st_provider_balance",
                    ToTableName = "selrofen_st_provider_balance",
                    Description = "selrofen_st_provider_balance"
                });




            }

            // This is added after the Focus block on both paths, so t_m_sale_detail is always the
            // final entry and the only t_m_ source table.
            retModels.Add(new TransferModel
            {
                FromTableName = "t_m_sale_detail",
                ToTableName = "t_m_sale_detail",
                Description = "t_m_sale_detail"
            });

            // A new list is built on every call, so a caller may change the returned list without
            // affecting later calls.
            return retModels;
        }
    }
}
