/*
 * The constructor lays out the QR control and adds the link-state and mode controls through two
 * static helpers that FrmDDMain also uses. It then fetches the QR code synchronously, building the
 * URL with ScanBarcodeManage and sending it with CommFunc.InovkeQuery. AddLink takes over
 * Foundation.SocketHandle while its form is open and moves updates onto the UI thread. AddModes
 * reads and writes both modes through UTmpOrderdishQuService.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Assistant.Garlario.Branch;
using Assistant.Garlario.Core;
using Assistant.Garlario.DAL;
using Assistant.Garlario.Models;
using Assistant.Kernel;
using Assistant.Win;
using Assistant.Win.Controls;
using JalviNo.ClientService.Common;
using Newtonsoft.Json;

namespace Assistant.Garlario
{
    /// <summary>
    /// Branch window: the shop's mini-program QR code from the cloud, the state of the socket link through which
    /// the cloud sends orders and settlements (O2OStatus), and the table and pay modes that the link's answers use.
    /// </summary>
    public class FrmBarCode : FrmBase
    {
        private readonly UC_BarCode ucBarCode = new UC_BarCode { Name = "ucBarCode", Location = new Point(15, 15) };

        public FrmBarCode()
        {
            Text = "小程序助手 - " + SqlEnvironment.Company;
            ShowInTaskbar = true;
            ClientSize = new Size(470, 260);
            Controls.Add(ucBarCode);
            AddLink(this, 210, 15);
            AddModes(this, 210, 60);
            ucBarCode.lbTitle.Text = SqlEnvironment.Company;
            // With no current config shopId is null, and string.Format then puts an empty phoneno
            // into the URL.
            var shopId = BranchRabbitMqManage.CurrentConfig?.ShopId;
            ucBarCode.TableName = shopId;
            // The request runs on the UI thread during construction, so the window appears only
            // after the reply arrives.
            var ret = JsonConvert.DeserializeObject<BarCodeResponseModel<string>>(CommFunc.InovkeQuery("", new ScanBarcodeManage().GetBarCodeURL(shopId), "get"));
            // Any other ErrorNo, or a reply that deserializes to null, leaves the image empty.
            if (ret != null && ret.ErrorNo == "0")
            {
                ucBarCode.Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(ret.Data)));
            }
        }

        /// <summary>The state of the socket link (O2OStatus), kept current while the window is open.</summary>
        internal static void AddLink(Form form, int x, int y)
        {
            var lblLink = new Label { Name = "lblLink", AutoSize = true, Location = new Point(x, y) };
            form.Controls.Add(lblLink);
            // show also sets the shared O2OStatus, so that flag follows what this label displays.
            Action<bool, string> show = (online, msg) => { XCXAppContext.O2OStatus = online; lblLink.Text = "云端连接：" + msg; };
            // Socket events arrive off the UI thread, so BeginInvoke queues the update. Events
            // before the handle exists are dropped, and HandleCreated reads the current state
            // instead. Assignment replaces any earlier handler, so only the latest form receives
            // changes.
            Foundation.SocketHandle = (online, msg) => { if (form.IsHandleCreated) form.BeginInvoke(new Action(() => show(online, msg))); };
            form.HandleCreated += (s, e) => show(Foundation.SocketOnline, Foundation.SocketOnline ? "在线" : "不在线");
            // Clearing on close stops events from reaching a closed form.
            form.FormClosed += (s, e) => Foundation.SocketHandle = null;
        }

        /// <summary>The table mode (xcx_tablemode) and pay mode (xcx_paymode) of this shop's POS, with a save button.</summary>
        internal static void AddModes(Control parent, int x, int y)
        {
            var service = new UTmpOrderdishQuService();
            var cboTable = new ComboBox { Name = "cboTableMode", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 90, y), Width = 150 };
            var cboPay = new ComboBox { Name = "cboPayMode", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 90, y + 32), Width = 150 };
            cboTable.Items.AddRange(new object[] { "0", "1" });
            cboPay.Items.AddRange(new object[] { "0", "1", "3" });
            // With no saved row the service returns "0", which is selected; a stored value missing
            // from the list leaves nothing selected.
            cboTable.SelectedItem = service.GetTableModePara();
            cboPay.SelectedItem = service.GetPayModePara();
            var btnSave = new Button { Name = "btnSaveMode", Text = "保存", Location = new Point(x + 90, y + 64), Size = new Size(80, 26) };
            btnSave.Click += (s, e) =>
            {
                // With no selection null is passed, and the service stores it as an empty string.
                service.SaveTableModePara(cboTable.SelectedItem as string);
                service.SavePayModePara(cboPay.SelectedItem as string);
            };
            parent.Controls.Add(new Label { Text = "二维码模式", Location = new Point(x, y + 3), AutoSize = true });
            parent.Controls.Add(new Label { Text = "支付方式", Location = new Point(x, y + 35), AutoSize = true });
            parent.Controls.Add(new Label { Text = "（3：未开启线上支付）", Location = new Point(x + 90, y + 95), AutoSize = true });
            parent.Controls.AddRange(new Control[] { cboTable, cboPay, btnSave });
        }
    }
}
