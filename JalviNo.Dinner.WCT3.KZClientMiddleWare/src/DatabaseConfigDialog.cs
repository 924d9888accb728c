/*
 * Asks for the POS database server, database name, user and password, prefilled from the saved
 * settings or left blank when there are none. OK builds a config from the fields and tests it by
 * opening a SqlConnection. Only a successful open writes db.config and sets the dialog's result to
 * OK.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using JalviNo.Dinner.WCT3.KZClientMiddleWare.Config;

namespace JalviNo.Dinner.WCT3.KZClientMiddleWare
{
    /// <summary>
    /// Asks for the POS database. OK tests the connection and saves it to config/db.config (with the
    /// context's product code); the dialog stays open while the connection fails.
    /// </summary>
    public class DatabaseConfigDialog : Form
    {
        /// <summary>
        /// The password box masks its input.
        /// </summary>
        readonly TextBox txtServer = new TextBox(), txtDatabase = new TextBox(), txtUser = new TextBox(), txtPassword = new TextBox { UseSystemPasswordChar = true };

        public DatabaseConfigDialog()
        {
            Text = "数据库配置";
            ClientSize = new Size(320, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            // Without a saved file every field starts empty.
            var cfg = ConfigMgr.GetDBConfig() ?? new DataBaseConfig();
            AddRow(0, "服务器", txtServer, cfg.DataSource);
            AddRow(1, "数据库", txtDatabase, cfg.InitialCatalog);
            AddRow(2, "用户名", txtUser, cfg.UserID);
            AddRow(3, "密码", txtPassword, cfg.Password);
            var ok = new Button { Text = "确定", Location = new Point(150, 140) };
            // Cancel closes the dialog through its DialogResult alone, so nothing is tested or
            // saved.
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(235, 140) };
            ok.Click += Ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter runs the connection test and Escape cancels.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        void AddRow(int row, string caption, TextBox box, string value)
        {
            // The label is placed 3 pixels lower than its box so their text lines up; row 3, for
            // example, puts the label at y 105 and the box at y 102.
            Controls.Add(new Label { Text = caption, Location = new Point(12, 15 + row * 30), AutoSize = true });
            box.Location = new Point(80, 12 + row * 30);
            box.Width = 225;
            box.Text = value;
            Controls.Add(box);
        }

        void Ok_Click(object sender, EventArgs e)
        {
            // Server, database and user are trimmed but the password is kept exactly as typed,
            // since spaces can belong to it. The product code comes from the shared client
            // context.
            var cfg = new DataBaseConfig
            {
                DataSource = txtServer.Text.Trim(),
                InitialCatalog = txtDatabase.Text.Trim(),
                UserID = txtUser.Text.Trim(),
                Password = txtPassword.Text,
                ProductCode = ClientContext.Current.ProductCode
            };
            try
            {
                // The connection is opened only as a test and closed again right away.
                using (var con = new SqlConnection(cfg.GetConnectionString()))
                    con.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据库连接失败：" + ex.Message);
                // Returning leaves DialogResult unset, so the user can correct the fields and try
                // again.
                return;
            }
            ConfigMgr.SaveDBConfig(cfg);
            DialogResult = DialogResult.OK;
        }
    }
}
