namespace SolvaLin
{
    partial class OrderInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.goodsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grandId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.classsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lborderPrice = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbdiscountPrice = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbvipPrice = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbpayFee = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.goodsId,
            this.goodsName,
            this.grandId,
            this.classsId,
            this.num,
            this.discountPrice});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(945, 336);
            this.dataGridView1.TabIndex = 0;
            // 
            // goodsId
            // 
            this.goodsId.DataPropertyName = "goodsId";
            this.goodsId.HeaderText = "商品编码";
            this.goodsId.Name = "goodsId";
            this.goodsId.ReadOnly = true;
            this.goodsId.Width = 200;
            // 
            // goodsName
            // 
            this.goodsName.DataPropertyName = "goodsName";
            this.goodsName.HeaderText = "商品名称";
            this.goodsName.Name = "goodsName";
            this.goodsName.ReadOnly = true;
            this.goodsName.Width = 200;
            // 
            // grandId
            // 
            this.grandId.DataPropertyName = "grandId";
            this.grandId.HeaderText = "品牌编码";
            this.grandId.Name = "grandId";
            this.grandId.ReadOnly = true;
            this.grandId.Width = 150;
            // 
            // classsId
            // 
            this.classsId.DataPropertyName = "classsId";
            this.classsId.HeaderText = "类型编码";
            this.classsId.Name = "classsId";
            this.classsId.ReadOnly = true;
            this.classsId.Width = 150;
            // 
            // num
            // 
            this.num.DataPropertyName = "num";
            this.num.HeaderText = "数量";
            this.num.Name = "num";
            this.num.ReadOnly = true;
            // 
            // discountPrice
            // 
            this.discountPrice.DataPropertyName = "discountPrice";
            this.discountPrice.HeaderText = "结算金额";
            this.discountPrice.Name = "discountPrice";
            this.discountPrice.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 368);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "总金额:";
            // 
            // lborderPrice
            // 
            this.lborderPrice.AutoSize = true;
            this.lborderPrice.Location = new System.Drawing.Point(89, 368);
            this.lborderPrice.Name = "lborderPrice";
            this.lborderPrice.Size = new System.Drawing.Size(0, 12);
            this.lborderPrice.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 368);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "优惠后金额:";
            // 
            // lbdiscountPrice
            // 
            this.lbdiscountPrice.AutoSize = true;
            this.lbdiscountPrice.Location = new System.Drawing.Point(307, 368);
            this.lbdiscountPrice.Name = "lbdiscountPrice";
            this.lbdiscountPrice.Size = new System.Drawing.Size(0, 12);
            this.lbdiscountPrice.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(444, 368);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "会员价:";
            // 
            // lbvipPrice
            // 
            this.lbvipPrice.AutoSize = true;
            this.lbvipPrice.Location = new System.Drawing.Point(497, 368);
            this.lbvipPrice.Name = "lbvipPrice";
            this.lbvipPrice.Size = new System.Drawing.Size(0, 12);
            this.lbvipPrice.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(628, 368);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "待支付金额:";
            // 
            // lbpayFee
            // 
            this.lbpayFee.AutoSize = true;
            this.lbpayFee.Location = new System.Drawing.Point(705, 368);
            this.lbpayFee.Name = "lbpayFee";
            this.lbpayFee.Size = new System.Drawing.Size(0, 12);
            this.lbpayFee.TabIndex = 8;
            // 
            // OrderInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(969, 419);
            this.Controls.Add(this.lbpayFee);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbvipPrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbdiscountPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lborderPrice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "OrderInfo";
            this.Text = "商品列表";
            this.Load += new System.EventHandler(this.OrderInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lborderPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbdiscountPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbvipPrice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbpayFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn grandId;
        private System.Windows.Forms.DataGridViewTextBoxColumn classsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn num;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountPrice;
    }
}
