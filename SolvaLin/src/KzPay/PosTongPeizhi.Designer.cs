using System;
using System.Windows.Forms;
using SolvaLin.Global;
using SolvaLin.Init;
using SolvaLin.Command;
using System.Drawing;

namespace SolvaLin.KzPay
{
    public class PosTongPeizhi : Form
    {
        public PosTongResult resultSucc = new PosTongResult();
        private string _accessToken = string.Empty;
        public PosTongPeizhi(string accessToken)
        {
            _accessToken = accessToken;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string merchantCode = tbPosMer.Text.Replace(" ", "");
            string terminalCode = tbPosTermi.Text.Replace(" ", "");
            if (!string.IsNullOrEmpty(merchantCode) && !string.IsNullOrEmpty(terminalCode))
            {
                PosTongActiveData data = new PosTongActiveData();
                data.merchantCode = merchantCode;
                data.terminalCode = terminalCode;
                data.systemTraceNum = System.DateTime.Now.ToString("HHmmss");

                resultSucc = PosTong.PosTongactive(data, _accessToken);
                if (resultSucc.errCode == "00")
                {
                    CommonMethod.SetNewUserConfigElement("User", "MERCHANTCODE", data.merchantCode);
                    CommonMethod.SetNewUserConfigElement("User", "TERMINALCODE", data.terminalCode);
                    InitConfig initConfig = new InitConfig();
                    initConfig.Init();
                    MessageBox.Show("注册成功");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("注册失败");
                }

            }
        }

        #region 窗体设计器生成的代码
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbPosTermi;
        private System.Windows.Forms.TextBox tbPosMer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            this.btnOK = new System.Windows.Forms.Button();
            this.tbPosTermi = new System.Windows.Forms.TextBox();
            this.tbPosMer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(127, 161);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 37);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbPosTermi
            // 
            this.tbPosTermi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbPosTermi.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPosTermi.Location = new System.Drawing.Point(151, 83);
            this.tbPosTermi.Name = "tbPosTermi";
            this.tbPosTermi.Size = new System.Drawing.Size(172, 26);
            this.tbPosTermi.TabIndex = 50;
            // 
            // tbPosMer
            // 
            this.tbPosMer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbPosMer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPosMer.Location = new System.Drawing.Point(149, 47);
            this.tbPosMer.Name = "tbPosMer";
            this.tbPosMer.Size = new System.Drawing.Size(174, 26);
            this.tbPosMer.TabIndex = 49;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(27, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 21);
            this.label5.TabIndex = 52;
            this.label5.Text = "POS通终端号：";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(29, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(122, 21);
            this.label10.TabIndex = 51;
            this.label10.Text = "POS通商户号：";
            // 
            // PosTongPeizhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(344, 224);
            this.Controls.Add(this.tbPosTermi);
            this.Controls.Add(this.tbPosMer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnOK);
            this.Name = "PosTongPeizhi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POS通配置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
