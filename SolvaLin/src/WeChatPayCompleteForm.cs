/*
 * Runs a checkout dialog for a code-based payment of _money, with an optional cash part _xianjin.
 * Pressing Enter in tbCode passes the code to UCWeChatReadCard_WeChatReadCodeEvent, which uses
 * _flag to choose a route. Flag 1 starts a WeChat micropay and polls its status on timer t1; flag
 * 2 places an Alipay order and acts on the reply at once. Success leads to Business.Settle with
 * third-party pay entries, an optional ticket and a UCWeChatComplete in plContent; failure shows a
 * UCWeChatFail. Static control events, hooked at Load and unhooked at FormClosed, set WeChatPayRet
 * and SettleRet, then close the form for the caller to read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SolvaLin.Model;
using SolvaLin.Command;
using SolvaLin.Global;
using System.Collections;

namespace SolvaLin
{
    public partial class WeChatPayCompleteForm : Form
    {
        /// <summary>
        /// Polls the WeChat micropay status. It is created on the first WeChat code entry,
        /// restarted by the fail control's retry, and stopped and disposed when the form closes.
        /// </summary>
        Timer t1;
        /// <summary>
        /// Each tick adds 15000 to this counter, and the fail screen appears once it reaches 30000.
        /// A retry resets it to 0.
        /// </summary>
        int count = 0;
        Business bs = new Business();
        WeChatPay payModel = new WeChatPay();
        WeChatOrderQueryRet payResult = new WeChatOrderQueryRet();
        string kzPaySeq = string.Empty;
        string payType = string.Empty;
        Order order = new Order();
        string memberId = string.Empty;
        /// <summary>
        /// The order captured at the last code entry. Settlement reads its fields, taking the
        /// member id from memberInfo.
        /// </summary>
        Order nom = new Order();

        /// <summary>
        /// The outcome read by the caller after closing: "0" settled, "1" cancelled or abandoned,
        /// "2" closed from the fail control. It stays empty otherwise.
        /// </summary>
        public string WeChatPayRet = string.Empty;

        public SettlementRet SettleRet = new SettlementRet();


        public string out_trade_no = "";
        public long _money;
        public int _flag = 0;
        /// <summary>
        /// The cash part of the payment. It becomes its own pay entry only when it is greater than
        /// 0.
        /// </summary>
        public double _xianjin;


        /// <summary>
        /// Set to "1" when the print box is ticked at a code entry, and it stays "1" for the rest
        /// of the form's life.
        /// </summary>
        string printTicket = string.Empty;

        /// <summary>
        /// Holds the last result of bus.Settle. In the flag-2 branch it keeps its default value
        /// when the order is not a Welteren shop order, so the retCode check below reads that
        /// default.
        /// </summary>
        public SettlementRet _settleRet = new SettlementRet();


        /// <summary>
        /// _flag picks the route at code entry: 1 runs a WeChat micropay and 2 an Alipay order. Any
        /// other value only reads the print box.
        /// </summary>
        public WeChatPayCompleteForm(Order _order, long money,int flag,double xianjin)
        {
            InitializeComponent();

            _money = money;
            order = _order;
            _flag = flag;
            _xianjin = xianjin;
        }


        private void WeChatPayCompleteForm_Load(object sender, EventArgs e)
        {
            // These three events are static, so they are attached here and detached in FormClosed.
            // Otherwise a closed form would stay referenced and react to later controls.
            UCWeChatReadCard.WeChatCancelEvent += new UCWeChatReadCard.WeChatCancelDelegate(UCWeChatReadCard_WeChatCancelEvent);
            UCWeChatComplete.WeChatCompleteEvent +=new UCWeChatComplete.WeChatCompleteDelegate (UCWeChatComplete_WeChatCompleteEvent);
            UCWeChatFail.WeChatBtnEvent +=new UCWeChatFail.WeChatBtnDelegate (UCWeChatFail_WeChatBtnEvent);
        }

        private void WeChatPayCompleteForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A freshly created delegate removes the earlier one because delegates compare equal
            // on the same target and method.
            UCWeChatReadCard.WeChatCancelEvent -= new UCWeChatReadCard.WeChatCancelDelegate(UCWeChatReadCard_WeChatCancelEvent);
            UCWeChatComplete.WeChatCompleteEvent -= new UCWeChatComplete.WeChatCompleteDelegate(UCWeChatComplete_WeChatCompleteEvent);
            UCWeChatFail.WeChatBtnEvent -= new UCWeChatFail.WeChatBtnDelegate(UCWeChatFail_WeChatBtnEvent);
            // t1 is null when no WeChat code was entered, for example on the Alipay route or after
            // an immediate cancel.
            if (t1 != null)
            {
                t1.Stop();
                t1.Dispose();
            }
        }


        private void UCWeChatReadCard_WeChatReadCodeEvent(string code, long money, Order _order)
        {
            if (cbPrint.Checked)
            {
                printTicket = "1";
            }

            if (_flag == 1)
            {
                WxPayData data = new WxPayData();
                // The request carries the scanned code, the caller's amount and a new merchant
                // order number. That number is a 17-digit millisecond timestamp plus a value from
                // 1000 to 9998, 21 characters in all.
                data.SetValue("auth_code", code);
                data.SetValue("body", "11");
                data.SetValue("total_fee", money);
                data.SetValue("out_trade_no", DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 9999).ToString());
                WxPayData result = WxPayAPI.Micropay(data, 10);

                // Failing either check stops here with a message box, before out_trade_no is
                // stored or the timer starts, so a rejected request is never polled.
                if (!result.IsSet("return_code") || result.GetValue("return_code").ToString() == "FAIL")//请求返回失败
                {
                    MessageBox.Show(result.GetValue("return_msg").ToString());
                    return;
                }

                if (!result.IsSet("result_code") || result.GetValue("result_code").ToString() == "FAIL")//请求返回失败
                {
                    MessageBox.Show(result.GetValue("return_msg").ToString());
                    return;
                }

                // Taken from the request rather than the response, so polling queries the number
                // generated above.
                out_trade_no = data.GetValue("out_trade_no").ToString();

                nom = _order;

                // Checks the status every 10 seconds. The timer is created once, so repeated
                // entries reuse one Tick handler.
                if (t1 == null)
                {
                    t1 = new Timer();
                    t1.Interval = 10000;
                    t1.Tick += new EventHandler(t1_Tick);
                }
                t1.Start();
            }
            else if (_flag == 2)
            {
                nom = _order;

                Hashtable hashData = new Hashtable();
                // The call reports success through its return value and fills hashData with trade
                // details. The amount is narrowed to int here, while the pay entry below uses
                // _money as a double.
                bool retFlag = AlipayAPI.CreateAliOrder(_order, null, Convert.ToInt32(money), code, hashData);

                string code1 = string.Empty;
                string msg = string.Empty;
                string account = string.Empty;
                string accountdId = string.Empty;
                string aliOrderNo = string.Empty;
                string aliRetMsg = string.Empty;

                // Each value is read only when its key exists and stays an empty string otherwise.
                // TRADE_NO becomes the order number of the Alipay pay entry.
                if (hashData.Contains("BUYER_LOGON_ID"))
                {
                    account = Convert.ToString(hashData["BUYER_LOGON_ID"]);
                }
                if (hashData.Contains("BUYER_USER_ID"))
                {
                    accountdId = Convert.ToString(hashData["BUYER_USER_ID"]);
                }
                if (hashData.Contains("TRADE_NO"))
                {
                    aliOrderNo = Convert.ToString(hashData["TRADE_NO"]);
                }

                if (hashData.Contains("RESULT_CODE"))
                {
                    code1 = Convert.ToString(hashData["RESULT_CODE"]);
                }

                if (hashData.Contains("ERROR_DES"))
                {
                    aliRetMsg = Convert.ToString(hashData["ERR_CODE_DES"]);
                }
                else
                {
                    aliRetMsg = "未知错误";
                }
                

                if (retFlag)   //支付成功 回扣
                {
                    string ret = "1";
                    Business bus = new Business();

                    Settlement _pay = new Settlement();
                    _pay.memberId = nom.memberInfo.memberId;
                    _pay.operId = nom.operId;
                    _pay.shopId = nom.shopId;
                    _pay.terminalNo = nom.terminalNo;
                    _pay.orderType = Convert.ToInt32(nom.orderType);
                    _pay.time = nom.time;
                    _pay.isKzShop = nom.isKzShop;

                    _pay.thirdPayList = new List<ThirdPayParamInfo>();

                    ThirdPayParamInfo model = new ThirdPayParamInfo();
                    model.thirdOrderNum = "";
                    model.thirdPayType = "4";
                    model.thirdPayMoney = _xianjin;

                    // With _xianjin of 0 the list holds only the Alipay entry. With 20.5 it holds
                    // the cash entry first and then the Alipay entry.
                    if (_xianjin > 0)
                    {
                        _pay.thirdPayList.Add(model);
                    }

                    ThirdPayParamInfo model99 = new ThirdPayParamInfo();
                    model99.thirdOrderNum = aliOrderNo;
                    model99.thirdPayType = "9";
                    model99.thirdPayMoney = Convert.ToDouble(_money);
                    
                    _pay.thirdPayList.Add(model99);
                    
                    if (_pay.isKzShop == "1")  _settleRet = bus.Settle(_pay);
                    
                    if (_settleRet.retCode == "0")       //结算成功
                    {
                        // Tickets are skipped for the 充次退款 and 工本费 order types even when printing
                        // was requested.
                        if (printTicket == "1")
                        {
                            //打印小票
                            if (_pay.orderType != (int)OrderType.充次退款 && _pay.orderType!=(int)OrderType.工本费)
                                PrintTicket(_settleRet, _pay.orderType);
                        }
                          
                        // The completion control gets an empty flag, so its Load sets neither
                        // branch. The designer texts stay, its confirm button stays visible and no
                        // countdown starts.
                        UCWeChatComplete uc = new UCWeChatComplete("", null, "");
                        plContent.Controls.Clear();
                        plContent.Controls.Add(uc);
                    }
                    else
                    {
                        MessageBox.Show(_settleRet.msg);
                    }
                }
                else    //支付失败
                {
                    string ret = "0";

                    // The fail control replaces the panel content, and its button choices come
                    // back through UCWeChatFail_WeChatBtnEvent.
                    UCWeChatFail uc = new UCWeChatFail("PAYERROR");
                    plContent.Controls.Clear();
                    plContent.Controls.Add(uc);

                }
                
            }
            
        }
        private void UCWechartDelegate_UCWechartDelegateEvent(long money, Order _order)
        {
            // Replaces the panel content with a read-card control for the given amount and order.
            UCWeChatReadCard uc = new UCWeChatReadCard(money, _order);
            plContent.Controls.Clear();
            plContent.Controls.Add(uc);
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void UCWeChatReadCard_WeChatCancelEvent()
        {
            // A cancel from the read-card control reports "1", the same value used for abandoning
            // from the fail control.
            WeChatPayRet = "1";
            this.Close();
        }

        private void t1_Tick(object sender, EventArgs e)
        {
            // At a 10-second interval, the first tick without success makes count 15000 and the
            // second makes it 30000. The fail screen therefore shows about 20 seconds after
            // polling starts.
            count = count + 15000;

            int status = 0;
            WxPayData result = WxPayAPI.Query(out_trade_no, null,out status);
            string thirdOrderNumber = result.GetValue("transaction_id").ToString();

            // The query fills status. Only 1 leads to settlement; any other value keeps polling
            // until the count limit.
            if(status == 1)
            {
                t1.Stop();


                Business bus = new Business();

                Settlement _pay = new Settlement();
                _pay.memberId = nom.memberInfo.memberId;
                _pay.operId = nom.operId;
                _pay.shopId = nom.shopId;
                _pay.terminalNo = nom.terminalNo;
                _pay.orderType = Convert.ToInt32(nom.orderType);
                _pay.time = nom.time;
                _pay.isKzShop = nom.isKzShop;
                _pay.thirdPayList = new List<ThirdPayParamInfo>();

                // The WeChat entry carries the queried transaction id and the full _money. The
                // cash entry, if any, goes into the list before it.
                ThirdPayParamInfo model9 = new ThirdPayParamInfo();
                model9.thirdOrderNum = result.GetValue("transaction_id").ToString();
                model9.thirdPayType = "8";
                model9.thirdPayMoney = Convert.ToDouble(_money);

                ThirdPayParamInfo model = new ThirdPayParamInfo();
                model.thirdOrderNum = "";
                model.thirdPayType = "4";
                model.thirdPayMoney = _xianjin;

                if (_xianjin > 0)
                {
                    _pay.thirdPayList.Add(model);
                }
                    
                _pay.thirdPayList.Add(model9);
                // Unlike the flag-2 branch, this settlement is sent whatever the isKzShop value,
                // and its retCode is checked before the completion screen is shown.
                _settleRet = bus.Settle(_pay);

                if (_settleRet.retCode == "0")
                {
                    if (printTicket == "1")
                    {
                        if (_pay.orderType != (int)OrderType.充次退款 && _pay.orderType != (int)OrderType.工本费)
                            PrintTicket(_settleRet, _pay.orderType);
                    }

                    UCWeChatComplete uc = new UCWeChatComplete("", null, "");
                    plContent.Controls.Clear();
                    plContent.Controls.Add(uc);
                }
                else
                {
                    MessageBox.Show(_settleRet.msg);
                }

            }
            else
            {
                if (count >= 30000)
                {
                    // Stopping first keeps later ticks from querying again after the fail screen
                    // is shown.
                    t1.Stop();

                    UCWeChatFail uc = new UCWeChatFail("PAYERROR");
                    plContent.Controls.Clear();
                    plContent.Controls.Add(uc);
                }
            }
            
        }
        /// <summary>
        /// Raised when a completion control settles successfully. The result is kept in SettleRet
        /// before the form closes.
        /// </summary>
        private void UCWeChatComplete_WeChatCompleteEvent(SettlementRet ret)
        {
            SettleRet = ret;
            WeChatPayRet = "0";
            this.Close();
        }

        /// <summary>
        /// Flag "0" polls the same out_trade_no again with a fresh count. On the Alipay route t1 is
        /// null, so a retry does nothing.
        /// </summary>
        private void UCWeChatFail_WeChatBtnEvent(string flag)
        {
            if (flag == "0")  //重试 从计时器开始
            {
                count = 0;
                if (t1 != null) t1.Start();
            }
            else if (flag == "1")  // 放弃当前交易
            {
                WeChatPayRet = "1";
                this.Close();
            }
            else if(flag == "2")  //关闭当前窗口
            {
                WeChatPayRet = "2";
                this.Close();
            }
        }

        /// <summary>
        /// Only a bare Enter triggers. All spaces are removed, so input made only of spaces is
        /// ignored, and the box is cleared before the payment call.
        /// </summary>
        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (!string.IsNullOrEmpty(tbCode.Text.Replace(" ", "")))
                {
                    string retMsg = tbCode.Text.Replace(" ", "");
                    tbCode.Text = string.Empty;

                    UCWeChatReadCard_WeChatReadCodeEvent(retMsg, _money, order);
                }
            }
        }


        /// <summary>
        /// Builds the receipt as text lines with "|" between label and value, then sends it to the
        /// printer named in UserConfig. The separator is the longer line when PirnterPaper is "0".
        /// </summary>
        private void PrintTicket(SettlementRet model, int orderType)
        {
            string xian = string.Empty;

            if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                xian = "--------------------------------------\n";
            else
                xian = "----------------------------\n";


            StringBuilder sbPrinter = new StringBuilder();
            // Only 项目扣次, 充值退款 and 套餐消费 add lines. For any other type the empty text is still sent
            // to the printer.
            if (orderType == (int)OrderType.项目扣次)//项目扣次
            {
                sbPrinter.Append(GlobalResource.ShopName + "\n");
                sbPrinter.Append("项目结算消费凭证（扣次）\n");
                sbPrinter.Append(xian);
                sbPrinter.Append("流水|" + model.result.orderNum + "\n");
                sbPrinter.Append("操作时间|" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "\n");
                sbPrinter.Append("操作员|" + model.result.operId + "\n");
                sbPrinter.Append("会员编号|" + model.result.cusCode + "\n");
                sbPrinter.Append("会员手机号|" + model.result.phone + "\n");

                sbPrinter.Append(xian);

                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    sbPrinter.Append("支付方式                      支付金额\n");
                else
                    sbPrinter.Append("支付方式                 支付金额\n");
                // One line per pay entry, giving the pay type and then the amount.
                for (int i = 0; i < model.result.payList.Count; i++)
                {
                    PayTypeInfo payModel = new PayTypeInfo();
                    payModel = model.result.payList[i];
                    sbPrinter.Append(payModel.payType + "|" + payModel.payMoney.ToString() + "\n");
                }
                sbPrinter.Append(xian);
                sbPrinter.Append("项目扣次总数|" + model.result.totalItemCount + "\n");
                sbPrinter.Append(xian);

                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    sbPrinter.Append("套餐名称        购买金额              购买数量\n");
                else
                    sbPrinter.Append("套餐名称    购买金额      购买数量\n");

                for (int i = 0; i < model.result.goodsList.Count; i++)
                {
                    Good goodModel = new Good();
                    goodModel = model.result.goodsList[i];
                    sbPrinter.Append(goodModel.goodsName + "|" + goodModel.goodsMoney.ToString() + "|" + goodModel.goodsCount.ToString() + "\n");
                }

                sbPrinter.Append(xian);
                sbPrinter.Append("合计金额|" + model.result.totalGoodsMoney + "\n");
                sbPrinter.Append("合计数量|" + model.result.totalGoodsCount + "\n");
                sbPrinter.Append(xian);
            }
            else if (orderType == (int)OrderType.充值退款)//充值退款
            {
                sbPrinter.Append(GlobalResource.ShopName + "\n");
                sbPrinter.Append("项目结算消费凭证（扣次）\n");
                sbPrinter.Append(xian);
                sbPrinter.Append("流水|" + model.result.uuId + "\n");
                sbPrinter.Append("操作时间|" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "\n");
                sbPrinter.Append("操作员|" + model.result.operId + "\n");
                sbPrinter.Append("会员编号|" + model.result.cusCode + "\n");
                sbPrinter.Append("会员手机号|" + model.result.phone + "\n");

                sbPrinter.Append("项目扣次总数|" + model.result.totalItemCount + "\n");
                sbPrinter.Append("充值前金额|" + model.result.moneyBefore + "\n");
                sbPrinter.Append("充值金额|" + model.result.rechargeMoney + "\n");
                sbPrinter.Append("充值后金额|" + model.result.moneyAfter + "\n");
                sbPrinter.Append("实收金额|" + model.result.payMoney + "\n");
                sbPrinter.Append("营销方案名称|" + model.result.marketName + "\n");//营销方案名称
                sbPrinter.Append(xian);
                sbPrinter.Append("营销方案赠送将30分钟内到账，\n");
                sbPrinter.Append("请注意查收，谢谢！          \n");
                sbPrinter.Append(xian);
            }


            if (orderType == (int)OrderType.套餐消费)//套餐消费
            {
                sbPrinter.Append(GlobalResource.ShopName + "\n");
                sbPrinter.Append("项目结算消费凭证（扣次）\n");
                sbPrinter.Append(xian);
                sbPrinter.Append("流水|" + model.result.orderNum + "\n");
                sbPrinter.Append("操作时间|" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + "\n");
                sbPrinter.Append("操作员|" + model.result.operId + "\n");
                sbPrinter.Append("会员编号|" + model.result.cusCode + "\n");
                sbPrinter.Append("会员手机号|" + model.result.phone + "\n");

                sbPrinter.Append(xian);

                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    sbPrinter.Append("支付方式                      支付金额\n");
                else
                    sbPrinter.Append("支付方式                 支付金额\n");

                for (int i = 0; i < model.result.payList.Count; i++)
                {
                    PayTypeInfo payModel = new PayTypeInfo();
                    payModel = model.result.payList[i];
                    sbPrinter.Append(payModel.payType + "|" + payModel.payMoney.ToString() + "\n");
                }
                sbPrinter.Append(xian);
                sbPrinter.Append("项目扣次总数|" + model.result.totalItemCount + "\n");
                sbPrinter.Append(xian);

                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    sbPrinter.Append("套餐名称        购买金额              购买数量\n");
                else
                    sbPrinter.Append("套餐名称    购买金额      购买数量\n");


                for (int i = 0; i < model.result.goodsList.Count; i++)
                {
                    Good goodModel = new Good();
                    goodModel = model.result.goodsList[i];
                    sbPrinter.Append(goodModel.goodsName + "|" + goodModel.goodsMoney.ToString() + "|" + goodModel.goodsCount.ToString() + "\n");
                }

                sbPrinter.Append(xian);
                sbPrinter.Append("合计金额|" + model.result.totalGoodsMoney + "\n");
                sbPrinter.Append("合计数量|" + model.result.totalGoodsCount + "\n");
                sbPrinter.Append(xian);
            }

            // An "Evo" printer is driven by open, text, begin and close calls in that order. Any
            // other name goes through CurrentPrint in one call.
            if (GlobalResource.UserConfig["PrinterName"] == "Evo")
            {
                CommonMethod.P_OpenPrint();
                CommonMethod.P_PrintText(sbPrinter.ToString());
                CommonMethod.P_BeginPrint();
                CommonMethod.P_ClosePrint();
            }
            else
            {
                CommonMethod.CurrentPrint(sbPrinter.ToString());
            }
        }

       
    }




    
}
