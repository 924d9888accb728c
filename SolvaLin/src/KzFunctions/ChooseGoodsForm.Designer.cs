namespace SolvaLin.KzFunctions
{
    partial class ChooseGoodsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCheck = new System.Windows.Forms.Button();
            this.cbGoodsType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbgoods = new System.Windows.Forms.TextBox();
            this.l = new System.Windows.Forms.Label();
            this.tbtrand = new System.Windows.Forms.TextBox();
            this.lbname = new System.Windows.Forms.Label();
            this.tbname = new System.Windows.Forms.TextBox();
            this.dataGridGoods = new System.Windows.Forms.DataGridView();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GoodId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodSave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subOrderNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckb = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCanCel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbSumCount = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(-2, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(187, 462);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.cbGoodsType);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbgoods);
            this.panel1.Controls.Add(this.l);
            this.panel1.Controls.Add(this.tbtrand);
            this.panel1.Controls.Add(this.lbname);
            this.panel1.Controls.Add(this.tbname);
            this.panel1.Location = new System.Drawing.Point(191, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(422, 94);
            this.panel1.TabIndex = 1;
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCheck.Location = new System.Drawing.Point(341, 57);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(54, 28);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // cbGoodsType
            // 
            this.cbGoodsType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbGoodsType.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbGoodsType.FormattingEnabled = true;
            this.cbGoodsType.ItemHeight = 16;
            this.cbGoodsType.Items.AddRange(new object[] {
            "全部",
            "商品"});
            this.cbGoodsType.Location = new System.Drawing.Point(298, 31);
            this.cbGoodsType.Name = "cbGoodsType";
            this.cbGoodsType.Size = new System.Drawing.Size(119, 24);
            this.cbGoodsType.TabIndex = 180;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(219, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 179;
            this.label1.Text = "淘汰商品";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(5, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 21);
            this.label2.TabIndex = 177;
            this.label2.Text = "商品编码";
            // 
            // tbgoods
            // 
            this.tbgoods.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbgoods.Location = new System.Drawing.Point(92, 31);
            this.tbgoods.Name = "tbgoods";
            this.tbgoods.Size = new System.Drawing.Size(121, 26);
            this.tbgoods.TabIndex = 3;
            // 
            // l
            // 
            this.l.AutoSize = true;
            this.l.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l.Location = new System.Drawing.Point(219, 6);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(74, 21);
            this.l.TabIndex = 175;
            this.l.Text = "品牌编码";
            // 
            // tbtrand
            // 
            this.tbtrand.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbtrand.Location = new System.Drawing.Point(298, 1);
            this.tbtrand.Name = "tbtrand";
            this.tbtrand.Size = new System.Drawing.Size(119, 26);
            this.tbtrand.TabIndex = 2;
            // 
            // lbname
            // 
            this.lbname.AutoSize = true;
            this.lbname.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbname.Location = new System.Drawing.Point(5, 6);
            this.lbname.Name = "lbname";
            this.lbname.Size = new System.Drawing.Size(74, 21);
            this.lbname.TabIndex = 173;
            this.lbname.Text = "商品名称";
            // 
            // tbname
            // 
            this.tbname.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbname.Location = new System.Drawing.Point(92, 3);
            this.tbname.Name = "tbname";
            this.tbname.Size = new System.Drawing.Size(121, 26);
            this.tbname.TabIndex = 1;
            // 
            // dataGridGoods
            // 
            this.dataGridGoods.AllowUserToAddRows = false;
            this.dataGridGoods.AllowUserToDeleteRows = false;
            this.dataGridGoods.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridGoods.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGridGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsChecked,
            this.GoodId,
            this.GoodName,
            this.Price,
            this.TotalCount,
            this.GoodCount,
            this.goodSave,
            this.subOrderNum});
            this.dataGridGoods.Location = new System.Drawing.Point(191, 96);
            this.dataGridGoods.MultiSelect = false;
            this.dataGridGoods.Name = "dataGridGoods";
            this.dataGridGoods.ReadOnly = true;
            this.dataGridGoods.RowHeadersVisible = false;
            this.dataGridGoods.RowTemplate.Height = 23;
            this.dataGridGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridGoods.Size = new System.Drawing.Size(422, 318);
            this.dataGridGoods.TabIndex = 201;
            this.dataGridGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridGoods_CellClick);
            // 
            // IsChecked
            // 
            this.IsChecked.HeaderText = global::SolvaLin.Properties.Resources.QueryKzSalesOrder1;
            this.IsChecked.Name = "IsChecked";
            this.IsChecked.ReadOnly = true;
            this.IsChecked.Width = 40;
            // 
            // GoodId
            // 
            this.GoodId.HeaderText = "商品名称";
            this.GoodId.Name = "GoodId";
            this.GoodId.ReadOnly = true;
            // 
            // GoodName
            // 
            this.GoodName.HeaderText = "商品编码";
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            // 
            // Price
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Price.DefaultCellStyle = dataGridViewCellStyle1;
            this.Price.HeaderText = "类别编码";
            this.Price.Name = "Price";
            this.Price.ReadOnly = true;
            // 
            // TotalCount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TotalCount.DefaultCellStyle = dataGridViewCellStyle2;
            this.TotalCount.HeaderText = "品牌编码";
            this.TotalCount.Name = "TotalCount";
            this.TotalCount.ReadOnly = true;
            // 
            // GoodCount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GoodCount.DefaultCellStyle = dataGridViewCellStyle3;
            this.GoodCount.HeaderText = "零售价";
            this.GoodCount.Name = "GoodCount";
            this.GoodCount.ReadOnly = true;
            this.GoodCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // goodSave
            // 
            this.goodSave.HeaderText = "会员价";
            this.goodSave.Name = "goodSave";
            this.goodSave.ReadOnly = true;
            // 
            // subOrderNum
            // 
            this.subOrderNum.HeaderText = "Column1";
            this.subOrderNum.Name = "subOrderNum";
            this.subOrderNum.ReadOnly = true;
            this.subOrderNum.Visible = false;
            // 
            // ckb
            // 
            this.ckb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckb.AutoSize = true;
            this.ckb.Location = new System.Drawing.Point(205, 100);
            this.ckb.Name = "ckb";
            this.ckb.Size = new System.Drawing.Size(15, 14);
            this.ckb.TabIndex = 212;
            this.ckb.UseVisualStyleBackColor = true;
            this.ckb.Click += new System.EventHandler(this.ckb_Click);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label17.Location = new System.Drawing.Point(186, 426);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 21);
            this.label17.TabIndex = 5;
            this.label17.Text = "首页";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label18.Location = new System.Drawing.Point(367, 426);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 21);
            this.label18.TabIndex = 8;
            this.label18.Text = "尾页";
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label19.Location = new System.Drawing.Point(296, 426);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 21);
            this.label19.TabIndex = 7;
            this.label19.Text = "下一页";
            this.label19.Click += new System.EventHandler(this.label19_Click);
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label20.Location = new System.Drawing.Point(228, 426);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 21);
            this.label20.TabIndex = 6;
            this.label20.Text = "上一页";
            this.label20.Click += new System.EventHandler(this.label20_Click);
            // 
            // btnCanCel
            // 
            this.btnCanCel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnCanCel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCanCel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCanCel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCanCel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanCel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.btnCanCel.Location = new System.Drawing.Point(555, 423);
            this.btnCanCel.Name = "btnCanCel";
            this.btnCanCel.Size = new System.Drawing.Size(54, 29);
            this.btnCanCel.TabIndex = 10;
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
            this.btnOK.Location = new System.Drawing.Point(498, 423);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(51, 29);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbSumCount
            // 
            this.lbSumCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbSumCount.AutoSize = true;
            this.lbSumCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSumCount.Location = new System.Drawing.Point(410, 426);
            this.lbSumCount.Name = "lbSumCount";
            this.lbSumCount.Size = new System.Drawing.Size(19, 21);
            this.lbSumCount.TabIndex = 219;
            this.lbSumCount.Text = "0";
            // 
            // ChooseGoodsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(613, 467);
            this.Controls.Add(this.lbSumCount);
            this.Controls.Add(this.btnCanCel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.ckb);
            this.Controls.Add(this.dataGridGoods);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView1);
            this.Name = "ChooseGoodsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择商品";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChooseGoodsForm_FormClosed);
            this.Load += new System.EventHandler(this.ChooseGoodsForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGoods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbtrand;
        private System.Windows.Forms.Label lbname;
        private System.Windows.Forms.TextBox tbname;
        private System.Windows.Forms.Button btnCheck;
        public SolvaLin.Model.Professional.QueryPOSConsumetionDetailRet _retDetail = new SolvaLin.Model.Professional.QueryPOSConsumetionDetailRet();
        private System.Windows.Forms.DataGridView dataGridGoods;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        public string _flag = string.Empty;

        public int index = 1;
        public string Context = "1";
        public double count = 0;

        public string code = "";
        public int flag = 0;
        public int checkflag = 0;
        private System.Windows.Forms.CheckBox ckb;
        public System.Collections.Generic.List<SolvaLin.Model.Professional.GoodsInfoBean> chooseData = new System.Collections.Generic.List<SolvaLin.Model.Professional.GoodsInfoBean>();
        private System.Windows.Forms.Label lbSumCount;
        private System.Windows.Forms.Button btnCanCel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cbGoodsType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbgoods;
        private System.Windows.Forms.Label l;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodId;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn subOrderNum;
    }
}
