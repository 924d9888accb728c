/*
 * Shows an order's goods in a read-only grid and four totals in labels; the constructor stores the
 * order and OrderInfo_Load fills the controls when the form loads.
 */
using System;
using System.Windows.Forms;

namespace SolvaLin
{
    public partial class OrderInfo : Form
    {
        Model.Order _order = new Model.Order();

        public OrderInfo(Model.Order order)
        {
            InitializeComponent();
            _order = order;
        }

        private void OrderInfo_Load(object sender, EventArgs e)
        {
            // Only the designer's columns show, bound by DataPropertyName.
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.DataSource = _order.goodsList;
            this.dataGridView1.Refresh();

            this.lborderPrice.Text = this._order.orderPrice.ToString();
            this.lbdiscountPrice.Text = this._order.discountPrice.ToString();
            this.lbpayFee.Text = this._order.payFee.ToString();
            this.lbvipPrice.Text = this._order.vipPrice.ToString();
        }
    }
}
