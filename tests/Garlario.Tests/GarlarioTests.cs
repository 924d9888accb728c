using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Assistant.Garlario;
using Assistant.Garlario.Branch;
using Assistant.Kernel;
using CloudStandIn;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Garlario.Tests
{
    /// <summary>
    /// 004 as a shop runs it: Program.Main on a POS database (the SQL Server stand-in, upgraded by the assistant's
    /// srm 1.0.1.0 script) opens the window of the branch type; the shop registers and activates through the window;
    /// the cloud (stand-in) then calls ProxyOrderService over the socket link through 004's ClientServiceContainer.
    /// </summary>
    public class GarlarioTests
    {
        const string Phone = "13900000410";
        const string OrderService = "JalviNo.ProxyMiddleWare.Interfaces.IProxyOrderService";
        /// <summary>
        /// Connection strings set once by the static constructor: Shop is the fixture's database,
        /// Branch a second server.
        /// </summary>
        static readonly string Shop, Branch;

        static GarlarioTests()
        {
            CloudServer.Start(18635);
            SocketServer.Start(0);
            Shop = Upgraded(SqlServerFixture.ConnectionString);
            // Binding a listener to port 0 lets the system pick a free port, which is read and
            // then released for the branch server.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Branch = Upgraded(SqlServerStandIn.Server.Start(port));
            // Branch number 002 gives the branch the link id shopId_002, apart from the shop's
            // shopId_001.
            Exec(Branch, "UPDATE selrofen_sys_company SET ch_branchno = '002'");
        }

        static string Upgraded(string connection)
        {
            var sql = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "srm_1.0.1.0.xml")).Root.Element("sql").Value;
            // Batches are split at a newline followed by lowercase go, which separates batches for
            // clients and is not SQL. "create table t ...\ngo\ncreate proc p ..." runs as two
            // batches; blank pieces are skipped.
            foreach (var batch in sql.Split(new[] { "\ngo" }, StringSplitOptions.RemoveEmptyEntries).Where(b => b.Trim() != ""))
                Exec(connection, batch);
            return connection;
        }

        static object Exec(string connection, string sql, params object[] args)
        {
            using (var c = new SqlConnection(connection))
            {
                c.Open();
                var cmd = new SqlCommand(sql, c);
                // Arguments bind by position: args[0] to @0, args[1] to @1, and so on.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Starts the program as a user does, on db as a shop of the given type, hands act the window it opens, then closes it.</summary>
        static Form RunMain(string db, string type, Action<Form> act = null)
        {
            // The type goes into Is_Distributed before start, since the theory below shows it
            // picks the window.
            Exec(db, "UPDATE t_sys_system SET sys_var_value = @0 WHERE sys_var_id = 'Is_Distributed'", type);
            // The program's config is written one directory above the test binaries. It names db's
            // server, database POS, and user sa with an empty password.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName;
            new XElement("AssistantClient", new XElement("DbServer", new SqlConnectionStringBuilder(db).DataSource), new XElement("DbName", "POS"),
                new XElement("DbUser", "sa"), new XElement("DbPwd", "")).Save(Path.Combine(dir, "Assistant.Client.xml"));
            // Main runs with no arguments on its own thread, which Windows Forms needs in STA,
            // leaving the test thread free.
            var main = new Thread(() => typeof(XCXAppContext).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form shown = null;
            // Up to 600 polls of 100 ms, about a minute, for a visible base window with a handle.
            for (int i = 0; i < 600 && shown == null; i++)
            {
                Thread.Sleep(100);
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Assistant.Win.FrmBase && f.Visible && f.IsHandleCreated);
            }
            Assert.NotNull(shown);
            Exception error = null;
            // act runs on the window's UI thread through BeginInvoke, since controls may only be
            // touched there. Its exception is kept in error so the test can report it.
            var done = shown.BeginInvoke(new Action(() =>
            {
                try { act?.Invoke(shown); } catch (Exception e) { error = e; }
                shown.Close();
            }));
            // A message box the program shows (an error) is noted and closed, so that the run goes on.
            string boxes = "";
            // Until Main returns, every 200 ms any open form that is not a base window is taken
            // for a message box. Its control texts are noted and it is closed on its own thread.
            while (!main.Join(200))
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is Assistant.Win.FrmBase)).ToList())
                {
                    boxes += string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + ";";
                    box.BeginInvoke(new Action(box.Close));
                }
            // The run fails if act threw or any box appeared, and the message shows both.
            Assert.True(error == null && boxes == "", boxes + error);
            return shown;
        }

        /// <summary>
        /// Searches child controls recursively; Single requires exactly one control of that name.
        /// </summary>
        static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// PerformClick runs the button's Click handlers before returning.
        /// </summary>
        static void Click(Form form, string name) => ((Button)Find(form, name)).PerformClick();

        /// <summary>Registration through the single shop's window, once: register, SMS code, activate, pay mode "1".</summary>
        static readonly Lazy<string> registration = new Lazy<string>(() =>
        {
            RunMain(Shop, "0", form =>
            {
                Find(form, "txtTel").Text = Phone;
                Find(form, "txtUserName").Text = "店长";
                Find(form, "txtPwd").Text = "pw&410";
                Click(form, "btnReg");
                Click(form, "btnGetCode");
                // The code the cloud recorded as sent to the phone when btnGetCode was clicked.
                Find(form, "txtCode").Text = OperationApi.SentCodes[Phone];
                Click(form, "btnActive");
                ((ComboBox)Find(form, "cboPayMode")).SelectedItem = "1";
                Click(form, "btnSaveMode");
                Assert.Contains("已激活", Find(form, "lblState").Text);
                // The link id is the cloud's shop id joined to branch 001, polled for up to 10
                // seconds.
                var id = ScanOrderApi.Shops[Phone].Shopid + "_001";
                for (int i = 0; i < 100 && !SocketServer.IsOnline(id); i++) Thread.Sleep(100);
                Assert.True(SocketServer.IsOnline(id));
            });
            return ScanOrderApi.Shops[Phone].Shopid;
        });

        /// <summary>The registered shop's socket link as the program starts it, (re)started when it no longer serves ProxyOrderService.</summary>
        static string Link()
        {
            // Resets SqlEnvironment to the shop as a single shop, since other tests change these
            // statics.
            var id = registration.Value + "_001";
            SqlEnvironment.BranchType = "0";
            SqlEnvironment.Focus = "N";
            SqlEnvironment.ConnectionString = Shop;
            SqlEnvironment.BranchNo = "001";
            Assert.True(BranchRabbitMqManage.CheckHqRegist());
            // A link that still answers is reused. Otherwise a new one is started, given 2
            // seconds, then polled up to 100 times every 100 ms.
            if (Serves(id)) return id;
            BranchRabbitMqManage.StartMqService();
            Thread.Sleep(2000); // the new link logs in and the cloud drops the old one
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                if (Serves(id)) return id;
            throw new TimeoutException("no link");
        }

        /// <summary>
        /// A link serves when its id is online and GetBranchConfig answers a JSON object.
        /// </summary>
        static bool Serves(string id) => SocketServer.IsOnline(id) && SocketServer.Call(id, OrderService, "GetBranchConfig").Type == JTokenType.Object;

        [Theory]
        [InlineData("1", typeof(FrmHQMain))]
        [InlineData("0", typeof(FrmDDMain))]
        public void StartOpensTheWindowOfTheShopType(string type, Type window)
        {
            // ch_focus is reset to 'N' before the start because other tests write the same row.
            Exec(Branch, "UPDATE selrofen_sys_company SET ch_focus = 'N'");
            Assert.IsType(window, RunMain(Branch, type));
        }

        [Fact]
        public void BranchOfARegisteredHeadOfficeStartsToItsCodeWindowAndLinks()
        {
            var shopId = registration.Value;
            var hq = new SqlConnectionStringBuilder(Shop);
            // The branch's head office is the shop's server, so the branch links under the
            // registered shop's id.
            Exec(Branch, "UPDATE selrofen_sys_company SET ch_focus = 'N', vch_servername = @0, vch_database = 'POS', vch_logId = 'sa', vch_logpass = 'sa'", hq.DataSource);
            RunMain(Branch, "2", form =>
            {
                Assert.IsType<FrmBarCode>(form);
                for (int i = 0; i < 100 && !SocketServer.IsOnline(shopId + "_002"); i++) Thread.Sleep(100);
                Assert.True(SocketServer.IsOnline(shopId + "_002"));
                // DoEvents lets the window process pending messages, since this loop runs on its
                // own UI thread.
                for (int i = 0; i < 100 && Find(form, "lblLink").Text != "云端连接：在线"; i++, Thread.Sleep(100)) Application.DoEvents();
                Assert.Equal("云端连接：在线", Find(form, "lblLink").Text);
            });
            // The program's exit stops the link.
            for (int i = 0; i < 100 && SocketServer.IsOnline(shopId + "_002"); i++) Thread.Sleep(100);
            Assert.False(SocketServer.IsOnline(shopId + "_002"));
        }

        [Fact]
        public void BranchWhoseHeadOfficeIsNotRegisteredIsNotRegistered()
        {
            // The branch names its own server as head office, and that database holds no
            // activation.
            Exec(Branch, "UPDATE selrofen_sys_company SET ch_focus = 'N', vch_servername = @0, vch_database = 'POS', vch_logId = 'sa', vch_logpass = 'sa'",
                new SqlConnectionStringBuilder(Branch).DataSource);
            SqlEnvironment.BranchType = "2";
            SqlEnvironment.Focus = "N";
            SqlEnvironment.ConnectionString = Branch;
            // IsRegist is set true first so the assert shows InitConfigValue cleared it.
            XCXAppContext.IsRegist = true;
            XCXAppContext.InitConfigValue();
            Assert.False(XCXAppContext.IsRegist);
        }

        [Fact]
        public void RegistrationThroughTheWindowActivatesTheShop()
        {
            var shopId = registration.Value;
            Assert.Equal(shopId, Exec(Shop, "SELECT ShopId FROM xcx_mq_helper WHERE ActiveState = '1' AND PhoneNo = @0", Phone));
            Assert.True(ScanOrderApi.Shops[Phone].Active);
            Assert.Equal("pw&410", ScanOrderApi.Shops[Phone].PassWord);
        }

        [Fact]
        public void BranchConfigAnswersThePayModeSavedInTheWindow()
        {
            var config = SocketServer.Call(Link(), OrderService, "GetBranchConfig");
            // Pay mode "1" is the one saved through cboPayMode during registration.
            Assert.Equal("1", (string)config["paymode"]);
            Assert.Equal("PAY-001", (string)config["sisspay"]);
        }

        [Fact]
        public void OrderSentToTheShopIsRefusedAtTheDongleAndAnOpenBillSettles()
        {
            var id = Link();
            // A snapshot of table A02's order, compared after the refused order.
            var bill = SocketServer.Call(id, OrderService, "GetTableOrder", "A02").ToString();
            var order = JObject.Parse(@"{shopid:'S', branchno:'001', tableno:'A02', orderno:'XO4101', openid:'o1', total_cost:40.5, payflag:'0', paymode:'0', personnum:2, state:'0',
                Details:[{orderno:'XO4101', itemno:'0000001', item_name:'宫保鸡丁', item_spec:'', item_unit:'份', ordernum:1, saleprice:38, saleprice_org:38, suitflag:'N', behaviors:'01^少辣^1^0'}]}");
            // each line's check text comes from the dongle library, which refuses here
            Assert.Equal(JTokenType.Null, SocketServer.Call(id, OrderService, "SendOrderToBranch", order).Type);
            Assert.Equal(bill, SocketServer.Call(id, OrderService, "GetTableOrder", "A02").ToString());
            Assert.Equal(0L, Convert.ToInt64(Exec(Shop, "SELECT COUNT(*) FROM wxsf_order_dish_mid WHERE orderno = 'XO4101'")));

            // An open bill of 40.5 on A02 is written directly, so settling 40.5 answers code 0 and
            // the table then reads as not opened.
            Exec(Shop, "INSERT INTO selrofen_u_tmp_table (ch_billno, ch_tableno, num_cost, dt_operdate) VALUES ('BX4101', 'A02', 40.5, @0)", DateTime.Now);
            Exec(Shop, "INSERT INTO selrofen_u_tmp_orderdish (ch_billno, ch_tableno, ch_dishno, num_num, num_price, num_price_org) VALUES ('BX4101', 'A02', '0000001', 1, 40.5, 40.5)");
            Assert.Equal(0, (int)JObject.Parse((string)SocketServer.Call(id, OrderService, "FinishOrderOnBranch", "A02", 40.5m, "T4101"))["Code"]);
            Assert.Contains("未开台", (string)SocketServer.Call(id, OrderService, "GetTableOrder", "A02")[0]["message"]);
        }

        [Fact]
        public void SettlingATableWithoutAnOpenBillIsRefused()
        {
            // With no open bill on B01, settling answers plain text rather than a JSON code.
            Assert.Equal("桌台[B01]当前未开台", (string)SocketServer.Call(Link(), OrderService, "FinishOrderOnBranch", "B01", 10m, "T4102"));
        }

        [Fact]
        public void SoldOutDishesGoUpToTheCloud()
        {
            // Parameters bind as @0 an hour ago, @1 an hour ahead, @2 now and @3 the dish, so each
            // warning is in force.
            foreach (var dish in new[] { "0000003", "0000001" })
                Exec(Shop, "INSERT INTO selrofen_u_dish_warn (ch_dishno, vch_spec, num_warn, num_sale, dt_operdate, dt_end, ch_state, dt_up) VALUES (@3, '', 0, 0, @0, @1, '1', @2)",
                    DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), DateTime.Now, dish);
            // The shop id is the part of the link id before the underscore.
            var shopId = Link().Split('_')[0];
            BranchRabbitMqManage.UploadAllDishWarn();
            // The cloud keys each dish as number and spec joined by "|"; both specs are empty, and
            // the keys are compared sorted.
            Assert.Equal(new[] { "0000001|", "0000003|" }, GarlarioApi.DishWarns[shopId].Keys.OrderBy(k => k).ToArray());
        }
    }
}
