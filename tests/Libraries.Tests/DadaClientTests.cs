/*
 * Drives BootUp end to end against a CloudServer that the static constructor starts once, on a
 * fixed port, with an app secret set. The registration test hooks the registration form's Shown
 * event. It fills the form first with a non-numeric longitude, so that click only raises a message
 * box that a timer closes. It then corrects the longitude and clicks again, after which RegShop
 * answers JSON whose shop_no is the mobile given to Init. The quote's deliveryNo is accepted by
 * AddAfterQuery once and refused on reuse. The second test shows that an unregistered mobile
 * cannot quote.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using JalviNo.Dinner.WCT3.DadaClient;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Libraries.Tests
{
    public class DadaClientTests
    {
        /// <summary>
        /// A static constructor runs once before the first test, so both tests share one
        /// CloudServer on port 18608.
        /// </summary>
        static DadaClientTests()
        {
            CloudServer.Settings["DadaAppSecret"] = "test-app-secret";
            CloudServer.Start(18608);
        }

        [Fact]
        public void RegisteredShopQuotesSendsAndTracksADelivery()
        {
            IBootUp boot = new BootUp();
            boot.Init("13800000001");
            // The handler is attached before RegShop is called, so the form is filled and
            // submitted from inside Shown once RegShop's form appears.
            BootUp.form.Shown += (s, e) =>
            {
                var f = (Form)s;
                ((ComboBox)f.Controls["cboCity"]).SelectedIndex = 0;
                // Each entry is split on '=' into a control name and its text; "abc" is the
                // longitude that the first click must reject.
                foreach (var kv in new[] { "txtShopName=测试门店", "txtArea=黄浦区", "txtAddress=河南中路1号", "txtContact=李四", "txtLng=abc", "txtLat=31.2330" })
                    f.Controls[kv.Split('=')[0]].Text = kv.Split('=')[1];
                // The mistyped longitude's message box is answered with OK; the corrected one registers the same mobile.
                using (var ok = new Timer { Interval = 200 })
                {
                    // Every 200 ms this closes each open form except the registration form, which
                    // answers the message box raised by the bad longitude; ToList copies the list
                    // first because closing a form changes Application.OpenForms.
                    ok.Tick += (o, a) => { foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m != f).ToList()) m.Close(); };
                    ok.Start();
                    ((Button)f.Controls["btnReg"]).PerformClick();
                    f.Controls["txtLng"].Text = "121.4880";
                    ((Button)f.Controls["btnReg"]).PerformClick();
                }
                f.Close();
            };
            Assert.Equal("13800000001", (string)JObject.Parse(boot.RegShop())["shop_no"]);

            // The quote is asked for order A001, and its fee must come back as exactly 5.
            var quote = JObject.Parse(boot.QueryDeliverFee("13900000002", "王五", "南京东路100号", "31.2397", "121.4840", "88.00", "A001"));
            Assert.Equal(5m, (decimal)quote["fee"]);
            boot.AddAfterQuery((string)quote["deliveryNo"]);
            Assert.Equal("待接单", (string)JObject.Parse(boot.OrderStatusQuery("A001"))["statusMsg"]);
            // Sending the same deliveryNo a second time must throw with the server's refusal
            // message.
            Assert.Equal("deliveryNo 不存在或已发单", Assert.Throws<Exception>(() => boot.AddAfterQuery((string)quote["deliveryNo"])).Message);
        }

        [Fact]
        public void UnregisteredShopCannotQuote()
        {
            IBootUp boot = new BootUp();
            boot.Init("13700000009");
            // This mobile never registered, so QueryDeliverFee throws before any quote is made.
            Assert.Equal("门店未注册达达,请先注册", Assert.Throws<Exception>(() => boot.QueryDeliverFee("139", "王五", "南京东路", "31.2", "121.4", "10", "B001")).Message);
        }
    }
}
