/*
 * Shows a dialog for picking goods. It has a tree of goods types built from the caller's response
 * data, a filter panel, and a grid of goods fetched through Business.QueryPOSConsumetionDetail,
 * with the paging arithmetic assuming ten rows per page. Double-clicking a type stores its node
 * name in code, and every later search or page move reuses it together with the brand, name and
 * goods-number boxes and the combo value. index holds the current page and count holds totalNum
 * divided by 10. Ticking rows adds goods to chooseData, keyed by goods number, and unticking
 * removes them. OK sets flag to 1 before closing so that FormClosed keeps chooseData, while Cancel
 * and any other close clear it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolvaLin.Command;
using SolvaLin.Model.Professional;
using SolvaLin.Global;

namespace SolvaLin.KzFunctions
{
    public partial class ChooseGoodsForm : Form
    {
        #region 声明变量
        /// <summary>
        /// Stores the caller's response, whose goodsTypeArrayList feeds the type tree on load, and
        /// the flag string. These assignments replace the defaults set by the field initializers.
        /// </summary>
        public ChooseGoodsForm(string flag, QueryPOSConsumetionDetailRet retDetail)
        {
            InitializeComponent();
            _retDetail = retDetail;
            _flag = flag;
        }
        #endregion

        #region 绑定树形结构
        /// <summary>
        /// 普通数据源绑定树形控件的父子节点
        /// </summary>
        /// <param name="list">数据源</param>
        /// <param name="tnc">树形节点集合</param>
        /// <param name="id">数据源中表示节点值的列名</param>
        /// <param name="pid">数据源中表示节点父值的列名</param>
        /// <param name="text">数据源中表示节点显示文本的列名</param>
        private void Bind_Tv(List<GoodsTypeBean> list, TreeNodeCollection tnc, string pid_val, string id, string pid, string text)
        {
            // Builds the tree depth-first. Each call takes the types whose fParentNum equals
            // pid_val, adds one node per type and recurses with that type's number as the next
            // parent. With pid_val null, the first call collects the types that have no parent. A
            // type whose parent number matches no entry never appears. The match is string
            // equality, so "" and null are different parents.
            var l = list.FindAll(p => p.fParentNum == pid_val);//筛选父节点值为pid_val的节点行
            foreach (var item in l)
            {
                TreeNode tn = new TreeNode();
                // Name carries the type number, which the double-click handler later sends as the
                // type filter; Text is what the user sees.
                tn.Name = item.fGoodsTypeNum.ToString();
                tn.Text = item.fGoodsTypeName.ToString();
                tnc.Add(tn);
                //递归调用
                Bind_Tv(list, tn.Nodes, tn.Name, id, pid, text);
            }
        }
        #endregion

        #region 画面加载
        /// <summary>
        /// 画面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseGoodsForm_Load(object sender, EventArgs e)
        {
            // The combo is bound to a table with Name and Val columns, and its SelectedValue is
            // the last argument of every query in this form.
            cbGoodsType.DataSource = GlobalResource.GetcGoodsTypeTable();
            cbGoodsType.DisplayMember = "Name";
            cbGoodsType.ValueMember = "Val";
            // Starts on the second row of that table, so the table must hold at least two rows.
            cbGoodsType.SelectedIndex = 1;  

            Command.Business command = new Command.Business();
            // Adds a synthetic root with no parent and an empty type number. The top-level call
            // picks it up, and every type whose fParentNum is "" nests under it. Double-clicking
            // this root sends "" as the type code.
            GoodsTypeBean goodsType = new GoodsTypeBean();
            goodsType.fParentNum = null;
            goodsType.fGoodsTypeNum = "";
            goodsType.fGoodsTypeName = "商品类别";
            _retDetail.basePlatformResponseData.baseMapResponse.goodsTypeArrayList.Add(goodsType);
            Bind_Tv(_retDetail.basePlatformResponseData.baseMapResponse.goodsTypeArrayList, treeView1.Nodes, null, null, null, null);
            // Nodes[0] is the first parentless type in list order. The synthetic root is appended
            // last, so it comes first only when no other type lacks a parent.
            treeView1.SelectedNode = treeView1.Nodes[0];
            // The first load asks for page 1 with empty text filters and an empty type code; only
            // the combo value narrows the result.
            QueryPOSConsumetionDetailRet qret =command.QueryPOSConsumetionDetail("", "", "", "", "", "", "", null, null, null, "", "", 1, "2", cbGoodsType.SelectedValue.ToString());
            if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
            {
                // count is the page count as a fraction at ten rows per page; for example,
                // totalNum 25 gives 2.5. The page label is not set here, so it keeps its
                // design-time text until a search runs.
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    // Rows.Add returns the new row's position. This local index hides the page
                    // field of the same name, so the current page number is left untouched.
                    int index = dataGridGoods.Rows.Add();
                    // Cells 1 to 6 take the name, goods number, type number, brand number, sale
                    // price and member price. Cell 0 is the tick box, and cell 2 is the key the
                    // selection code matches on.
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    // Prices arrive in hundredths and are shown with two decimals, so 1999 becomes
                    // "19.99". The selection code multiplies by 100 to restore them. When ToString
                    // yields nothing, the cell shows "0".
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }
                // OK becomes usable and turns blue once any row has been shown; no handler in this
                // form disables it again.
                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }

            }
            // Freezing keeps the tick column in view when the grid scrolls sideways.
            dataGridGoods.Columns[0].Frozen = true;
        }
        #endregion

        #region

        /// <summary>
        /// 树形 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The node's type number becomes the filter for all later paging and searching, until
            // another node is double-clicked.
            code = e.Node.Name;
            // Rows are cleared before the request, so a failed request leaves the grid empty.
            dataGridGoods.Rows.Clear();
            Command.Business command = new Command.Business();
            // Spaces are stripped from the brand, name and goods-number boxes. The sixth argument
            // is the type code and the thirteenth is the page, always 1 here.
            QueryPOSConsumetionDetailRet qret = command.QueryPOSConsumetionDetail("", "",tbtrand.Text.ToString().Replace(" ",""), "",tbname.Text.ToString().Replace(" ",""),  e.Node.Name, tbgoods.Text.ToString().Replace(" ", ""), null, null, null, "", "",1,"2",cbGoodsType.SelectedValue.ToString());
            if (qret.resultCode == "200")
            {
                // A new type filter starts a new result, so paging restarts at page 1.
                index = 1;
                // Here totalNum is divided before conversion. The loop below recomputes count
                // after converting, so when rows come back count ends as a fraction, for example
                // 2.5 for 25 items.
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum / 10);
                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                    int index = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }

                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }
            }
            else
            {
                // On any result code other than "200", the server message is shown and the grid
                // stays empty.
                MessageBox.Show(qret.resultMsg);
            }
            dataGridGoods.Columns[0].Frozen = true;
        }
        #endregion

        #region 首页
        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label17_Click(object sender, EventArgs e)
        {
            // The header tick box is cleared because the rows it ticked are about to be replaced;
            // entries already in chooseData are kept.
            ckb.Checked = false;
            dataGridGoods.Rows.Clear();
            Command.Business command = new Command.Business();
            // First page reuses the stored type code from the last double-click, not the tree's
            // current selection, and always requests page 1.
            QueryPOSConsumetionDetailRet qret = command.QueryPOSConsumetionDetail("", "", tbtrand.Text.ToString().Replace(" ", ""), "", tbname.Text.ToString().Replace(" ", ""), code, tbgoods.Text.ToString().Replace(" ", ""), null, null, null, "", "", 1, "2", cbGoodsType.SelectedValue.ToString());
            if (qret.resultCode == "200")
            {
                index = 1;
                // The same two-step count update as in the double-click handler.
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum / 10);
                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                    int index = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }

                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }
            }
            else
            {
                MessageBox.Show(qret.resultMsg);
            }
            dataGridGoods.Columns[0].Frozen = true;
        }
        #endregion

        #region 上一页
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label20_Click(object sender, EventArgs e)
        {
            // Rebuilt rows start unticked even when their goods are still held in chooseData from
            // an earlier visit.
            ckb.Checked = false;
            dataGridGoods.Rows.Clear();
            // The page never drops below 1; on page 1, the same page is requested again.
            if (index > 1)
            {
                index--;
            }
            Command.Business command = new Command.Business();
            // The decremented page number is sent as the thirteenth argument.
            QueryPOSConsumetionDetailRet qret = command.QueryPOSConsumetionDetail("", "", tbtrand.Text.ToString().Replace(" ", ""), "", tbname.Text.ToString().Replace(" ", ""), code, tbgoods.Text.ToString().Replace(" ", ""), null, null, null, "", "", index, "2", cbGoodsType.SelectedValue.ToString());
            if (qret.resultCode == "200")
            {
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum / 10);
                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                    int index = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }

                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }
            }
            else
            {
                MessageBox.Show(qret.resultMsg);
            }
            dataGridGoods.Columns[0].Frozen = true;
        }
        #endregion

        #region 下一页

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label19_Click(object sender, EventArgs e)
        {
            ckb.Checked = false;
            dataGridGoods.Rows.Clear();
            // Moves forward only when there is more than one page and the current page is below
            // count. With count 2.5, pages go 1, 2, 3 and then stay at 3, since 3 < 2.5 fails.
            // With count 2, they stop at 2. When no step is taken, the current page is reloaded.
            if (count - 1 > 0)
            {
                if (index < count)
                    index++;
            }
            Command.Business command = new Command.Business();
            // Sends the possibly advanced page with the same filters used by the other handlers.
            QueryPOSConsumetionDetailRet qret = command.QueryPOSConsumetionDetail("", "", tbtrand.Text.ToString().Replace(" ", ""), "", tbname.Text.ToString().Replace(" ", ""), code, tbgoods.Text.ToString().Replace(" ", ""), null, null, null, "", "", index, "2", cbGoodsType.SelectedValue.ToString());
            if (qret.resultCode == "200")
            {
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum / 10);
                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                    int index = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }

                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }
            }
            else
            {
                MessageBox.Show(qret.resultMsg);
            }
            dataGridGoods.Columns[0].Frozen = true;

        }
        #endregion

        #region 尾页

        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label18_Click(object sender, EventArgs e)
        {
            ckb.Checked = false;
            dataGridGoods.Rows.Clear();
            // Rounds count up to a whole page by splitting its text at the decimal point. "2.5"
            // splits into "2" and "5" and gives page 3. "3" has no fraction and gives 3. "0.5"
            // fails both branches that need a positive whole part and gives 1. A count of 0 yields
            // "0", takes the first branch and sets index to 0.
            string[] countstr = count.ToString().Split('.');
            if (countstr.Length == 1)
            {
                index = Convert.ToInt32(count);
            }
            else if (Convert.ToDouble(countstr[1]) > 0 && Convert.ToDouble(countstr[0]) > 0)
            {
                index = Convert.ToInt32(countstr[0]) + 1;
            }
            else if (Convert.ToDouble(countstr[0]) > 0)
            {
                index = Convert.ToInt32(count);
            }
            else if (Convert.ToDouble(countstr[0]) == 0)
            {
                index = 1;
            }
            Command.Business command = new Command.Business();
            // Requests the page computed above, using the stored type code and the current filter
            // boxes.
            QueryPOSConsumetionDetailRet qret = command.QueryPOSConsumetionDetail("", "", tbtrand.Text.ToString().Replace(" ", ""), "", tbname.Text.ToString().Replace(" ", ""), code, tbgoods.Text.ToString().Replace(" ", ""), null, null, null, "", "", index, "2", cbGoodsType.SelectedValue.ToString());
            if (qret.resultCode == "200")
            {
                // count is refreshed from this response, so a later next or previous step uses the
                // newest total.
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum / 10);
                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                    int index = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }

                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }
            }
            else
            {
                MessageBox.Show(qret.resultMsg);
            }
            dataGridGoods.Columns[0].Frozen = true;
        }
        #endregion

        #region 查询

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Clears the header tick box because a fresh result replaces the rows it covered.
            ckb.Checked = false;
            dataGridGoods.Rows.Clear();
            Command.Business command = new Command.Business();
            //一共查出了多少条记录
            QueryPOSConsumetionDetailRet qret = command.QueryPOSConsumetionDetail("", "", tbtrand.Text.ToString().Replace(" ", ""), "", tbname.Text.ToString().Replace(" ", ""), code, tbgoods.Text.ToString().Replace(" ", ""), null, null,null, "", "", 1, "2", cbGoodsType.SelectedValue.ToString());
            if (qret.resultCode == "200")
            {
                // A search restarts at page 1 with the stored type code, which is "" if no node
                // has been double-clicked yet.
                index = 1;
                count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                int pagecount=0;
                // Uses the same rounding as the last-page handler but keeps the result for the
                // label. totalNum 25 gives count 2.5 and a label of "共3页", and totalNum 0 gives
                // count 0 and "共0页".
                string[] countstr = count.ToString().Split('.');
                if (countstr.Length == 1)
                {
                    pagecount = Convert.ToInt32(count);
                }
                else if (Convert.ToDouble(countstr[1]) > 0 && Convert.ToDouble(countstr[0]) > 0){
                    pagecount = Convert.ToInt32(countstr[0]) + 1;
                }
                else if (Convert.ToDouble(countstr[0]) > 0)
                {
                    pagecount = Convert.ToInt32(count);
                }
                else if (Convert.ToDouble(countstr[0]) == 0)
                {
                    pagecount = 1;
                }

                // Only a search updates this label; paging and double-clicking leave it as it was.
                lbSumCount.Text = "共" + pagecount + "页";

                foreach (GoodsInfoBean item in qret.basePlatformResponseData.baseMapResponse.goodsArrayList)
                {
                    count = Convert.ToDouble(qret.basePlatformResponseData.baseMapResponse.totalNum) / 10;
                    int index = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[index].Cells[1].Value = item.fGoodsName;
                    dataGridGoods.Rows[index].Cells[2].Value = item.fGoodsNum;
                    dataGridGoods.Rows[index].Cells[3].Value = item.fGoodsTypeNum;
                    dataGridGoods.Rows[index].Cells[4].Value = item.fBrandNum;
                    dataGridGoods.Rows[index].Cells[5].Value = string.IsNullOrEmpty(item.fSalePrice.ToString()) ? "0" : (Convert.ToDouble(item.fSalePrice) / 100).ToString("0.00");
                    dataGridGoods.Rows[index].Cells[6].Value = string.IsNullOrEmpty(item.fVipPrice.ToString()) ? "0" : (Convert.ToDouble(item.fVipPrice) / 100).ToString("0.00");
                }
                if (qret.basePlatformResponseData.baseMapResponse.goodsArrayList.Count > 0)
                {
                    btnOK.Enabled = true;
                    btnOK.BackColor = Color.FromArgb(68, 119, 202);
                }
            }
            else
            {
                MessageBox.Show(qret.resultMsg);
            }
            dataGridGoods.Columns[0].Frozen = true;
              
        }
        #endregion
        #region
        
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCanCel_Click(object sender, EventArgs e)
        {
            // Cancel drops every choice, including those made on other pages, before closing.
            chooseData.Clear();
            this.Close();
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseGoodsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a close started by OK keeps chooseData; closing from the title bar clears it
            // just like Cancel.
            if (flag != 1)
            {
                chooseData.Clear();
            }

        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // flag must be set before Close so that FormClosed, which runs as part of closing,
            // sees 1 and keeps chooseData.
            flag = 1;
            this.Close();
        }
        #endregion

        #region 单机单元格实现查询
        /// <summary>
        /// Toggles a row's tick and keeps chooseData in step. The grid and its columns are
        /// read-only, so a click never flips the box by itself; this handler writes the value.
        /// Clicks on headers are ignored by the index check.
        /// </summary>
        private void dataGridGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //选择行写入数组
            #region 单击CheckBoxCell CheckBoxCell

            if (e.ColumnIndex == -1 || e.RowIndex == -1) return;

            // The current cell follows the click, so only clicks in the tick column go further.
            int current_X = this.dataGridGoods.CurrentCell.ColumnIndex; //获取当前单元格的 ColumnIndex

            if (current_X == 0)
            {
                DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)this.dataGridGoods.Rows[e.RowIndex].Cells[0];
                // This local flag hides the form's flag field, so toggling rows never changes the
                // OK marker. Convert.ToBoolean turns an unset, null cell into false, so a fresh
                // row counts as unticked.
                Boolean flag = Convert.ToBoolean(checkCell.Value);
                if (flag == true)
                {
                    // The cell is set to false and read straight back, so flag2 is false and the
                    // else branch below runs. That branch unticks the row and drops its goods
                    // number from chooseData.
                    checkCell.Value = false;
                    DataGridViewCheckBoxCell checkCell1 = (DataGridViewCheckBoxCell)this.dataGridGoods.Rows[e.RowIndex].Cells[0];
                    Boolean flag2 = Convert.ToBoolean(checkCell1.Value);
                    if (flag2 == true)
                    {
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Value = true;
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = true;
                        List<GoodsInfoBean> result = chooseData.FindAll(p => p.fGoodsNum == this.dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString());
                        if (result.Count == 0)
                        {
                            GoodsInfoBean goodsInfo = new GoodsInfoBean();
                            goodsInfo.fGoodsName = dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString();
                            goodsInfo.fGoodsNum = dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString();
                            goodsInfo.fGoodsTypeNum = dataGridGoods.Rows[e.RowIndex].Cells[3].Value.ToString();
                            goodsInfo.fBrandNum = dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString();
                            goodsInfo.fSalePrice = Convert.ToDecimal(Convert.ToDouble(dataGridGoods.Rows[e.RowIndex].Cells[5].Value.ToString()) * 100);
                            goodsInfo.fVipPrice = Convert.ToDecimal(Convert.ToDouble(dataGridGoods.Rows[e.RowIndex].Cells[6].Value.ToString()) * 100);
                            chooseData.Add(goodsInfo);
                        }
                    }
                    else
                    {
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Value = false;
                        dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = false;
                        List<GoodsInfoBean> result = chooseData.FindAll(p => p.fGoodsNum == this.dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString());
                        if (result.Count > 0)
                        {
                            // RemoveAll removes every entry with that goods number, so no copy of
                            // it remains.
                            chooseData.RemoveAll(p => p.fGoodsNum == this.dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString());
                        }
                    }
                }
                else
                {
                    // An unticked row becomes ticked and selected. The goods is added only when no
                    // entry with the same goods number is already held, for example from ticking
                    // it on an earlier visit to this page.
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Value = true;
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = true;
                    List<GoodsInfoBean> result = chooseData.FindAll(p => p.fGoodsNum == this.dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString());
                    if (result.Count == 0)
                    {
                        GoodsInfoBean goodsInfo = new GoodsInfoBean();
                        goodsInfo.fGoodsName = dataGridGoods.Rows[e.RowIndex].Cells[1].Value.ToString();
                        goodsInfo.fGoodsNum = dataGridGoods.Rows[e.RowIndex].Cells[2].Value.ToString();
                        goodsInfo.fGoodsTypeNum = dataGridGoods.Rows[e.RowIndex].Cells[3].Value.ToString();
                        goodsInfo.fBrandNum = dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString();

                        // Reverses the display division, turning "19.99" back into 1999 as a
                        // decimal, the same units the query returned.
                        goodsInfo.fSalePrice = Convert.ToDecimal(Convert.ToDouble(dataGridGoods.Rows[e.RowIndex].Cells[5].Value.ToString()) * 100);
                        goodsInfo.fVipPrice = Convert.ToDecimal(Convert.ToDouble(dataGridGoods.Rows[e.RowIndex].Cells[6].Value.ToString()) * 100);
                        chooseData.Add(goodsInfo);
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 选择框点击事件

        /// <summary>
        /// 选择框点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckb_Click(object sender, EventArgs e)
        {
            // ckb.Checked already holds the new state when Click fires. Ticking it marks every row
            // on the current page and adds each goods that is not yet chosen.
            if (ckb.Checked == true)
            {
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    // sender is ckb, so this writes true into each row's tick cell.
                    dataGridGoods.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;

                    // Matching by goods number keeps a goods from being added twice when the
                    // header box is ticked again or the same page is revisited.
                    List<GoodsInfoBean> result = chooseData.FindAll(p => p.fGoodsNum == this.dataGridGoods.Rows[i].Cells[2].Value.ToString());
                    if (result.Count == 0)
                    {
                        GoodsInfoBean goodsInfo = new GoodsInfoBean();
                        goodsInfo.fGoodsName = dataGridGoods.Rows[i].Cells[1].Value.ToString();
                        goodsInfo.fGoodsNum = dataGridGoods.Rows[i].Cells[2].Value.ToString();
                        goodsInfo.fGoodsTypeNum = dataGridGoods.Rows[i].Cells[3].Value.ToString();
                        goodsInfo.fBrandNum = dataGridGoods.Rows[i].Cells[4].Value.ToString();
                        goodsInfo.fSalePrice = Convert.ToDecimal(Convert.ToDouble(dataGridGoods.Rows[i].Cells[5].Value.ToString()) * 100);
                        goodsInfo.fVipPrice = Convert.ToDecimal(Convert.ToDouble(dataGridGoods.Rows[i].Cells[6].Value.ToString()) * 100);
                        chooseData.Add(goodsInfo);
                    }
                }
            }
            else
            {
                // Unticking clears every row on this page and removes their goods numbers; choices
                // made on other pages stay in chooseData.
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    dataGridGoods.Rows[i].Cells[0].Value = false;
                    dataGridGoods.Rows[i].Cells[0].Selected = false;
                    List<GoodsInfoBean> result = chooseData.FindAll(p => p.fGoodsNum == this.dataGridGoods.Rows[i].Cells[2].Value.ToString());
                    if (result.Count > 0)
                    {
                        chooseData.RemoveAll(p => p.fGoodsNum == this.dataGridGoods.Rows[i].Cells[2].Value.ToString());
                    }
                }
            }
        }
        #endregion
    }
}
