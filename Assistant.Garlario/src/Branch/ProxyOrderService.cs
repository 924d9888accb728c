/*
 * Serves order requests for this branch. It reads a table's current bill lines, reads the store's
 * scan-code payment settings, writes new scan-code orders through OrderService, and settles a
 * table's open bill through CheckoutService. Each method reads the shared SqlEnvironment
 * connection string and branch number, so that environment must be set before any call.
 * GetTableOrder delegates to GetBarCodeOrderPayModel, and that method and GetBranchConfig both
 * branch on the xcx_paymode system parameter. Failures are logged through LoggerXCX and come back
 * as null, a partly filled list or model, or a message string, never as a thrown exception.
 */
using Assistant.Model;
using Assistant.Model.CommBusinessModel;
using Assistant.Service.Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MassTransit;
using MassTransit.RabbitMqTransport;
using Newtonsoft.Json;
using JalviNo.ProxyMiddleWare;
using JalviNo.ProxyMiddleWare.Interfaces;
using JalviNo.ProxyMiddleWare.Model;
using System.Data.Common;
using Assistant.Kernel;
using JALVINO.BCP;
using JalviNo.RabbitMassTransit;
using Assistant.Garlario.Core;

namespace Assistant.Garlario.Branch
{
    /// <summary>
    /// The class has no fields, so every call starts fresh from SqlEnvironment and the database;
    /// RabbitMqConstructor.Initialize registers it as the IProxyOrderService singleton.
    /// </summary>
    public class ProxyOrderService : IProxyOrderService, ISocketServiceBase
    {
        public ProxyOrderService()
        {
        }

        /// <summary>
        /// Settles the open bill of tableNo with a single payment line of amount under the online
        /// trade number tradeno, and returns the string from CheckoutService.SettleAccounts; a
        /// table with no open bill, or any exception, yields a message string instead.
        /// </summary>
        public string FinishOrderOnBranch(string tableNo, decimal amount, string tradeno)
        {
            string ret = null;
            try
            {
                CheckoutService service = new CheckoutService();
                Assistant.Model.Request<Assistant.Model.CommBusinessModel.OrderSettleAccountsRequest> data = new Assistant.Model.Request<Assistant.Model.CommBusinessModel.OrderSettleAccountsRequest>();
                data.Data = new Assistant.Model.CommBusinessModel.OrderSettleAccountsRequest();
                data.Data.lstData = new List<Assistant.Model.CommBusinessModel.base_wxsf_checkout_tmp_detail>();
                // The payment line is stamped with the branch number, the current local time as
                // yyyy-MM-dd HH:mm:ss and payment mode "4"; its bill number is filled in below
                // once the open bill is found.
                var detail = new Assistant.Model.CommBusinessModel.base_wxsf_checkout_tmp_detail()
                {
                    ch_branchno = SqlEnvironment.BranchNo,
                    num_pay = amount,
                    dt_operdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ch_tableno = tableNo,
                    online_payno = tradeno,
                    ch_paymodeno = "4"
                };
                #region 单据号处理
                using (PetaPoco.Database dbPetaPoco = new PetaPoco.Database(SqlEnvironment.ConnectionString))
                {
                    // f_get_opentable_billno yields the bill currently open on the table; a null
                    // tableNo is sent as an empty string so the query parameter always has a
                    // value.
                    var billNo = dbPetaPoco.ExecuteScalar<string>("select dbo.f_get_opentable_billno(@0)", tableNo ?? string.Empty);
                    // No open bill means there is nothing to settle, so the method returns a
                    // "table not opened" message before SettleAccounts is called; the using block
                    // still disposes the database.
                    if (string.IsNullOrEmpty(billNo))
                    {
                        ret = "桌台[" + tableNo + "]当前未开台";
                        return ret;

                    }
                    detail.ch_billno = billNo;

                }
                #endregion

                data.Data.lstData.Add(detail);
                // SettleAccounts receives exactly one payment line per call, and its result string
                // goes back to the caller unchanged.
                var returnInfo = service.SettleAccounts(data);
                return returnInfo;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the caller only sees the exception
                // message behind an offline-settlement error label.
                LoggerXCX.Info("小程序结账通知:" + ex.ToString());
                return "线下结账异常：" + ex.Message;
            }

        }

        /// <summary>
        /// 获得闸口的配置
        /// </summary>
        /// <returns></returns>
        public ConfigModel GetBranchConfig()
        {
            try
            {
                ConfigModel model = new ConfigModel();
                // Errors inside this inner block are swallowed, so whatever fields were already
                // set are still returned; null comes back only if something outside it throws.
                try
                {
                    var helper = new SqlDbHelper(SqlEnvironment.ConnectionString);
                    var strSql = string.Format(@"SELECT vch_value FROM dbo.selrofen_sys_parameter WHERE vch_parameter = 'xcx_paymode'");
                    var vch_value = helper.ExecuteQueryAsSingle(strSql, CommandType.Text);
                    // Maps xcx_paymode to ScanCodePayWay: "1" and "0" pass through unchanged,
                    // while "3", a missing row and any other value all become "2".
                    if (vch_value == null || vch_value.ToString() == "3")
                    {
                        model.ScanCodePayWay = "2";
                    }
                    else if (vch_value.ToString() == "1")
                    {
                        model.ScanCodePayWay = "1";
                    }
                    else if (vch_value.ToString() == "0")
                    {
                        model.ScanCodePayWay = "0";
                    }
                    else
                    {
                        model.ScanCodePayWay = "2";
                    }
                    // A merchant code in the sisspay_id parameter fills the remaining fields; if
                    // it is absent or empty, the model carries only ScanCodePayWay and the
                    // defaults of its other properties.
                    strSql = string.Format(@"SELECT top 1 vch_value AS evmetor_pay_id
FROM dbo.selrofen_sys_parameter
WHERE vch_parameter = 'sisspay_id'");
                    var obj = helper.ExecuteQueryAsSingle(strSql, CommandType.Text);
                    if (obj == null || obj.ToString() == "")
                    {
                        return model;
                    }
                    else
                    {
                        // With a merchant code present, ScanCodeShowType and ScanCodeFastFoodMode
                        // are both set to "0".
                        model.EvmetorPayMerchantCode = obj.ToString();
                        model.ScanCodeShowType = "0";
                        model.ScanCodeFastFoodMode = "0";
                    }


                }
                catch (Exception ex)
                {
                   ;
                }
                return model;
            }
            catch (Exception ex)
            {
                LoggerXCX.Info("小程序获得门店配置:" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Looks up the bill lines of tableNo for the branch number from SqlEnvironment; any
        /// exception that reaches here is logged and turns into null.
        /// </summary>
        public List<BarCodeOrderPayModel> GetTableOrder(string tableNo)
        {
            try
            {
                var lstModel = GetBarCodeOrderPayModel(tableNo, SqlEnvironment.BranchNo);
                return lstModel;
            }
            catch (Exception ex)
            {
                LoggerXCX.Info("小程序获得门店餐桌消费信息:" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns one BarCodeOrderPayModel for each successful row from
        /// pr_wxsf_billanddish_qry_net, or placeholder rows with bill number "B", id 1, amount 0
        /// and a message for the customer. Every row is stamped with SqlEnvironment.BranchNo rather
        /// than the branchNo argument, which is used only for the procedure call.
        /// </summary>
        public List<BarCodeOrderPayModel> GetBarCodeOrderPayModel(string tableNo, string branchNo)
        {
            List<BarCodeOrderPayModel> result = new List<BarCodeOrderPayModel>();
            try
            {
                var helper = new SqlDbHelper(SqlEnvironment.ConnectionString);
                var strSql = string.Format(@"SELECT vch_value FROM dbo.selrofen_sys_parameter WHERE vch_parameter = 'xcx_paymode'");
                var vch_value = helper.ExecuteQueryAsSingle(strSql, CommandType.Text);
                // Payment mode "3" skips the query, and the caller gets a single placeholder
                // saying online payment is not enabled and to ask the staff.
                if (vch_value != null && vch_value.ToString() == "3")
                {
                    BarCodeOrderPayModel bmodel = new BarCodeOrderPayModel();
                    bmodel.ch_tableno = tableNo;
                    bmodel.ch_branchno = SqlEnvironment.BranchNo;
                    bmodel.ch_billno = "B";
                    bmodel.int_id = 1;
                    bmodel.num_amt = 0;
                    bmodel.ch_state = "0";
                    bmodel.ch_payflag = "N";
                    bmodel.message = string.Format("未开启线上支付，请问询服务员！");
                    result.Add(bmodel);
                    return result;
                }
                LoggerXCX.Info("餐桌消费请求：" + tableNo + "--" + branchNo);
                // Table and branch numbers go to the procedure as SQL parameters, with null
                // replaced by an empty string; the whole result table is then logged as JSON.
                var dt = helper.ExecuteQueryAsDataTable("exec pr_wxsf_billanddish_qry_net @tableNo=@p_tableNo,@ch_branchno=@p_branchNo", CommandType.Text,
                    new DbParameter[]
                    {
                        new SqlParameter("@p_tableNo", tableNo ?? string.Empty),
                        new SqlParameter("@p_branchNo", branchNo ?? string.Empty)
                    });
                LoggerXCX.Info("餐桌消费请求调用过程pr_wxsf_billanddish_qry_net：" + JsonUtility.SerializeJson(dt));
                if (dt != null && dt.Rows.Count > 0)
                {
                    // i counts only successful rows, so int_id runs 1, 2, 3 over the dish lines
                    // even when failure rows sit between them.
                    int i = 1;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Each row carries its own issuccess flag; "Y" in either case and with
                        // surrounding spaces counts as success.
                        if (row["issuccess"].ToString().Trim().ToUpper() == "Y")
                        {
                            BarCodeOrderPayModel model = new BarCodeOrderPayModel();
                            model.ch_tableno = tableNo;
                            model.ch_branchno = SqlEnvironment.BranchNo;
                            model.ch_dishno = row["ch_dishno"].ToString();
                            model.ch_dishname = row["ch_dishname"].ToString();
                            model.ch_billno = row["ch_billno"].ToString();
                            model.ch_payflag = "N";
                            // int_discount is parsed as a decimal and then cast, which truncates
                            // toward zero, so "85.9" becomes 85; an empty cell, including DBNull
                            // whose ToString is empty, becomes 0.
                            model.int_discount = (int)(string.IsNullOrEmpty(row["int_discount"].ToString()) ? 0 : Convert.ToDecimal(row["int_discount"].ToString()));
                            model.int_id = i;
                            model.message = "";
                            model.int_person = string.IsNullOrEmpty(row["int_person"].ToString()) ? 0 : Convert.ToInt32(row["int_person"].ToString());
                            model.vch_billmemo = row["vch_billmemo"].ToString();
                            model.ch_state = "0";
                            model.orderno = "";
                            // The numeric cells follow the same rule, empty becomes 0. A
                            // non-numeric cell throws into the outer catch, which returns only the
                            // rows added before it.
                            model.num_num = string.IsNullOrEmpty(row["num_num"].ToString()) ? 0 : Convert.ToDecimal(row["num_num"].ToString());
                            model.num_price = string.IsNullOrEmpty(row["num_price"].ToString()) ? 0 : Convert.ToDecimal(row["num_price"].ToString());
                            model.num_price_add = string.IsNullOrEmpty(row["num_price_add"].ToString()) ? 0 : Convert.ToDecimal(row["num_price_add"].ToString());
                            model.vch_spec = row["vch_spec"].ToString();
                            model.num_amt = string.IsNullOrEmpty(row["num_amt"].ToString()) ? 0 : Convert.ToDecimal(row["num_amt"].ToString());
                            result.Add(model);
                            i++;
                        }
                        else
                        {
                            // A failed row's ret_message picks the placeholder. The exact "table
                            // not opened" error gets a message naming the table, and any other
                            // text is shown as it is. Each failed row adds its own placeholder,
                            // all with id 1.
                            string ret_message = row["ret_message"].ToString();
                            if (ret_message.Trim() == "错误指定桌台没有开台")
                            {
                                BarCodeOrderPayModel model = new BarCodeOrderPayModel();
                                model.ch_tableno = tableNo;
                                model.ch_branchno = SqlEnvironment.BranchNo;
                                model.ch_billno = "B";
                                model.int_id = 1;
                                model.num_amt = 0;
                                model.ch_state = "0";
                                model.ch_payflag = "N";
                                model.message = string.Format("该餐桌[{0}]未开台，请问询服务员！", tableNo);
                                result.Add(model);
                            }
                            else
                            {
                                if (ret_message.StartsWith("错误"))
                                {
                                    // Substring(2) drops the two-character 错误 prefix, so "错误X" is
                                    // shown as "X".
                                    ret_message = ret_message.Substring(2);
                                }
                                BarCodeOrderPayModel model = new BarCodeOrderPayModel();
                                model.ch_tableno = tableNo;
                                model.ch_branchno = SqlEnvironment.BranchNo;
                                model.ch_billno = "B";
                                model.int_id = 1;
                                model.num_amt = 0;
                                model.ch_state = "0";
                                model.ch_payflag = "N";
                                model.message = ret_message;
                                result.Add(model);
                            }

                        }
                    }

                }
                else
                {
                    // An empty or null result table is answered the same way as a table that has
                    // not been opened.
                    BarCodeOrderPayModel model = new BarCodeOrderPayModel();
                    model.ch_tableno = tableNo;
                    model.ch_branchno = SqlEnvironment.BranchNo;
                    model.ch_billno = "B";
                    model.int_id = 1;
                    model.num_amt = 0;
                    model.ch_state = "0";
                    model.ch_payflag = "N";
                    model.message = string.Format("该餐桌[{0}]未开台，请问询服务员！", tableNo);
                    result.Add(model);
                }
                return result;
            }
            catch (Exception ex)
            {
                LoggerXCX.Info(ex.ToString());
                return result;
            }
        }

        /// <summary>
        /// Turns a scan-code order and its detail lines into an OrderDishWriteRequest tagged with
        /// device id "xcx" and returns the result of OrderService.Write; any exception, including a
        /// null Details list, is logged and gives null.
        /// </summary>
        public string SendOrderToBranch(ScanCodeOrderMasterModel order)
        {
            try
            {
                LoggerXCX.Info("餐桌落单：" + Assistant.Kernel.JsonUtility.SerializeJson(order));
                OrderService service = new OrderService();
                Assistant.Model.Request<Assistant.Model.CommBusinessModel.OrderDishWriteRequest> data = new Assistant.Model.Request<Assistant.Model.CommBusinessModel.OrderDishWriteRequest>()
                {
                    BranchNo = SqlEnvironment.BranchNo,
                    DeviceId = "xcx",
                    ShopID = order.shopid
                };
                data.Data = new Assistant.Model.CommBusinessModel.OrderDishWriteRequest();
                Assistant.Model.CommBusinessModel.OrderDishWriteRequest orderData = data.Data;
                // Null values get defaults here: a total of 0, a person count of 1, and the
                // current time with milliseconds for operdate. billno and outtradeno are carried
                // over as old_orderno and online_payno.
                var mdmaster = new Assistant.Model.CommBusinessModel.base_t_order_dish()
                {
                    tableno = order.tableno,
                    tableorderno = order.tableorderno,
                    orderno = order.orderno,
                    shopid = order.shopid,
                    branchno = order.branchno,
                    openid = order.openid,
                    total_cost = order.total_cost == null ? 0 : (decimal)order.total_cost,
                    memo = order.memo,
                    operdate = order.operdate == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff") : order.operdate.ToString(),
                    state = order.state,
                    payflag = order.payflag,
                    paymode = order.payflag == "1" ? "4" : order.paymode,
                    wxpayno = order.wxpayno,
                    upflag = order.upflag,
                    old_orderno = order.billno,
                    online_payno = order.outtradeno,
                    personnum = order.personnum == null ? 1 : (int)order.personnum,
                    
                    card_id = order.card_id,
                    card_remain = order.card_remain
                };
                orderData.master = mdmaster;

                orderData.lstData = new List<Assistant.Model.CommBusinessModel.base_t_order_detail>();
                int sortno = 1;
                foreach (var item in order.Details)
                {
                    var orderdetail = new Assistant.Model.CommBusinessModel.base_t_order_detail()
                    {
                        shopid = order.shopid,
                        openid = order.openid,
                        orderno = item.orderno,
                        ordernum = item.ordernum == null ? 0 : (decimal)item.ordernum,
                        itemno = item.itemno,
                        item_name = item.item_name,
                        item_spec = item.item_spec,
                        sortno = sortno,
                        saleprice = item.saleprice == null ? 0 : (decimal)item.saleprice,
                        saleprice_org = item.saleprice_org == null ? 0 : (decimal)item.saleprice_org,
                        item_unit = item.item_unit,
                        suitflag = item.suitflag,
                        suitno = item.suitno,
                        // 是否是特惠的菜品
                        special = item.special,                       
                        operdate = order.operdate == null ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff") : order.operdate.ToString(),
                        old_orderno = order.billno,
                    };
                    // zf is set on every line, so a line without behaviors is written with an
                    // empty list rather than null.
                    orderdetail.zf = new List<Assistant.Model.CommBusinessModel.base_zf_list>();
                    if (item.behaviors != null)
                    {
                        //附加
                        var zArray = item.behaviors.Split("|".ToArray());
                        if (zArray.Length >= 1)
                        {
                            foreach (var z in zArray)
                            {
                                var zN = z.Split("^".ToArray());
                                if (zN.Length >= 4)
                                {
                                    var zF = new Assistant.Model.CommBusinessModel.base_zf_list()
                                    {
                                        ch_memono = zN[0],
                                        vch_memo = zN[1],
                                        num_num = zN[2].TryConvert<int>(),
                                        num_price = zN[2].TryConvert<int>() * zN[3].TryConvert<decimal>(),
                                    };
                                    orderdetail.zf.Add(zF);
                                }

                            }
                        }
                    }
                    sortno++;
                    orderData.lstData.Add(orderdetail);
                }
                //execute dish warn
                Task.Factory.StartNew(BranchRabbitMqManage.UploadIncrementWarn);

                var ret = service.Write(data);
                return ret;
            }
            catch (Exception ex)
            {
                LoggerXCX.Info("小程序发送新订单消息:" + ex.ToString());
                return null;
            }
        }
    }
}
