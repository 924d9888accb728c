namespace SolvaLin.KzFunctions
{
    partial class ChooseGoodsTrandForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的方法 -- 不要
        /// 修改使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCanCel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGoodsTrandPlan = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fangan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.youxiaoqi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCheck = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbcode = new System.Windows.Forms.TextBox();
            this.ckb = new System.Windows.Forms.CheckBox();
            this.lbSumCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGoodsTrandPlan)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCanCel
            // 
            this.btnCanCel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnCanCel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCanCel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCanCel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCanCel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanCel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCanCel.Location = new System.Drawing.Point(508, 366);
            this.btnCanCel.Name = "btnCanCel";
            this.btnCanCel.Size = new System.Drawing.Size(76, 29);
            this.btnCanCel.TabIndex = 8;
            this.btnCanCel.Text = "取消";
            this.btnCanCel.UseVisualStyleBackColor = false;
            this.btnCanCel.Click += new System.EventHandler(this.btnCanCel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(405, 366);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 29);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGoodsTrandPlan
            // 
            this.dataGoodsTrandPlan.AllowUserToAddRows = false;
            this.dataGoodsTrandPlan.AllowUserToDeleteRows = false;
            this.dataGoodsTrandPlan.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGoodsTrandPlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGoodsTrandPlan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.fangan,
            this.youxiaoqi,
            this.type});
            this.dataGoodsTrandPlan.Location = new System.Drawing.Point(37, 63);
            this.dataGoodsTrandPlan.MultiSelect = false;
            this.dataGoodsTrandPlan.Name = "dataGoodsTrandPlan";
            this.dataGoodsTrandPlan.ReadOnly = true;
            this.dataGoodsTrandPlan.RowHeadersVisible = false;
            this.dataGoodsTrandPlan.RowTemplate.Height = 23;
            this.dataGoodsTrandPlan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGoodsTrandPlan.Size = new System.Drawing.Size(527, 286);
            this.dataGoodsTrandPlan.TabIndex = 171;
            this.dataGoodsTrandPlan.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGoodsTrandPlan_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = global::SolvaLin.Properties.Resources.QueryKzSalesOrder1;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column1.Width = 50;
            // 
            // fangan
            // 
            this.fangan.HeaderText = "品牌编码";
            this.fangan.Name = "fangan";
            this.fangan.ReadOnly = true;
            this.fangan.Width = 120;
            // 
            // youxiaoqi
            // 
            this.youxiaoqi.HeaderText = "品牌名称";
            this.youxiaoqi.Name = "youxiaoqi";
            this.youxiaoqi.ReadOnly = true;
            this.youxiaoqi.Width = 180;
            // 
            // type
            // 
            this.type.HeaderText = "英文名称";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            this.type.Width = 170;
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCheck.Location = new System.Drawing.Point(510, 10);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(54, 28);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label3.Location = new System.Drawing.Point(9, 366);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "首页";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label4.Location = new System.Drawing.Point(244, 366);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "尾页";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label5.Location = new System.Drawing.Point(163, 366);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 21);
            this.label5.TabIndex = 5;
            this.label5.Text = "下一页";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label7.Location = new System.Drawing.Point(85, 366);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 21);
            this.label7.TabIndex = 4;
            this.label7.Text = "上一页";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(33, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 174;
            this.label1.Text = "编码";
            // 
            // tbcode
            // 
            this.tbcode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbcode.Location = new System.Drawing.Point(90, 10);
            this.tbcode.Name = "tbcode";
            this.tbcode.Size = new System.Drawing.Size(160, 26);
            this.tbcode.TabIndex = 1;
            // 
            // ckb
            // 
            this.ckb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckb.AutoSize = true;
            this.ckb.Location = new System.Drawing.Point(57, 66);
            this.ckb.Name = "ckb";
            this.ckb.Size = new System.Drawing.Size(15, 14);
            this.ckb.TabIndex = 213;
            this.ckb.UseVisualStyleBackColor = true;
            this.ckb.Click += new System.EventHandler(this.ckb_Click);
            // 
            // lbSumCount
            // 
            this.lbSumCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbSumCount.AutoSize = true;
            this.lbSumCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSumCount.Location = new System.Drawing.Point(328, 366);
            this.lbSumCount.Name = "lbSumCount";
            this.lbSumCount.Size = new System.Drawing.Size(19, 21);
            this.lbSumCount.TabIndex = 214;
            this.lbSumCount.Text = "0";
            // 
            // ChooseGoodsTrandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(596, 405);
            this.Controls.Add(this.lbSumCount);
            this.Controls.Add(this.ckb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCanCel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGoodsTrandPlan);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.tbcode);
            this.Name = "ChooseGoodsTrandForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择商品品牌";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChooseGoodsTrandForm_FormClosed);
            this.Load += new System.EventHandler(this.ChooseGoodsTrandForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGoodsTrandPlan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnCanCel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dataGoodsTrandPlan;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbcode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fangan;
        private System.Windows.Forms.DataGridViewTextBoxColumn youxiaoqi;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.CheckBox ckb;
        private System.Windows.Forms.Label lbSumCount;
        public int flag = 0;
        public Model.Professional.QueryPOSConsumetionDetailRet _retDetail = new Model.Professional.QueryPOSConsumetionDetailRet();
        public int index = 1;        
        public string Context = "1";
        public double count = 0; 
        public string code = "";

        public System.Collections.Generic.List<Model.Professional.BrandInfoBean> chooseData = new System.Collections.Generic.List<Model.Professional.BrandInfoBean>();
    }
}
