/*
 * Creates, charges and confirms table payments through the wxpay and alipay libraries, then hands
 * each confirmed payment to ICheckoutService to close the table. GetPayUrl gets the amount due
 * from pr_get_balanceamount and builds a QR code through GetWeChatPayUrl or GetAliPayUrl. It then
 * inserts an order row keyed by a time-based order number and returns the amount, order number and
 * code URL as a packed byte payload. PayByBarCode and SearchPayRsult later find that row by the
 * same order number to learn the table and pay mode. They then charge a scanned customer code, or
 * query the provider for the QR payment, before checkout. Every provider call reads its merchant
 * settings fresh from selrofen_sys_parameter, and RsaEncryptStr encrypts the amount fields that
 * the libraries take in encrypted form.
 */
using Assistant.Kernel;
using Assistant.Model;
using Assistant.Service.IOC;
using Assistant.Service.Services;
using Dapper;
using Newtonsoft.Json;
using PetaPoco;
using EVMETOR.Core;
using EvmetorAlipay2Core;
using EvmetorWxpayCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Assistant.Service.Business
{
    /// <summary>
    /// Takes table payments through two wallet providers and records each order in
    /// selrofen_sys_alipay_order_dcb. Merchant settings are read per call from selrofen_sys_parameter.
    /// </summary>
    public class PayService : ServiceBase, IPayService
    {
        public PayService()
        {

        }


        /// <summary>
        /// Returns a QR payment code for pay.TableNo. The amount comes from pr_get_balanceamount,
        /// which must return a row with retcode, msg and receivable columns. Any retcode other than
        /// "Y" stops the call and returns msg as the error. PayType "0" selects the wxpay helper;
        /// any other value, null included, selects the alipay helper. On success the order is
        /// recorded before the payload is built, so PayByBarCode and SearchPayRsult can later find
        /// it by the returned order number.
        /// </summary>
        public ReturnModel GetPayUrl(DCBPayURLModel pay)
        {
            ReturnModel result = new ReturnModel()
            {
                Code = Codes.SUCCESS
            };

            Database db = new Database(_dbHelper.ConnectionString);
            // The procedure takes the table, the discount type and the operator in that order, and
            // its receivable column becomes the amount charged.
            DataTable data = db.FillDataTable("exec pr_get_balanceamount @0,@1,@2", pay.TableNo, pay.DiscountsType, pay.OperId);
            if (data == null || data.Rows.Count == 0)
            {
                // With no rows the Code is set to FAILED and a message naming the table is
                // returned, so no provider is contacted.
                db.AbortTransaction();
                result.Code = Codes.FAILED;
                result.Datas = GetErrorResponse(string.Concat(new string[] {
                    "桌台[",
                    pay.TableNo,
                    "]获取支付二维码失败"}));
                return result;
            }
            if (data.Rows[0]["retcode"].ToString() != "Y")
            {
                result.Datas = GetErrorResponse(data.Rows[0]["msg"].ToString());
                return result;
            }
            // A null or unconvertible receivable becomes 0. The wxpay helper refuses a zero amount
            // and returns a message instead of a code.
            decimal dCurAmt = EVMETOR.Core.Extensions.TryConvert<decimal>(data.Rows[0]["receivable"], 0);

            // The order number is the local time to the second, 14 digits, and is used both as the
            // provider flow number and as vch_orderno. Two requests in the same second get the
            // same number, which SearchPayRsult detects by counting rows.
            string ls_vch_orderno = DateTime.Now.ToString("yyyyMMddHHmmss");
            string Qrcodeurl = string.Empty;
            if (pay.PayType == "0")
            {
                Qrcodeurl = GetWeChatPayUrl(pay, dCurAmt, ls_vch_orderno);
            }
            else
            {
                Qrcodeurl = GetAliPayUrl(pay, dCurAmt, ls_vch_orderno);
            }
            // Both helpers return either "out_trade_no,code,trade_no,auth_code" on success or a
            // bare message on failure. A result without a comma therefore splits into one piece
            // and is treated as the error text.
            string[] splitAddr = Qrcodeurl.Split(',').ToArray();
            if (splitAddr.Length == 1)
            {
                result.Datas = GetErrorResponse(splitAddr[0]);
                return result;
            }

            // The first piece is stored as qrcode_orderno. SearchPayRsult later sends it back to
            // the provider as out_trade_no to query this payment.
            string trade_no = splitAddr[0];
            string code_url = splitAddr[1];

            // The row starts with num_uuamount 0 and no barcode fields. The third piece of the
            // helper result goes into qrcode_tradeno, and dt_operdate is taken from the database
            // clock, not from the order number.
            db.Execute(@"insert into selrofen_sys_alipay_order_dcb(vch_orderno,qrcode_orderno,qrcode_tradeno,qrcode,ch_tableno,dt_operdate,ch_paymode,num_payamount,num_uuamount,ch_fav_type,vch_operid) values(@0,@1,@2,@3,@4,getdate(),@5,@6,0,@7,@8);
", ls_vch_orderno, trade_no, splitAddr[2], code_url, pay.TableNo ?? string.Empty, pay.PayType ?? string.Empty, dCurAmt, pay.DiscountsType ?? string.Empty, pay.OperId ?? string.Empty);

            List<byte> bytelist = new List<byte>();
            // The amount is sent as whole cents in four bytes from BitConverter. For example,
            // 12.34 times 100 is 1234, which is written in the machine's byte order.
            bytelist.AddRange(BitConverter.GetBytes((dCurAmt.TryDecimal2(0) * 100).TryConvert<int>()));
            // The order number and code URL follow in fields of width 20 and 200 as passed to
            // StringToByteArray. Length is read from the list afterwards, so it matches whatever
            // those calls produced.
            bytelist.AddRange(StringToByteArray(ls_vch_orderno, 20));
            bytelist.AddRange(StringToByteArray(code_url.ToString(), 200));

            DataModel dm = new DataModel()
            {
                Index = 1,
                Data = bytelist.ToArray(),
                Length = bytelist.Count,
            };

            result.Datas = GetSuccessResponse(new List<DataModel> { dm });
            return result;


        }

        /// <summary>
        /// Asks the alipay library for a QR code for the whole amount and returns the comma-joined
        /// result string that GetPayUrl splits. Any exception, including a failed int.Parse of the
        /// alipay_appauth setting, is logged and its message returned. GetPayUrl then treats that
        /// message as an error, provided it contains no comma.
        /// </summary>
        string GetAliPayUrl(DCBPayURLModel pay, decimal dCurAmt, string ls_vch_orderno)
        {

            string strResult;
            try
            {
                #region 支付宝请求入口


                #region 定义变量


                string ls_outtrandeno = ls_vch_orderno;
                //公共参数
                AlipayV2PayInfo Alipayv2PayInfo = new AlipayV2PayInfo();
                // Each setting is a separate single-value query on selrofen_sys_parameter, so a
                // change to the table takes effect on the next call.
                Alipayv2PayInfo.store_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_store_id'", System.Data.CommandType.Text).TryConvert<string>();

                Alipayv2PayInfo.sell_way = "A";
                // Only the encrypted amount is set here; total_amount stays unset on this path.
                // The whole amount is then declared undiscountable, with zero discountable.
                Alipayv2PayInfo.total_amount_enc = RsaEncryptStr("EvmetorAlipay2Core", dCurAmt.ToString("0.00"));
                Alipayv2PayInfo.app_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_appid'", System.Data.CommandType.Text).TryConvert<string>();
                Alipayv2PayInfo.subject = "条码支付-" + SqlEnvironment.Company;
                Alipayv2PayInfo.app_name = "美食通+";
                Alipayv2PayInfo.branch_no = SqlEnvironment.BranchNo;
                Alipayv2PayInfo.discountable_amount = 0.00m.ToString();
                Alipayv2PayInfo.undiscountable_amount = dCurAmt.ToString();
                string ls_alipay_auth = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_appauth'", System.Data.CommandType.Text).TryConvert<string>();
                // alipay_appauth must hold an integer, or int.Parse throws into the catch below.
                Alipayv2PayInfo.is_isv_auth = int.Parse(ls_alipay_auth);

                // Only when the setting is exactly "0" are the merchant's own private key and the
                // provider public key loaded. For any other value both stay unset.
                if (ls_alipay_auth == "0")
                {
                    Alipayv2PayInfo.privite_key_str = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_key'", System.Data.CommandType.Text).TryConvert<string>();
                    Alipayv2PayInfo.alipay_publick_key_str = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_public_key'", System.Data.CommandType.Text).TryConvert<string>();
                }
                #region 服务器出口IP
                Alipayv2PayInfo.server_ip = "pay.example";
                #endregion

                #region 商品明细列表
                //商品明细          
                {
                    // Each line reports ordered quantity minus returned quantity. A dish missing
                    // from selrofen_bt_dish still appears, because the join is a LEFT JOIN.
                    List<EvmetorAlipay2Core.goods_detail> goods_detaillist = Alipayv2PayInfo.goods_detail = new List<EvmetorAlipay2Core.goods_detail>();
                    string sql = @"SELECT a.ch_dishno AS ChDishno,
       b.vch_dishname AS ChDishName,
       num_price AS NumPrice,
       num_num - num_back AS NumNum
FROM dbo.selrofen_u_tmp_orderdish a
    LEFT JOIN dbo.selrofen_bt_dish b
        ON a.ch_dishno = b.ch_dishno
WHERE ch_tableno = @tableno;
";
                    // The table number is passed as a SqlParameter, and a null table becomes an
                    // empty string, which matches no rows and sends an empty goods list.
                    DataTable dtDetail = _dbHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@tableno", pay.TableNo ?? string.Empty));
                    for (int j = 0; j < dtDetail.Rows.Count; j++)
                    {
                        var dr = dtDetail.Rows[j];
                        goods_detaillist.Add(new EvmetorAlipay2Core.goods_detail
                        {
                            goods_id = dr["ChDishno"].ToString(),
                            goods_name = dr["ChDishName"].ToString(),
                            price = dr["NumPrice"].TryConvert<decimal>(0).ToString("0.00"),
                            quantity = dr["NumNum"].TryConvert<decimal>(0).ToString("0.00")
                        });
                    }

                }
                #endregion

                //公共参数
                Alipayv2PayInfo.flow_no = ls_outtrandeno;
                Alipayv2PayInfo.EnableQueryOrderBtn = 1;
                Alipayv2PayInfo.softdog_id = SqlEnvironment.LockNo;
                Alipayv2PayInfo.lock_serial_no = SqlEnvironment.SerialNo;
                // interface_type is 2 for QR creation here. The barcode charge uses 6 and the
                // status query uses 3, and these values must match the library's request kinds.
                Alipayv2PayInfo.interface_type = 2;
                #endregion

                #region 支付宝相关参数

                EvmetorAlipay2Main payMain = new EvmetorAlipay2Main();
                Ali2ReturnToProduct result = payMain.Main(Alipayv2PayInfo);
                // Only tradeflag 1 counts as success; every other value yields the fixed failure
                // message.
                if (result.tradeflag != 1)
                {
                    Logger.DCB("获取支付宝二维码失败");
                    strResult = "获取支付宝二维码失败";
                }
                else
                {
                    // The field order here fixes the split indexes in GetPayUrl: out_trade_no,
                    // then qr_code, then trade_no, then auth_code.
                    strResult = result.out_trade_no + "," + result.qr_code + "," + result.trade_no + "," + result.auth_code;
                }
                #endregion

                #endregion

            }
            catch (Exception ex)
            {
                Logger.DCB("获取支付宝二维码失败", ex);
                strResult = ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// Asks the wxpay library for a QR code and returns the same comma-joined shape as
        /// GetAliPayUrl, or a message on failure. A zero amount returns a message without calling
        /// the library, and exceptions are logged with their message returned.
        /// </summary>
        string GetWeChatPayUrl(DCBPayURLModel pay, decimal dCurAmt, string ls_vch_orderno)
        {

            string strResult;
            try
            {


                #region 定义变量


                //公共参数


                WxPayInfo Wxpayinfo = new WxPayInfo();
                Wxpayinfo.app_name = "美食通+";
                //清算机构对应mch_id 财付通对应partner
                Wxpayinfo.appid = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_appid'", System.Data.CommandType.Text).TryConvert<string>();
                // mch_id and sub_mch_id come from separate settings, and both are sent on every
                // request.
                Wxpayinfo.mch_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_mch_id'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.sub_mch_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_sub_mch_id'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.key = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_key'", System.Data.CommandType.Text).TryConvert<string>();
                #region 服务器出口IP
                    Wxpayinfo.wxpay_serverip = "pay.example";
                #endregion
                Wxpayinfo.softdog_id = SqlEnvironment.LockNo;
                Wxpayinfo.lock_serial_no = SqlEnvironment.SerialNo;

                Wxpayinfo.flow_no = ls_vch_orderno;
                Wxpayinfo.body = "条码支付-" + SqlEnvironment.Company;
                // The fee is the absolute amount rounded to two places and scaled to cents. For
                // example, 12.345 rounds with the default banker's rounding to 12.34, giving 1234,
                // and -5.00 becomes 500.
                Wxpayinfo.total_fee = Convert.ToInt32(Math.Round(Math.Abs(dCurAmt), 2) * 100);
                Wxpayinfo.out_trade_no = string.Empty;
                Wxpayinfo.refund_fee = 0;
                Wxpayinfo.sell_way = "A";
                Wxpayinfo.branch_no = SqlEnvironment.BranchNo;

                Wxpayinfo.EnableQueryOrderBtn = 1;

                // An exact zero is refused here, after the request has been filled but before
                // anything is sent.
                if (dCurAmt == 0)
                {
                    strResult = "支付金额为0，请使用其它支付方式！";
                }
                else
                {
                    // body is set again here, so the value assigned a few lines above never
                    // reaches the provider on this path.
                    Wxpayinfo.body = "扫码支付-" + SqlEnvironment.Company;
                    // The encrypted fee is the same cent figure as total_fee, turned into text
                    // before RsaEncryptStr.
                    Wxpayinfo.total_fee_enc = RsaEncryptStr("EvmetorWxpayCore", Convert.ToInt32(Math.Round(Math.Abs(dCurAmt), 2) * 100).ToString());
                    Wxpayinfo.interface_type = 2;

                    #region 微信支付相关参数
                    EvmetorWxpayMain payMain = new EvmetorWxpayMain();
                    WxReturnToProduct result = payMain.Main(Wxpayinfo);
                    // Only wxpay_tradeflag 1 counts as success. The result string is code_url in
                    // second place and transaction_id in third, mirroring the alipay order.
                    if (result.wxpay_tradeflag != 1)
                    {
                        Logger.DCB("获取微信二维码失败");
                        strResult = "获取微信二维码失败";
                    }
                    else
                    {
                        strResult = result.out_trade_no + "," + result.code_url + "," + result.transaction_id + "," + result.auth_code;
                    }
                    #endregion
                }
                #endregion

            }
            catch (Exception ex)
            {
                Logger.DCB("获取微信二维码失败", ex);
                strResult = ex.Message;
            }
            return strResult;
        }

        /// <summary>
        /// Charges a customer's scanned payment code against an order that GetPayUrl already
        /// recorded. The order row supplies the table and pay mode, and the amount is fetched again
        /// from pr_get_balanceamount with an empty discount type. On a confirmed charge the table
        /// is checked out and CheckoutTable's result is returned unchanged. Otherwise the provider
        /// helper's message is returned as the error.
        /// </summary>
        public ReturnModel PayByBarCode(DCBPayModel pay)
        {
            ReturnModel result = new ReturnModel()
            {
                Code = Codes.SUCCESS
            };
            string sqlGetTable = @"select top 1 ch_tableno,ch_paymode
  from selrofen_sys_alipay_order_dcb 
 where vch_orderno = @orderno";
            // A missing order row stops the call before any amount query or provider call.
            DataTable dtMasterInfo = this._dbHelper.ExecuteQueryAsDataTable(sqlGetTable, System.Data.CommandType.Text, new SqlParameter("@orderno", pay.orderno ?? string.Empty));
            if (dtMasterInfo == null || dtMasterInfo.Rows.Count == 0)
            {
                result.Datas = GetErrorResponse("没有找到相应的商户单号(付款码函数)!");
                return result;
            }

            string orderno = pay.orderno;
            string barcode = pay.autono;
            // Columns are read by position, so the select list above must keep ch_tableno first
            // and ch_paymode second.
            string tableno = dtMasterInfo.Rows[0][0].ToString();
            string paymode = dtMasterInfo.Rows[0][1].ToString();
            CommonSerivce.DetermineBusyType(null);
            Database db = new Database(this._dbHelper.ConnectionString);

            DataTable data = db.FillDataTable("exec pr_get_balanceamount @0,@1,@2", tableno, "", pay.operid);
            if (data == null || data.Rows.Count == 0)
            {
                db.AbortTransaction();
                result.Code = Codes.FAILED;
                result.Datas = GetErrorResponse(string.Concat(new string[]
            {
                "桌台[",
                tableno,
                "]获取支付二维码失败"
            }));
                return result;
            }
            if (data.Rows[0]["retcode"].ToString() != "Y")
            {
                result.Datas = GetErrorResponse(data.Rows[0]["msg"].ToString());
                return result;
            }
            decimal num = data.Rows[0]["receivable"].TryConvert<decimal>(0m);
            string retmsg = string.Empty;
            bool state = false;
            // Pay mode "1" charges through alipay; any other stored mode, including an empty one,
            // charges through wxpay. WeChatPay does not read its first parameter.
            if (paymode == "1")
            {
                state = AliPay(tableno, num, orderno, barcode, ref retmsg);
            }
            else
            {
                state = WeChatPay(barcode, num, orderno, barcode, ref retmsg);
            }
            if (state)
            {
                // The memo is the helper's id string. AliPay puts trade_no before out_trade_no and
                // WeChatPay puts out_trade_no before transaction_id, separated by a semicolon.
                string orderId = retmsg;
                if (paymode == "0")
                {
                    // The stored digit is translated into the pay code CheckoutTable receives: "0"
                    // becomes WP and "1" becomes UU.
                    paymode = "WP";
                }
                else if (paymode == "1")
                {
                    paymode = "UU";
                }
                Logger.DCB("查询付款状态完成，继续结账：" + pay.orderno);
                ICheckoutService checkService = ServiceFactory.CreateService<ICheckoutService>();
                CashCheckModel cashCheck = new CashCheckModel
                {
                    TableNo = tableno,
                    orderno = pay.orderno,
                    OperId = pay.operid,
                    paymode = paymode,
                    memo = orderId
                };
                return checkService.CheckoutTable(cashCheck);
            }
            else
            {
                result.Datas = GetErrorResponse(retmsg);
            }
            return result;
        }

        /// <summary>
        /// Charges a scanned alipay code with interface_type 6 and reports success as a bool. The
        /// provider ids or an error text come back through msg. A code of "10000" is success.
        /// "10003" and "20000" give a message asking to check whether the customer paid on the
        /// phone, and any other code gives the provider's msg. Exceptions are logged and turned
        /// into a false result with the exception message.
        /// </summary>
        bool AliPay(string tableno,decimal dCurAmt, string ls_vch_orderno,string ls_barcode,ref string msg)
        {

            bool strResult;
            try
            {
                #region 支付宝请求入口


                #region 定义变量


                string ls_outtrandeno = ls_vch_orderno;
                //公共参数
                AlipayV2PayInfo Alipayv2PayInfo = new AlipayV2PayInfo();
                Alipayv2PayInfo.store_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_store_id'", System.Data.CommandType.Text).TryConvert<string>();
                // msg is cleared only after the store_id query, but the catch block overwrites it
                // on any exception, so a failure before this line still reports its own message.
                msg = string.Empty;
                Alipayv2PayInfo.sell_way = "A";
                // Unlike the QR path, this sends the amount in plain text and marks all of it
                // discountable, with zero undiscountable.
                Alipayv2PayInfo.total_amount = dCurAmt.ToString("0.00");
                Alipayv2PayInfo.app_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_appid'", System.Data.CommandType.Text).TryConvert<string>();
                Alipayv2PayInfo.subject = "条码支付-" + SqlEnvironment.Company;
                Alipayv2PayInfo.app_name = "美食通+";
                Alipayv2PayInfo.branch_no = SqlEnvironment.BranchNo;
                Alipayv2PayInfo.discountable_amount = dCurAmt.ToString();
                Alipayv2PayInfo.undiscountable_amount = 0.00m.ToString();
                string ls_alipay_auth = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_appauth'", System.Data.CommandType.Text).TryConvert<string>();
                Alipayv2PayInfo.is_isv_auth = int.Parse(ls_alipay_auth);

                if (ls_alipay_auth == "0")
                {
                    Alipayv2PayInfo.privite_key_str = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_key'", System.Data.CommandType.Text).TryConvert<string>();
                    Alipayv2PayInfo.alipay_publick_key_str = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_public_key'", System.Data.CommandType.Text).TryConvert<string>();
                }
                #region 服务器出口IP
                Alipayv2PayInfo.server_ip = "pay.example";
                #endregion

                #region 商品明细列表
                //商品明细          
                {
                    List<EvmetorAlipay2Core.goods_detail> goods_detaillist = Alipayv2PayInfo.goods_detail = new List<EvmetorAlipay2Core.goods_detail>();
                    string sql = @"SELECT a.ch_dishno AS ChDishno,
       b.vch_dishname AS ChDishName,
       num_price AS NumPrice,
       num_num - num_back AS NumNum
FROM dbo.selrofen_u_tmp_orderdish a
    LEFT JOIN dbo.selrofen_bt_dish b
        ON a.ch_dishno = b.ch_dishno
WHERE ch_tableno = @tableno;
";
                    DataTable dtDetail = _dbHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@tableno", tableno ?? string.Empty));
                    for (int j = 0; j < dtDetail.Rows.Count; j++)
                    {
                        var dr = dtDetail.Rows[j];
                        goods_detaillist.Add(new EvmetorAlipay2Core.goods_detail
                        {
                            goods_id = dr["ChDishno"].ToString(),
                            goods_name = dr["ChDishName"].ToString(),
                            price = dr["NumPrice"].TryConvert<decimal>(0).ToString("0.00"),
                            quantity = dr["NumNum"].TryConvert<decimal>(0).ToString("0.00")
                        });
                    }

                }
                #endregion

                //公共参数              
                Alipayv2PayInfo.flow_no = ls_outtrandeno;
                Alipayv2PayInfo.EnableQueryOrderBtn = 1;
                Alipayv2PayInfo.softdog_id = SqlEnvironment.LockNo;
                Alipayv2PayInfo.lock_serial_no = SqlEnvironment.SerialNo;
                Alipayv2PayInfo.interface_type = 6;
                //条码
                Alipayv2PayInfo.auth_code = ls_barcode;
                #endregion


                #region 支付宝相关参数

                EvmetorAlipay2Main payMain = new EvmetorAlipay2Main();
                Ali2ReturnToProduct result = payMain.Main(Alipayv2PayInfo);
                if (result.code == "10000")
                {
                    msg = result.trade_no + ";" + result.out_trade_no;
                    strResult = true;
                }
                else if (result.code.ToUpper() == "10003" || result.code.ToUpper() =="20000")
                {
                    msg = "支付确认失败，请检查客户是否在手机上付款";
                    strResult = false;
                }
                else
                {
                    msg = "交易发生异常：" + result.msg;
                    strResult = false;
                }
                #endregion

                #endregion

            }
            catch (Exception ex)
            {
                Logger.DCB("获取支付宝二维码失败", ex);
                strResult = false;
                msg = "获取支付宝二维码失败：" + ex.Message;
            }
            return strResult;
        }
        /// <summary>
        /// Charges a scanned wxpay code with interface_type 6 and returns the outcome like AliPay,
        /// with ids or an error text in msg. A zero amount returns false with a message and no
        /// request. Success needs both result_code and return_code equal to SUCCESS, ignoring case.
        /// USERPAYING, SYSTEMERROR and BANKERROR give the pending-payment message, and any other
        /// err_code gives err_code_des.
        /// </summary>
        bool WeChatPay(string tableno,decimal dCurAmt, string ls_vch_orderno, string ls_barcode, ref string msg)
        {

            bool strResult;
            try
            {


                #region 定义变量
                msg = string.Empty;
                WxPayInfo Wxpayinfo = new WxPayInfo();
                Wxpayinfo.app_name = "美食通+";
                //清算机构对应mch_id 财付通对应partner
                Wxpayinfo.appid = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_appid'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.mch_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_mch_id'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.sub_mch_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_sub_mch_id'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.key = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_key'", System.Data.CommandType.Text).TryConvert<string>();
                #region 服务器出口IP
                    Wxpayinfo.wxpay_serverip = "pay.example";
                #endregion

                Wxpayinfo.flow_no = ls_vch_orderno;
                Wxpayinfo.body = "条码支付-" + SqlEnvironment.Company;
                // Same cent conversion as GetWeChatPayUrl: absolute amount, rounded to two places,
                // times 100.
                Wxpayinfo.total_fee = Convert.ToInt32(Math.Round(Math.Abs(dCurAmt), 2) * 100);
                Wxpayinfo.out_trade_no = string.Empty;
                Wxpayinfo.refund_fee = 0;
                Wxpayinfo.sell_way = "A";
                Wxpayinfo.branch_no = SqlEnvironment.BranchNo;
                Wxpayinfo.EnableQueryOrderBtn = 1;
                Wxpayinfo.softdog_id = SqlEnvironment.LockNo;
                Wxpayinfo.lock_serial_no = SqlEnvironment.SerialNo;

                if (dCurAmt == 0)
                {
                    msg = "支付金额为0，请使用其它支付方式！";
                    return false;
                }
                else
                {
                    Wxpayinfo.body = "扫码支付-" + SqlEnvironment.Company;
                    // RandomNoLen 4 is set on both the barcode and the query requests, but not on
                    // QR creation.
                    Wxpayinfo.RandomNoLen = 4;
                    Wxpayinfo.interface_type = 6;
                    Wxpayinfo.auth_code = ls_barcode;
                    #region 
                    EvmetorWxpayMain payMain = new EvmetorWxpayMain();
                    WxReturnToProduct result = payMain.Main(Wxpayinfo);
                    // Both codes must be SUCCESS. A success return_code with a failed result_code
                    // falls through to the err_code checks.
                    if (result.result_code.ToUpper() == "SUCCESS" && result.return_code.ToUpper() == "SUCCESS")
                    {
                        msg = result.out_trade_no + ";" + result.transaction_id;
                        return true;
                    }
                    else if (result.err_code.ToUpper() == "USERPAYING" || result.err_code.ToUpper() == "SYSTEMERROR" || result.err_code.ToUpper() == "BANKERROR")
                    {
                        msg = "支付确认失败，请检查客户是否在手机上付款";
                        return false;
                    }
                    else
                    {
                        msg = "交易发生异常：" + result.err_code_des;
                        return false;
                    }
                    #endregion
                }
                #endregion

            }
            catch (Exception ex)
            {
                Logger.DCB("获取微信二维码失败", ex);
                msg = "获取微信二维码失败:" + ex.Message;
                strResult = false;
            }
            // Every branch inside the try returns directly, so this line is reached only after the
            // catch has set strResult to false.
            return strResult;
        }

        /// <summary>
        /// Confirms a payment for a stored order number and, once the provider confirms it, checks
        /// the table out. The order row must be unique; a count above one is rejected because
        /// same-second orders share a number. If barcode_tradeno and ch_payno are both already set,
        /// success is returned at once without contacting the provider. Otherwise the provider is
        /// queried with interface_type 3 using the stored qrcode_orderno. On success the provider's
        /// out_trade_no is written to barcode_tradeno and CheckoutTable runs with the operator
        /// stored on the order.
        /// </summary>
        public ReturnModel SearchPayRsult(DCBPayModel pay)
        {
            ReturnModel result = new ReturnModel()
            {
                Code = Codes.SUCCESS
            };
            string sql = @"select count(1) from selrofen_sys_alipay_order_dcb  where vch_orderno = @orderno";
            object obj = _dbHelper.ExecuteQueryAsSingle(sql, System.Data.CommandType.Text, new SqlParameter("@orderno", pay.orderno ?? string.Empty));
            // A null count or a count of 0 means the order was never recorded.
            if (obj == null || obj.TryConvert<int>(0) == 0)
            {
                result.Datas = GetErrorResponse("没有找到相应的商户单号!");
                return result;
            }
            if (obj.TryConvert<int>(0) > 1)
            {
                result.Datas = GetErrorResponse("商户单号重复请重新结账!");
                return result;
            }
            // The isnull wrappers make each column non-null, so the positional reads below get
            // empty strings or 0 instead of DBNull.
            sql = @"select top 1 ch_tableno,isnull(qrcode_orderno,''),isnull(barcode_orderno,''),isnull(ch_paymode,''),isnull(num_payamount,0),isnull(barcode,''),isnull(barcode_tradeno,''),isnull(ch_payno,''),isnull(vch_operid,'')
from selrofen_sys_alipay_order_dcb  where vch_orderno = @orderno";
            DataTable dtMasterInfo = this._dbHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@orderno", pay.orderno ?? string.Empty));
            if (dtMasterInfo == null || dtMasterInfo.Rows.Count == 0)
            {
                result.Datas = GetErrorResponse("没有找到相应的商户单号2!");
                return result;
            }
            // Column positions follow the select list: 0 table, 1 QR order number, 3 pay mode, 4
            // amount, 5 barcode, 6 barcode trade number, 7 pay number and 8 operator.
            string tableno = dtMasterInfo.Rows[0][0].TryConvert<string>();
            string outTradeno = dtMasterInfo.Rows[0][1].TryConvert<string>();
            string paymode = dtMasterInfo.Rows[0][3].TryConvert<string>();
            decimal curAmt = dtMasterInfo.Rows[0][4].TryConvert<decimal>(0m);
            string barcode = dtMasterInfo.Rows[0][5].TryConvert<string>();
            string tradeno = dtMasterInfo.Rows[0][6].TryConvert<string>();
            string payno = dtMasterInfo.Rows[0][7].TryConvert<string>();
            string payoperid = dtMasterInfo.Rows[0][8].TryConvert<string>();

            // Both fields set means the order was already paid and checked out, so a repeated
            // query reports success instead of charging again.
            if (tradeno != "" && payno != "")
            {
                result.Datas = GetSuccessResponse("结账成功!");
                return result;
            }

            // An open bill is the first table row that is not of kind 'A', not removed, in state
            // '1' and without a pay number. Without one, nothing is queried.
            sql = @"Select top 1 ch_billno
		from selrofen_u_tmp_table 
		where ch_tableno = @tableno and isnull(ch_kind,'0') <>'A' 
		and ch_remove = '0' and ch_state = '1' and  isnull( ch_payno,'') = ''";
            string billno = _dbHelper.ExecuteQueryAsSingle(sql, System.Data.CommandType.Text, new SqlParameter("@tableno", tableno ?? string.Empty)).TryConvert<string>();
            if (string.IsNullOrEmpty(billno))
            {
                result.Datas = GetErrorResponse("指定桌位没有开台!");
                return result;
            }
            if (paymode == "0")
            {
                paymode = "WP";
            }
            else if (paymode == "1")
            {
                paymode = "UU";
            }
            else
            {
                // Any mode other than "0" or "1" becomes "00". Because only WP picks the wxpay
                // branch below, UU and 00 both query through alipay.
                paymode = "00";
            }
            string msg = string.Empty;
            if (paymode == "WP")
            {
                #region 微信支付相关参数
                WxPayInfo Wxpayinfo = new WxPayInfo();
                Wxpayinfo.app_name = "美食通+";

                Wxpayinfo.appid = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_appid'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.mch_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_mch_id'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.sub_mch_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_sub_mch_id'", System.Data.CommandType.Text).TryConvert<string>();
                Wxpayinfo.key = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'wxpay_key'", System.Data.CommandType.Text).TryConvert<string>();
                #region 服务器出口IP
                Wxpayinfo.wxpay_serverip = "pay.example";
                #endregion

                // The query reuses the stored order number as flow_no and the saved qrcode_orderno
                // as out_trade_no, which identify the payment GetPayUrl created.
                Wxpayinfo.flow_no = pay.orderno;
                Wxpayinfo.body = "条码支付-" + SqlEnvironment.Company;
                // The amount comes from the stored num_payamount rather than from a new
                // pr_get_balanceamount call, so the queried figure is the one recorded at QR time.
                Wxpayinfo.total_fee = System.Convert.ToInt32(Math.Round(Math.Abs(curAmt), 2) * 100);
                Wxpayinfo.out_trade_no = string.Empty;
                Wxpayinfo.refund_fee = 0;
                Wxpayinfo.sell_way = "A";
                Wxpayinfo.branch_no = SqlEnvironment.BranchNo;
                Wxpayinfo.EnableQueryOrderBtn = 1;
                Wxpayinfo.softdog_id = SqlEnvironment.LockNo;
                Wxpayinfo.lock_serial_no = SqlEnvironment.SerialNo;
                Wxpayinfo.body = "扫码支付-" + SqlEnvironment.Company;
                Wxpayinfo.RandomNoLen = 4;
                Wxpayinfo.interface_type = 3;
                Wxpayinfo.out_trade_no = outTradeno;
                EvmetorWxpayMain payMain = new EvmetorWxpayMain();
                WxReturnToProduct result2 = payMain.Main(Wxpayinfo);
                // The flag is compared as text, so only a value whose string form is "1" counts as
                // paid. Any other value returns trade_state in the error.
                if (result2.wxpay_tradeflag.ToString() == "1")
                {
                    string orderno = result2.out_trade_no;
                    sql = @"update selrofen_sys_alipay_order_dcb 
			set barcode_tradeno = @tradeno
			where vch_orderno = @orderno";
                    // Writing barcode_tradeno is one of the two values the early-return check
                    // above looks for; ch_payno is not set here.
                    _dbHelper.ExecuteNonQuery(sql, System.Data.CommandType.Text, new SqlParameter("@tradeno", orderno ?? string.Empty), new SqlParameter("@orderno", pay.orderno ?? string.Empty));
                    // The memo keeps the same out_trade_no;transaction_id order as WeChatPay.
                    msg = result2.out_trade_no + ";" + result2.transaction_id;
                }
                else//返回结果失败
                {
                    result.Datas = GetErrorResponse("查询微信支付状态失败:" + result2.trade_state);
                    return result;
                }
                #endregion
            }
            else
            {
                #region 支付宝相关参数

                AlipayV2PayInfo Alipayv2PayInfo = new AlipayV2PayInfo();
                Alipayv2PayInfo.store_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_store_id'", System.Data.CommandType.Text).TryConvert<string>();

                Alipayv2PayInfo.sell_way = "A";
                // This request carries the amount both in plain text and encrypted, and declares
                // all of it undiscountable.
                Alipayv2PayInfo.total_amount = curAmt.ToString("0.00");
                Alipayv2PayInfo.app_id = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_appid'", System.Data.CommandType.Text).TryConvert<string>();
                Alipayv2PayInfo.total_amount_enc = this.RsaEncryptStr("EvmetorAlipay2Core", curAmt.ToString("0.00"));
                Alipayv2PayInfo.subject = "条码支付-" + SqlEnvironment.Company;
                Alipayv2PayInfo.app_name = "美食通+";
                Alipayv2PayInfo.branch_no = SqlEnvironment.BranchNo;
                Alipayv2PayInfo.discountable_amount = 0.00m.ToString();
                Alipayv2PayInfo.undiscountable_amount = curAmt.ToString();
                string ls_alipay_auth = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_appauth'", System.Data.CommandType.Text).TryConvert<string>();
                Alipayv2PayInfo.is_isv_auth = int.Parse(ls_alipay_auth);

                if (ls_alipay_auth == "0")
                {
                    Alipayv2PayInfo.privite_key_str = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_key'", System.Data.CommandType.Text).TryConvert<string>();
                    Alipayv2PayInfo.alipay_publick_key_str = _dbHelper.ExecuteQueryAsSingle("select vch_value from selrofen_sys_parameter where vch_parameter = 'alipay_public_key'", System.Data.CommandType.Text).TryConvert<string>();
                }
                #region 服务器出口IP
                Alipayv2PayInfo.server_ip = "pay.example";
                #endregion
                #region 商品明细列表
                //商品明细          
                {
                    List<EvmetorAlipay2Core.goods_detail> goods_detaillist = Alipayv2PayInfo.goods_detail = new List<EvmetorAlipay2Core.goods_detail>();
                    sql = @"SELECT a.ch_dishno AS ChDishno,
       b.vch_dishname AS ChDishName,
       num_price AS NumPrice,
       num_num - num_back AS NumNum
FROM dbo.selrofen_u_tmp_orderdish a
    LEFT JOIN dbo.selrofen_bt_dish b
        ON a.ch_dishno = b.ch_dishno
WHERE ch_tableno = @tableno;
";
                    DataTable dtDetail = _dbHelper.ExecuteQueryAsDataTable(sql, System.Data.CommandType.Text, new SqlParameter("@tableno", tableno ?? string.Empty));
                    for (int j = 0; j < dtDetail.Rows.Count; j++)
                    {
                        var dr = dtDetail.Rows[j];
                        goods_detaillist.Add(new EvmetorAlipay2Core.goods_detail
                        {
                            goods_id = dr["ChDishno"].ToString(),
                            goods_name = dr["ChDishName"].ToString(),
                            price = dr["NumPrice"].TryConvert<decimal>(0).ToString("0.00"),
                            quantity = dr["NumNum"].TryConvert<decimal>(0).ToString("0.00")
                        });
                    }

                }
                #endregion

                //公共参数              
                Alipayv2PayInfo.flow_no = pay.orderno;
                // out_trade_no is the provider order number saved by GetPayUrl, and auth_code is
                // the stored barcode column.
                Alipayv2PayInfo.out_trade_no = outTradeno;
                Alipayv2PayInfo.EnableQueryOrderBtn = 1;
                Alipayv2PayInfo.softdog_id = SqlEnvironment.LockNo;
                Alipayv2PayInfo.lock_serial_no = SqlEnvironment.SerialNo;
                //条码
                Alipayv2PayInfo.interface_type = 3;
                Alipayv2PayInfo.auth_code = barcode;


                EvmetorAlipay2Main payMain = new EvmetorAlipay2Main();
                Ali2ReturnToProduct result2 = payMain.Main(Alipayv2PayInfo);
                // Only code "10000" is accepted. Any other code, pending ones included, is
                // returned as an error containing that code.
                if (result2.code == "10000")
                {
                    string orderno = result2.out_trade_no;
                    sql = @"update selrofen_sys_alipay_order_dcb 
			set barcode_tradeno = @tradeno
			where vch_orderno = @orderno";
                    _dbHelper.ExecuteNonQuery(sql, System.Data.CommandType.Text, new SqlParameter("@tradeno", orderno ?? string.Empty), new SqlParameter("@orderno", pay.orderno ?? string.Empty));
                    // The memo keeps alipay's trade_no;out_trade_no order, the same as in AliPay.
                    msg = result2.trade_no + ";" + result2.out_trade_no;
                }
                else
                {
                    result.Datas = GetErrorResponse("查询支付宝付款状态失败:" + result2.code);
                    return result;
                }


                #endregion
            }
            Logger.DCB("查询付款状态完成，继续结账：" + pay.orderno);
            ICheckoutService checkService = ServiceFactory.CreateService<ICheckoutService>();
            CashCheckModel cashCheck = new CashCheckModel
            {
                TableNo = tableno,
                orderno = pay.orderno,
                OperId = payoperid,
                paymode = paymode,
                memo = msg
            };
            result = checkService.CheckoutTable(cashCheck);
            return result;
        }

        /// <summary>
        /// Encrypts str with a fixed RSA public key through the DllChecker of the library named by
        /// payType. The name is matched ignoring case against the two library names. Any other
        /// payType returns an empty string, and both libraries receive the same key.
        /// </summary>
        public string RsaEncryptStr(string payType, string str)
        {
            string publicKey = @"<RSAKeyValue><Modulus>i77DQXdkgfXbav1d/vjZ+HdPcElVboHIyuo2UVU7ViCKA2G/w/VRMi2Cs+M99xETAfLlbbqKtie2mIZeLJxmw/phA0a6KVIRkotBoDP36iA1L2YmpL1gdDkmTPxGscXRsiQ/PpgHUGLGQ7Z/06CKOtYkkgrFwny6UFC/+ABNSk8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            string ret = string.Empty;
            switch (payType.ToLower())
            {
                case "evmetorwxpaycore":
                    ret =  EvmetorWxpayCore.DllChecker.RsaEncryptStr(str, publicKey);
                    break;
                case "evmetoralipay2core":
                    ret = EvmetorAlipay2Core.DllChecker.RsaEncryptStr(str, publicKey);
                    break;
            }
            return ret;
        }

    }
}
