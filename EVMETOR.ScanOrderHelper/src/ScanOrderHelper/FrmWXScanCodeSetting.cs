/*
 * Runs the helper's setup window, which talks to the scan-order cloud and keeps the shop's local
 * state. The constructor lays out fixed-position fields, fills them from ServerConfig.Current and
 * calls RefreshState. Each button goes through Query, which shows the cloud's refusal and returns
 * null so the handler stops. Registration must come first, since activation needs the stored
 * wxsfcfg row. After any change to the registration or activation state, the handler calls
 * RefreshState, which rereads ServerConfig.Current and ScanOrderAppContext to update the label and
 * turn the download timer on or off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Assistant.Kernel;
using Assistant.ScanOrder.Models;
using Assistant.ScanOrderHelper.BLL;
using Assistant.ScanOrderHelper.Common;
using Assistant.ScanOrderHelper.Forms;
using Assistant.ScanOrderHelper.Models;
using Assistant.Win;
using Newtonsoft.Json;

namespace Assistant.ScanOrderHelper
{
    /// <summary>
    /// The helper's main window: registers and activates the shop with the scan-order cloud (the shop's
    /// wxsfcfg row, whose auth_code names the bus queue), shows the bus state, downloads the cloud's orders
    /// into the POS every ScanIntervalTime seconds or on demand, and opens the table QR-code printing.
    /// </summary>
    public class FrmWXScanCodeSetting : FrmBase
    {
        private readonly TextBox txtTel = new TextBox { Name = "txtTel" };
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName" };
        private readonly TextBox txtPwd = new TextBox { Name = "txtPwd", UseSystemPasswordChar = true };
        private readonly TextBox txtCode = new TextBox { Name = "txtCode" };
        private readonly Label lblState = new Label { AutoSize = true };
        /// <summary>
        /// A Windows Forms timer, so each download runs on the UI thread and blocks the window
        /// while it works.
        /// </summary>
        private readonly Timer tmrDownOrder = new Timer();

        public FrmWXScanCodeSetting()
        {
            Text = "扫码点餐助手";
            ShowInTaskbar = true;
            ClientSize = new Size(420, 300);
            // The rows sit 32 pixels apart (15, 47, 79, 111), and each row's button shares its y
            // position.
            AddField("手机号", txtTel, 15);
            AddField("用户名", txtUserName, 47);
            AddField("密码", txtPwd, 79);
            AddField("验证码", txtCode, 111);
            AddButton("btnGetCode", "获取验证码", 280, 15, btnGetCode_Click);
            AddButton("btnReg", "注册", 280, 47, btnReg_Click);
            AddButton("btnActive", "激活", 280, 79, btnActive_Click);
            AddButton("btnReset", "重置激活", 280, 111, btnReset_Click);
            lblState.Location = new Point(15, 160);
            lblState.Name = "lblState";
            Controls.Add(lblState);
            AddButton("btnDownOrder", "下载订单", 15, 230, btnDownOrder_Click);
            // The QR dialog is modal and owned by this form.
            AddButton("btnQRCode", "打印桌台二维码", 145, 230, (s, e) => new FrmPrintQRCode().ShowDialog(this));
            // The count returned by the download is discarded here; only the manual button shows
            // it.
            tmrDownOrder.Tick += (s, e) => CommFunc.ScanBarCodeDownOrder();
            // Only the phone number, user name and password are prefilled; the verification code
            // always starts empty.
            txtTel.Text = ServerConfig.Current.ScanBarCodeTel;
            txtUserName.Text = ServerConfig.Current.ScanUserName;
            txtPwd.Text = ServerConfig.Current.ScanPwd;
            RefreshState();
        }

        /// <summary>Registration, activation and bus state; the order download runs while the shop is active.</summary>
        private void RefreshState()
        {
            var cfg = ServerConfig.Current.Currentwxsfcfg;
            // The label reads "未注册" when either the registration flag is off or no config row
            // exists, even if the other is set.
            lblState.Text = !ScanOrderAppContext.IsRegist || cfg == null ? "未注册"
                : string.Format("门店：{0}（{1}）  {2}\r\n消息队列：{3}", cfg.shop_id, cfg.branch_name, ScanOrderAppContext.IsActice ? "已激活" : "未激活",
                    ScanOrderAppContext.Bus != null ? "已连接 " + cfg.auth_code : "未连接");
            // Values below 10 are raised to 10 seconds. For example, 5 gives 10000 ms and 30 gives
            // 30000 ms.
            tmrDownOrder.Interval = (int)Math.Max(10, ServerConfig.Current.ScanIntervalTime) * 1000;
            // Setting Enabled to false stops the timer, so a reset or a lost activation halts
            // automatic downloads.
            tmrDownOrder.Enabled = ScanOrderAppContext.IsRegist && ScanOrderAppContext.IsActice;
        }

        /// <summary>Calls the cloud and reads its answer; null (with the message shown) when it refuses.</summary>
        private BarCodeResponseModel<T> Query<T>(string url)
        {
            // The cloud's reply is read as JSON. An ErrorNo of "0" means success, and any other
            // value shows ErrorInfo.
            var ret = JsonConvert.DeserializeObject<BarCodeResponseModel<T>>(CommFunc.InovkeQuery("", url, "get"));
            if (ret == null || ret.ErrorNo != "0")
            {
                MessageBox.Show(ret == null ? "服务器无应答" : ret.ErrorInfo, "提示");
                return null;
            }
            return ret;
        }

        private void btnGetCode_Click(object sender, EventArgs e)
        {
            if (Query<string>(new ScanBarcodeManage().GetViladCodeURL(txtTel.Text.Trim())) != null)
            {
                MessageBox.Show("验证码已发送", "提示");
            }
        }

        /// <summary>
        /// Registers the account, reads the shop's id and auth code back, keeps them as this shop's
        /// configuration and starts the bus on the auth code's queue.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            var manage = new ScanBarcodeManage();
            string tel = txtTel.Text.Trim();
            // Registration sends the machine name plus the branch number and company read from the
            // store database at startup.
            if (Query<string>(manage.GetRegURL(tel, txtUserName.Text.Trim(), txtPwd.Text, Environment.MachineName, SqlEnvironment.BranchNo, SqlEnvironment.Company)) == null)
            {
                return;
            }
            // A second call reads back the shop id and auth code that the local row needs.
            var user = Query<UserResponseModel>(manage.GetQueryUserURL(tel, ""));
            if (user == null)
            {
                return;
            }
            // The new row starts inactive ("0"). It stores the decrypted database password after
            // encrypting it again with the scan-order DES helper.
            ConfigBll.InsertCfg(new wxsfcfg
            {
                id = Guid.NewGuid().ToString(),
                shop_user_id = tel,
                shop_id = user.Data.Shopid,
                auth_code = user.Data.AutoCode,
                active = "0",
                db_ip = SqlEnvironment.DbServer,
                db_name = SqlEnvironment.DbName,
                db_uid = SqlEnvironment.DbUser,
                db_pwd = Assistant.ScanOrder.BLL.AppContext.DESEncrypt(SqlEnvironment.DEDbPass),
                evmetor_prod_type = SqlEnvironment.ProductName,
                prod_mode = "0",
                branch_type = SqlEnvironment.BranchType == "1" ? "HQ" : "",
                branch_no = SqlEnvironment.BranchNo,
                branch_name = SqlEnvironment.Company
            });
            // These values go to clientcfg.ini in the executable's own folder.
            string ini = Application.StartupPath + "\\clientcfg.ini";
            IniFileHelper.SetLocalSysParam("scan", "wx_reg_pwd_server", txtPwd.Text, ini);
            IniFileHelper.SetLocalSysParam("scan", "wx_reg_username", txtUserName.Text.Trim(), ini);
            new UTmpOrderdishQuService().SaveWXParament("wx_reg_shopid", user.Data.Shopid, "扫码点餐门店ID");
            // The old bus is stopped before the configuration is reloaded, and then restarted so
            // that it listens on the new auth code's queue.
            ScanOrderAppContext.StopBus();
            ScanOrderAppContext.InitConfigValue();
            ScanOrderAppContext.StartBus();
            RefreshState();
        }

        /// <summary>Activates this device with the code sent to the phone; the cloud answers the order keys.</summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            var cfg = ServerConfig.Current.Currentwxsfcfg;
            if (cfg == null)
            {
                MessageBox.Show("请先注册", "提示");
                return;
            }
            // Needs the code sent by btnGetCode and the password currently in the field.
            var ret = Query<ShopActiveModel>(new ScanBarcodeManage().GetActiveURL(cfg.shop_id, cfg.branch_no, txtCode.Text.Trim(), cfg.shop_user_id, txtPwd.Text));
            if (ret != null)
            {
                // The auth code is kept, and the modulus and public key from the reply are stored
                // with the active flag.
                ConfigBll.UpdateCfgActive(new wxsfcfg { shop_user_id = cfg.shop_user_id, active = "1", auth_code = cfg.auth_code, modn = ret.Data.modn, pub_key = ret.Data.pubkey });
                // RefreshState runs last, so the label and timer follow whatever state
                // InitParamter leaves.
                CommFunc.InitParamter();
                RefreshState();
            }
        }

        /// <summary>Clears the activation at the cloud and here, so the shop can be activated again.</summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            var cfg = ServerConfig.Current.Currentwxsfcfg;
            // With no config row this does nothing and shows no message.
            if (cfg != null && Query<string>(new ScanBarcodeManage().ClearActiveCode(cfg.shop_id)) != null)
            {
                // Only the active flag and auth code are passed; no key values are supplied.
                ConfigBll.UpdateCfgActive(new wxsfcfg { shop_user_id = cfg.shop_user_id, active = "0", auth_code = cfg.auth_code });
                CommFunc.InitParamter();
                RefreshState();
            }
        }

        private void btnDownOrder_Click(object sender, EventArgs e)
        {
            // Runs the same download as the timer, and shows how many orders it fetched.
            MessageBox.Show(string.Format("下载成功{0}单", CommFunc.ScanBarCodeDownOrder()), "提示");
        }
    }
}
