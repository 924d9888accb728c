/*
 * Runs a paged coupon picker: each query asks Business.QueryKzSalesDetails for one page of ten
 * coupons and fills the grid with them. Ticking rows, or the select-all box, copies each ticked
 * coupon's id and name into chooseData, keyed by id so nothing is added twice. index holds the
 * current page and count the total divided by ten; loadList sets count and the paging labels read
 * it. OK sets flag to 1 and closes, while Cancel empties chooseData before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolvaLin.Command;
using SolvaLin.Global;
 
namespace SolvaLin.KzFunctions
{
    public partial class ChooseQuanKZQueryGoodsForm : Form
    {
        /// <summary>
        /// Current 1-based page sent to the query; the query button and the first-page label both
        /// reset it to 1.
        /// </summary>
        public int index = 1;
        /// <summary>
        /// Total rows divided by ten, kept fractional, e.g. 25 rows give 2.5; stays 0 until a query
        /// succeeds.
        /// </summary>
        public double count = 0;
        /// <summary>
        /// Set to 1 only by OK; the FormClosed handler keeps chooseData when it sees 1.
        /// </summary>
        public int flag = 0;
        /// <summary>
        /// Picked coupons across all pages; entries carry only goodsCategroyId and
        /// goodsCategroyName, copied from grid cells 1 and 2.
        /// </summary>
        public List<SolvaLin.Model.Professional.KzSalesInitParamResult> chooseData = new List<SolvaLin.Model.Professional.KzSalesInitParamResult>();

        public ChooseQuanKZQueryGoodsForm()
        {
            InitializeComponent();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Binds the coupon-type list on each panel repaint; loadList calls ToString on
            // SelectedValue, so it depends on this binding having run.
            tbType.DataSource = GlobalResource.GetQuanTypeTable();
            tbType.DisplayMember = "Name";
            tbType.ValueMember = "Val";
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // A new search starts from page 1 with the current name and type.
            index = 1;
            loadList();
        }

        private void lbFirst_Click(object sender, EventArgs e)
        {
            index = 1;
            loadList();
        }

        private void lbBefore_Click(object sender, EventArgs e)
        {
            // Stops at page 1 but still reloads.
            if (index > 1)
            {
                index--;
            }
            loadList();


        }

        // 下一页
        private void lbNext_Click(object sender, EventArgs e)
        {
            // Moves on only while count exceeds the page, e.g. count 2.5 lets page 2 become 3 but
            // not 3 become 4; the reload happens either way.
            if (count > Convert.ToDouble(index))
            {
                if (index < count)
                    index++;
            }
            loadList();
        }

        // 尾页
        private void lbEnd_Click(object sender, EventArgs e)
        {
            // Rounds count up to a last page by splitting its text at the decimal point: 2.5 gives
            // "2" and "5", so page 3; 2 has no fraction, so page 2; 0.5 has whole part 0, so page
            // 1.
            string[] s = count.ToString().Split('.');
            if (s.Length == 1)
                index = Convert.ToInt32(count);
            else
                if (Convert.ToDouble(s[1]) > 0 && Convert.ToDouble(s[0]) > 0)
                {
                    index = Convert.ToInt32(s[0]) + 1;
                }
                else
                    if (Convert.ToDouble(s[0]) > 0)
                    {
                        index = Convert.ToInt32(count);
                    }
                    else
                        if (Convert.ToDouble(s[0]) == 0)
                        {
                            index = 1;
                        }
            loadList();
        }

        private void loadList()
        {
            dataGridGoods.Rows.Clear();
            Business bll = new Business();

            // Requests page index with a page size of ten, filtered by the selected type and by
            // the name with all spaces removed.
            SolvaLin.Model.Professional.QueryKzSalesOrderRet aRet = bll.QueryKzSalesDetails(tbType.SelectedValue.ToString(), "initGoodsInfo", "", "", "", "", "", "", "", "", "", "3", tbname.Text.ToString().Replace(" ", ""), "", "", 10, index, "");
            if (aRet.resultCode == "200")
            {
                // totalNum over ten gives the fractional page count that the next-page and
                // last-page labels use.
                count = Convert.ToDouble(aRet.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                int sumCount = 0;
                // Same round-up as lbEnd_Click, but for the label: 25 rows give 2.5 and 3 pages,
                // and 3 rows give 0.3 and 1 page.
                string[] s = count.ToString().Split('.');
                if (s.Length == 1)
                    sumCount = Convert.ToInt32(count);
                else
                    if (Convert.ToDouble(s[1]) > 0 && Convert.ToDouble(s[0]) > 0)
                    {
                        sumCount = Convert.ToInt32(s[0]) + 1;
                    }
                    else
                        if (Convert.ToDouble(s[0]) > 0)
                        {
                            sumCount = Convert.ToInt32(count);
                        }
                        else
                            if (Convert.ToDouble(s[0]) == 0)
                            {
                                sumCount = 1;
                            }
                lbSumCount.Text = "共" + sumCount.ToString() + "页";
                // Fills columns 1 to 4 with id, name, amount or discount and a type label; fType
                // values other than 1, 2 and 4 leave the type cell empty. Column 0 is left unset,
                // so rows show unticked even when their id is already in chooseData.
                foreach (SolvaLin.Model.Professional.KzSalesInitParamResult res in aRet.basePlatformResponseData.baseMapResponse.initGoodsInfo)
                {
                    int rec = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[rec].Cells[1].Value = res.goodsCategroyId;
                    dataGridGoods.Rows[rec].Cells[2].Value = res.goodsCategroyName;
                    dataGridGoods.Rows[rec].Cells[3].Value = res.fFee;
                    if (res.fType == "1")
                        dataGridGoods.Rows[rec].Cells[4].Value = "折扣券";
                    else
                        if (res.fType == "2")
                            dataGridGoods.Rows[rec].Cells[4].Value = "现金券";
                        else
                            if (res.fType == "4")
                                dataGridGoods.Rows[rec].Cells[4].Value = "项目券";
                }
            }
            else
                MessageBox.Show(aRet.resultMsg);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Marks the close as confirmed so chooseData survives the FormClosed handler.
            flag = 1;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Discards picks from every page, not just the visible one.
            chooseData.Clear();
            this.Close();
        }

        private void ChooseKZQueryGoodsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close not made through OK drops the picks.
            if (flag == 1)
                return;

            chooseData.Clear();
        }

        private void ckb_Click(object sender, EventArgs e)
        {
            List<SolvaLin.Model.Professional.KzSalesInitParamResult> commoditys;

            // Select-all box, placed over the checkbox column header; it acts only on the rows of
            // the current page.
            if (ckb.Checked)
            {
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    ((DataGridViewCheckBoxCell)dataGridGoods.Rows[i].Cells[0]).Value = ((CheckBox)sender).Checked;

                    // Adds a row only if its id is not yet in chooseData, so repeated select-all
                    // clicks or revisited pages add no duplicates.
                    commoditys = chooseData.FindAll(p => p.goodsCategroyId == dataGridGoods.Rows[i].Cells[1].Value.ToString());
                        if (commoditys.Count == 0)
                        {
                            SolvaLin.Model.Professional.KzSalesInitParamResult commodity = new SolvaLin.Model.Professional.KzSalesInitParamResult();
                            commodity.goodsCategroyName = dataGridGoods.Rows[i].Cells[2].Value.ToString();
                            commodity.goodsCategroyId = dataGridGoods.Rows[i].Cells[1].Value.ToString();
                            chooseData.Add(commodity);
                        }
                }
            }
            else
            {
                // Clearing unticks this page's rows and removes their ids from chooseData, leaving
                // picks from other pages in place.
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    dataGridGoods.Rows[i].Cells[0].Value = false;
                    dataGridGoods.Rows[i].Cells[0].Selected = false;

                    {
                        commoditys = chooseData.FindAll(p => p.goodsCategroyId == dataGridGoods.Rows[i].Cells[1].Value.ToString());
                        if (commoditys.Count > 0)
                        {
                            chooseData.RemoveAll(p => p.goodsCategroyId == dataGridGoods.Rows[i].Cells[1].Value.ToString());
                        }
                    }
                }
            }
        }

        private void dataGridGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or the row header column give index -1 and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;

            // The grid and its columns are read-only, so the checkbox column is toggled here by
            // hand rather than by the grid.
            int colIndex = dataGridGoods.CurrentCell.ColumnIndex;
            if (colIndex == 0)
            {
                DataGridViewCheckBoxCell currentCell = (DataGridViewCheckBoxCell)dataGridGoods.Rows[e.RowIndex].Cells[0];
                // An unset cell converts to false, so a freshly loaded row counts as unticked.
                bool bChechk = Convert.ToBoolean(currentCell.Value);
                if (bChechk)
                {
                    // A ticked row is unticked, and in the removal branch below its id is taken
                    // out of chooseData.
                    currentCell.Value = false;

                    DataGridViewCheckBoxCell dataGridViewCheckBox = (DataGridViewCheckBoxCell)dataGridGoods.Rows[e.RowIndex].Cells[0];
                    Boolean checkState = Convert.ToBoolean(dataGridViewCheckBox.Value);

                    if (checkState == true)
                    {
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Value = true;
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = true;
                        List<SolvaLin.Model.Professional.KzSalesInitParamResult> commoditys;

                        commoditys = chooseData.FindAll(p => p.goodsCategroyId == dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString());
                        if (commoditys.Count == 0)
                        {
                            SolvaLin.Model.Professional.KzSalesInitParamResult commodity = new SolvaLin.Model.Professional.KzSalesInitParamResult();
                            commodity.goodsCategroyName = dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString();
                            commodity.goodsCategroyId = dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString();
                            chooseData.Add(commodity);
                        }
                    }
                    else
                    {
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Value = false;
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = false;

                        List<SolvaLin.Model.Professional.KzSalesInitParamResult> commoditys;

                        {
                            commoditys = chooseData.FindAll(p => p.goodsCategroyId == dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString());
                            if (commoditys.Count > 0)
                            {
                                chooseData.RemoveAll(p => p.goodsCategroyId == dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString());
                            }
                        }
                    }
                }
                else
                {
                    // An unticked row is ticked and its id and name are added once.
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Value = true;
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = true;
                    List<SolvaLin.Model.Professional.KzSalesInitParamResult> commoditys;

                    commoditys = chooseData.FindAll(p => p.goodsCategroyId == dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString());
                    if (commoditys.Count == 0)
                    {
                        SolvaLin.Model.Professional.KzSalesInitParamResult commodity = new SolvaLin.Model.Professional.KzSalesInitParamResult();
                        commodity.goodsCategroyName = dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString();
                        commodity.goodsCategroyId = dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString();
                        chooseData.Add(commodity);
                    }
                }
            }
        }
    }
}
