namespace SolvaLin.KzFunctions
{
    partial class ChangeProjectPrice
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeProjectPrice));
            this.dataGridGoods = new System.Windows.Forms.DataGridView();
            this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.自增码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckb = new System.Windows.Forms.CheckBox();
            this.tbChoose = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.btnDot = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.bntNum1 = new System.Windows.Forms.Button();
            this.bntNum6 = new System.Windows.Forms.Button();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridGoods
            // 
            this.dataGridGoods.AllowUserToAddRows = false;
            this.dataGridGoods.AllowUserToDeleteRows = false;
            this.dataGridGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridGoods.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGridGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsChecked,
            this.GoodName,
            this.GoodId,
            this.Column1,
            this.自增码});
            this.dataGridGoods.Location = new System.Drawing.Point(12, 18);
            this.dataGridGoods.MultiSelect = false;
            this.dataGridGoods.Name = "dataGridGoods";
            this.dataGridGoods.ReadOnly = true;
            this.dataGridGoods.RowHeadersVisible = false;
            this.dataGridGoods.RowTemplate.Height = 23;
            this.dataGridGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridGoods.Size = new System.Drawing.Size(363, 244);
            this.dataGridGoods.TabIndex = 230;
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
            this.GoodName.HeaderText = "项目名称";
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            this.GoodName.Width = 150;
            // 
            // GoodId
            // 
            this.GoodId.HeaderText = "价格";
            this.GoodId.Name = "GoodId";
            this.GoodId.ReadOnly = true;
            this.GoodId.Width = 130;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "项目id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // 自增码
            // 
            this.自增码.HeaderText = "Column2";
            this.自增码.Name = "自增码";
            this.自增码.ReadOnly = true;
            this.自增码.Visible = false;
            // 
            // ckb
            // 
            this.ckb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckb.AutoSize = true;
            this.ckb.Location = new System.Drawing.Point(48, 21);
            this.ckb.Name = "ckb";
            this.ckb.Size = new System.Drawing.Size(15, 14);
            this.ckb.TabIndex = 231;
            this.ckb.UseVisualStyleBackColor = true;
            this.ckb.Click += new System.EventHandler(this.ckb_Click);
            // 
            // tbChoose
            // 
            this.tbChoose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbChoose.Font = new System.Drawing.Font("宋体", 23F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbChoose.ForeColor = System.Drawing.Color.Black;
            this.tbChoose.Location = new System.Drawing.Point(381, 18);
            this.tbChoose.MaxLength = 300000;
            this.tbChoose.Name = "tbChoose";
            this.tbChoose.Size = new System.Drawing.Size(279, 42);
            this.tbChoose.TabIndex = 244;
            this.tbChoose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChoose_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(7, 265);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 21);
            this.label7.TabIndex = 245;
            this.label7.Text = "备注：";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(119)))), ((int)(((byte)(202)))));
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Location = new System.Drawing.Point(283, 350);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 35);
            this.button1.TabIndex = 300;
            this.button1.Text = "关闭(ESC)";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 300);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 272;
            this.label10.Text = "F3选中,F5全选,F4确认";
            // 
            // btnDot
            // 
            this.btnDot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDot.BackColor = System.Drawing.SystemColors.Control;
            this.btnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDot.BackgroundImage")));
            this.btnDot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDot.FlatAppearance.BorderSize = 0;
            this.btnDot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDot.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDot.Location = new System.Drawing.Point(531, 291);
            this.btnDot.Name = "btnDot";
            this.btnDot.Size = new System.Drawing.Size(58, 50);
            this.btnDot.TabIndex = 285;
            this.btnDot.UseVisualStyleBackColor = false;
            this.btnDot.Click += new System.EventHandler(this.btnDot_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(597, 84);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 56);
            this.btnDelete.TabIndex = 273;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(596, 154);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 187);
            this.btnOK.TabIndex = 274;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum0.BackgroundImage")));
            this.btnNum0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum0.FlatAppearance.BorderSize = 0;
            this.btnNum0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum0.Location = new System.Drawing.Point(382, 291);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(145, 50);
            this.btnNum0.TabIndex = 284;
            this.btnNum0.UseVisualStyleBackColor = true;
            this.btnNum0.Click += new System.EventHandler(this.btnNum0_Click);
            // 
            // btnNum3
            // 
            this.btnNum3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum3.BackColor = System.Drawing.SystemColors.Control;
            this.btnNum3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum3.BackgroundImage")));
            this.btnNum3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum3.FlatAppearance.BorderSize = 0;
            this.btnNum3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum3.Location = new System.Drawing.Point(523, 223);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(58, 54);
            this.btnNum3.TabIndex = 283;
            this.btnNum3.UseVisualStyleBackColor = false;
            this.btnNum3.Click += new System.EventHandler(this.btnNum3_Click);
            // 
            // btnNum2
            // 
            this.btnNum2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum2.BackgroundImage")));
            this.btnNum2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum2.FlatAppearance.BorderSize = 0;
            this.btnNum2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum2.Location = new System.Drawing.Point(451, 223);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(57, 54);
            this.btnNum2.TabIndex = 282;
            this.btnNum2.UseVisualStyleBackColor = true;
            this.btnNum2.Click += new System.EventHandler(this.btnNum2_Click);
            // 
            // bntNum1
            // 
            this.bntNum1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bntNum1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bntNum1.BackgroundImage")));
            this.bntNum1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntNum1.FlatAppearance.BorderSize = 0;
            this.bntNum1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bntNum1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bntNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntNum1.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bntNum1.Location = new System.Drawing.Point(382, 223);
            this.bntNum1.Name = "bntNum1";
            this.bntNum1.Size = new System.Drawing.Size(59, 54);
            this.bntNum1.TabIndex = 281;
            this.bntNum1.UseVisualStyleBackColor = true;
            this.bntNum1.Click += new System.EventHandler(this.bntNum1_Click);
            // 
            // bntNum6
            // 
            this.bntNum6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bntNum6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bntNum6.BackgroundImage")));
            this.bntNum6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bntNum6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntNum6.FlatAppearance.BorderSize = 0;
            this.bntNum6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bntNum6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bntNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntNum6.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bntNum6.Location = new System.Drawing.Point(523, 154);
            this.bntNum6.Name = "bntNum6";
            this.bntNum6.Size = new System.Drawing.Size(58, 55);
            this.bntNum6.TabIndex = 280;
            this.bntNum6.UseVisualStyleBackColor = true;
            this.bntNum6.Click += new System.EventHandler(this.bntNum6_Click);
            // 
            // btnNum5
            // 
            this.btnNum5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum5.BackgroundImage")));
            this.btnNum5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum5.FlatAppearance.BorderSize = 0;
            this.btnNum5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum5.Location = new System.Drawing.Point(451, 154);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(57, 55);
            this.btnNum5.TabIndex = 279;
            this.btnNum5.UseVisualStyleBackColor = true;
            this.btnNum5.Click += new System.EventHandler(this.btnNum5_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum4.BackColor = System.Drawing.SystemColors.Control;
            this.btnNum4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum4.BackgroundImage")));
            this.btnNum4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum4.FlatAppearance.BorderSize = 0;
            this.btnNum4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum4.Location = new System.Drawing.Point(382, 154);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(59, 55);
            this.btnNum4.TabIndex = 278;
            this.btnNum4.UseVisualStyleBackColor = false;
            this.btnNum4.Click += new System.EventHandler(this.btnNum4_Click);
            // 
            // btnNum9
            // 
            this.btnNum9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum9.BackgroundImage")));
            this.btnNum9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum9.FlatAppearance.BorderSize = 0;
            this.btnNum9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum9.Location = new System.Drawing.Point(523, 84);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(58, 56);
            this.btnNum9.TabIndex = 277;
            this.btnNum9.UseVisualStyleBackColor = true;
            this.btnNum9.Click += new System.EventHandler(this.btnNum9_Click);
            // 
            // btnNum8
            // 
            this.btnNum8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum8.BackgroundImage")));
            this.btnNum8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum8.FlatAppearance.BorderSize = 0;
            this.btnNum8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum8.Location = new System.Drawing.Point(451, 84);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(57, 56);
            this.btnNum8.TabIndex = 276;
            this.btnNum8.UseVisualStyleBackColor = true;
            this.btnNum8.Click += new System.EventHandler(this.btnNum8_Click);
            // 
            // btnNum7
            // 
            this.btnNum7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNum7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNum7.BackgroundImage")));
            this.btnNum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNum7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum7.FlatAppearance.BorderSize = 0;
            this.btnNum7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNum7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum7.Location = new System.Drawing.Point(382, 84);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(59, 56);
            this.btnNum7.TabIndex = 275;
            this.btnNum7.UseVisualStyleBackColor = true;
            this.btnNum7.Click += new System.EventHandler(this.btnNum7_Click);
            // 
            // ChangeProjectPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(672, 397);
            this.Controls.Add(this.btnDot);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnNum0);
            this.Controls.Add(this.btnNum3);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.bntNum1);
            this.Controls.Add(this.bntNum6);
            this.Controls.Add(this.btnNum5);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnNum9);
            this.Controls.Add(this.btnNum8);
            this.Controls.Add(this.btnNum7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbChoose);
            this.Controls.Add(this.ckb);
            this.Controls.Add(this.dataGridGoods);
            this.Name = "ChangeProjectPrice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改价格";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChooseOperator_FormClosed);
            this.Load += new System.EventHandler(this.ChooseOperator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridGoods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridGoods;
        private System.Windows.Forms.CheckBox ckb;
        private System.Windows.Forms.TextBox tbChoose;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 自增码;
        private System.Windows.Forms.Button btnDot;
        private System.Windows.Forms.Button btnDelete;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button bntNum1;
        private System.Windows.Forms.Button bntNum6;
        private System.Windows.Forms.Button btnNum5;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnNum7;
    }
}
