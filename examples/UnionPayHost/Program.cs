// Example POS host of UnionPay: UnionPayHost <cloud url> <register key>. Installs the register's KzUser.config, picks
// the KZ bank in FrmSetup and saves it as a user would, writes the host's item files, then sends a pay, a cancel
// and a return through Bankexpend.Request and prints each XML answer. The bridge's message boxes are answered OK.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UnionPay;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        File.WriteAllText(SolvaLin.Init.InitConfig.ConfigPath, "<configuration><User><Key>" + args[1] + "</Key><MerchantId>M1</MerchantId><ShopId>S1</ShopId>" +
            "<TerminalNo>T1</TerminalNo><POSPRINTER>1</POSPRINTER><IsReturnTicket>1</IsReturnTicket><IsSupportAllReturnKz>0</IsSupportAllReturnKz></User>" +
            "<Base><Log>0</Log><ServerUrl>" + args[0] + "</ServerUrl></Base></configuration>");
        var setup = new FrmSetup();
        var ok = new Timer { Interval = 300 };
        ok.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != setup).ToList()) f.Close(); };
        ok.Start();
        setup.Show();
        var banks = (ComboBox)setup.Controls.Find("cbxBankType", true)[0];
        banks.SelectedItem = banks.Items.Cast<BankBase>().First(b => b.BankCode == "2015");
        ((Button)setup.Controls.Find("btnSave", true)[0]).PerformClick();
        setup.Close();

        Directory.CreateDirectory("C:/CardClient"); // under Mono: ./C:/CardClient, where Bankkz's C:\CardClient lands with MONO_IOMAP
        File.WriteAllText("C:/CardClient/strsale_itemmsg.txt", "G1 茶 B1 C1 2 20.00 18.00 12.50 0");
        File.WriteAllText("C:/CardClient/strreturn_itemmsg.txt", "G1 茶 1 12.50");
        var bridge = new Bankexpend();
        foreach (var xml in new[] {
            "<xml><TransType>Pay</TransType><Amount>25.00</Amount><OperID>0001</OperID><PosID>T1</PosID></xml>",
            "<xml><TransType>Cancel</TransType><Amount>25.00</Amount><FlowNo>F1</FlowNo><Memo>K1</Memo><OperID>0001</OperID><PosID>T1</PosID></xml>",
            "<xml><TransType>Return</TransType><Amount>12.50</Amount><FlowNo>F1</FlowNo><Memo>K1</Memo><OperID>0001</OperID><PosID>T1</PosID></xml>" })
            Console.WriteLine(bridge.Request(xml));
    }
}
