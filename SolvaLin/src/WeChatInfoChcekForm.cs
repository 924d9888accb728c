/*
 * Shows the WeChat account that a background lookup returns, with its avatar and nickname, and
 * lets the user confirm it, refresh it or cancel. Load wires the worker's handlers and starts the
 * first refresh. Each refresh disables the buttons and runs the worker, which builds a timestamp,
 * queries the account and downloads the avatar off the UI thread. The completion handler then
 * fills the public TimeStamp and WeChatResult fields and updates the controls on the UI thread.
 * The isClose flag decides whether closing wipes those two fields; only OK keeps them.
 */
namespace SolvaLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using SolvaLin.Command;
    using SolvaLin.Model;

    /// <summary>
    /// 微信信息确认
    /// </summary>
    public class WeChatInfoChcekForm : Form
    {
        private PictureBox picIcon;
        private Label lbName;
        private Button btnRefresh;
        private Button btnOK;
        private Button btnCancel;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorker2;

        private IContainer components = null;

        /// <summary>
        /// 时间戳
        /// </summary>
        public string TimeStamp = string.Empty;

        /// <summary>
        /// 账户授权 或 获取微信账户信息接口 返回Result
        /// </summary>
        public WeChatInfoRet WeChatResult = new WeChatInfoRet();

        // 判断是否第一次加载 避免开窗后延迟1秒加载
        private bool isLoad = true;
        // 关闭时是否强制清除微信信息
        private bool isClose = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WeChatInfoChcekForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Click, Load and FormClosed; the worker's events are wired
        /// in Load instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lbName = new Label();
            this.btnRefresh = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.backgroundWorker1 = new BackgroundWorker();
            this.backgroundWorker2 = new BackgroundWorker();
            ((ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.BorderStyle = BorderStyle.FixedSingle;
            this.picIcon.Location = new Point(239, 26);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(119, 117);
            this.picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new Point(138, 161);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(318, 25);
            this.lbName.TabIndex = 1;
            this.lbName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.FromArgb(68, 119, 202);
            this.btnRefresh.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.ForeColor = SystemColors.ActiveCaptionText;
            this.btnRefresh.Location = new Point(56, 220);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(135, 45);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(68, 119, 202);
            this.btnOK.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = SystemColors.ActiveCaptionText;
            this.btnOK.Location = new Point(229, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(135, 45);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(244, 244, 244);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.FromArgb(68, 119, 202);
            this.btnCancel.Location = new Point(401, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(135, 45);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // WeChatInfoChcekForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.FromArgb(244, 244, 244);
            this.ClientSize = new Size(602, 318);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.picIcon);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeChatInfoChcekForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "微信信息确认";
            this.FormClosed += new FormClosedEventHandler(this.WeChatInfoChcekForm_FormClosed);
            this.Load += new EventHandler(this.WeChatInfoChcekForm_Load);
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// WeChatInfoChcekForm_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void WeChatInfoChcekForm_Load(object sender, EventArgs e)
        {
            // 订阅后台执行事件
            this.backgroundWorker1.DoWork +=
                    new DoWorkEventHandler(this.backgroundWorker1_DoWork);

            // 订阅返回处理事件
            this.backgroundWorker1.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);

            // The click handler ignores its arguments, so passing nulls just starts the first
            // fetch as soon as the form loads.
            this.btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls and hands everything back through
        /// e.Result.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // 生产时间戳
            string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

            // 获取微信账户信息
            var business = new Business();
            // The timestamp made here goes into the request and is also returned, so the form's
            // TimeStamp matches the one sent.
            var weChatResult = business.GetWeChatInfo(timeStamp);

            Image img = null;
            // The avatar is fetched only for result code "200" with a non-empty URL; otherwise img
            // stays null.
            if (weChatResult.resultCode == "200" && !string.IsNullOrEmpty(weChatResult.basePlatformResponseData.baseMapResponse.fHeadimgurl))
            {
                // 根据URL获取图片
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(weChatResult.basePlatformResponseData.baseMapResponse.fHeadimgurl);
                WebResponse webResponse = httpWebRequest.GetResponse();
                Stream stream = webResponse.GetResponseStream();
                using (Image downloaded = Image.FromStream(stream))
                {
                    // An image from Image.FromStream needs its stream kept open, so it is copied
                    // into a standalone Bitmap before being disposed.
                    img = new Bitmap(downloaded);
                }
                webResponse.Close();
            }

            // The completion handler reads these by index, so the order timestamp, result, image
            // must stay fixed.
            e.Result = new object[] { timeStamp, weChatResult, img };
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the fetch or anything here throws, the error is shown and Refresh is enabled
            // again; OK stays disabled from the refresh click.
            try
            {
                // 后台取得的时间戳和微信账户信息
                object[] result = (object[])e.Result;
                // Reading e.Result rethrows any exception from DoWork, sending it to the catch
                // block.
                this.TimeStamp = (string)result[0];
                this.WeChatResult = (WeChatInfoRet)result[1];

                if (this.WeChatResult.resultCode == "200")
                {
                    // 头像图片
                    if (!string.IsNullOrEmpty(this.WeChatResult.basePlatformResponseData.baseMapResponse.fHeadimgurl))
                    {
                        if (picIcon.Image != null)
                        {
                            // This disposal releases the lock that Image.FromFile holds on
                            // QRInfo.jpg, so the file can be deleted and rewritten below.
                            picIcon.Image.Dispose();
                            picIcon.Image = null;
                        }
                        // 后台下载的头像图片
                        Image img = (Image)result[2];

                        // The path is relative to the current working directory; for example,
                        // C:\app gives C:\app\KzImage\QRInfo.jpg, and the KzImage folder must
                        // already exist for Save to succeed.
                        String pathAndNmae = Directory.GetCurrentDirectory() + "\\KzImage\\" + "QRInfo" + ".jpg";
                        if (File.Exists(pathAndNmae))
                        {
                            File.Delete(pathAndNmae);
                        }

                        img.Save(pathAndNmae, ImageFormat.Jpeg);
                        img.Dispose();

                        // Loading from the file keeps it locked while it is shown, until the next
                        // refresh or the close handler disposes it.
                        picIcon.Image = Image.FromFile(pathAndNmae);
                    }
                    else
                    {
                        if (picIcon.Image != null)
                        {
                            picIcon.Image.Dispose();
                            picIcon.Image = null;
                        }
                    }

                    lbName.Text = this.WeChatResult.basePlatformResponseData.baseMapResponse.fNickname;

                    if (!this.isLoad)
                    {
                        // This sleep runs on the UI thread, so the form stops responding for one
                        // second before Refresh is enabled again.
                        Thread.Sleep(1000); // 解决刷新按钮连续快速点击问题
                    }
                    else
                    {
                        this.isLoad = false;
                    }
                    this.btnRefresh.Enabled = true;
                    this.btnOK.Enabled = true;
                }
                else
                {
                    if (!this.isLoad)
                    {
                        Thread.Sleep(1000); // 解决刷新按钮连续快速点击问题
                    }
                    else
                    {
                        this.isLoad = false;
                    }
                    this.btnRefresh.Enabled = true;
                    // OK stays disabled when the code is not "200", so a failed lookup cannot be
                    // confirmed.
                    this.btnOK.Enabled = false;

                    if (picIcon.Image != null)
                    {
                        picIcon.Image.Dispose();
                        picIcon.Image = null;
                    }

                    lbName.Text = string.Empty;

                    MessageBox.Show(this.WeChatResult.resultMsg);
                }
            }
            catch (Exception ex)
            {
                this.btnRefresh.Enabled = true;
                // GetBaseException unwraps the exception to its innermost one, so the message box
                // shows the root cause.
                MessageBox.Show(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// 刷新Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // BackgroundWorker.RunWorkerAsync throws if the worker is still busy; disabling
            // Refresh here keeps a second click from reaching it.
            this.btnRefresh.Enabled = false;
            this.btnOK.Enabled = false;
            this.btnCancel.Enabled = true;
            // Resets the flag so that, after any refresh, closing clears the fetched data unless
            // OK is pressed.
            this.isClose = true;

            this.backgroundWorker1.RunWorkerAsync(); // 后台执行完成后进入 RunWorkerCompleted
        }

        /// <summary>
        /// OKClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With isClose false, FormClosed keeps TimeStamp and WeChatResult for whoever reads
            // them after the form closes.
            this.isClose = false;
            this.Close();
        }

        /// <summary>
        /// 取消Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.isClose = true;
            this.Close();
        }

        /// <summary>
        /// WeChatInfoChcekForm关闭时
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void WeChatInfoChcekForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭窗口时 时间戳和微信信息重置   这里的关闭是指Alt+F4关闭或者是Esc快捷键关闭这种强制的关闭
            if (this.isClose)
            {
                // A fresh WeChatInfoRet rather than null, so later reads of the field find an
                // empty object.
                this.TimeStamp = string.Empty;
                this.WeChatResult = new WeChatInfoRet();
            }

            // 清除图片信息
            if (picIcon.Image != null)
            {
                // Releases the image and its lock on QRInfo.jpg when the form closes.
                picIcon.Image.Dispose();
                picIcon.Image = null;
            }
        }
    }
}
