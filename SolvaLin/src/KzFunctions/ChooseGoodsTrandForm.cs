/*
 * Shows a brand picker: a grid of brand code, name and English name with a tick column. The grid
 * is filled first from the query result passed to the constructor, then from
 * Business.QueryPOSConsumetionDetail for the code typed in tbcode. A search stores totalNum
 * divided by 10 in count and shows a rounded-up page total; the first, previous, next and last
 * links move the shared index field and re-query that page. Ticks, from a cell click or the
 * select-all box, add or remove BrandInfoBean entries in chooseData keyed on fBrandNum, and
 * closing keeps that list only when OK has set flag to 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolvaLin.Command;

namespace SolvaLin.KzFunctions
{
    public partial class ChooseGoodsTrandForm : Form
    {
        /// <summary>
        /// retDetail supplies the rows shown on load, and Load dereferences its
        /// basePlatformResponseData.baseMapResponse.goodsBrandArrayList, so that whole path must be
        /// non-null.
        /// </summary>
        public ChooseGoodsTrandForm(Model.Professional.QueryPOSConsumetionDetailRet retDetail)
        {
            InitializeComponent();
            this._retDetail = retDetail;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            this.ckb.Checked = false;
            // The grid is emptied before the call, so a failed query leaves it blank and only the
            // message is shown.
            dataGoodsTrandPlan.Rows.Clear();
            Business business = new Business();

            // Every space in the code is stripped, not only the outer ones. The argument given 1
            // here is the one the navigation handlers fill with index.
            Model.Professional.QueryPOSConsumetionDetailRet result = business.QueryPOSConsumetionDetail("", "", tbcode.Text.ToString().Replace(" ", ""), "", "", "", "", null, null, null, "", "", 1, "1", "");
            if (result.resultCode == "200")
            {
                index = 1;
                // count stays a double because the next link compares index against this
                // fractional value.
                count = Convert.ToDouble(result.basePlatformResponseData.baseMapResponse.totalNum) / 10;

                int sumcount = 0;
                // Rounding up works on the text of count split at '.': a whole value is used as it
                // is, and fractional digits add one page. Example: totalNum 25 gives 2.5, split
                // into "2" and "5", so 3 pages; totalNum 20 gives "2", so 2 pages; totalNum 5
                // gives 0.5, whose whole part is 0, so the last branch gives 1 page.
                string[] intpart = count.ToString().Split('.');

                // totalNum 0 gives count 0 and the text "0", so the label shows 0 pages.
                if (intpart.Length == 1) { sumcount = Convert.ToInt32(count); }
                else
                {
                    if (Convert.ToDouble(intpart[1]) > 0 && Convert.ToDouble(intpart[0]) > 0)
                    {
                        sumcount = Convert.ToInt32(intpart[0]) + 1;
                    }

                    else if (Convert.ToDouble(intpart[0]) > 0)
                    {
                        sumcount = Convert.ToInt32(count);
                    }

                    else if (Convert.ToDouble(intpart[0]) == 0)
                    {
                        sumcount = 1;
                    }
                }
                this.lbSumCount.Text = "共" + sumcount.ToString() + "页";

                foreach (Model.Professional.BrandInfoBean item in result.basePlatformResponseData.baseMapResponse.goodsBrandArrayList)
                {
                    // This local index is the new row's position and hides the page field only
                    // inside the loop, so the field keeps the page number.
                    int index = dataGoodsTrandPlan.Rows.Add();
                    this.dataGoodsTrandPlan.Rows[index].Cells[1].Value = item.fBrandNum;
                    this.dataGoodsTrandPlan.Rows[index].Cells[2].Value = item.fBrandName;
                    this.dataGoodsTrandPlan.Rows[index].Cells[3].Value = item.fBrandEname;
                }
                // OK stays disabled until at least one row has loaded. Enabling it also gives it
                // the colour the other buttons use for their text and border.
                if (result.basePlatformResponseData.baseMapResponse.goodsBrandArrayList.Count > 0)
                {
                    this.btnOK.Enabled = true;
                    this.btnOK.BackColor = System.Drawing.Color.FromArgb(68, 119, 202);
                }
            }
            else
                MessageBox.Show(result.resultMsg);
            // Freezing column 0 keeps the tick column in view when the grid scrolls sideways; each
            // reload sets it again.
            this.dataGoodsTrandPlan.Columns[0].Frozen = true;
        }

        /// <summary>
        /// count is set from the constructor's totalNum so next and last work before any search,
        /// but index keeps its default of 1 and lbSumCount keeps its designer text "0".
        /// </summary>
        private void ChooseGoodsTrandForm_Load(object sender, EventArgs e)
        {
            dataGoodsTrandPlan.Rows.Clear();
            if (_retDetail.basePlatformResponseData.baseMapResponse.goodsBrandArrayList.Count > 0)
            {
                count = Convert.ToDouble(_retDetail.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                foreach (Model.Professional.BrandInfoBean item in _retDetail.basePlatformResponseData.baseMapResponse.goodsBrandArrayList)
                {
                    int index = dataGoodsTrandPlan.Rows.Add();
                    this.dataGoodsTrandPlan.Rows[index].Cells[1].Value = item.fBrandNum;
                    this.dataGoodsTrandPlan.Rows[index].Cells[2].Value = item.fBrandName;
                    this.dataGoodsTrandPlan.Rows[index].Cells[3].Value = item.fBrandEname;
                }
                this.btnOK.Enabled = true;
                this.btnOK.BackColor = System.Drawing.Color.FromArgb(68, 119, 202);
            }
            this.dataGoodsTrandPlan.Columns[0].Frozen = true;
        }

        /// <summary>
        /// The first-page link reloads page 1 and resets index to 1.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            this.ckb.Checked = false;
            dataGoodsTrandPlan.Rows.Clear();
            Business business = new Business();
            Model.Professional.QueryPOSConsumetionDetailRet result = business.QueryPOSConsumetionDetail("", "", tbcode.Text.ToString().Replace(" ", ""), "", "", "", "", null, null, null, "", "", 1, "1", "");
            if (result.resultCode == "200")
            {
                // count and lbSumCount keep their values from the last search or Load; only the
                // rows and index change, and index only on success.
                index = 1;
                foreach (Model.Professional.BrandInfoBean item in result.basePlatformResponseData.baseMapResponse.goodsBrandArrayList)
                {
                    int index = dataGoodsTrandPlan.Rows.Add();
                    this.dataGoodsTrandPlan.Rows[index].Cells[1].Value = item.fBrandNum;
                    this.dataGoodsTrandPlan.Rows[index].Cells[2].Value = item.fBrandName;
                    this.dataGoodsTrandPlan.Rows[index].Cells[3].Value = item.fBrandEname;
                }
            }
            else
                MessageBox.Show(result.resultMsg);
            this.dataGoodsTrandPlan.Columns[0].Frozen = true;
        }

        private void label5_Click(object sender, EventArgs e)
        {
            this.ckb.Checked = false;
            // Next only advances while index is below the fractional count. With count 2.5, index
            // 2 becomes 3 and 3 stays 3; with count 2, index 2 stays 2; with count 1 or less the
            // page never moves. The page is re-queried even when index is unchanged.
            if (count - 1 > 0)
            {
                if (index < count)
                    index = index + 1;
            }
            // Clearing rows drops the ticks on screen but not chooseData, so brands picked on
            // other pages stay selected even though a revisited page shows them unticked.
            dataGoodsTrandPlan.Rows.Clear();
            Business business = new Business();

            Model.Professional.QueryPOSConsumetionDetailRet result = business.QueryPOSConsumetionDetail("", "", tbcode.Text.ToString().Replace(" ", ""), "", "", "", "", null, null, null, "", "", index, "1", "");
            if (result.resultCode == "200")
            {
                foreach (Model.Professional.BrandInfoBean item in result.basePlatformResponseData.baseMapResponse.goodsBrandArrayList)
                {
                    int index = dataGoodsTrandPlan.Rows.Add();
                    this.dataGoodsTrandPlan.Rows[index].Cells[1].Value = item.fBrandNum;
                    this.dataGoodsTrandPlan.Rows[index].Cells[2].Value = item.fBrandName;
                    this.dataGoodsTrandPlan.Rows[index].Cells[3].Value = item.fBrandEname;
                }
            }
            else
                MessageBox.Show(result.resultMsg);
            this.dataGoodsTrandPlan.Columns[0].Frozen = true;
        }

        private void label7_Click(object sender, EventArgs e)
        {
            this.ckb.Checked = false;
            // Previous stops at page 1 and still re-queries that page.
            if (index > 1)
            {
                index = index - 1;
            }
            dataGoodsTrandPlan.Rows.Clear();
            Business business = new Business();
            Model.Professional.QueryPOSConsumetionDetailRet result = business.QueryPOSConsumetionDetail("", "", tbcode.Text.ToString().Replace(" ", ""), "", "", "", "", null, null, null, "", "", index, "1", "");
            if (result.resultCode == "200")
            {
                foreach (Model.Professional.BrandInfoBean item in result.basePlatformResponseData.baseMapResponse.goodsBrandArrayList)
                {
                    int index = dataGoodsTrandPlan.Rows.Add();
                    this.dataGoodsTrandPlan.Rows[index].Cells[1].Value = item.fBrandNum;
                    this.dataGoodsTrandPlan.Rows[index].Cells[2].Value = item.fBrandName;
                    this.dataGoodsTrandPlan.Rows[index].Cells[3].Value = item.fBrandEname;
                }
            }
            else
                MessageBox.Show(result.resultMsg);
            this.dataGoodsTrandPlan.Columns[0].Frozen = true;
        }

        private void label4_Click(object sender, EventArgs e)
        {
            this.ckb.Checked = false;
            // The search's text-based rounding is repeated here to jump index straight to the last
            // page: count 2.5 gives 3 and count 2 gives 2. A count of 0 takes the first branch, so
            // index becomes 0 and page 0 is requested.
            string[] intpart = count.ToString().Split('.');

            if (intpart.Length == 1) { index = Convert.ToInt32(count); }
            else
            {
                if (Convert.ToDouble(intpart[1]) > 0 && Convert.ToDouble(intpart[0]) > 0)
                {
                    index = Convert.ToInt32(intpart[0]) + 1;
                }

                else if (Convert.ToDouble(intpart[0]) > 0)
                {
                    index = Convert.ToInt32(count);
                }

                else if (Convert.ToDouble(intpart[0]) == 0)
                {
                    index = 1;
                }
            }
            dataGoodsTrandPlan.Rows.Clear();
            Business business = new Business();

            Model.Professional.QueryPOSConsumetionDetailRet result = business.QueryPOSConsumetionDetail("", "", tbcode.Text.ToString().Replace(" ", ""), "", "", "", "", null, null, null, "", "", index, "1", "");
            if (result.resultCode == "200")
            {
                foreach (Model.Professional.BrandInfoBean item in result.basePlatformResponseData.baseMapResponse.goodsBrandArrayList)
                {
                    int index = dataGoodsTrandPlan.Rows.Add();
                    this.dataGoodsTrandPlan.Rows[index].Cells[1].Value = item.fBrandNum;
                    this.dataGoodsTrandPlan.Rows[index].Cells[2].Value = item.fBrandName;
                    this.dataGoodsTrandPlan.Rows[index].Cells[3].Value = item.fBrandEname;
                }
            }
            else
                MessageBox.Show(result.resultMsg);
            this.dataGoodsTrandPlan.Columns[0].Frozen = true;
        }

        private void ChooseGoodsTrandForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the OK path sets flag to 1 before closing. Closing by Cancel or the window's
            // close box therefore drops every collected selection, while after OK chooseData holds
            // the picked brands.
            if (flag != 1)
            {
                chooseData.Clear();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // flag must be set before Close, because Close raises FormClosed, and that handler
            // reads flag to decide whether chooseData survives.
            flag = 1;
            this.Close();
        }

        private void btnCanCel_Click(object sender, EventArgs e)
        {
            // Cancel empties the list itself; FormClosed would clear it as well, since flag is not
            // 1 on this path.
            chooseData.Clear();
            this.Close();
        }

        /// <summary>
        /// Select-all box placed over the tick column's header. Ticking it marks every row on the
        /// current page and adds each brand not yet in chooseData; unticking clears every row and
        /// removes those brands. Entries from other pages are left alone either way.
        /// </summary>
        private void ckb_Click(object sender, EventArgs e)
        {
            if (this.ckb.Checked)
            {
                for (int i = 0; i < dataGoodsTrandPlan.Rows.Count; i++)
                {
                    // On this branch sender is ticked, so every cell is set to true.
                    dataGoodsTrandPlan.Rows[i].Cells[0].Value = ((System.Windows.Forms.CheckBox)sender).Checked;
                    // chooseData is keyed on fBrandNum, so a brand already collected on this or an
                    // earlier page is not added twice.
                    List<Model.Professional.BrandInfoBean> ret = chooseData.FindAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[i].Cells[1].Value.ToString());
                    if (ret.Count == 0)
                    {
                        Model.Professional.BrandInfoBean ite = new Model.Professional.BrandInfoBean();
                        ite.fBrandNum = dataGoodsTrandPlan.Rows[i].Cells[1].Value.ToString();
                        ite.fBrandName = dataGoodsTrandPlan.Rows[i].Cells[2].Value.ToString();
                        ite.fBrandEname = dataGoodsTrandPlan.Rows[i].Cells[3].Value.ToString();
                        chooseData.Add(ite);
                    }

                }
            }
            else
            {
                for (int i = 0; i < dataGoodsTrandPlan.Rows.Count; i++)
                {
                    dataGoodsTrandPlan.Rows[i].Cells[0].Value = false;
                    dataGoodsTrandPlan.Rows[i].Cells[0].Selected = false;
                    List<Model.Professional.BrandInfoBean> ret = chooseData.FindAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[i].Cells[1].Value.ToString());
                    if (ret.Count > 0)
                    {
                        chooseData.RemoveAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[i].Cells[1].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Header clicks report -1 for the row or column and are ignored. Whether the tick column
        /// was clicked is read from CurrentCell.
        /// </summary>
        private void dataGoodsTrandPlan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            int s = dataGoodsTrandPlan.CurrentCell.ColumnIndex;
            if (s == 0)
            {
                // The grid and column are read-only, so the tick is flipped here in code. A ticked
                // cell ends unticked and unselected with its brand removed from chooseData; an
                // unticked one ends ticked and selected, with its brand added unless an entry with
                // the same fBrandNum is already there.
                DataGridViewCheckBoxCell Ch1 = (DataGridViewCheckBoxCell)dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0];
                if (Convert.ToBoolean(Ch1.Value) == true)
                {
                    Ch1.Value = false;
                    DataGridViewCheckBoxCell Ch = (DataGridViewCheckBoxCell)dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0];
                    if (Convert.ToBoolean(Ch.Value) == true)
                    {
                        dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0].Value = true;
                        dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0].Selected = true;
                        List<Model.Professional.BrandInfoBean> ret = chooseData.FindAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[e.RowIndex].Cells[1].Value.ToString());
                        if (ret.Count == 0)
                        {
                            Model.Professional.BrandInfoBean item = new Model.Professional.BrandInfoBean();
                            item.fBrandNum = dataGoodsTrandPlan.Rows[e.RowIndex].Cells[1].Value.ToString();
                            item.fBrandName = dataGoodsTrandPlan.Rows[e.RowIndex].Cells[2].Value.ToString();
                            item.fBrandEname = dataGoodsTrandPlan.Rows[e.RowIndex].Cells[3].Value.ToString();
                            chooseData.Add(item);
                        }
                    }
                    else
                    {
                        dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0].Value = false;
                        dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0].Selected = false;
                        List<Model.Professional.BrandInfoBean> ret = chooseData.FindAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[e.RowIndex].Cells[1].Value.ToString());
                        if (ret.Count > 0)
                        {
                            chooseData.RemoveAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[e.RowIndex].Cells[1].Value.ToString());
                        }
                    }
                }
                else
                {
                    dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0].Value = true;
                    dataGoodsTrandPlan.Rows[e.RowIndex].Cells[0].Selected = true;
                    List<Model.Professional.BrandInfoBean> ret = chooseData.FindAll(p => p.fBrandNum == dataGoodsTrandPlan.Rows[e.RowIndex].Cells[1].Value.ToString());
                    if (ret.Count == 0)
                    {
                        // The new entry copies only the three visible cell texts, so it holds just
                        // the code, name and English name.
                        Model.Professional.BrandInfoBean item = new Model.Professional.BrandInfoBean();
                        item.fBrandNum = dataGoodsTrandPlan.Rows[e.RowIndex].Cells[1].Value.ToString();
                        item.fBrandName = dataGoodsTrandPlan.Rows[e.RowIndex].Cells[2].Value.ToString();
                        item.fBrandEname = dataGoodsTrandPlan.Rows[e.RowIndex].Cells[3].Value.ToString();
                        chooseData.Add(item);
                    }
                }
            }

        }

    }
}
