/*
 * Drives the UnionPay Bankexpend bridge with host-style XML requests against a local CloudServer.
 * The static constructor seeds the key, starts the server, points the SolvaLin config at it and
 * creates C:/CardClient, where the tests write the item files the bridge reads. SaveBank chooses
 * the bank through FrmSetup, which stores it in the registry. Answering closes the bridge's
 * message boxes so each call returns. Tests check both the XML reply and the JSON the bridge sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using Microsoft.Win32;
using UnionPay;
using Xunit;

namespace UnionPay.Tests
{
    public class BankexpendTests
    {
        static BankexpendTests()
        {
            CloudServer.Settings["SolvaLinKeys"] = "K1";
            CloudServer.Start(0);
            File.WriteAllText(SolvaLin.Init.InitConfig.ConfigPath, "<configuration><User><Key>K1</Key><MerchantId>M1</MerchantId><ShopId>S1</ShopId>" +
                "<TerminalNo>T1</TerminalNo><POSPRINTER>1</POSPRINTER><IsReturnTicket>1</IsReturnTicket><IsSupportAllReturnKz>0</IsSupportAllReturnKz></User>" +
                "<Base><Log>0</Log><ServerUrl>" + CloudServer.BaseUrl + "solvalin/</ServerUrl></Base></configuration>");
            Directory.CreateDirectory("C:/CardClient");
        }

        /// <summary>Answers the bridge's message boxes with OK, as the cashier does.</summary>
        static T Answering<T>(Func<T> run, Form keep = null)
        {
            // The timer is disposed in finally, so it stops even when run throws, as in the
            // missing-file test.
            var ok = new Timer { Interval = 200 };
            ok.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != keep).ToList()) f.Close(); };
            ok.Start();
            try { return run(); } finally { ok.Dispose(); }
        }

        /// <summary>FrmSetup lists the banks of the assembly; choosing Bankkz and saving writes the registry.</summary>
        static void SaveBank(string code)
        {
            var setup = new FrmSetup();
            Answering(() =>
            {
                setup.Show();
                var banks = (ComboBox)setup.Controls.Find("cbxBankType", true)[0];
                // First throws if no listed bank has the requested BankCode.
                banks.SelectedItem = banks.Items.Cast<BankBase>().First(b => b.BankCode == code);
                ((Button)setup.Controls.Find("btnSave", true)[0]).PerformClick();
                return 0;
            }, setup);
            setup.Close();
        }

        /// <summary>
        /// Memo K9 is what later appears as kzPaySeq in CompletePayment, and Amount 25.00 as
        /// orderPrice 25.0.
        /// </summary>
        static string Xml(string t) => $"<xml><TransType>{t}</TransType><Amount>25.00</Amount><FlowNo>F1</FlowNo><Memo>K9</Memo><OperID>0001</OperID><PosID>T1</PosID></xml>";

        [Fact]
        public void PayCancelAndReturnAsTheHostSendsThem()
        {
            SaveBank("2015");
            // The registry value holds the bank's full type name.
            Assert.Equal("UnionPay.BankInstance.Bankkz", Registry.LocalMachine.OpenSubKey(Config.RegKeyPath).GetValue(Config.RegKeyBankType));
            File.WriteAllText("C:/CardClient/strsale_itemmsg.txt", "G1 茶 B1 C1 2 20.00 18.00 12.50 0");
            File.WriteAllText("C:/CardClient/strreturn_itemmsg.txt", "G1 茶 1 12.50");
            var bridge = new Bankexpend();
            var pay = Answering(() => bridge.Request(Xml("Pay")));
            // The reply carries TransType 1 for a Pay request and 3 for a Return.
            Assert.Contains("<TransType>1</TransType><Response>1</Response>", pay);
            Assert.Contains("\"orderPrice\":25.0", CloudServer.Received.Last(r => r.Contains("/PosPayment ")));
            Assert.Contains("<Response>1</Response>", Answering(() => bridge.Request(Xml("Cancel"))));
            Assert.Contains("\"kzPaySeq\":\"K9\"", CloudServer.Received.Last(r => r.Contains("/CompletePayment ")));
            Assert.Contains("<TransType>3</TransType><Response>1</Response>", Answering(() => bridge.Request(Xml("Return"))));
            Assert.Contains("\"goodsId\":\"G1\"", CloudServer.Received.Last(r => r.Contains("/ReturnGood ")));
            // a flagged line whose discount price equals its total only after rounding
            File.WriteAllText("C:/CardClient/strsale_itemmsg.txt", "G1 茶 B1 C1 3 3.30 1.10 1.10 1");
            Answering(() => bridge.Request(Xml("Pay")));
            Assert.Contains("\"discountFlag\":1", CloudServer.Received.Last(r => r.Contains("/PosPayment ")));
        }

        [Fact]
        public void UnknownBankTypeFailsInitAndMissingItemFileStopsThePay()
        {
            // A type name that cannot be resolved makes Init return false.
            Registry.LocalMachine.CreateSubKey(Config.RegKeyPath).SetValue(Config.RegKeyBankType, "UnionPay.NoSuchBank");
            Assert.False(Answering(() => new Bankexpend().Init()));
            // Pay still answers Response 1, but with an empty FlowNo.
            Assert.Contains("<Response>1</Response><FlowNo></FlowNo>", Answering(() => new Bankexpend().Request(Xml("Pay"))));
            SaveBank("2015");
            File.Delete("C:/CardClient/strsale_itemmsg.txt");
            // With the sale item file gone, FileNotFoundException propagates out of Request
            // instead of becoming a reply.
            Assert.Throws<FileNotFoundException>(() => Answering(() => new Bankexpend().Request(Xml("Pay"))));
        }
    }
}
