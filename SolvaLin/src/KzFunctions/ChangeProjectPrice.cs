/*
 * Shows a list of project items in a grid, lets the user tick rows and type a new price with the
 * keyboard or the on-screen keypad, and writes that price into the chosen items. Load fills the
 * grid from _queryItemList, and ticking rows by mouse, F3 or the select-all box keeps chooseList
 * in step with column 4 of each row. btnOK_Click checks the typed text, compares it against the
 * matching original price in ret, writes the new price into _queryItemList and rebuilds the grid.
 * The lists are held by reference, so price changes are visible to whoever passed them in, unless
 * FormClosed drops them because flag is not 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SolvaLin.Model;
using SolvaLin.Model.Professional;

namespace SolvaLin.KzFunctions
{
    public partial class ChangeProjectPrice : Form
    {
        #region 全局变量区
        /// <summary>
        /// Windows message codes for key down and system key down; ProcessCmdKey handles only these
        /// two.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        /// <summary>
        /// Time of the last delete-button press that changed the text; it starts at
        /// DateTime.MinValue, so the first press always removes a single character.
        /// </summary>
        private DateTime dt1;
        /// <summary>
        /// Raw text of tbChoose at the last confirm, spaces included; it is the value written into
        /// showFPrice.
        /// </summary>
        public string chooseCount = string.Empty;
        public string _sum = string.Empty;//订单总金额
        public string _choosesum = string.Empty;//已选总金额
        /// <summary>
        /// Close mode: 1 is set by the close button or Esc and keeps both lists after closing,
        /// while any other value (3 by default, 0 from btnCancel_Click) makes FormClosed set them
        /// to null.
        /// </summary>
        public int flag = 3;
        /// <summary>
        /// While this stays null, Load and btnOK_Click fill the grid and write prices; when it is
        /// non-null, they skip both.
        /// </summary>
        public List<QueryItemPackageInfoByCodeRetDetail> _readCardRet = null;
        /// <summary>
        /// Items shown in the grid; their showFPrice is overwritten on confirm.
        /// </summary>
        public List<QueryItemListRetInfo> _queryItemList = new List<QueryItemListRetInfo>();
        /// <summary>
        /// Reference list looked up by fId to get the original price that a new price may not
        /// exceed.
        /// </summary>
        public List<QueryItemListRetInfo> ret = new List<QueryItemListRetInfo>();
        /// <summary>
        /// 已选项目集合
        /// </summary>
        private List<string> chooseList = new List<string>();
        #endregion
        #region 构造函数区
        /// <summary>
        /// Keeps references to both lists rather than copies, so later edits to _queryItemList
        /// reach the caller's list.
        /// </summary>
        public ChangeProjectPrice(List<QueryItemListRetInfo> readCardRet,List<QueryItemListRetInfo> queryItemList)
        {
            InitializeComponent();
            ret = readCardRet;//每次切换时目前的总集合
            _queryItemList = queryItemList;//用户的所有项目
        }
        #endregion
        #region 事件处理区

        /// <summary>
        /// 功能键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool r = false;
            // Only key-down messages are offered to ProcessKey; keys it does not handle go on to
            // the base class, and every other message returns false.
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                r = ProcessKey(keyData);//处理键盘消息
                if (!r)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 按键响应
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        private bool ProcessKey(Keys keyData)
        {
            // Esc acts like the close button, so flag becomes 1 and the lists are kept.
            if (keyData == Keys.Escape)
            {
                button1_Click(null, null);
                return true;
            }
            if (keyData == Keys.F3)
            {
                // F3 toggles the tick on the currently selected row.
                dataGridGoods_CellClick();
                return true;
            }
            if (keyData == Keys.F5)
            {
                // F5 uses the parameterless overload, which flips the select-all box itself
                // because no mouse click has changed it.
                ckb_Click();
                return true;
            }
            if (keyData == Keys.F4)
            {
                // F4 confirms only while the OK button is enabled, but the key is consumed either
                // way.
                if(btnOK.Enabled) btnOK_Click(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each keypad button focuses the price box and sends a key press, so the digit goes
        /// through tbChoose_KeyPress and lands at the caret like typed input.
        /// </summary>
        private void btnNum0_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("0");
            }
        }

        private void bntNum1_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("1");
            }
        }

        private void btnNum2_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("2");
            }
        }

        private void btnNum3_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("3");
            }
        }

        private void btnNum4_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("4");
            }
        }

        private void btnNum5_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("5");
            }
        }

        private void bntNum6_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("6");
            }
        }

        private void btnNum7_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("7");
            }
        }

        private void btnNum8_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("8");
            }
        }

        private void btnNum9_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait("9");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                // Two presses within 0.3 seconds clear the whole box; a slower press removes only
                // the last character, and an empty box is left alone without updating dt1.
                if ((DateTime.Now - dt1).TotalSeconds <= 0.3)
                {
                    // Updating the time here lets a third quick press also clear.
                    dt1 = DateTime.Now;
                    tbChoose.Text = "";
                }
                else if (tbChoose.Text.Length > 0)
                {
                    dt1 = DateTime.Now;
                    tbChoose.Text = tbChoose.Text.Remove(tbChoose.Text.Length - 1);
                }
            }
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            chooseCount = tbChoose.Text;
            // With nothing ticked, the else branch shows a prompt and empties the box.
            if (chooseList.Count > 0)
            {
                // Accepts 1 to 5 integer digits with an optional point and 1 or 2 decimals, after
                // spaces are removed: "12.5" and "99999.99" pass, "123456", ".5" and "12." fail.
                string xiaoshu = @"^([0-9]{1,5})(\.[0-9]{1,2})?$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(tbChoose.Text.Replace(" ", ""), xiaoshu))
                {
                    MessageBox.Show("小数位最多输入两位且不大于99999.99");
                    return;
                }
                foreach (QueryItemListRetInfo item in _queryItemList)
                {
                    // For each ticked item, its original price comes from the ret entry with the
                    // same fId; with an original of 50.00, "45.5" is allowed and "60" is rejected.
                    if (chooseList.Find(p => p == item.zizengma.ToString()) != null)//已选
                    {
                        if (Convert.ToDecimal(ret.Find(p => p.fId == item.fId).showFPrice) < Convert.ToDecimal(tbChoose.Text.Replace(" ", "")))
                        {
                            MessageBox.Show("修改价格不可大于原价格");
                            return;
                        }
                    }
                }
                // The grid is emptied before prices change so it can be rebuilt from the updated
                // list below.
                dataGridGoods.Rows.Clear();
                foreach (string item in chooseList)
                {
                    if (_readCardRet == null)
                    {
                        // Writes the new price to the item whose zizengma matches the ticked code.
                        _queryItemList.Find(p => p.zizengma.ToString() == item).showFPrice = chooseCount;
                    }
                }
                if (_readCardRet == null)
                {
                    foreach (QueryItemListRetInfo item in _queryItemList)
                    {
                        int newIndex = dataGridGoods.Rows.Add();
                        dataGridGoods.Rows[newIndex].Cells[1].Value = item.fName;
                        dataGridGoods.Rows[newIndex].Cells[2].Value = item.showFPrice;
                        dataGridGoods.Rows[newIndex].Cells[3].Value = item.fId;
                        dataGridGoods.Rows[newIndex].Cells[4].Value = item.zizengma;
                        // Rows that were chosen get their tick cell highlighted again, but their
                        // tick value is left empty, so they come back unticked, which matches the
                        // cleared chooseList.
                        if (null != chooseList.Find(p => p == item.zizengma.ToString()))
                        {
                            dataGridGoods.Select();
                            dataGridGoods.Rows[newIndex].Cells[0].Selected = true;
                        }
                    }
                }
                // Resets the input, the select-all box and the selection so the next change starts
                // fresh.
                tbChoose.Text = "";
                ckb.Checked = false;
                chooseList.Clear();
            }
            else
            {
                MessageBox.Show("请选择项目");
                tbChoose.Text = "";
                return;
            }
        }



        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseOperator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a close with flag 1 keeps the two lists; otherwise both references are set to
            // null.
            if (flag != 1)
            {
                _readCardRet = null;
                _queryItemList = null;
            }
            this.Close();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseOperator_Load(object sender, EventArgs e)
        {
            // Column 0, the tick box, is left unset, which Convert.ToBoolean reads as false;
            // column 4 holds zizengma, the key that chooseList uses.
            if (_readCardRet == null)//根据项目筛选
            {
                foreach (QueryItemListRetInfo item in _queryItemList)
                {
                    int newIndex = dataGridGoods.Rows.Add();
                    dataGridGoods.Rows[newIndex].Cells[1].Value = item.fName;
                    dataGridGoods.Rows[newIndex].Cells[2].Value = item.showFPrice;
                    dataGridGoods.Rows[newIndex].Cells[3].Value = item.fId;
                    dataGridGoods.Rows[newIndex].Cells[4].Value = item.zizengma;
                }
            }
        }
        /// <summary>
        /// 单机产品行选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells report index -1 and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            int index = dataGridGoods.CurrentCell.ColumnIndex;//保存当前的列
            DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dataGridGoods.Rows[e.RowIndex].Cells[0];
            // The local flag shadows the form's flag field and only holds the tick state of this
            // row.
            bool flag = Convert.ToBoolean(chk.Value);
            if (flag == true)
            {
                // Clearing the tick and reading it back gives false, so a ticked row always takes
                // the removal branch below; an unticked row is ticked in the else branch.
                chk.Value = false;
                chk = (DataGridViewCheckBoxCell)dataGridGoods.Rows[e.RowIndex].Cells[0];
                flag = Convert.ToBoolean(chk.Value);
                if (flag)
                {
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Value = true;
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = true;
                    // A code is added only if it is not already in the list, so chooseList holds
                    // each zizengma at most once.
                    List<string> total = chooseList.FindAll(p => p == dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString());
                    if (total.Count == 0)
                    {
                        string num = dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString();
                        chooseList.Add(num);
                    }
                }
                else//去除项目
                {
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Value = false;
                    dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = false;
                    List<string> total = chooseList.FindAll(p => p == dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString());
                    if (total.Count > 0)
                        chooseList.RemoveAll(p => p == dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString());//仅移除这一条
                }
            }
            else
            {
                dataGridGoods.Rows[e.RowIndex].Cells[0].Value = true;
                dataGridGoods.Rows[e.RowIndex].Cells[0].Selected = true;
                List<string> total = chooseList.FindAll(p => p == dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString());
                if (total.Count == 0)
                {
                    string num = dataGridGoods.Rows[e.RowIndex].Cells[4].Value.ToString();
                    chooseList.Add(num);
                }
            }
            // Moves focus back to the price box so typing continues there after a click.
            tbChoose.Select();
        }
        /// <summary>
        /// f3键选中
        /// </summary>
        private void dataGridGoods_CellClick()
        {
            // The grid allows one full-row selection, so this is the highlighted row, or null when
            // nothing is selected, in which case only focus moves.
            DataGridViewRow row = dataGridGoods.SelectedRows.Count > 0 ? dataGridGoods.SelectedRows[0] : null;
            if (row != null)
            {
                int e = row.Index;
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dataGridGoods.Rows[e].Cells[0];
                bool flag = Convert.ToBoolean(chk.Value);
                // Same toggle as the mouse handler: a ticked row is unticked and its code removed,
                // an unticked row is ticked and its code added.
                if (flag == true)
                {
                    chk.Value = false;
                    chk = (DataGridViewCheckBoxCell)dataGridGoods.Rows[e].Cells[0];
                    flag = Convert.ToBoolean(chk.Value);
                    if (flag)
                    {
                        dataGridGoods.Rows[e].Cells[0].Value = true;
                        dataGridGoods.Rows[e].Cells[0].Selected = true;
                        List<string> total = chooseList.FindAll(p => p == dataGridGoods.Rows[e].Cells[4].Value.ToString());
                        if (total.Count == 0)
                        {
                            string num = dataGridGoods.Rows[e].Cells[4].Value.ToString();
                            chooseList.Add(num);
                        }
                    }
                    else//去除项目
                    {
                        dataGridGoods.Rows[e].Cells[0].Value = false;
                        dataGridGoods.Rows[e].Cells[0].Selected = false;
                        List<string> total = chooseList.FindAll(p => p == dataGridGoods.Rows[e].Cells[4].Value.ToString());
                        if (total.Count > 0)
                            chooseList.RemoveAll(p => p == dataGridGoods.Rows[e].Cells[4].Value.ToString());//仅移除这一条
                    }
                }
                else
                {
                    dataGridGoods.Rows[e].Cells[0].Value = true;
                    dataGridGoods.Rows[e].Cells[0].Selected = true;
                    List<string> total = chooseList.FindAll(p => p == dataGridGoods.Rows[e].Cells[4].Value.ToString());
                    if (total.Count == 0)
                    {
                        string num = dataGridGoods.Rows[e].Cells[4].Value.ToString();
                        chooseList.Add(num);
                    }
                }
                // Keeps the row highlighted after its tick cell is selected.
                dataGridGoods.Rows[e].Selected = true;
            }
            tbChoose.Select();
        }
        /// <summary>
        /// F5选中
        /// </summary>
        private void ckb_Click()
        {
            List<string> total;
            // This overload runs from F5, so it reads the box's current state and flips it itself
            // before updating every row.
            if (ckb.Checked)
            {
                ckb.Checked = false;
                // Clearing all: every tick is removed and every row's code is taken out of
                // chooseList.
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    dataGridGoods.Rows[i].Cells[0].Value = false;
                    dataGridGoods.Rows[i].Cells[0].Selected = true;
                    total = chooseList.FindAll(p => p == dataGridGoods.Rows[i].Cells[4].Value.ToString());
                    if (total.Count > 0)
                        chooseList.RemoveAll(p => p == dataGridGoods.Rows[i].Cells[4].Value.ToString());//仅移除这一条
                }
            }
            else
            {
                ckb.Checked = true;
                // Selecting all: every row is ticked and every code not already present is added.
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    dataGridGoods.Rows[i].Cells[0].Value = true;
                    total = chooseList.FindAll(p => p == dataGridGoods.Rows[i].Cells[4].Value.ToString());
                    if (total.Count == 0)
                    {
                        string num = dataGridGoods.Rows[i].Cells[4].Value.ToString();
                        chooseList.Add(num);
                    }
                }
            }
            tbChoose.Select();
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckb_Click(object sender, EventArgs e)
        {
            List<string> total;
            // A mouse click has already flipped Checked by the time Click fires, so this branch
            // runs when the box has just become ticked.
            if (ckb.Checked)//全选
            {
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    // In this branch the sender's Checked is true, so every row is ticked.
                    dataGridGoods.Rows[i].Cells[0].Value = (sender as CheckBox).Checked;
                    total = chooseList.FindAll(p => p == dataGridGoods.Rows[i].Cells[4].Value.ToString());
                    if (total.Count == 0)
                    {
                        string num = dataGridGoods.Rows[i].Cells[4].Value.ToString();
                        chooseList.Add(num);
                    }
                }
            }
            else
            {
                // Unticking the box clears every row and removes all their codes from chooseList.
                for (int i = 0; i < dataGridGoods.Rows.Count; i++)
                {
                    dataGridGoods.Rows[i].Cells[0].Value = false;
                    dataGridGoods.Rows[i].Cells[0].Selected = false;
                    total = chooseList.FindAll(p => p == dataGridGoods.Rows[i].Cells[4].Value.ToString());
                    if (total.Count > 0)
                        chooseList.RemoveAll(p => p == dataGridGoods.Rows[i].Cells[4].Value.ToString());//仅移除这一条
                }
            }
            tbChoose.Select();
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Flag 1 tells FormClosed to keep the item lists for the caller.
            flag = 1;
            this.Close();
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Flag 0 makes FormClosed set both lists to null.
            flag = 0;
            this.Close();
        }
        private void tbChoose_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystrokes that are not numerals, control characters or punctuation are blocked;
            // char.IsNumber also admits non-ASCII numerals, which the confirm pattern then
            // rejects.
            if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                // Of all punctuation, only the decimal point gets through.
                if (e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '\r')
                btnOK_Click(null, null);
        }
        /// <summary>
        /// Sends a point through the same key filter as the digit buttons, so the point is kept.
        /// </summary>
        private void btnDot_Click(object sender, EventArgs e)
        {
            if (tbChoose != null)
            {
                tbChoose.Focus();
                System.Windows.Forms.SendKeys.SendWait(".");
            }
        }
        #endregion
    }
}
