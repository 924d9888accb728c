/*
 * Shows the payment breakdown of one order in a read-only grid. The constructor stores the
 * identifiers, and the Load handler sends them in a query through Business, then either fills one
 * grid row per returned payment line or shows the returned message. The grid is cleared first on
 * every load.
 */
using SolvaLin.Command;
using SolvaLin.Model.Professional;
using System;
using System.Windows.Forms;

namespace SolvaLin.KzFunctions
{
    public partial class paymentDetailForm : Form
    {
        /// <summary>
        /// The three values are only stored here and read later by the Load handler, so they must
        /// be passed when the form is created; posOrder is sent to the query as tableFlag.
        /// </summary>
        public paymentDetailForm(string fPayNum, string fOrderNum, string posOrder)
        {
            InitializeComponent();
            this._fPayNum = fPayNum;
            this._fOrderNum = fOrderNum;
            this._posOrder = posOrder;
        }
        string _fPayNum = "";
        string _fOrderNum = "";
        string _posOrder = "";

        private void paymentDetailForm_Load(object sender, EventArgs e)
        {
            // Clearing first means any rows left from an earlier load are removed before the new
            // result is added.
            dgvDiscountDetail.Rows.Clear();
            Business business = new Business();
            QueryPaySubTempListSend queryPaySubTempListSend = new QueryPaySubTempListSend();
            queryPaySubTempListSend.fPayNum = this._fPayNum;
            queryPaySubTempListSend.fOrderNum = this._fOrderNum;
            queryPaySubTempListSend.tableFlag = this._posOrder;
            QueryPaySubTempListModel queryPaySubTempListModel = business.QueryPayContentList(queryPaySubTempListSend);
            // Any resultCode other than "200" skips the loop and shows resultMsg instead, so the
            // grid stays empty.
            if (queryPaySubTempListModel.resultCode == "200")
            {

                foreach (QueryPaySubTempListDetailRet detail in queryPaySubTempListModel.basePlatformResponseData.baseMapResponse.rows)
                {
                    // Rows.Add returns the index n of the new row, and cells are then filled by
                    // position: 0 to 4 match Column1 to Column5. The hidden sixth column (index 5)
                    // is never given a value here.
                    int n = this.dgvDiscountDetail.Rows.Add();
                    this.dgvDiscountDetail.Rows[n].Cells[0].Value = detail.fPaySubNum;
                    this.dgvDiscountDetail.Rows[n].Cells[1].Value = detail.fFee;
                    // Each payment type code is checked by its own if; a code with no match, such
                    // as "11", leaves the payment method cell blank. Codes "6" and "9011" both
                    // show "pos付款".
                    if (detail.fPayType == "1") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "账户余额";
                    if (detail.fPayType == "2") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "业务套餐支付";
                    if (detail.fPayType == "3") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "积分支付";
                    if (detail.fPayType == "4") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "现金支付";
                    if (detail.fPayType == "5") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "代金券";
                    if (detail.fPayType == "6") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "pos付款";
                    if (detail.fPayType == "7") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "折扣券";
                    if (detail.fPayType == "8") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "微信支付";
                    if (detail.fPayType == "9") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "支付宝支付";
                    if (detail.fPayType == "10") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "银行卡支付";
                    if (detail.fPayType == "12") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "套餐券支付";
                    if (detail.fPayType == "15") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "项目套餐扣次";
                    if (detail.fPayType == "16") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "美团支付";
                    if (detail.fPayType == "17") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "商城支付";

                    if (detail.fPayType == "9008") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "其他支付";
                    if (detail.fPayType == "9998") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "银联扫码付";
                    if (detail.fPayType == "9999") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "银联卡支付";
                    if (detail.fPayType == "9011") this.dgvDiscountDetail.Rows[n].Cells[2].Value = "pos付款";


                    // Bank and card number are copied as returned, with no conversion.
                    this.dgvDiscountDetail.Rows[n].Cells[3].Value = detail.fPayBank;
                    this.dgvDiscountDetail.Rows[n].Cells[4].Value = detail.fCardNo;
                    
                }
            }
            else
                MessageBox.Show(queryPaySubTempListModel.resultMsg);
        }
    }
}
