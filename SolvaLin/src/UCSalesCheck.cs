/*
 * Shows, prints and exports the cashier reconciliation statement (收银对账单). On load, a WinForms
 * timer delays one call to Business.SalesCashCheck. The response is stored in the checkRet field
 * and shown as one large label inside the scrolling panel. The print button calls
 * CashCheckAndPrint, prints the response already held in checkRet, and restarts the timer so the
 * panel is fetched again. The export button writes that same held response to an Excel workbook
 * through Office interop. Print and export both act only when the held response has result code
 * "200".
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using SolvaLin.Global;
using Newtonsoft.Json;
using SolvaLin.Model;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace SolvaLin
{
    public partial class UCSalesCheck : UserControl
    {
        /// <summary>
        /// Created during the first Load and reused after that. Each Start produces exactly one
        /// Tick, because t1_Tick stops the timer on every path, so the timer works as a one-shot
        /// delay rather than a repeating refresh.
        /// </summary>
        Timer t1;
        /// <summary>
        /// The constructor only builds the designer controls. No data is requested until Load
        /// starts the timer.
        /// </summary>
        public UCSalesCheck()
        {
            // Creates plMain and the two buttons and wires up the Load and click handlers. The
            // statement label itself is created later, on each successful tick.
            InitializeComponent();            
        }

        /// <summary>
        /// Back-end object shared by both operations: SalesCashCheck fills the on-screen statement
        /// and CashCheckAndPrint is called by the print button.
        /// </summary>
        private SolvaLin.Command.Business bs = new SolvaLin.Command.Business();
        /// <summary>
        /// The last statement fetched by a tick. Print and export read this field instead of
        /// fetching again, so they output whatever the panel last showed. It is replaced on every
        /// tick, including a failed one, so after a failed fetch both buttons do nothing until a
        /// later refresh succeeds.
        /// </summary>
        private SalesCashCheckRet checkRet = new SalesCashCheckRet();

        /// <summary>
        /// Runs when the control first loads, and again (called directly) after a successful print.
        /// It fetches nothing itself; it only starts the timer, so the request and the rebuild of
        /// the panel happen on the following tick.
        /// </summary>
        private void UCSalesCheck_Load(object sender, EventArgs e)
        {
            // Gives the scrolling panel focus. The two click handlers at the end of the class move
            // focus back to it the same way.
            plMain.Focus();

            // The null check stops a repeated Load call from building a new timer each time; the
            // single timer and its single t1_Tick subscription are reused.
            if (t1 == null)
            {
                // The Interval is left at the WinForms default of 100 milliseconds, so the fetch
                // runs shortly after Load returns.
                t1 = new Timer();
                t1.Tick += new EventHandler(t1_Tick);
            }

            // Starting the stopped timer schedules one more tick; t1_Tick stops it again after
            // that tick.
            t1.Start();
        }

        /// <summary>
        /// Fetches the statement and rebuilds the panel. On code "200" the whole statement is built
        /// into one string shown in one auto-sized label; any other code shows resultMsg in a
        /// message box. On both paths the timer is stopped at the end, so each Start gives a single
        /// refresh.
        /// </summary>
        private void t1_Tick(object sender, EventArgs e)
        {
            // Clearing first means a refresh replaces the earlier label instead of stacking a
            // second one on top, and a failed fetch leaves the panel empty.
            plMain.Controls.Clear();
            // Overwrites the shared field before the result is checked, so print and export always
            // see the outcome of the latest fetch.
            checkRet = bs.SalesCashCheck();
            // Only the exact string "200" counts as success; every other value goes to the error
            // branch.
            if (checkRet.resultCode == "200")
            {
                // One label holds the entire statement. AutoSize lets it grow to fit the text, and
                // because plMain has AutoScroll set, a statement taller than the 489-pixel panel
                // gets a scrollbar instead of being cut off.
                Label lb1 = new Label();
                lb1.Font = new Font("宋体", 10);
                lb1.Location = new Point(49, 40);
                lb1.AutoSize = true;
                // The label sits on top of the panel, so clicks on the text reach the label, not
                // plMain_Click. The label therefore gets its own handler that refocuses the panel.
                lb1.Click += new EventHandler(lb1_Click);
                // Every line is followed by two newlines, which leaves a blank line between
                // entries, and each section is closed by a dashed rule.
                StringBuilder sbDes = new StringBuilder();
                sbDes.Append("收银对账单");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                // The header gives shop, operator and the reconciliation period, then six
                // transaction counts. The counts are not in the order of the sections below: goods
                // sales is fourth here but is the second section.
                sbDes.Append("门店：" + checkRet.basePlatformResponseData.baseMapResponse.shopName);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("操作员：" + checkRet.basePlatformResponseData.baseMapResponse.operName);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("对账开始时间：" + checkRet.basePlatformResponseData.baseMapResponse.startTime);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("对账结束时间：" + checkRet.basePlatformResponseData.baseMapResponse.endTime);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("充值会员卡笔数：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyCount);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("销售充值卡笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftCount);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("销售超级礼品卡笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardCount);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("销售商品笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsCount);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("项目充值笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeCount);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("项目结算笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeCount);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("充值会员卡结算");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                // Column titles for the payment rows below. In those rows, the text just written
                // and a width (20 after the payment type, 11 after the count) are passed to
                // CommonMethod.GetSpace, and its result is placed between the columns.
                sbDes.Append("支付方式            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                // One row per entry in paymodeList. An empty list gives the title and column
                // titles with no rows, and the totals follow directly.
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList)
                {
                    // Row layout: payType, spacer for width 20 computed from payType, payCount,
                    // spacer for width 11 computed from payCount, payMoney.
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                // The totals title differs between sections (充值合计, 合计, 销售合计), but the two lines
                // after it have the same shape everywhere.
                sbDes.Append("充值合计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                // Income count and income amount share one line. The spacer is computed for width
                // 20 from the whole prefix "收入笔数：" plus the count, then the amount label and value
                // follow. The expense line below uses the same scheme.
                sbDes.Append("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeCount + CommonMethod.GetSpace("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeCount, 20) + "收入金额：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureCount + CommonMethod.GetSpace("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureCount, 20) + "支出金额：" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                // Goods sales settlement uses the same title, column titles, rows, totals pattern;
                // only the source list and the totals title change.
                sbDes.Append("销售商品结算");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支付方式            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList)
                {
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                sbDes.Append("合计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeCount + CommonMethod.GetSpace("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeCount, 20) + "收入金额：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureCount + CommonMethod.GetSpace("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureCount, 20) + "支出金额：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                // Same pattern, for prepaid-card sales, using consumeGiftResult.
                sbDes.Append("销售充值卡结算");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支付方式            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList)
                {
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                sbDes.Append("销售合计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeCount + CommonMethod.GetSpace("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeCount, 20) + "收入金额：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureCount + CommonMethod.GetSpace("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureCount, 20) + "支出金额：" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                // Same pattern, for super gift card sales, using consumeSuperCardResult.
                sbDes.Append("销售超级礼品卡结算");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支付方式            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList)
                {
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                sbDes.Append("销售合计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeCount + CommonMethod.GetSpace("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeCount, 20) + "收入金额：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureCount + CommonMethod.GetSpace("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureCount, 20) + "支出金额：" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                // Same pattern, for item recharges, using itemRechargeResult.
                sbDes.Append("项目充值");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支付方式            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList)
                {
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                sbDes.Append("充值合计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeCount + CommonMethod.GetSpace("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeCount, 20) + "收入金额：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureCount + CommonMethod.GetSpace("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureCount, 20) + "支出金额：" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                // Same pattern, for item settlements, using itemConsumeResult.
                sbDes.Append("项目结算");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支付方式            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList)
                {
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                sbDes.Append("合计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeCount + CommonMethod.GetSpace("收入笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeCount, 20) + "收入金额：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureCount + CommonMethod.GetSpace("支出笔数：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureCount, 20) + "支出金额：" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                // The cost section reuses the row layout with the column title 统计来源, but it has no
                // income and expense totals.
                sbDes.Append("工本费统计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("统计来源            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.costResult.paymodeList)
                {
                    sbDes.Append(info.payType + CommonMethod.GetSpace(info.payType, 20) + info.payCount + CommonMethod.GetSpace(info.payCount, 11) + info.payMoney);
                    sbDes.Append(Environment.NewLine + Environment.NewLine);
                }
                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                sbDes.Append("退卡统计");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("统计来源            笔数       金额     ");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                // The card-refund section has one fixed row instead of a list. Its label is padded
                // with literal spaces, and only the gap after the count comes from GetSpace.
                sbDes.Append("退卡(现金)          " + checkRet.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardCount + CommonMethod.GetSpace(checkRet.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardCount, 11) + checkRet.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardMoney);
                sbDes.Append(Environment.NewLine + Environment.NewLine);

                sbDes.Append("-------------------------------------------------------------");
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                // The cash-received figure is read directly from income; nothing in this method
                // sums it from the sections above.
                sbDes.Append("实收现金：" + checkRet.basePlatformResponseData.baseMapResponse.income);
                sbDes.Append(Environment.NewLine + Environment.NewLine);
                sbDes.Append("完");
                // The text is assigned only once it is complete, then the label is added to the
                // panel cleared at the start of the tick.
                lb1.Text = sbDes.ToString();
                plMain.Controls.Add(lb1);
            }
            else
            {
                // Stopping before the message box matters: MessageBox.Show runs its own message
                // loop, and a timer still running there would keep ticking, causing more fetches
                // and more boxes.
                t1.Stop();
                MessageBox.Show(checkRet.resultMsg);
            }

            // Reached on both paths. On the error path the timer is already stopped, so this call
            // has no further effect.
            t1.Stop();
        }

        /// <summary>
        /// Calls CashCheckAndPrint and, on code "200", prints the held statement and then starts a
        /// refetch. The local checkRet is a separate CommonResult that hides the field inside this
        /// method, but PrintTicket still reads the field. On any other code only resultMsg is
        /// shown; there is no printing and no refresh.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            CommonResult checkRet = bs.CashCheckAndPrint();
            if (checkRet.resultCode == "200")
            {
                // Runs before the reload, and the reload only starts the timer. The ticket
                // therefore carries the statement fetched before the button was pressed, not data
                // fetched after CashCheckAndPrint.
                PrintTicket();

                // Calling the Load handler directly restarts the one-shot timer and refocuses the
                // panel. Its sender and event arguments are never read, so nulls are passed.
                UCSalesCheck_Load(null, null);
            }
            else
                MessageBox.Show(checkRet.resultMsg);
        }

        /// <summary>
        /// Formats the held statement as ticket text and sends it to one of two print paths. Unlike
        /// the screen version, it ends lines with '\n', joins each label and value with '|' instead
        /// of padding, and puts counts and amounts on separate lines in the totals. The dashed rule
        /// and column titles come in two sizes, chosen by the PirnterPaper setting.
        /// </summary>
        private void PrintTicket()
        {
            // Prevents printing a failed or never-completed fetch, since btnPrint_Click checks
            // only the result of CashCheckAndPrint.
            if (checkRet.resultCode == "200")
            {
                string xin = string.Empty;

                // PirnterPaper equal to "0" selects the longer rule and the more widely spaced
                // column titles; any other value selects the shorter ones. The same key is read
                // again for each section's titles below.
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    xin = "--------------------------------------\n";
                else
                    xin = "----------------------------\n";

                // The ticket follows the screen statement's section order and content, one
                // '\n'-terminated line per entry, with no blank lines between entries.
                StringBuilder s = new StringBuilder();
                s.Append("收银对账单\n");
                s.Append(xin);
                // The header lines are label|value pairs with no padding added here.
                s.Append("门店|" + checkRet.basePlatformResponseData.baseMapResponse.shopName + "\n");
                s.Append("操作员|" + checkRet.basePlatformResponseData.baseMapResponse.operName + "\n");
                s.Append("对账开始|" + checkRet.basePlatformResponseData.baseMapResponse.startTime + "\n");
                s.Append("对账结束|" + checkRet.basePlatformResponseData.baseMapResponse.endTime + "\n");
                s.Append("充值会员卡笔数|" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyCount + "\n");
                s.Append("销售充值卡笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftCount + "\n");
                s.Append("销售超级礼品卡笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardCount + "\n");
                s.Append("销售商品笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsCount + "\n");
                s.Append("项目充值笔数|" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeCount + "\n");
                s.Append("项目结算笔数|" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeCount + "\n");
                s.Append(xin);
                s.Append("充值会员卡结算\n");
                // Column titles are the only padded lines on the ticket; their spacing follows the
                // same paper setting as the rule.
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("支付方式          笔数            金额\n");
                else
                    s.Append("支付方式      笔数      金额\n");
                // Payment rows carry three '|'-separated fields: type, count, money.
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                // The totals title ends with '| ' and an empty value, keeping the label|value
                // shape used by every other line.
                s.Append("充值合计| \n");
                // Unlike the screen version, count and amount get separate lines here, giving four
                // totals lines per section.
                s.Append("收入笔数|" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeCount + "\n");
                s.Append("收入金额|" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeMoney + "\n");
                s.Append("支出笔数|" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureCount + "\n");
                s.Append("支出金额|" + checkRet.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureMoney + "\n");
                s.Append(xin);
                // Goods sales settlement, with the same header, rows and four totals lines as the
                // section above.
                s.Append("销售商品结算\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("支付方式          笔数            金额\n");
                else
                    s.Append("支付方式      笔数      金额\n");
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                s.Append("合计| \n");
                s.Append("收入笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeCount + "\n");
                s.Append("收入金额|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeMoney + "\n");
                s.Append("支出笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureCount + "\n");
                s.Append("支出金额|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureMoney + "\n");
                s.Append(xin);
                // Prepaid-card sales, same layout.
                s.Append("销售充值卡结算\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("支付方式          笔数            金额\n");
                else
                    s.Append("支付方式      笔数      金额\n");
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                s.Append("销售合计| \n");
                s.Append("收入笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeCount + "\n");
                s.Append("收入金额|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeMoney + "\n");
                s.Append("支出笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureCount + "\n");
                s.Append("支出金额|" + checkRet.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureMoney + "\n");
                s.Append(xin);
                // Super gift card sales, same layout.
                s.Append("销售超级礼品卡结算\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("支付方式          笔数            金额\n");
                else
                    s.Append("支付方式      笔数      金额\n");
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                s.Append("销售合计| \n");
                s.Append("收入笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeCount + "\n");
                s.Append("收入金额|" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeMoney + "\n");
                s.Append("支出笔数|" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureCount + "\n");
                s.Append("支出金额|" + checkRet.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureMoney + "\n");
                s.Append(xin);
                // Item recharges, same layout.
                s.Append("项目充值\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("支付方式          笔数            金额\n");
                else
                    s.Append("支付方式      笔数      金额\n");
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                s.Append("充值合计| \n");
                s.Append("收入笔数|" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeCount + "\n");
                s.Append("收入金额|" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeMoney + "\n");
                s.Append("支出笔数|" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureCount + "\n");
                s.Append("支出金额|" + checkRet.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureMoney + "\n");
                s.Append(xin);
                // Item settlements, same layout.
                s.Append("项目结算\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("支付方式          笔数            金额\n");
                else
                    s.Append("支付方式      笔数      金额\n");
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                s.Append("合计| \n");
                s.Append("收入笔数|" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeCount + "\n");
                s.Append("收入金额|" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeMoney + "\n");
                s.Append("支出笔数|" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureCount + "\n");
                s.Append("支出金额|" + checkRet.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureMoney + "\n");
                s.Append(xin);
                // The cost section lists its rows and has no totals lines.
                s.Append("工本费统计\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("统计来源          笔数            金额\n");
                else
                    s.Append("统计来源      笔数      金额\n");
                foreach (var info in checkRet.basePlatformResponseData.baseMapResponse.costResult.paymodeList)
                {
                    s.Append(info.payType + "|" + info.payCount + "|" + info.payMoney + "\n");
                }
                s.Append(xin);
                s.Append("退卡统计\n");
                if (GlobalResource.UserConfig["PirnterPaper"] == "0")
                    s.Append("统计来源          笔数            金额\n");
                else
                    s.Append("统计来源      笔数      金额\n");
                // The refund section is a single type|count|money line built from
                // retreatCardResult instead of a list.
                s.Append("退卡(现金)|" + checkRet.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardCount + "|" + checkRet.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardMoney + "\n");
                s.Append(xin);
                // The closing lines keep a space after the bar, like the totals titles.
                s.Append("实收现金| " + checkRet.basePlatformResponseData.baseMapResponse.income + "\n");
                s.Append("完| \n");

                // Only the exact value "Evo" uses the P_ call sequence; any other printer name
                // sends the same text through CommonMethod.CurrentPrint.
                if (GlobalResource.UserConfig["PrinterName"] == "Evo")
                {
                    // The four calls run in this order: open, pass the text, print, close.
                    CommonMethod.P_OpenPrint();
                    CommonMethod.P_PrintText(s.ToString());
                    CommonMethod.P_BeginPrint();
                    CommonMethod.P_ClosePrint();
                }
                else
                    CommonMethod.CurrentPrint(s.ToString());
            }      
        }

        /// <summary>
        /// Exports only when the held statement has code "200"; otherwise the click does nothing
        /// and shows no message.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (checkRet.resultCode == "200")
                ExportExcel(checkRet);
        }

        //导出到Excel
        private void ExportExcel(SalesCashCheckRet ret)
        {
            // Writes the statement into columns A to D of the first sheet of a new workbook,
            // section by section, and saves it to the chosen path. Rows are tracked with the
            // counter iRow. After each section's rows, iRow is moved to that section's last
            // payment row (or its column-title row when the list is empty), and the next block is
            // placed at fixed offsets from it.
            string filePath = "";
            // The dialog's return value is not read; the FileName it leaves behind is checked
            // instead.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "xlsx";
            sfd.Filter = "Excel 文件|*.xlsx";
            sfd.FileName = "店员收银对账";
            sfd.ShowDialog();
            filePath = sfd.FileName;

            // A cancelled dialog leaves FileName at the preset 店员收银对账, which has no colon, so the
            // method returns before Excel is started. A chosen path such as C:\reports\a.xlsx has
            // ':' at index 1 and continues. A path with no colon at all, such as a UNC share path,
            // is also treated as a cancel.
            if (filePath.IndexOf(":") < 0) return;
            // This starts a new Excel process. The Close and Quit calls at the end run even if
            // anything below throws.
            Excel.Application xlApp = new Excel.ApplicationClass();
            // Missing.Value fills the optional COM parameters of SaveAs and Close, so Excel uses
            // its own defaults for them.
            object missing = System.Reflection.Missing.Value;
            if (xlApp == null)
            {
                MessageBox.Show("无法创建Excel对象，可能您的机子未安装Excel");
                return;
            }
            // Declared outside the try so the finally block can tell whether a workbook was
            // created before an exception occurred.
            Excel.Workbook workbook = null;
            try
            {
                Excel.Workbooks workbooks = xlApp.Workbooks;
                // xlWBATWorksheet creates a workbook with a single worksheet, which Worksheets[1]
                // (interop collections start at 1) then retrieves.
                workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
                // Running row counter; it is first assigned after the first section's rows, and
                // every later section is placed relative to it.
                int iRow = 0;

                // Header block in rows 1 to 11: labels in column A, values in column B. Row 12
                // stays empty as a gap.
                worksheet.Cells[1, 1] = "收银对账单";
                worksheet.Cells[2, 1] = "门店";
                worksheet.Cells[2, 2] = ret.basePlatformResponseData.baseMapResponse.shopName;
                // Right alignment is applied through a one-cell range made by passing the same
                // cell twice to get_Range; every value written below is aligned the same way.
                worksheet.get_Range(worksheet.Cells[2, 2], worksheet.Cells[2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[3, 1] = "操作员";
                worksheet.Cells[3, 2] = ret.basePlatformResponseData.baseMapResponse.operName;
                worksheet.get_Range(worksheet.Cells[3, 2], worksheet.Cells[3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight; ;
                worksheet.Cells[4, 1] = "对账开始时间";
                worksheet.Cells[4, 2] = ret.basePlatformResponseData.baseMapResponse.startTime;
                worksheet.get_Range(worksheet.Cells[4, 2], worksheet.Cells[4, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[5, 1] = "对账结束时间";
                worksheet.Cells[5, 2] = ret.basePlatformResponseData.baseMapResponse.endTime;
                worksheet.get_Range(worksheet.Cells[5, 2], worksheet.Cells[5, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[6, 1] = "充值会员卡笔数";
                worksheet.Cells[6, 2] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyCount;
                worksheet.get_Range(worksheet.Cells[6, 2], worksheet.Cells[6, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[7, 1] = "销售充值卡笔数";
                worksheet.Cells[7, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGiftCount;
                worksheet.get_Range(worksheet.Cells[7, 2], worksheet.Cells[7, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[8, 1] = "销售超级礼品卡笔数";
                worksheet.Cells[8, 2] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardCount;
                worksheet.get_Range(worksheet.Cells[8, 2], worksheet.Cells[8, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[9, 1] = "销售商品笔数";
                worksheet.Cells[9, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsCount;
                worksheet.get_Range(worksheet.Cells[9, 2], worksheet.Cells[9, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[10, 1] = "项目充值笔数";
                worksheet.Cells[10, 2] = ret.basePlatformResponseData.baseMapResponse.itemRechargeCount;
                worksheet.get_Range(worksheet.Cells[10, 2], worksheet.Cells[10, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[11, 1] = "项目结算笔数";
                worksheet.Cells[11, 2] = ret.basePlatformResponseData.baseMapResponse.itemConsumeCount;
                worksheet.get_Range(worksheet.Cells[11, 2], worksheet.Cells[11, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;

                // The first section uses fixed rows: title 13, column titles 14, payment rows
                // starting at 15.
                worksheet.Cells[13, 1] = "充值会员卡结算";
                worksheet.Cells[14, 1] = "支付方式";
                worksheet.Cells[14, 2] = "笔数";
                worksheet.Cells[14, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList.Count; i++)
                {
                    // Payment type, count and money go to columns A, B and C, all right-aligned.
                    worksheet.Cells[15 + i, 1] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[15 + i, 1], worksheet.Cells[15 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[15 + i, 2] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[15 + i, 2], worksheet.Cells[15 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[15 + i, 3] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[15 + i, 3], worksheet.Cells[15 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                // iRow becomes the row of the last payment entry. With two payment modes the rows
                // are 15 and 16, so iRow = 14 + 2 = 16. Totals then fill 17 (title), 18 (income)
                // and 19 (expense), row 20 stays empty, and the next section starts at 21. With an
                // empty list, iRow is 14 and the totals title sits directly under the column
                // titles.
                iRow = 14 + ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.paymodeList.Count;
                worksheet.Cells[iRow + 1, 1] = "充值合计";
                // Totals span four columns: count label in A, count in B, amount label in C,
                // amount in D.
                worksheet.Cells[iRow + 2, 1] = "收入笔数";
                worksheet.Cells[iRow + 2, 2] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeCount;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 2], worksheet.Cells[iRow + 2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 2, 3] = "收入金额";
                worksheet.Cells[iRow + 2, 4] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.incomeMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 4], worksheet.Cells[iRow + 2, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 1] = "支出笔数";
                worksheet.Cells[iRow + 3, 2] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureCount;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 2], worksheet.Cells[iRow + 3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 3] = "支出金额";
                worksheet.Cells[iRow + 3, 4] = ret.basePlatformResponseData.baseMapResponse.rechargeMoneyResult.expenditureMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 4], worksheet.Cells[iRow + 3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;

                // Every later section uses the same offsets from iRow: title at +5, column titles
                // at +6, payment rows starting at +7.
                worksheet.Cells[iRow + 5, 1] = "销售商品结算";
                worksheet.Cells[iRow + 6, 1] = "支付方式";
                worksheet.Cells[iRow + 6, 2] = "笔数";
                worksheet.Cells[iRow + 6, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList.Count; i++)
                {
                    // iRow + 6 + 1 + i is the same row as the iRow + 7 + i used by the later
                    // sections.
                    worksheet.Cells[iRow + 6 + 1 + i, 1] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[iRow + 6 + 1 + i, 1], worksheet.Cells[iRow + 6 + 1 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 6 + 1 + i, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[iRow + 6 + 1 + i, 2], worksheet.Cells[iRow + 6 + 1 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 6 + 1 + i, 3] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[iRow + 6 + 1 + i, 3], worksheet.Cells[iRow + 6 + 1 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                // Adding 6 plus the list size puts iRow on the last payment row again, ready for
                // totals at +1 to +3. Continuing the example with iRow 16 and three goods payment
                // modes: title 21, column titles 22, rows 23 to 25, iRow = 16 + 6 + 3 = 25, totals
                // 26 to 28.
                iRow = iRow + 6 + ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.paymodeList.Count;
                worksheet.Cells[iRow + 1, 1] = "合计";
                worksheet.Cells[iRow + 2, 1] = "收入笔数";
                worksheet.Cells[iRow + 2, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeCount;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 2], worksheet.Cells[iRow + 2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 2, 3] = "收入金额";
                worksheet.Cells[iRow + 2, 4] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.incomeMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 4], worksheet.Cells[iRow + 2, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 1] = "支出笔数";
                worksheet.Cells[iRow + 3, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureCount;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 2], worksheet.Cells[iRow + 3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 3] = "支出金额";
                worksheet.Cells[iRow + 3, 4] = ret.basePlatformResponseData.baseMapResponse.consumeGoodsResult.expenditureMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 4], worksheet.Cells[iRow + 3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;

                // Prepaid-card sales, placed by the same offsets from iRow.
                worksheet.Cells[iRow + 5, 1] = "销售充值卡结算";
                worksheet.Cells[iRow + 6, 1] = "支付方式";
                worksheet.Cells[iRow + 6, 2] = "笔数";
                worksheet.Cells[iRow + 6, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList.Count; i++)
                {
                    worksheet.Cells[iRow + 7 + i, 1] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 1], worksheet.Cells[iRow + 7 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 2], worksheet.Cells[iRow + 7 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 3] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 3], worksheet.Cells[iRow + 7 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                iRow = iRow + 6 + ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.paymodeList.Count;
                worksheet.Cells[iRow + 1, 1] = "销售合计";
                worksheet.Cells[iRow + 2, 1] = "收入笔数";
                worksheet.Cells[iRow + 2, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeCount;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 2], worksheet.Cells[iRow + 2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 2, 3] = "收入金额";
                worksheet.Cells[iRow + 2, 4] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.incomeMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 4], worksheet.Cells[iRow + 2, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 1] = "支出笔数";
                worksheet.Cells[iRow + 3, 2] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureCount;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 2], worksheet.Cells[iRow + 3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 3] = "支出金额";
                worksheet.Cells[iRow + 3, 4] = ret.basePlatformResponseData.baseMapResponse.consumeGiftResult.expenditureMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 4], worksheet.Cells[iRow + 3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;


                // Super gift card sales, same offsets.
                worksheet.Cells[iRow + 5, 1] = "销售超级礼品卡结算";
                worksheet.Cells[iRow + 6, 1] = "支付方式";
                worksheet.Cells[iRow + 6, 2] = "笔数";
                worksheet.Cells[iRow + 6, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList.Count; i++)
                {
                    worksheet.Cells[iRow + 7 + i, 1] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 1], worksheet.Cells[iRow + 7 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 2] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 2], worksheet.Cells[iRow + 7 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 3] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 3], worksheet.Cells[iRow + 7 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                iRow = iRow + 6 + ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.paymodeList.Count;
                worksheet.Cells[iRow + 1, 1] = "销售合计";
                worksheet.Cells[iRow + 2, 1] = "收入笔数";
                worksheet.Cells[iRow + 2, 2] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeCount;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 2], worksheet.Cells[iRow + 2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 2, 3] = "收入金额";
                worksheet.Cells[iRow + 2, 4] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.incomeMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 4], worksheet.Cells[iRow + 2, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 1] = "支出笔数";
                worksheet.Cells[iRow + 3, 2] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureCount;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 2], worksheet.Cells[iRow + 3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 3] = "支出金额";
                worksheet.Cells[iRow + 3, 4] = ret.basePlatformResponseData.baseMapResponse.consumeSuperCardResult.expenditureMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 4], worksheet.Cells[iRow + 3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;


                // Item recharges, same offsets.
                worksheet.Cells[iRow + 5, 1] = "项目充值";
                worksheet.Cells[iRow + 6, 1] = "支付方式";
                worksheet.Cells[iRow + 6, 2] = "笔数";
                worksheet.Cells[iRow + 6, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList.Count; i++)
                {
                    worksheet.Cells[iRow + 7 + i, 1] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 1], worksheet.Cells[iRow + 7 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 2] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 2], worksheet.Cells[iRow + 7 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 3] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 3], worksheet.Cells[iRow + 7 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                iRow = iRow + 6 + ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.paymodeList.Count;
                worksheet.Cells[iRow + 1, 1] = "充值合计";
                worksheet.Cells[iRow + 2, 1] = "收入笔数";
                worksheet.Cells[iRow + 2, 2] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeCount;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 2], worksheet.Cells[iRow + 2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 2, 3] = "收入金额";
                worksheet.Cells[iRow + 2, 4] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.incomeMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 4], worksheet.Cells[iRow + 2, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 1] = "支出笔数";
                worksheet.Cells[iRow + 3, 2] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureCount;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 2], worksheet.Cells[iRow + 3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 3] = "支出金额";
                worksheet.Cells[iRow + 3, 4] = ret.basePlatformResponseData.baseMapResponse.itemRechargeResult.expenditureMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 4], worksheet.Cells[iRow + 3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;


                // Item settlements, same offsets.
                worksheet.Cells[iRow + 5, 1] = "项目结算";
                worksheet.Cells[iRow + 6, 1] = "支付方式";
                worksheet.Cells[iRow + 6, 2] = "笔数";
                worksheet.Cells[iRow + 6, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList.Count; i++)
                {
                    worksheet.Cells[iRow + 7 + i, 1] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 1], worksheet.Cells[iRow + 7 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 2] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 2], worksheet.Cells[iRow + 7 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 3] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 3], worksheet.Cells[iRow + 7 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                iRow = iRow + 6 + ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.paymodeList.Count;
                worksheet.Cells[iRow + 1, 1] = "合计";
                worksheet.Cells[iRow + 2, 1] = "收入笔数";
                worksheet.Cells[iRow + 2, 2] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeCount;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 2], worksheet.Cells[iRow + 2, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 2, 3] = "收入金额";
                worksheet.Cells[iRow + 2, 4] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.incomeMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 2, 4], worksheet.Cells[iRow + 2, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 1] = "支出笔数";
                worksheet.Cells[iRow + 3, 2] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureCount;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 2], worksheet.Cells[iRow + 3, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 3, 3] = "支出金额";
                worksheet.Cells[iRow + 3, 4] = ret.basePlatformResponseData.baseMapResponse.itemConsumeResult.expenditureMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 3, 4], worksheet.Cells[iRow + 3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;


                // The cost section has column titles and rows but no totals.
                worksheet.Cells[iRow + 5, 1] = "工本费统计";
                worksheet.Cells[iRow + 6, 1] = "统计来源";
                worksheet.Cells[iRow + 6, 2] = "笔数";
                worksheet.Cells[iRow + 6, 3] = "金额(元)";
                for (int i = 0; i < ret.basePlatformResponseData.baseMapResponse.costResult.paymodeList.Count; i++)
                {
                    worksheet.Cells[iRow + 7 + i, 1] = ret.basePlatformResponseData.baseMapResponse.costResult.paymodeList[i].payType;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 1], worksheet.Cells[iRow + 7 + i, 1]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 2] = ret.basePlatformResponseData.baseMapResponse.costResult.paymodeList[i].payCount;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 2], worksheet.Cells[iRow + 7 + i, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    worksheet.Cells[iRow + 7 + i, 3] = ret.basePlatformResponseData.baseMapResponse.costResult.paymodeList[i].payMoney;
                    worksheet.get_Range(worksheet.Cells[iRow + 7 + i, 3], worksheet.Cells[iRow + 7 + i, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                }
                // iRow again marks the last cost row (or the column-title row if there are none),
                // and the refund block starts at +2 after a single empty row. Example: cost title
                // at 50, column titles at 51, two rows at 52 and 53 gives iRow 53; the refund
                // title goes to 55, its column titles to 56, the refund row to 57 and 实收现金 to 58.
                iRow = iRow + 6 + ret.basePlatformResponseData.baseMapResponse.costResult.paymodeList.Count;
                worksheet.Cells[iRow + 2, 1] = "退卡统计";
                worksheet.Cells[iRow + 3, 1] = "统计来源";
                worksheet.Cells[iRow + 3, 2] = "笔数";
                worksheet.Cells[iRow + 3, 3] = "金额(元)";
                worksheet.Cells[iRow + 4, 1] = "退卡(现金)";
                worksheet.Cells[iRow + 4, 2] = ret.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardCount;
                worksheet.get_Range(worksheet.Cells[iRow + 4, 2], worksheet.Cells[iRow + 4, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                worksheet.Cells[iRow + 4, 3] = ret.basePlatformResponseData.baseMapResponse.retreatCardResult.retreatCardMoney;
                worksheet.get_Range(worksheet.Cells[iRow + 4, 3], worksheet.Cells[iRow + 4, 3]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;

                // The cash-received line sits directly under the refund row, with no empty row
                // between.
                worksheet.Cells[iRow + 5, 1] = "实收现金";
                worksheet.Cells[iRow + 5, 2] = ret.basePlatformResponseData.baseMapResponse.income;
                worksheet.get_Range(worksheet.Cells[iRow + 5, 2], worksheet.Cells[iRow + 5, 2]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;

                // Only the file name is given; every other SaveAs option is passed as Missing and
                // left to Excel.
                workbook.SaveAs(filePath, missing, missing, missing, missing, missing, missing, missing, missing, System.Reflection.Missing.Value);
            }
            finally
            {
                // Close(false) discards changes without a prompt. If SaveAs ran, the file is
                // already on disk; if an exception came first, nothing is saved.
                if (workbook != null)
                    workbook.Close(false, missing, missing);
                // Quit closes the interop session started above. Only the application object is
                // released explicitly here; the others wait until they are collected.
                xlApp.Quit();
                // ReleaseComObject applies only to a runtime-callable wrapper, which IsComObject
                // checks first.
                if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
            }
        }

        /// <summary>
        /// A click on an empty part of the panel refocuses it, as Load does.
        /// </summary>
        private void plMain_Click(object sender, EventArgs e)
        {
            plMain.Focus();
        }       

        /// <summary>
        /// Clicks landing on the statement text are sent to the same panel refocusing.
        /// </summary>
        private void lb1_Click(object sender, EventArgs e)
        {
            plMain.Focus();
        }
    }
}
