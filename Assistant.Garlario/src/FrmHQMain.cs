/*
 * Drives a shop's sign-up with the ordering cloud and shows the shop's orders. Most buttons build
 * a URL with ScanBarcodeManage and pass it to Query, which fetches and reads the answer and makes
 * the handler stop when the cloud refuses. Registration and sign-in both end in SaveRegist, which
 * replaces the single xcx_mq_helper row. Activation and reset change that row's flag and restart
 * or stop the bus. Each write is followed by ConfigFrom.InitParamter before RefreshState reads
 * ServerConfig.Current again. Orders and their lines are fetched together, and the detail grid is
 * filtered by the selected order's number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Assistant.Garlario.Core;
using Assistant.Garlario.DAL;
using Assistant.Garlario.Model;
using Assistant.Garlario.Models;
using Assistant.Kernel;
using Assistant.Win;
using Assistant.Win.Controls;
using JalviNo.ClientService.Common;
using Newtonsoft.Json;

namespace Assistant.Garlario
{
    /// <summary>
    /// Head-office window: registers the shop with the mini-program cloud (or signs in to its account) into
    /// xcx_mq_helper, activates it with the code sent to the phone and starts the bus, and lists the cloud's orders.
    /// </summary>
    public class FrmHQMain : FrmBase
    {
        /// <summary>Set when the registration changed here, so that the caller reloads.</summary>
        public bool _IsReLoad;
        /// <summary>
        /// Filled from the saved registration and sent with the code request, registration, sign-in
        /// and user lookup.
        /// </summary>
        private readonly TextBox txtTel = new TextBox { Name = "txtTel" };
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName" };
        /// <summary>
        /// SaveRegist stores whatever is typed here at registration or sign-in, and activation
        /// later sends that stored value, not this box.
        /// </summary>
        private readonly TextBox txtPwd = new TextBox { Name = "txtPwd", UseSystemPasswordChar = true };
        /// <summary>
        /// Only activation reads this box.
        /// </summary>
        private readonly TextBox txtCode = new TextBox { Name = "txtCode" };
        /// <summary>
        /// Holds the registration line from RefreshState, or the notice that the code was sent.
        /// </summary>
        private readonly Label lblState = new Label { Name = "lblState", AutoSize = true, Location = new Point(15, 150) };
        private readonly DataGridView gridOrder = new DataGridView { Name = "gridOrder", AllowUserToAddRows = false, Location = new Point(15, 190), Size = new Size(600, 110), ReadOnly = true };
        private readonly DataGridView gridDetail = new DataGridView { Name = "gridDetail", AllowUserToAddRows = false, Location = new Point(15, 305), Size = new Size(600, 100), ReadOnly = true };
        /// <summary>
        /// All order lines from the last order query, kept so that ShowDetails can filter them per
        /// order without another request; empty until the first query.
        /// </summary>
        private List<ScanCodeOrderDetailModel> details = new List<ScanCodeOrderDetailModel>();

        /// <summary>
        /// Fields sit at y 15, 47, 79 and 111, 32 pixels apart, with their buttons in the same rows
        /// at x 280 and 410.
        /// </summary>
        public FrmHQMain()
        {
            Text = "小程序助手 - " + SqlEnvironment.Company;
            ShowInTaskbar = true;
            ClientSize = new Size(630, 420);
            AddField("手机号", txtTel, 15);
            AddField("用户名", txtUserName, 47);
            AddField("密码", txtPwd, 79);
            AddField("验证码", txtCode, 111);
            // Only success is reported here; when the cloud refuses, Query has already shown its
            // message.
            AddButton("btnGetCode", "获取验证码", 280, 15, (s, e) => { if (Query<string>(new ScanBarcodeManage().GetViladCodeURL(txtTel.Text.Trim())) != null) lblState.Text = "验证码已发送"; });
            AddButton("btnReg", "注册", 280, 47, btnReg_Click);
            AddButton("btnLogin", "登录已有账户", 410, 47, btnLogin_Click);
            AddButton("btnActive", "激活", 280, 79, btnActive_Click);
            AddButton("btnReset", "重置激活", 410, 79, btnReset_Click);
            AddButton("btnOrder", "查询订单", 280, 111, btnOrder_Click);
            Controls.Add(lblState);
            // Each change of selection refilters the detail lines.
            gridOrder.SelectionChanged += (s, e) => ShowDetails();
            Controls.Add(gridOrder);
            Controls.Add(gridDetail);
            // At open, fills the state line, the phone and the user name from any saved
            // registration.
            RefreshState();
        }

        /// <summary>Registration (xcx_mq_helper), activation and the signed-in account.</summary>
        private void RefreshState()
        {
            var helper = ServerConfig.Current.xcx_Mq_Helper;
            // Shows unregistered when either the context says so or no helper row is loaded;
            // otherwise shows shop id, company, activation flag and the signed-in user, which
            // prints empty when there is none.
            lblState.Text = !XCXAppContext.CheckIsRegist() || helper == null ? "未注册"
                : string.Format("门店：{0}（{1}）  {2}  账户：{3}", helper.ShopId, ServerConfig.Current.VchCompany,
                    XCXAppContext.IsActice ? "已激活" : "未激活", XCXAppContext.CurrentUser?.User);
            // Keeps whatever was typed when nothing is saved.
            if (helper != null)
            {
                txtTel.Text = helper.PhoneNo;
                txtUserName.Text = helper.UserName;
            }
        }

        /// <summary>The ordering site's answer; null (with its message shown) when it refuses.</summary>
        private static BarCodeResponseModel<T> Query<T>(string url)
        {
            // Every call is a GET with no body, and the reply is read as a BarCodeResponseModel
            // whose ErrorNo must be the string "0".
            var ret = JsonConvert.DeserializeObject<BarCodeResponseModel<T>>(CommFunc.InovkeQuery("", url, "get"));
            if (ret == null || ret.ErrorNo != "0")
            {
                // A missing reply and a refusal both show a message and return null, so callers
                // only need to test for null.
                MsgBox.Information(ret == null ? "服务器无应答" : ret.ErrorInfo, "");
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Registers first, then looks up the new user by phone to get the shop id and code,
        /// because the registration reply is read only as a string.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            var scan = new ScanBarcodeManage();
            string tel = txtTel.Text.Trim();
            // Sends the lock number, branch number and company name along with the typed details.
            if (Query<string>(scan.GetRegURL(tel, txtUserName.Text.Trim(), txtPwd.Text, SqlEnvironment.LockNo, ServerConfig.Current.BranchNo, ServerConfig.Current.VchCompany)) == null)
            {
                return;
            }
            // If this lookup fails, the account exists at the cloud but nothing is saved locally.
            var user = Query<UserResponseModel>(scan.GetQueryUserURL(tel, ""));
            if (user != null)
            {
                SaveRegist(user.Data);
            }
        }

        /// <summary>Signs in to an account the cloud already holds and keeps it as this shop's registration.</summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Sign-in replies in an APIResult with State and Msg instead of ErrorNo, so it does
            // not go through Query.
            var url = new ScanBarcodeManage().GetEvmetorMemberURL(txtTel.Text.Trim(), txtPwd.Text);
            var ret = JsonConvert.DeserializeObject<APIResult<UserResponseModel>>(CommFunc.InovkeQuery("", url, "get"));
            if (ret == null || !ret.State)
            {
                MsgBox.Information(ret == null ? "服务器无应答" : ret.Msg, "");
                return;
            }
            SaveRegist(ret.Data);
        }

        /// <summary>
        /// Keeps exactly one registration by deleting the old row before adding the new one. Cloud
        /// values win, and the typed name and phone are used only when the cloud sends null. The
        /// row starts inactive with ActiveState "0" and carries this database's connection details.
        /// </summary>
        private void SaveRegist(UserResponseModel user)
        {
            DAL_xcx_mq_helper.Delete();
            DAL_xcx_mq_helper.Add(new xcx_mq_helper
            {
                ShopId = user.Shopid,
                UserName = user.UserName ?? txtUserName.Text.Trim(),
                PassWord = txtPwd.Text,
                PhoneNo = user.PhoneNo ?? txtTel.Text.Trim(),
                AutoCode = user.AutoCode,
                ActiveState = "0",
                ConnectionString = ServerConfig.Current.ConnectionString,
                DbServer = SqlEnvironment.DbServer,
                DbName = SqlEnvironment.DbName,
                DbUser = SqlEnvironment.DbUser,
                DbPass = SqlEnvironment.DbPass,
                ProductName = SqlEnvironment.ProductName
            });
            // Reloads the configuration so that ServerConfig.Current.xcx_Mq_Helper holds the new
            // row before RefreshState reads it.
            ConfigFrom.InitParamter();
            // Tells the caller that a reload is due.
            _IsReLoad = true;
            RefreshState();
        }

        /// <summary>Activates the shop with the code sent to the phone, then (re)starts the bus.</summary>
        private void btnActive_Click(object sender, EventArgs e)
        {
            var helper = ServerConfig.Current.xcx_Mq_Helper;
            // Activation needs the saved shop id, phone and password, so nothing is sent before
            // registration.
            if (helper == null)
            {
                MsgBox.Information("请先注册", "");
                return;
            }
            // The typed code is the only value here not taken from the saved registration.
            if (Query<ShopActiveModel>(new ScanBarcodeManage().GetActiveURL(helper.ShopId, ServerConfig.Current.BranchNo, txtCode.Text.Trim(), helper.PhoneNo, helper.PassWord)) == null)
            {
                return;
            }
            // Marks the row with this AutoCode as active, flag "1".
            DAL_xcx_mq_helper.UpdateActive(helper.AutoCode, "1");
            ConfigFrom.InitParamter();
            // Stopping before starting means a bus that is already running is restarted after the
            // reload.
            XCXAppContext.StopBus();
            XCXAppContext.StartBus();
            RefreshState();
        }

        /// <summary>Clears the activation at the cloud and here; the bus stops until the shop is activated again.</summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            var helper = ServerConfig.Current.xcx_Mq_Helper;
            // Returns silently when there is no registration; a refusal from the cloud leaves the
            // local flag untouched.
            if (helper == null || Query<string>(new ScanBarcodeManage().ClearActiveCode(helper.ShopId)) == null)
            {
                return;
            }
            // Empties the code and sets the flag back to "0".
            DAL_xcx_mq_helper.UpdateActive("", "0");
            // The bus is not restarted here.
            XCXAppContext.StopBus();
            ConfigFrom.InitParamter();
            _IsReLoad = true;
            RefreshState();
        }

        /// <summary>The shop's mini-program orders (DtMain) and their dishes.</summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            var scan = new ScanBarcodeManage();
            // Uses ScanBarCodeTel and ScanBarCodeShopId from the configuration, not the typed
            // phone.
            var masters = Query<List<ScanCodeOrderMasterModel>>(scan.GetOrderMasterURL(ServerConfig.Current.ScanBarCodeTel, ServerConfig.Current.ScanBarCodeShopId));
            // Lines are requested only when the orders came back; if either request fails, both
            // grids keep their previous data.
            var lines = masters == null ? null : Query<List<ScanCodeOrderDetailModel>>(scan.GetOrderDetailURL(ServerConfig.Current.ScanBarCodeTel, ServerConfig.Current.ScanBarCodeShopId));
            if (lines == null)
            {
                return;
            }
            // A null list from the cloud counts as no lines.
            details = lines.Data ?? new List<ScanCodeOrderDetailModel>();
            // Round-trips the orders through JSON into a DataTable, so the shared DtMain and the
            // grid get one column per JSON property; a null list becomes an empty table.
            XCXAppContext.DtMain = JsonConvert.DeserializeObject<DataTable>(JsonConvert.SerializeObject(masters.Data ?? new List<ScanCodeOrderMasterModel>()));
            gridOrder.DataSource = XCXAppContext.DtMain;
            // When no row is current, ShowDetails takes the first row.
            ShowDetails();
            Front(gridOrder, "orderno", "tableno", "total_cost");
        }

        /// <summary>
        /// Visits the names last to first and moves each to position 0. For orderno, tableno,
        /// total_cost the columns end up starting orderno, tableno, total_cost. Names that have no
        /// column are skipped.
        /// </summary>
        private static void Front(DataGridView grid, params string[] names)
        {
            foreach (var name in Enumerable.Reverse(names).Where(grid.Columns.Contains))
                grid.Columns[name].DisplayIndex = 0;
        }

        /// <summary>
        /// Matches lines to the row's orderno as strings; with no rows the number is null, so only
        /// lines whose orderno is null would match.
        /// </summary>
        private void ShowDetails()
        {
            var row = gridOrder.CurrentRow ?? gridOrder.Rows.Cast<DataGridViewRow>().FirstOrDefault();
            var orderno = row?.Cells["orderno"].Value?.ToString();
            gridDetail.DataSource = details.Where(d => d.orderno == orderno).ToList();
            Front(gridDetail, "item_name", "ordernum", "saleprice");
        }
    }
}
