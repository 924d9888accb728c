/*
 * Runs the SolvaLin Business API and several of its WinForms screens against a local CloudServer
 * that the static constructor seeds and starts once per test class. Each test calls Register
 * first, which rewrites the config file the library reads and builds a fresh Business. The
 * server's cards, orders and stored goods, its Received request log and the static GlobalResource
 * values persist from test to test. Last reads that request log to check what the library sent.
 * ClosingOthers, and a timer in the export test, close the modal dialogs that button clicks raise
 * so the calls return.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using CloudStandIn;
using SolvaLin;
using SolvaLin.Command;
using SolvaLin.Global;
using SolvaLin.Init;
using SolvaLin.Model;
using Xunit;

namespace SolvaLin.Tests
{
    public class BusinessTests
    {
        /// <summary>
        /// Base address the library is pointed at; Register writes it as ServerUrl unless a test
        /// passes another URL.
        /// </summary>
        static readonly string Url;

        /// <summary>
        /// All Settings entries are filled before Start(0), and Url is read from BaseUrl only after
        /// the start, when the address is known.
        /// </summary>
        static BusinessTests()
        {
            CloudServer.Settings["SolvaLinKeys"] = "K1";
            CloudServer.Settings["SolvaLinUsers"] = "0001:123";
            CloudServer.Settings["SolvaLinRights"] = "memberBusiness,rechargeMoney";
            // Cards C88 and C89 are the ones the card query, top-up, export and pick-up tests use;
            // the unseeded C00 is the not-found case.
            CloudServer.Settings["SolvaLinCards"] = "C88:13800000088:张三:50:10,C89:13800000089:李四:0:0";
            CloudServer.Settings["kzParam.payPrintPage"] = "1";
            CloudServer.Settings["SolvaLinShopName"] = "一号店";
            CloudServer.Settings["SolvaLinMallOrders"] = "E1:M1";
            CloudServer.Settings["SolvaLinStoredGoods"] = "C89:G1:2";
            CloudServer.Settings["SolvaLinGoods"] = "G1:绿茶:T1:B1:12.5";
            CloudServer.Start(0);
            Url = CloudServer.BaseUrl + "solvalin/";
        }

        /// <summary>KzUser.config beside SolvaLin.dll, as the register keeps it.</summary>
        static Business Register(string key = "K1", string url = null)
        {
            // The whole file is rewritten before new Business() is built, so a test's own key or
            // URL lasts only until the next Register. Shop S1 and terminal T1 here are the values
            // later asserts look for in the sent JSON.
            File.WriteAllText(InitConfig.ConfigPath, $@"<configuration>
  <User><Key>{key}</Key><MerchantId>M1</MerchantId><ShopId>S1</ShopId><TerminalNo>T1</TerminalNo><POSPRINTER>1</POSPRINTER><IsReturnTicket>1</IsReturnTicket><IsSupportAllReturnKz>0</IsSupportAllReturnKz></User>
  <Base><Log>0</Log><ServerUrl>{url ?? Url}</ServerUrl></Base>
</configuration>");
            return new Business();
        }

        /// <summary>
        /// The trailing space keeps one call name from matching a longer name that starts with it.
        /// Enumerable.Last throws if no matching request was received.
        /// </summary>
        static string Last(string call) => CloudServer.Received.Last(r => r.Contains("/solvalin/" + call + " "));

        /// <summary>Runs job while a timer closes every form but keep (the message boxes that it raises); true if one was closed.</summary>
        static bool ClosingOthers(Form keep, Action job)
        {
            // The Forms timer only ticks while a message loop runs, which a modal dialog opened by
            // job provides. Every 200 ms it closes all open forms except keep, and disposing it
            // after job returns stops it.
            var closed = false;
            using (var ok = new Timer { Interval = 200 })
            {
                ok.Tick += (s, e) => { foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m != keep).ToList()) { closed = true; m.Close(); } };
                ok.Start();
                job();
            }
            return closed;
        }

        [Fact]
        public void LoginSetsOperatorRightsAndShopSettings()
        {
            var ret = Register().Login(new ShopUserLogin { keyt = "K1", loginId = "0001", loginPwd = "123" });
            Assert.Equal("200", ret.resultCode);
            Assert.Equal("0001", GlobalResource.OperId);
            Assert.Equal("一号店", GlobalResource.ShopName);
            Assert.Equal("1", GlobalResource.memberBusiness);
            // quickClear is not in the seeded rights list, so it stays null while memberBusiness
            // reads "1".
            Assert.Null(GlobalResource.quickClear);
            Assert.Equal("1", GlobalResource.POSPRINTER);
            // A successful login writes a FirstLogin element back into the same config file.
            Assert.Contains("<FirstLogin>", File.ReadAllText(InitConfig.ConfigPath));
            Assert.Equal("500", Register().Login(new ShopUserLogin { keyt = "K1", loginId = "0001", loginPwd = "x" }).resultCode);
        }

        [Fact]
        public void MemberCardQuerySendsTheRegistersIdentity()
        {
            var bs = Register();
            var ret = bs.MemberBusinessGetCardInfo("C88", false, 1);
            Assert.Equal("200", ret.resultCode);
            var sent = Last("MemberBusinessGetCardInfo");
            Assert.Contains("\"darkCode\":\"C88\"", sent);
            Assert.Contains("\"shopId\":\"S1\"", sent);
            // An unseeded card number gets 404 from the same Business instance.
            Assert.Equal("404", bs.MemberBusinessGetCardInfo("C00", false, 1).resultCode);
        }

        [Fact]
        public void CounterTopUpRaisesTheBalanceTheCardQueryReads()
        {
            var bs = Register();
            var top = bs.RechargeComfirm("C88", new System.Collections.Generic.List<RechargeConfirmInfo> { new RechargeConfirmInfo { payMode = "1", money = "30" } }, "t");
            Assert.Equal("80.00", top.basePlatformResponseData.baseMapResponse.moneyAfter);
            // A second query that reads the new balance shows the server keeps the top-up instead
            // of only echoing it.
            Assert.Equal("80.00", bs.MemberBusinessGetCardInfo("C88", false, 1).basePlatformResponseData.baseMapResponse.cardInfoBean.fMoney);
        }

        [Fact]
        public void RechargeIsAnsweredUnpaid()
        {
            var ret = Register().RechargePay("C88", "100", "m1", "a1", "t");
            Assert.Equal("300", ret.resultCode);
            Assert.Contains("\"rechargeMoney\":\"100\"", Last("RechargePay"));
        }

        [Fact]
        public void SettleAndReturnFollowTheStoredPayment()
        {
            var bs = Register();
            // With no payment stored for P1, settling gives 404, but the request is still sent and
            // carries the terminal as KzterminalNo.
            Assert.Equal("404", bs.SettleOrCancel(new Completion { operFlg = "1", paySeq = "P1" }).resultCode);
            Assert.Contains("\"KzterminalNo\":\"T1\"", Last("CompletePayment"));
            // StartPay on a separate PaymentMethod stores P2 on the server, so settle and return
            // for P2 then get 300 instead of 404.
            Assert.Equal("300", new PaymentMethod().StartPay(new Order { fOrderNum = "P2", payFee = 5 }).resultCode);
            Assert.Equal("300", bs.SettleOrCancel(new Completion { operFlg = "1", paySeq = "P2" }).resultCode);
            Assert.Equal("300", bs.ReturnedPurchase(new GoodsReturn { paySeq = "P2" }).resultCode);
            Assert.Equal("404", bs.CancelSettle(new Settlement { keyt = "K1" }).resultCode);
        }

        [Fact]
        public void GoodsStorageLooksUpTheOrderItIsSent()
        {
            var bs = Register();
            Assert.Equal("404", bs.GetStorageCardList("S9").resultCode);
            new PaymentMethod().StartPay(new Order { fOrderNum = "S10", payFee = 5 });
            // S9 was never paid and gets 404; S10 gets 300 once StartPay has stored it.
            Assert.Equal("300", bs.GetStorageCardList("S10").resultCode);
        }

        [Fact]
        public void MallOrderIsPickedUpOnceUntilRevoked()
        {
            var bs = Register();
            var code = new Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail { extractingCode = "E1" };
            // Extracting code E1 resolves to mall order M1 as seeded in SolvaLinMallOrders.
            Assert.Equal("M1", bs.QuerySelfDeliveryOrderInfoByExtractingCode(code).basePlatformResponseData.baseMapResponse.fOrderNumber);
            Assert.Equal("200", bs.DelSelfDeliveryOrderInfo(code).resultCode);
            // A second pick-up of the same code gets 300, and after the revoke of M1 a pick-up
            // gets 200 again.
            Assert.Equal("300", bs.DelSelfDeliveryOrderInfo(code).resultCode);
            Assert.Equal("200", bs.MallSelfDeliveryOrderRevokeServlet(new Model.Professional.MallSelfDeliveryOrderRevokeSend { kzPaySeq = "M1" }).resultCode);
            Assert.Equal("200", bs.DelSelfDeliveryOrderInfo(code).resultCode);
        }

        [Fact]
        public void StoredGoodsArePickedOffTheCardOnce()
        {
            var bs = Register();
            // C89 carries one stored item, G1, whose name comes from the SolvaLinGoods entry.
            var goods = bs.GetPickUpstorageCardInfo("C89").basePlatformResponseData.baseMapResponse.PickUpcardList;
            Assert.Equal("绿茶", goods.Single().fGoodsName);
            Assert.Equal("200", bs.PickUpGoods(goods, "t").resultCode);
            Assert.Empty(bs.GetPickUpstorageCardInfo("C89").basePlatformResponseData.baseMapResponse.PickUpcardList);
            // The same list sent again after the card was emptied gets 300.
            Assert.Equal("300", bs.PickUpGoods(goods, "t").resultCode);
        }

        [Fact]
        public void RefundFillsTimeAndTerminal()
        {
            var ret = Register().ReturnedPurchase(new GoodsReturn());
            Assert.Equal("404", ret.resultCode);
            // An empty GoodsReturn still goes out with a 14-digit time, so the library fills the
            // time itself.
            Assert.Matches("\"time\":\"\\d{14}\"", Last("ReturnGood"));
        }

        [Fact]
        public void ReportsQueryTheShiftOfThisTerminal()
        {
            var bs = Register();
            // The date arguments are sent unchanged as startTime.
            Assert.Equal("200", bs.ShopCheckMoney("20260101", "20260102").resultCode);
            Assert.Contains("\"startTime\":\"20260101\"", Last("ShopCheckMoney"));
            Assert.Equal("200", bs.SalesCashCheck().resultCode);
        }

        [Fact]
        public void ServerUnavailableGives001AndUnknownKeyIsNamed()
        {
            // Port 1 on loopback is not the CloudServer's address. The failed connection is
            // reported through logicCode 001 and resultMsg, not as an exception.
            var down = Register(url: "http://127.0.0.1:1/solvalin/").MemberBusinessGetCardInfo("C88", false, 1);
            Assert.Equal("001", down.logicCode);
            Assert.Equal("服务器不可用", down.resultMsg);
            // An unregistered key gives the same logicCode 001 with a different message.
            var login = Register("BAD").Login(new ShopUserLogin { keyt = "BAD", loginId = "0001", loginPwd = "123" });
            Assert.Equal("001", login.logicCode);
            Assert.Equal("密钥未注册或不存在！", login.resultMsg);
        }

        [Fact]
        public void FacadeStringFormPaysThePendingOrderInYuan()
        {
            Register();
            var pm = new PaymentMethod();
            // The first amount, 2500, shows up as payFee 25.0 in the PosPayment body: 2500 / 100 =
            // 25.
            pm.AddOrder("op", "0001", "C88", "n", "p", 2500, 3000, "O1", "W1", "K1", "D1", "", "", "1");
            // The out-string form joins resultCode and message with a backslash, so the expected
            // value is the C# literal "300\\未支付".
            pm.StartPay(out var ret);
            Assert.Equal("300\\未支付", ret);
            Assert.Contains("\"payFee\":25.0", Last("PosPayment"));
        }

        [Fact]
        public void PosTongActivationSavesTheCodesWithTheCloudsToken()
        {
            // The token from QueryUnionTokenServlet is passed straight to the form, which uses it
            // when saving.
            var token = Register().QueryUnionTokenServlet().basePlatformResponseData.baseMapResponse.accessToken;
            var f = new SolvaLin.KzPay.PosTongPeizhi(token);
            // tbPosMer, tbPosTermi and btnOK are private fields, so reflection is used to fill
            // them and click OK.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((TextBox)typeof(SolvaLin.KzPay.PosTongPeizhi).GetField("tbPosMer", flags).GetValue(f)).Text = "898";
            ((TextBox)typeof(SolvaLin.KzPay.PosTongPeizhi).GetField("tbPosTermi", flags).GetValue(f)).Text = "T01";
            // The form is shown modelessly, so PerformClick runs on this thread while
            // ClosingOthers closes any message box the OK handler opens.
            f.Show();
            ClosingOthers(f, ((Button)typeof(SolvaLin.KzPay.PosTongPeizhi).GetField("btnOK", flags).GetValue(f)).PerformClick);
            Assert.Equal("00", f.resultSucc.errCode);
            // The entered merchant code ends up in GlobalResource.NewUserConfig under
            // MERCHANTCODE.
            Assert.Equal("898", GlobalResource.NewUserConfig["MERCHANTCODE"]);
        }

        [Fact]
        public void GoodsReturnShellStaysOnTheCodeOfAnUnknownMallOrder()
        {
            Register();
            // Single() calls below assume UCPickupGoods has exactly one TextBox and one Button,
            // and that plMain holds exactly one UCPickupGoods.
            using (var shell = new GoodsReturnForm(1))
            {
                shell.Show();
                var panel = shell.Controls.Find("plMain", true)[0];
                var start = panel.Controls.OfType<UCPickupGoods>().Single();
                start.Controls.OfType<TextBox>().Single().Text = "E123";
                ClosingOthers(shell, start.Controls.OfType<Button>().Single().PerformClick);
                Assert.Contains("\"extractingCode\":\"E123\"", Last("QuerySelfDeliveryOrderInfoByExtractingCode"));
                // plMain still shows the same input control first, so an unknown code does not
                // move the shell on.
                Assert.Same(start, panel.Controls[0]);
            }
        }

        [Fact]
        public void WeChatCheckWhosePictureFailsSaysSoAndCanRefresh()
        {
            Register();
            // UTF8 is needed for the nickname to reach the server intact. The head image URL
            // points at a path that does not serve a picture.
            using (var wc = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                wc.UploadString(Url + "wechatScan/S1/T1", "{\"fOpenId\":\"o1\",\"fNickname\":\"小明\",\"fHeadimgurl\":\"" + Url + "nopicture\"}");
            using (var f = new WeChatInfoChcekForm())
            {
                var refresh = f.Controls.Find("btnRefresh", true)[0];
                var told = ClosingOthers(f, () =>
                {
                    f.Show();
                    // Polls for up to 100 × 50 ms = 5 s, pumping messages with DoEvents, until the
                    // form enables its refresh button.
                    for (int i = 0; i < 100 && !refresh.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                });
                Assert.True(refresh.Enabled);
                // told is true only if ClosingOthers closed a message box while the form was
                // loading.
                Assert.True(told);
                Assert.False(f.Controls.Find("btnOK", true)[0].Enabled);
            }
        }

        [Fact]
        public void OrderInfoAndShiftCheckShowTheirData()
        {
            Register();
            // goodsList = { ... } adds to a list the Order already holds; it does not assign a new
            // one.
            using (var f = new OrderInfo(new Order { orderPrice = 12.5, payFee = 10, goodsList = { new Good { goodsName = "茶" } } }))
            {
                f.Show();
                Application.DoEvents();
                // The private label shows orderPrice 12.5 as the text "12.5".
                Assert.Equal("12.5", ((Label)typeof(OrderInfo).GetField("lborderPrice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).Text);
            }
            using (var host = new Form())
            {
                var uc = new UCSalesCheck();
                host.Controls.Add(uc);
                host.Show();
                // Showing UCSalesCheck is enough to make it request SalesCashCheck. The loop waits
                // up to 50 × 50 ms = 2.5 s for that request to reach the server log.
                for (int i = 0; i < 50 && !CloudServer.Received.Any(r => r.Contains("/SalesCashCheck ")); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Application.DoEvents();
                Assert.Contains(CloudServer.Received, r => r.Contains("/SalesCashCheck "));
            }
        }

        [Fact]
        public void SalesCheckExportWritesTheShiftsFigures()
        {
            var bs = Register();
            GlobalResource.OperId = "0002";
            // The two lines give the asserted figures: two recharges, one of 20.00 under the
            // second pay mode, and 30 + 20 = 50.00 in the third asserted row.
            bs.RechargeComfirm("C89", new System.Collections.Generic.List<RechargeConfirmInfo> { new RechargeConfirmInfo { payMode = "现金", money = "30" }, new RechargeConfirmInfo { payMode = "微信", money = "20" } }, "t");
            // File.Delete throws if the directory is missing but not if only the file is, so the
            // directory is created first. Deleting the file makes the later read see only this
            // run's export.
            Directory.CreateDirectory("C:");
            File.Delete("C:/check.xlsx");
            using (var host = new Form())
            {
                var uc = new UCSalesCheck();
                host.Controls.Add(uc);
                host.Show();
                // Waits until the control has filled plMain before it clicks export.
                for (int i = 0; i < 50 && uc.Controls.Find("plMain", true)[0].Controls.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // The timer takes the first form other than host as the save dialog. It finds the
                // file-name box by its default text, types the path and clicks Save, then stops so
                // it acts only once.
                var save = new Timer { Interval = 300 };
                save.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != host);
                    if (dialog == null) return;
                    save.Stop();
                    All(dialog).OfType<ComboBox>().First(c => c.Text == "店员收银对账").Text = "C:/check.xlsx";
                    All(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                };
                save.Start();
                ((Button)uc.Controls.Find("btnExport", true)[0]).PerformClick();
                save.Dispose();
            }
            // Read as plain text because the export is XML spreadsheet markup, as the ss:Type
            // attributes asserted below show.
            var sheet = File.ReadAllText("C:/check.xlsx");
            Assert.Contains("<Data ss:Type=\"String\">充值会员卡笔数</Data></Cell><Cell ss:Index=\"2\" ss:StyleID=\"R\"><Data ss:Type=\"String\">2</Data>", sheet);
            Assert.Contains("<Data ss:Type=\"String\">微信</Data></Cell><Cell ss:Index=\"2\" ss:StyleID=\"R\"><Data ss:Type=\"String\">1</Data></Cell><Cell ss:Index=\"3\" ss:StyleID=\"R\"><Data ss:Type=\"String\">20.00</Data>", sheet);
            Assert.Contains("<Data ss:Type=\"String\">实收现金</Data></Cell><Cell ss:Index=\"2\" ss:StyleID=\"R\"><Data ss:Type=\"String\">50.00</Data>", sheet);
        }

        /// <summary>
        /// Depth-first list of every nested control, needed because the dialog's combo box and
        /// button are not its direct children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
