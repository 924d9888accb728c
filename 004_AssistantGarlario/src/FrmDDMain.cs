using System;
using System.Drawing;
using System.Windows.Forms;
using Assistant.Garlario.Branch;

namespace Assistant.Garlario
{
    /// <summary>
    /// Single-shop window: the head-office registration, and as the shop also serves the cloud's socket calls
    /// itself, the link state (O2OStatus) and the table and pay modes.
    /// </summary>
    public class FrmDDMain : FrmHQMain
    {
        private readonly Label lblLink = new Label { Name = "lblLink", AutoSize = true, Location = new Point(15, 420) };

        public FrmDDMain()
        {
            ClientSize = new Size(630, 560);
            Controls.Add(lblLink);
            FrmBarCode.AddModes(this, 15, 450);
            ShowLink(Foundation.SocketStatus, Foundation.SocketStatus ? "已启动" : "未启动");
            Foundation.SocketHandle = (online, msg) => { if (IsHandleCreated) BeginInvoke(new Action(() => ShowLink(online, msg))); };
            FormClosed += (s, e) => Foundation.SocketHandle = null;
        }

        private void ShowLink(bool online, string msg)
        {
            XCXAppContext.O2OStatus = online;
            lblLink.Text = "云端连接：" + msg;
        }
    }
}
