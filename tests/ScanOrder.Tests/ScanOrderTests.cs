/*
 * Runs the helper as installed and drives it the way the cloud does. Static fields initialise in
 * textual order. Db starts the SQL Server process, MainWindow writes the settings and runs
 * Program.Main until its first window shows, and Shop registers and activates the shop on first
 * use through FrmWXScanCodeSetting. Client starts a MassTransit bus on first use. Ask wraps a
 * request in a DES-encrypted header of shop id, auth code and expiry. It sends the request to the
 * queue named by the shop's AutoCode and parses the RMQResponse JSON. Scalar and Proc read and
 * write the database directly. The registered shop, both buses and the database are shared by
 * every test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Assistant.Kernel;
using Assistant.ScanOrder.BLL;
using Assistant.ScanOrder.RequestService;
using Assistant.ScanOrderHelper;
using Assistant.ScanOrderHelper.BLL;
using Assistant.ScanOrderHelper.Common;
using CloudStandIn;
using MassTransit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RequestService;
using Xunit;

namespace ScanOrder.Tests
{
    /// <summary>
    /// The helper as it runs: Program.Main against the SQL Server and cloud stand-ins, the shop registered and
    /// activated through the main window, and the cloud's requests sent to the shop's queue on the local RabbitMQ.
    /// </summary>
    public class ScanOrderTests
    {
        /// <summary>
        /// The registration mobile; Register later uses it as the key into ScanOrderApi.Shops.
        /// </summary>
        const string Tel = "13900000008";
        /// <summary>
        /// Static initialisers run in textual order, so Db is set before Start reads it when it
        /// builds the settings file.
        /// </summary>
        static readonly string Db = StartDatabase();
        static readonly string MainWindow = Start();
        /// <summary>
        /// Lazy makes registration happen once, for whichever test touches Shop first; every later
        /// test reuses that shop and its keys.
        /// </summary>
        static readonly Lazy<ScanOrderApi.Shop> Shop = new Lazy<ScanOrderApi.Shop>(Register);
        /// <summary>
        /// The client bus is started once on first use and is not stopped anywhere in this class.
        /// </summary>
        static readonly Lazy<IBusControl> Client = new Lazy<IBusControl>(() => { var b = BusCreator.CreateBus(); b.Start(); return b; });
        /// <summary>
        /// Register fills this from lblState after activation, and one test checks it.
        /// </summary>
        static string stateText;

        /// <summary>
        /// The SQL Server stand-in in its own process: in this one, its SQLite (Mono.Data.Sqlite) and the helper's
        /// System.Data.SQLite would share the sqlite3 symbols.
        /// </summary>
        static string StartDatabase()
        {
            // The executable is run under mono with the argument "0", and its standard output is
            // redirected so the first line can be read below.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServerStandIn.exe") + "\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
            // Both handlers kill the process, so it does not outlive the test process however the
            // run ends.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => p.Kill();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => p.Kill();
            // ReadLine blocks until the process prints its first line; the connection string is
            // whatever follows the fixed prefix, and a shorter line makes Substring throw.
            return p.StandardOutput.ReadLine().Substring("SQL Server stand-in listening: ".Length);
        }

        /// <summary>
        /// Runs a on a new STA thread, which Windows Forms needs, and waits for it; an exception is
        /// caught there and rethrown on the caller wrapped as "UI thread", so test failures
        /// surface.
        /// </summary>
        static void Sta(Action a)
        {
            Exception error = null;
            var t = new Thread(() => { try { a(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("UI thread", error);
        }

        /// <summary>Writes the settings one folder above the exe, as an installed helper has them, and runs Program.Main until its main window is shown.</summary>
        static string Start()
        {
            CloudServer.Start(0);
            var db = new SqlConnectionStringBuilder(Db);
            // The trailing separator is trimmed first; otherwise GetParent would answer the exe's
            // own folder rather than the one above it.
            string up = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).FullName;
            // The settings hold branch type 0, the fixture's server, database and user with an
            // empty password, the CloudServer URL without its trailing slash, and the RabbitMQ
            // queue URI.
            File.WriteAllText(Path.Combine(up, "Assistant.Client.xml"), $@"<AssistantClient><BranchType>0</BranchType><DbServer>{db.DataSource}</DbServer>
<DbName>{db.InitialCatalog}</DbName><DbUser>{db.UserID}</DbUser><DbPwd></DbPwd><ProductName>isscyms3</ProductName>
<ScanOrderServerURL>{CloudServer.BaseUrl.TrimEnd('/')}</ScanOrderServerURL><ScanOrderMqUri>rabbitmq://127.0.0.1/diancan</ScanOrderMqUri></AssistantClient>");
            File.WriteAllText(Path.Combine(up, "clientcfg.ini"), "[Environment]\r\nIsSMTest=false\r\n");
            // Removing wxsfcfg.db makes the helper start without configuration from an earlier
            // run; File.Delete does nothing when the file is absent.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wxsfcfg.db"));
            string shown = null;
            // On each idle moment, the first open form is recorded as "TypeName:Caption" and
            // closed, so Main can finish and Start can return what was shown.
            EventHandler idle = (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (f != null) { shown = f.GetType().Name + ":" + f.Text; f.Close(); }
            };
            Sta(() =>
            {
                Application.Idle += idle;
                // Main is non-public, so it is found by reflection with NonPublic and invoked with
                // an empty argument array.
                typeof(ScanOrderAppContext).Assembly.GetType("Assistant.ScanOrderHelper.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
                Application.Idle -= idle;
            });
            return shown;
        }

        /// <summary>Registers the shop and activates it with the SMS code through the window's own buttons.</summary>
        static ScanOrderApi.Shop Register()
        {
            Sta(() =>
            {
                // A fresh window is created here, separate from the one Main showed and closed.
                using (var f = new FrmWXScanCodeSetting())
                {
                    f.Show();
                    f.Controls["txtTel"].Text = Tel;
                    f.Controls["txtUserName"].Text = "店长";
                    f.Controls["txtPwd"].Text = "pw&123";
                    ((Button)f.Controls["btnReg"]).PerformClick();
                    // The SMS code is read from the ErrorInfo field of the cloud's
                    // verification-code URL, which lets activation be completed without a phone.
                    string sms = JObject.Parse(CommFunc.InovkeQuery("", new ScanBarcodeManage().GetViladCodeURL(Tel), "get"))["ErrorInfo"].ToString();
                    f.Controls["txtCode"].Text = sms;
                    ((Button)f.Controls["btnActive"]).PerformClick();
                    stateText = f.Controls["lblState"].Text;
                    f.Close();
                }
            });
            // The cloud's record for this mobile carries the shop id, auth code, RSA modulus and
            // keys, and the password that the other tests use.
            return ScanOrderApi.Shops[Tel];
        }

        /// <summary>The cloud's request for Assistant.ScanOrder.BLL.{cls}.{action}, delivered on the shop's queue; answers the response JSON.</summary>
        static JObject Ask(string cls, string action, object data, string authCode = null, int timeoutSeconds = 60)
        {
            var shop = Shop.Value;
            authCode = authCode ?? shop.AutoCode;
            // The header is shop id, auth code and expiry joined by '\n' and DES-encrypted; with
            // timeoutSeconds of -60 the expiry is a minute in the past.
            string head = DESEncrypt.Encrypt(shop.Shopid + "\n" + authCode + "\n" + DateTime.Now.AddSeconds(timeoutSeconds).ToString("yyyy-MM-dd HH:mm:ss"));
            string json = JsonConvert.SerializeObject(new { ShopID = shop.Shopid, AuthCode = authCode, request_data = head, Data = data });
            // The queue is named after the shop's own AutoCode even when authCode is overridden,
            // so a request with a wrong code still reaches the shop and is refused there.
            var client = Client.Value.CreateRequestClient<IRMQRequest>(new Uri("queue:" + shop.AutoCode), RequestTimeout.After(s: 60));
            // Result blocks until the shop answers or the 60 second request timeout throws.
            var answer = client.GetResponse<RMQResponse>(new RMQRequest { ClassName = cls, ActionName = action, JStr = json, Timestamp = DateTime.Now }).Result;
            return JObject.Parse(answer.Message.JStr);
        }

        static object Scalar(string sql, params object[] args) => new SqlConnection(Db).Using(c =>
        {
            c.Open();
            var cmd = new SqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@" + i, args[i]);
            return cmd.ExecuteScalar();
        });

        [Fact]
        public void StartReachesTheMainWindowAndTheDongleCheckRefuses()
        {
            // MainWindow holds the first window's type name and caption as recorded by the Idle
            // handler.
            Assert.Equal("FrmWXScanCodeSetting:扫码点餐助手", MainWindow);
            Assert.Equal("001", SqlEnvironment.BranchNo);
            // InitSucess is false here, which is the dongle refusal that the write tests expect.
            Assert.False(IssO2O.InitSucess);
        }

        [Fact]
        public void RegistrationThroughTheWindowActivatesTheShopAndStartsItsBus()
        {
            var shop = Shop.Value;
            DataRow cfg = ConfigBll.SelectCfg().Rows[0];
            // The stored configuration row must hold the registration mobile, shop id, auth code,
            // active flag "1", modulus and public key, in that column order.
            Assert.Equal(new[] { Tel, shop.Shopid, shop.AutoCode, "1", shop.Modn, shop.PubKey },
                new[] { "shop_user_id", "shop_id", "auth_code", "active", "modn", "pub_key" }.Select(c => cfg[c].ToString()));
            Assert.NotNull(ScanOrderAppContext.Bus);
            Assert.Contains("已激活", stateText);
            Assert.Contains("已连接 " + shop.AutoCode, stateText);
            Assert.Equal("pw&123", shop.PassWord);
        }

        [Fact]
        public void TablesAreReadThroughTheBus()
        {
            var rsp = Ask("TableInfo", "GetTable", new { });
            Assert.Equal(1, (int)rsp["Code"]);
            Assert.Equal(new[] { "A01", "A02", "B01" }, rsp["Data"]["lstData"].Select(t => (string)t["table_no"]));
        }

        [Fact]
        public void DishOrderWriteAnswersTheDongleRefusal()
        {
            var shop = Shop.Value;
            // The dish line is RSA-encrypted with the shop's modulus and private key, as the cloud
            // sends it.
            string cipher = RsaHelper.EncryptString(shop.Modn, shop.PriKey, "D0001\n58.00\n1");
            var rsp = Ask("OrderDish", "Write", new { master = new { branchno = "001", tableno = "A01", request_data = cipher }, lstData = new object[0] });
            Assert.Equal(0, (int)rsp["Code"]);
            // The write is answered with Code 0 and the initialisation message because InitSucess
            // is false.
            Assert.Equal("IssO2O初始化未成功，请重新打开助手！", (string)rsp["Message"]);
        }

        /// <summary>Puts an order on the cloud stand-in for the shop, with one 宫保鸡丁 at 38.</summary>
        static string Post(ScanOrderApi.Shop shop, string prefix, string memo = "")
        {
            // The Ticks suffix keeps order numbers unique across runs against the same database.
            string orderno = prefix + DateTime.Now.Ticks;
            // The order's total_cost of 40 differs from its single 38 line, so the tests can tell
            // line amounts from order totals.
            new WebClient { Encoding = System.Text.Encoding.UTF8 }.UploadString(CloudServer.BaseUrl + "OperAtion/Order", JsonConvert.SerializeObject(new
            {
                master = new { shopid = shop.Shopid, branchno = "001", orderno, tableno = "A02", total_cost = 40m, personnum = 2, state = "0", operdate = DateTime.Now, memo },
                details = new[] { new { shopid = shop.Shopid, itemno = "0000001", item_name = "宫保鸡丁", ordernum = 1m, saleprice = 38m, operdate = DateTime.Now } }
            }));
            return orderno;
        }

        /// <summary>A downloaded order is listed for its table and cancelled; one that Order.Write put on a bill (its header written
        /// as OrderDish.Write does behind the dongle check) reads used, and its cancel is refused.</summary>
        [Fact]
        public void DownloadedOrderIsListedForItsTableThenCancelledThroughTheBusUnlessABillHoldsIt()
        {
            var shop = Shop.Value;
            // Three orders are posted; the third memo contains a double quote, which must survive
            // download and storage unchanged.
            string orderno = Post(shop, "C"), held = Post(shop, "H"), quoted = Post(shop, "Q", "12\" 披萨少辣");
            // All three posted orders are downloaded in one call, which answers 3.
            Assert.Equal(3, CommFunc.ScanBarCodeDownOrder());
            Assert.Equal("12\" 披萨少辣", Scalar("select memo from wxsf_order_dish where orderno = @0", quoted));
            var listed = Ask("Order", "BillnoOpentableReturn", new { tableNo = "A02" })["Data"]["lstData"].Single(l => (string)l["orderno"] == orderno);
            // num_amt is the line amount of 38, not the order total of 40.
            Assert.Equal(38m, (decimal)listed["num_amt"]);
            // Cancel takes the order number RSA-encrypted in request_data.
            var rsp = Ask("Order", "Cancel", new { request_data = RsaHelper.EncryptString(shop.Modn, shop.PriKey, orderno) });
            Assert.Equal(1, (int)rsp["Code"]);
            // After the cancel, the stored state reads "2", and Query answers the same status.
            Assert.Equal("2", Scalar("select state from wxsf_order_dish where orderno = @0", orderno));
            Assert.Equal("2", (string)Ask("Order", "Query", new { orderno })["Data"]["order_status"]);

            var now = DateTime.Now;
            // This writes held's header directly, as OrderDish.Write would after the dongle check;
            // the parameter names come from the anonymous object's properties.
            Proc("pr_wxsf_order_dish_write_mid_soh", new { shopid = shop.Shopid, branchno = "001", openid = "o1", orderno = held, total_cost = 38m, memo = "",
                operdate = now, tableorderno = "", tableno = "A02", state = "0", deliverdate = now, payflag = "0", paymode = "", wxpayno = "", upflag = "0",
                old_orderno = "", online_payno = "" });
            // Order.Write then puts held's line on a bill, after which the order no longer appears
            // among the table's open orders.
            var write = Ask("Order", "Write", new { lstData = new[] { new { shopid = shop.Shopid, orderno = held, itemno = "0000001", item_name = "宫保鸡丁",
                ordernum = 1m, saleprice = 38m, saleprice_org = 38m, suitflag = "N", operdate = now.ToString("yyyy-MM-dd HH:mm:ss") } } });
            Assert.Equal("落单成功", (string)write["Data"]["return_message"]);
            Assert.DoesNotContain(Ask("Order", "BillnoOpentableReturn", new { tableNo = "A02" })["Data"]["lstData"], l => (string)l["orderno"] == held);
            rsp = Ask("Order", "Cancel", new { request_data = RsaHelper.EncryptString(shop.Modn, shop.PriKey, held) });
            // A cancel for an order that a bill holds is refused, and its status stays "1".
            Assert.Equal("此单已被使用", (string)rsp["Message"]);
            Assert.Equal("1", (string)Ask("Order", "Query", new { orderno = held })["Data"]["order_status"]);
        }

        /// <summary>Runs a POS procedure as 002's order writes do, with the properties of <paramref name="args"/> as its parameters.</summary>
        static DataTable Proc(string name, object args)
        {
            var db = new Assistant.ScanOrder.DAL.DbUtility(Db);
            var cmd = db.GetStoredProcCommond(name);
            // Each property becomes an input parameter named after it; decimal, int and DateTime
            // map to their DbType, and every other type is sent as String.
            foreach (var p in args.GetType().GetProperties())
                db.AddInParameter(cmd, "@" + p.Name, p.PropertyType == typeof(decimal) ? DbType.Decimal : p.PropertyType == typeof(int) ? DbType.Int32
                    : p.PropertyType == typeof(DateTime) ? DbType.DateTime : DbType.String, p.GetValue(args));
            return db.ExecuteDataTable(cmd);
        }

        /// <summary>OrderTakeout.Write's writes behind the dongle check, called directly (a line's check text comes from the dongle,
        /// so it goes empty): the POS takes the order in once it has lines, and only once.</summary>
        [Fact]
        public void TakeoutOrderBehindTheDongleCheckIsTakenInOnceItHasLines()
        {
            string orderno = "T" + DateTime.Now.Ticks;
            var now = DateTime.Now;
            // The header is written without lines, so the first processing call below answers that
            // the order has no dishes.
            Proc("pr_wxsf_order_takeout_write_mid", new { shopid = "S", branchno = "001", openid = "o1", orderno, total_cost = 38m, address = "示例路3号",
                orderman = "王", telephone = "13900000001", telephone1 = "", memo = "", operdate = now, state = "0", deliverdate = now.AddMinutes(30), payflag = "1",
                paymode = "1", wxpayno = "wx1", upflag = "0", userno = "", memberno = "", card_remain = 0m, card_point = 0m, point = 0m });
            // The procedure answers a row whose column 0 is a flag and column 1 a message.
            Assert.Equal("订单没有菜品", Proc("pr_wxsf_order_takeout_proc_mid", new { orderno }).Rows[0][1]);
            Proc("pr_wxsf_order_detail_write_mid", new { shopid = "S", openid = "o1", orderno, itemno = "0000001", item_name = "宫保鸡丁", ordernum = 1m,
                item_unit = "份", item_spec = "", saleprice = 38m, saleprice_org = 38m, type = "", add_suit = 0m, suitflag = "N", suitno = "", special = "",
                operdate = now, sortno = 1, old_orderno = "", vch_chktext = "" });
            // With one line written, the first processing call takes the order in with flag "Y";
            // the next call only answers that the order was already taken.
            Assert.Equal("Y", Proc("pr_wxsf_order_takeout_proc_mid", new { orderno }).Rows[0][0]);
            Assert.Equal("外卖单[" + orderno + "]已接单", Proc("pr_wxsf_order_takeout_proc_mid", new { orderno }).Rows[0][1]);
        }

        [Fact]
        public void BossReportSumsTheDaysTakings()
        {
            // Type "1" sums the day: 2 orders, 10 people and 300 taken, so 300 / 10 = 30 per
            // person and 300 / 2 = 150 per order.
            var rsp = Ask("Boss", "Report", new { oper_type = "1", shopid = Shop.Value.Shopid, branchno = "001", sdt = "2026-12-01", edt = "2026-12-01" });
            var row = rsp["Data"]["lstData"][0];
            Assert.Equal(new[] { 2m, 10m, 300m, 30m, 150m }, new[] { "ordercount", "personcount", "incomecount", "averageconsume", "orderaverage" }.Select(c => (decimal)row[c]));
        }

        [Fact]
        public void BossReportRanksTheDishesSold()
        {
            // Type "2" ranks dishes by quantity, and itemnum 2 keeps the top two: 0000004 with 4
            // ranks 1, and 0000001 with 3 ranks 2.
            var rsp = Ask("Boss", "Report", new { oper_type = "2", shopid = Shop.Value.Shopid, branchno = "001", sdt = "2026-12-01", edt = "2026-12-01", itemnum = 2, item_type = "" });
            Assert.Equal(new[] { "0000004:4:1", "0000001:3:2" }, rsp["Data"]["lstData"].Select(r => r["item_no"] + ":" + (decimal)r["num"] + ":" + r["orderby"]));
        }

        [Fact]
        public void ItemsAndTheirStockAreReadThroughTheBus()
        {
            var one = Ask("Item", "Query", new { oper_type = "0", item_no = "0000003" });
            // item_price is read as text, so 12.5 must come back without trailing zeros.
            Assert.Equal(new[] { "酸梅汤", "饮品", "杯", "12.5" }, new[] { "item_name", "type_name", "item_unit", "item_price" }.Select(c => (string)one["Data"][c]));
            var cls = Ask("Item", "Query", new { oper_type = "2", item_clsno = "01" });
            Assert.Equal(new[] { "0000001", "0000004" }, cls["Data"]["lstData"].Select(i => (string)i["item_no"]));
            // The warning runs from an hour ago to an hour ahead, so 0000002 reads is_warn "1"
            // while 0000001, with no warning, reads "0".
            Scalar("insert into selrofen_u_dish_warn (ch_dishno, vch_spec, num_warn, num_sale, dt_operdate, dt_end, ch_state) values ('0000002', '', 3, 3, @0, @1, '1')",
                DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1));
            var stock = Ask("Item", "StockQuery", new { oper_type = "0", item_no_list = new[] { new { item_no = "0000001", item_spec = "" }, new { item_no = "0000002", item_spec = "" } } });
            Assert.Equal(new[] { "0", "1" }, stock["Data"]["lstData"].Select(i => (string)i["is_warn"]));
        }

        [Fact]
        public void OpenBillIsReadAndSettledThroughTheBus()
        {
            // The bill number is taken from the time to the second, so it is unique across runs.
            string bill = "B" + DateTime.Now.ToString("yyMMddHHmmss");
            Scalar("insert into selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost, dt_operdate) values (@0, 'B01', 50, @1)", bill, DateTime.Now);
            // The lines total 38 + 12 = 50, matching num_cost; the second line sells at 12 below
            // its original 12.5, and num_amt reads the selling price.
            Scalar("insert into selrofen_u_tmp_orderdish (ch_billno, ch_tableno, ch_dishno, num_num, num_price, num_price_org) values (@0, 'B01', '0000001', 1, 38, 38), (@0, 'B01', '0000003', 1, 12, 12.5)", bill);
            var get = Ask("Order", "Get", new { tableNo = "B01", ch_branchno = "001", qry_type = "0" });
            Assert.Equal(1, (int)get["Code"]);
            Assert.Equal(new[] { "宫保鸡丁:38", "酸梅汤:12" }, get["Data"]["lstData"].Select(d => d["vch_dishname"] + ":" + (decimal)d["num_amt"]));

            var pay = new { ch_branchno = "001", ch_billno = bill, ch_tableno = "B01", ch_paymodeno = "05", num_pay = 40m, vch_memberno = "", online_payno = "WX1", orderno = "O1", dt_operdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            // 40 alone falls short of the bill's 50, so settlement is refused.
            Assert.Equal("失败！付款金额不足", (string)Ask("Order", "SettleAccounts", new { lstData = new[] { pay } })["Message"]);
            // Paying 40 by one mode and 10 by another gives exactly 50; the checkout then records
            // 50, and the table no longer answers an open bill.
            var settled = Ask("Order", "SettleAccounts", new { lstData = new[] { pay, new { pay.ch_branchno, pay.ch_billno, pay.ch_tableno, ch_paymodeno = "01", num_pay = 10m, pay.vch_memberno, online_payno = "", pay.orderno, pay.dt_operdate } } });
            Assert.Equal(1, (int)settled["Code"]);
            Assert.Equal(50m, Convert.ToDecimal(Scalar("select num_realamount from selrofen_u_checkout_master where ch_billno = @0", bill)));
            Assert.Equal(0, (int)Ask("Order", "Get", new { tableNo = "B01", ch_branchno = "001", qry_type = "0" })["Code"]);
        }

        [Fact]
        public void TimerPushesDishWarningsToTheCloudAndMarksThemSent()
        {
            var shop = Shop.Value;
            Scalar("insert into selrofen_u_dish_warn (ch_dishno, vch_spec, num_warn, num_sale, dt_operdate, dt_end, ch_state) values ('0000003', '', 5, 2, '2026-12-01 10:00:00', '2026-12-01 22:00:00', '1')");
            // Counts upload records for the newest warning row, which is the one just inserted.
            string sent = "select count(1) from wxsf_dishwarn_up where int_flowID = (select max(int_flowID) from selrofen_u_dish_warn)";
            // Change(0, 120000) fires the push timer at once and then every two minutes; the loop
            // below polls for up to 150 × 200 ms = 30 s.
            ScanOrderAppContext.tmrPush.Change(0, 120000);
            for (int i = 0; i < 150 && Convert.ToInt32(Scalar(sent)) == 0; i++) Thread.Sleep(200);
            Assert.Equal(1, Convert.ToInt32(Scalar(sent)));
            string[] warn;
            // DishWarns is read under its own lock; each entry is decrypted and split on '\n', and
            // the last one for 0000003 is kept.
            lock (ScanOrderApi.DishWarns) warn = ScanOrderApi.DishWarns.Select(w => DESEncrypt.Decrypt(w).Split('\n')).Last(w => w[2] == "0000003");
            // ".00" is removed so the decimals 5.00 and 2.00 compare as "5" and "2".
            Assert.Equal(new[] { shop.Shopid, shop.AutoCode, "0000003", "", "5", "2" }, warn.Take(6).Select(v => v.Replace(".00", "")));
        }

        [Fact]
        public void MemberIsFoundByMobileThroughTheBus()
        {
            var rsp = Ask("Member", "GetIdByMobile", new { mobile = "13700000003" });
            Assert.Equal(1, (int)rsp["Code"]);
            var m = rsp["Data"]["lstData"].Single();
            Assert.Equal(new[] { "S0003", "孙七", "门店会员", "openid-s3" }, new[] { "card_id", "name", "type_name", "openid" }.Select(c => (string)m[c]));
        }

        [Fact]
        public void ChargeWithTheCardsPasswordRaisesTheBalanceThatBalanceQueryReads()
        {
            var shop = Shop.Value;
            // Each charge gets its own flow number; the password is RSA-encrypted into
            // request_data, and 50 is credited against 40 received.
            Func<string, JObject> charge = pwd => Ask("Member", "Charge", new { flow_no = "F" + DateTime.Now.Ticks, card_id = "S0003", oper_type = "0", amt = 50m,
                receipt_amt = 40m, request_data = RsaHelper.EncryptString(shop.Modn, shop.PriKey, pwd) });
            decimal before = (decimal)Ask("Member", "BalanceQuery", new { card_id = "S0003" })["Data"]["balance"];
            // The wrong password is refused, and the later checks show that it added nothing to
            // the balance.
            Assert.Equal("密码错误", (string)charge("1234")["Message"]);
            var rsp = charge("8888");
            Assert.Equal(1, (int)rsp["Code"]);
            // Only the second charge counts, so both the answer and a fresh BalanceQuery show the
            // opening balance plus 50.
            Assert.Equal(before + 50m, (decimal)rsp["Data"]["card_balance"]);
            Assert.Equal(before + 50m, (decimal)Ask("Member", "BalanceQuery", new { card_id = "S0003" })["Data"]["balance"]);
        }

        [Fact]
        public void GiftQueryLeavesOutTheGiftsNamed()
        {
            // Gifts named in expt_gift_no_array are left out, so listing without G01 leaves only
            // G02.
            var rsp = Ask("GiftGoods", "Query", new { expt_gift_no_array = "G01" });
            Assert.Equal(new[] { "G02" }, rsp["Data"]["lstData"].Select(g => (string)g["vg_no"]));
        }

        [Fact]
        public void UnknownCardIsAnsweredAsNoSuchMember()
        {
            var rsp = Ask("Member", "BalanceQuery", new { card_id = "X9999" });
            Assert.Equal(0, (int)rsp["Code"]);
            Assert.Equal("无此会员", (string)rsp["Message"]);
        }

        [Fact]
        public void DishWarningsArePushedAgainAfterASecondRegistrationRestartsTheBus()
        {
            Assert.NotNull(Shop.Value);
            Scalar("insert into selrofen_u_dish_warn (ch_dishno, vch_spec, num_warn, num_sale, dt_operdate, dt_end, ch_state) values ('0000004', '', 3, 1, '2026-12-01 10:00:00', '2026-12-01 22:00:00', '1')");
            // The bus is stopped, the configuration reloaded and the bus started again on an STA
            // thread; the push for the new warning must still arrive within the same 30 s polling
            // window.
            Sta(() => { ScanOrderAppContext.StopBus(); ScanOrderAppContext.InitConfigValue(); ScanOrderAppContext.StartBus(); });
            string sent = "select count(1) from wxsf_dishwarn_up where int_flowID = (select max(int_flowID) from selrofen_u_dish_warn)";
            for (int i = 0; i < 150 && Convert.ToInt32(Scalar(sent)) == 0; i++) Thread.Sleep(200);
            Assert.Equal(1, Convert.ToInt32(Scalar(sent)));
        }

        [Fact]
        public void SetShopIdIsAnsweredThroughTheBusAndStoresTheShopId()
        {
            // SetShopId answers Code 1 and stores the shop id in selrofen_wx_parameter under
            // wx_shopid.
            var rsp = Ask("MyShop", "SetShopId", new { });
            Assert.Equal(1, (int)rsp["Code"]);
            Assert.Equal(Shop.Value.Shopid, Scalar("select vch_value from selrofen_wx_parameter where vch_parameter = 'wx_shopid'"));
        }

        [Fact]
        public void UnknownClassOrActionWrongAuthCodeAndExpiredRequestAreAnsweredAsFailures()
        {
            // Unknown class and action names are answered with their full BLL paths; a wrong auth
            // code is answered as not activated, and an expiry in the past answers TIME OUT.
            Assert.Contains("[Assistant.ScanOrder.BLL.Nothing]不存在", (string)Ask("Nothing", "Query", new { })["Message"]);
            Assert.Contains("[Assistant.ScanOrder.BLL.TableInfo.Nothing]不存在", (string)Ask("TableInfo", "Nothing", new { })["Message"]);
            Assert.EndsWith("未激活", (string)Ask("TableInfo", "GetTable", new { }, authCode: "WRONGCODE")["Message"]);
            Assert.Contains("TIME OUT", (string)Ask("TableInfo", "GetTable", new { }, timeoutSeconds: -60)["Message"]);
        }
    }

    static class DisposableExtensions
    {
        /// <summary>
        /// Calls f on d and disposes d once f returns or throws, answering f's result.
        /// </summary>
        public static TResult Using<T, TResult>(this T d, Func<T, TResult> f) where T : IDisposable { using (d) return f(d); }
    }
}
