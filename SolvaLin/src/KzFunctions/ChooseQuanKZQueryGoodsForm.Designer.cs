namespace SolvaLin.KzFunctions
{
    partial class ChooseQuanKZQueryGoodsForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.lbname = new System.Windows.Forms.Label();
            this.tbname = new System.Windows.Forms.TextBox();
            this.dataGridGoods = new System.Windows.Forms.DataGridView();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckb = new System.Windows.Forms.CheckBox();
            this.lbFirst = new System.Windows.Forms.Label();
            this.lbEnd = new System.Windows.Forms.Label();
            this.lbNext = new System.Windows.Forms.Label();
            this.lbBefore = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbSumCount = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tbType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.lbname);
            this.panel1.Controls.Add(this.tbname);
            this.panel1.Location = new System.Drawing.Point(-2, -3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(617, 88);
            this.panel1.TabIndex = 234;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // tbType
            // 
            this.tbType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.tbType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbType.FormattingEnabled = true;
            this.tbType.ItemHeight = 16;
            this.tbType.Items.AddRange(new object[] {
            "全部",
            "商品"});
            this.tbType.Location = new System.Drawing.Point(423, 23);
            this.tbType.Name = "tbType";
            this.tbType.Size = new System.Drawing.Size(168, 24);
            this.tbType.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(343, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 21);
            this.label1.TabIndex = 212;
            this.label1.Text = "券类型";
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.btnCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCheck.Location = new System.Drawing.Point(537, 53);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(54, 28);
            this.btnCheck.TabIndex = 211;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // lbname
            // 
            this.lbname.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.lbname.AutoSize = true;
            this.lbname.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbname.Location = new System.Drawing.Point(25, 23);
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(58, 21);
            this.lbname.TabIndex = 210;
            this.lbname.Text = "券名称";
            // 
            // tbname
            // 
            this.tbname.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.tbname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbname.Location = new System.Drawing.Point(107, 23);
            this.tbname.Name = "tbname";
            this.tbname.Size = new System.Drawing.Size(168, 26);
            this.tbname.TabIndex = 1;
            // 
            // dataGridGoods
            // 
            this.dataGridGoods.AllowUserToAddRows = false;
            this.dataGridGoods.AllowUserToDeleteRows = false;
            this.dataGridGoods.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridGoods.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGridGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsChecked,
            this.GoodName,
            this.GoodId,
            this.Column1,
            this.Column2});
            this.dataGridGoods.Location = new System.Drawing.Point(-2, 85);
            this.dataGridGoods.MultiSelect = false;
            this.dataGridGoods.Name = "dataGridGoods";
            this.dataGridGoods.ReadOnly = true;
            this.dataGridGoods.RowHeadersVisible = false;
            this.dataGridGoods.RowTemplate.Height = 23;
            this.dataGridGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridGoods.Size = new System.Drawing.Size(617, 273);
            this.dataGridGoods.TabIndex = 232;
            this.dataGridGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridGoods_CellClick);
            // 
            // IsChecked
            // 
            this.IsChecked.HeaderText = global::SolvaLin.Properties.Resources.QueryKzSalesOrder1;
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.ReadOnly = true;
            this.IsChecked.Width = 80;
            // 
            // GoodName
            // 
            this.GoodName.HeaderText = "券编码";
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            this.GoodName.Width = 150;
            // 
            // GoodId
            // 
            this.GoodId.HeaderText = "券名称";
            this.GoodId.Name = "GoodId";
            this.GoodId.ReadOnly = true;
            this.GoodId.Width = 160;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "抵扣金额/折扣";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "券类型";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // ckb
            // 
            this.ckb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckb.AutoSize = true;
            this.ckb.Location = new System.Drawing.Point(36, 88);
            this.ckb.Name = "ckb";
            this.ckb.Size = new System.Drawing.Size(15, 14);
            this.ckb.TabIndex = 235;
            this.ckb.UseVisualStyleBackColor = true;
            this.ckb.Click += new System.EventHandler(this.ckb_Click);
            // 
            // lbFirst
            // 
            this.lbFirst.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbFirst.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbFirst.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbFirst.Location = new System.Drawing.Point(3, 367);
            this.lbFirst.Name = "lbFirst";
            this.lbFirst.Size = new System.Drawing.Size(53, 21);
            this.lbFirst.TabIndex = 3;
            this.lbFirst.Text = "首页";
            this.lbFirst.Click += new System.EventHandler(this.lbFirst_Click);
            // 
            // lbEnd
            // 
            this.lbEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbEnd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbEnd.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbEnd.Location = new System.Drawing.Point(224, 367);
            this.lbEnd.Name = "lbEnd";
            this.lbEnd.Size = new System.Drawing.Size(58, 21);
            this.lbEnd.TabIndex = 6;
            this.lbEnd.Text = "尾页";
            this.lbEnd.Click += new System.EventHandler(this.lbEnd_Click);
            // 
            // lbNext
            // 
            this.lbNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbNext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNext.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbNext.Location = new System.Drawing.Point(149, 367);
            this.lbNext.Name = "lbNext";
            this.lbNext.Size = new System.Drawing.Size(67, 21);
            this.lbNext.TabIndex = 5;
            this.lbNext.Text = "下一页";
            this.lbNext.Click += new System.EventHandler(this.lbNext_Click);
            // 
            // lbBefore
            // 
            this.lbBefore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbBefore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbBefore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBefore.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbBefore.Location = new System.Drawing.Point(65, 367);
            this.lbBefore.Name = "lbBefore";
            this.lbBefore.Size = new System.Drawing.Size(74, 21);
            this.lbBefore.TabIndex = 4;
            this.lbBefore.Text = "上一页";
            this.lbBefore.Click += new System.EventHandler(this.lbBefore_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCancel.Location = new System.Drawing.Point(490, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 35);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.Location = new System.Drawing.Point(374, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 35);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbSumCount
            // 
            this.lbSumCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbSumCount.AutoSize = true;
            this.lbSumCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSumCount.Location = new System.Drawing.Point(298, 367);
            this.lbSumCount.Name = "lbSumCount";
            this.lbSumCount.Size = new System.Drawing.Size(19, 21);
            this.lbSumCount.TabIndex = 242;
            this.lbSumCount.Text = "0";
            // 
            // ChooseQuanKZQueryGoodsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(613, 397);
            this.Controls.Add(this.lbSumCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbFirst);
            this.Controls.Add(this.lbEnd);
            this.Controls.Add(this.lbNext);
            this.Controls.Add(this.lbBefore);
            this.Controls.Add(this.ckb);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridGoods);
            this.Name = "ChooseQuanKZQueryGoodsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择券";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGoods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridGoods;
        private System.Windows.Forms.ComboBox tbType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Label lbname;
        private System.Windows.Forms.TextBox tbname;
        private System.Windows.Forms.CheckBox ckb;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Label lbFirst;
        private System.Windows.Forms.Label lbEnd;
        private System.Windows.Forms.Label lbNext;
        private System.Windows.Forms.Label lbBefore;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbSumCount;

    }
}
