/*
 * Drives Form1 without user input. Field reads private controls through reflection. Click invokes
 * private button handlers inside KZ.Answering, which answers each message box and returns its
 * text. Tests then check the saved ThirdConfig, ClientContext.Current, the form's controls and
 * what KZ.Sent recorded as posted to each cloud API path. The "KZ" xUnit collection keeps these
 * tests from running in parallel with the other classes that share the same context and database.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using JalviNo.Dinner.KZClient;
using JalviNo.Dinner.WCT3.KZClientMiddleWare;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Config;
using Xunit;

namespace KZClient.Tests
{
    [Collection("KZ")]
    public class Form1Tests
    {
        /// <summary>
        /// KZ.Ready does nothing itself, but calling it forces KZ's static constructor to run, so
        /// ClientContext points at the servers before any Form1 is built.
        /// </summary>
        public Form1Tests() => KZ.Ready();

        /// <summary>
        /// If no private instance field has that name, GetField returns null and GetValue throws,
        /// so a renamed control fails the test right here.
        /// </summary>
        static T Field<T>(Form1 f, string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// The handler gets a null sender and EventArgs.Empty. The answers are used one per message
        /// box in order, and any box beyond them is answered OK.
        /// </summary>
        static string Click(Form1 f, string handler, params DialogResult[] answers) =>
            KZ.Answering(() => typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty }), answers);

        [Fact]
        public void MerchantNumberIsSaved()
        {
            using (var f = new Form1())
            {
                Field<TextBox>(f, "txtKZNo").Text = "KZ900";
                // The returned text holds the message box content. The merchant number is read
                // back through ConfigMgr, and the config is then deleted so later tests start
                // without one.
                Assert.Contains("商户号设置成功", Click(f, "btnSetKZNo_Click"));
                Assert.Equal("KZ900", ConfigMgr.GetThirdConfig().KZNo);
                ConfigMgr.DeleteThirdConfig();
            }
        }

        [Fact]
        public void ResetDeletesTheMerchantNumberOnlyWhenConfirmed()
        {
            using (var f = new Form1())
            {
                ConfigMgr.SaveThirdConfig(new ThirdConfig { KZNo = "KZ901" });
                ClientContext.Current.KzShopCode = "KZ901";
                // Answering No to the confirmation must leave the config in place. The second
                // click answers Yes, which must clear the config and the context's shop code, set
                // the state label, and unlock the text box.
                Click(f, "btnReset_Click", DialogResult.No);
                Assert.Equal("KZ901", ConfigMgr.GetThirdConfig().KZNo);

                Assert.Contains("重置完成", Click(f, "btnReset_Click", DialogResult.Yes));
                Assert.Null(ConfigMgr.GetThirdConfig());
                Assert.Equal("", ClientContext.Current.KzShopCode);
                Assert.Equal("不在线", Field<Label>(f, "labState").Text);
                Assert.False(Field<TextBox>(f, "txtKZNo").ReadOnly);
            }
        }

        [Fact]
        public void UploadSendsTheShopDataToTheCloud()
        {
            using (var f = new Form1())
            {
                ClientContext.Current.KzShopCode = "KZ902";
                // button1_Click posts each kind of shop data to its own API path, and each check
                // picks one expected record out of what was held for that path.
                Assert.Contains("上传完成", Click(f, "button1_Click"));
                Assert.Contains(KZ.Sent("kzPlatformShop/shopTable/syncShopTableInfo4Add"), t => (string)t["fTableCode"] == "A01" && (string)t["fTableName"] == "大厅1号");
                Assert.Contains(KZ.Sent("kzPlatformShop/shopTable/syncShopTableTypeInfo4Add"), t => (string)t["fTableTypeName"] == "包间");
                Assert.Contains(KZ.Sent("kzPlatformShop/shop/syncShopTimeInfo4Add"), t => (string)t["fBusTimeName"] == "晚市");
                Assert.Contains(KZ.Sent("kzPlatformProduct/goodsInfo/goodsInfoSyn"), t => (string)t["fGoodsName"] == "宫保鸡丁" && (int)t["fSalePrice"] == 3800);
                Assert.Contains(KZ.Sent("kzPlatformProduct/goodsInfo/goodsTypeInfoSyn"), t => (string)t["fGoodsTypeName"] == "饮品");
                Assert.Contains(KZ.Sent("kzPlatformProduct/goodsInfo/goodsCookInfoSyn"), t => (string)t["fCookName"] == "加辣" && (int)t["fPrice"] == 100 && (int)t["fIfGoodsCount"] == 1);
                Assert.Contains(KZ.Sent("kzPlatformProduct/goodsInfo/goodsFixedSyn"), t => (string)t["vch_feename"] == "茶位费");
            }
        }

        [Fact]
        public void BackgroundUploadRunsUntilThePosFlagIsCleared()
        {
            using (var f = new Form1())
            {
                // a post the cloud refuses leaves the data marked for the next cycle
                ClientContext.Current.KZAPIUrl = CloudServer.BaseUrl + "none/";
                try
                {
                    // UploadLoad runs against the refusing URL first, and the manual upload then
                    // has to report its error message; the finally block restores the base URL for
                    // the later steps.
                    f.UploadLoad();
                    ClientContext.Current.KzShopCode = "KZ902";
                    Assert.Contains("数据上传异常", Click(f, "button1_Click"));
                }
                finally
                {
                    ClientContext.Current.KZAPIUrl = CloudServer.BaseUrl;
                }
                // A WCT_KZDOWN parameter that is not "0" marks data as still pending. The next
                // UploadLoad must post goods and reset the parameter to "0", and a third run must
                // post nothing, which shows the parameter gates the background upload.
                Assert.NotEqual("0", KZ.Sql("SELECT dbo.f_wx_get_parameter('', 'WCT_KZDOWN', '')"));
                int Sent() => KZ.Sent("kzPlatformProduct/goodsInfo/goodsInfoSyn").Count;
                int before = Sent();
                f.UploadLoad();
                Assert.True(Sent() > before);
                Assert.Equal("0", KZ.Sql("SELECT dbo.f_wx_get_parameter('', 'WCT_KZDOWN', '')"));
                before = Sent();
                f.UploadLoad();
                Assert.Equal(before, Sent());
            }
        }

        [Fact]
        public void UploadNeedsAMerchantNumber()
        {
            using (var f = new Form1())
            {
                // With an empty shop code the handler stops at its message before anything is
                // added to listBox1, so the list stays empty.
                ClientContext.Current.KzShopCode = "";
                Assert.Contains("客至商户号为空不能上传数据", Click(f, "button1_Click"));
                Assert.Equal(0, Field<ListBox>(f, "listBox1").Items.Count);
            }
        }
    }
}
