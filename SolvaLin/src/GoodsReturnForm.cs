/*
 * Runs a borderless dialog that shows one self-pickup, storage or pickup page at a time inside
 * plMain, and switches pages in response to static events raised by those pages and related forms.
 * The constructor's number picks the first page, Load subscribes the handlers, and FormClosed
 * removes the same handlers again. Handlers that carry order or card data replace the panel with a
 * completion page. Handlers without data return to an entry page through ChangeLabel. The numbers
 * 1, 2 and 3 used by ChangeLabel are the same numbers passed to the matching completion pages'
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolvaLin.Command;
using System.Management;
using SolvaLin.Properties;
using Newtonsoft.Json;
using SolvaLin.KzFunctions;

namespace SolvaLin
{
    /// <summary>
    /// The form has no title bar: panel2 serves as the header, lbClose as its close button, and
    /// plMain as the single slot that each page control is swapped into.
    /// </summary>
    public class GoodsReturnForm : Form
    {
        private Panel panel2;
        private Label lbtitle;
        private Panel plMain;
        private Label lbClose;
        private UCGoodReturn _ucReturn;
        private IContainer components = null;
        private Command.Business _bs = new Business();
        private string _timeStamp = string.Empty;
        private Model.GoodsReturn _goodReturn = new Model.GoodsReturn();
        public Model.GoodsReturnRet Ret = new Model.GoodsReturnRet();
        /// <summary>
        /// Entry page requested by the caller and read once in Load: 1 self-pickup, 2 storage, 3
        /// pickup; any other value leaves plMain empty and keeps the designer title.
        /// </summary>
        private int flag = 0;

        /// <summary>
        /// flag is only stored here and is not used until Load passes it to ChangeLabel.
        /// </summary>
        public GoodsReturnForm(int _flag)
        {
            flag = _flag;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 starts at (1,1), which leaves the outer pixel row and column free for the border
        /// drawn in GoodsReturn_Paint; panel2 and plMain are anchored left and right, so they widen
        /// with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.lbClose = new Label();
            this.lbtitle = new Label();
            this.plMain = new Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.Silver;
            this.panel2.Controls.Add(this.lbClose);
            this.panel2.Controls.Add(this.lbtitle);
            this.panel2.Location = new Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(801, 38);
            this.panel2.TabIndex = 33;
            // 
            // lbClose
            // 
            this.lbClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbClose.AutoSize = true;
            this.lbClose.Cursor = Cursors.Hand;
            this.lbClose.FlatStyle = FlatStyle.Flat;
            this.lbClose.Font = new Font("宋体", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbClose.ForeColor = SystemColors.Desktop;
            this.lbClose.Location = new Point(754, 6);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new Size(39, 27);
            this.lbClose.TabIndex = 4;
            this.lbClose.Text = "×";
            this.lbClose.Click += new EventHandler(this.lbClose_Click);
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbtitle.Location = new Point(12, 9);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new Size(110, 16);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "商城订单提货";
            // 
            // plMain
            // 
            this.plMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plMain.Location = new Point(1, 37);
            this.plMain.Name = "plMain";
            this.plMain.Size = new Size(798, 517);
            this.plMain.TabIndex = 78;
            // 
            // GoodsReturnForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(244, 244, 244);
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "GoodsReturnForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GoodsReturn";
            this.FormClosed += new FormClosedEventHandler(this.GoodsReturnForm_FormClosed);
            this.Load += new EventHandler(this.GoodsReturn_Load);
            this.Paint += new PaintEventHandler(this.GoodsReturn_Paint);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoodsReturn_Load(object sender, EventArgs e)
        {
            // GetWorkingArea leaves out the taskbar, so both the size test and the centering use
            // the usable area of the monitor that holds this form.
            Rectangle r = Screen.GetWorkingArea(this);
            int width = r.Width;
            int height = r.Height;

            // Only wide working areas enlarge the form; otherwise it keeps 800x600 and the
            // CenterScreen position, and for example a 1920x1040 area gives Location
            // ((1920-1000)/2, (1040-650)/2) = (460, 195).
            if (width >= 1920)
            {
                //设置长宽参数
                this.Width = 1000;
                this.Height = 650;

                //得到位置参数
                this.Location = new Point(((width - this.Width) / 2), (height - this.Height) / 2);
            }

            // Runs after the resize so that the first page is sized to the final plMain width.
            ChangeLabel(flag);

            // These events are reached through type names, so they are static; each form
            // subscribed here stays referenced by them until FormClosed removes its handlers, and
            // every handler added here needs a matching removal there.
            UCPickupGoodsCompleteOld.UnPickupGoodsCompleteEvent += new UCPickupGoodsCompleteOld.UnPickupGoodsCompleteDelegate(UCPickupGoodsCompleteEventOld_UnPickupGoodsCompleteDelegate);
            UCPickupGoodsConfirmOld.UnPickupGoodsConfirmOldCheXiaoEvent += new UCPickupGoodsConfirmOld.UnPickupGoodsConfirmOldCheXiaoDelegate(UCPickupGoodsConfirmOldCheXiaoDelegate_UCPickupGoodsConfirmOldCheXiaoEvent);

            PickUpConfirmForm.UnPickUpConfirmFormEvent += new PickUpConfirmForm.UnPickUpConfirmFormDelegate(UnPickUpConfirmFormDelegate_PickUpConfirmFormEvent);
            PickUpConfirmForm.UnPickUpConfirmFormDisposeDelegateEvent += new PickUpConfirmForm.UnPickUpConfirmFormDisposeDelegate(UnPickUpConfirmFormDisposeDelegate_PickUpConfirmFormDisposeDelegateEvent);
            UCGoodStorageComplete.UnGoodsStorageCompleteDelegateEvent += new UCGoodStorageComplete.UnGoodsStorageCompleteDelegate(UnGoodsStorageCompleteDelegate_GoodsStorageCompleteDelegateEvent);
            UCGoodStorageConfirm.UnChooseRegisterStorageEvent += new UCGoodStorageConfirm.UnChooseRegisterStorageDelegate(UnChooseRegisterStorageDelegate_ChooseRegisterStorageEvent);
            UCGoodStorageConfirm.UnGoodStorageDisposeDelegateEvent += new UCGoodStorageConfirm.UnGoodStorageDisposeDelegate(UnGoodStorageDisposeDelegate_UCGoodStorageDisposeDelegateEvent);
            // Leads from the self-pickup detail to UCPickupGoodsComplete, whose close event below
            // brings the form back to page 1.
            PickShangchengDetail.UnPickupGoodsConfirmEvent += new PickShangchengDetail.UnPickupGoodsConfirmDelegate(UCPickupGoodsConfirmDelegate_UCPickupGoodsConfirmEvent);
        
            UCPickupGoodsComplete.UnPickupGoodsCompleteEvent += new UCPickupGoodsComplete.UnPickupGoodsCompleteDelegate(UCPickupGoodsCompleteDelegate_UCPickupGoodsCompleteEvent);
        }

        /// <summary>
        /// 关闭窗口时取消绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoodsReturnForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A fresh delegate removes the earlier one because delegates compare equal when target
            // and method match; without these removals a closed form would still receive the
            // events and keep swapping controls on itself.
            PickShangchengDetail.UnPickupGoodsConfirmEvent -= new PickShangchengDetail.UnPickupGoodsConfirmDelegate(UCPickupGoodsConfirmDelegate_UCPickupGoodsConfirmEvent);
            UCPickupGoodsComplete.UnPickupGoodsCompleteEvent -= new UCPickupGoodsComplete.UnPickupGoodsCompleteDelegate(UCPickupGoodsCompleteDelegate_UCPickupGoodsCompleteEvent);
            UCPickupGoodsCompleteOld.UnPickupGoodsCompleteEvent -= new UCPickupGoodsCompleteOld.UnPickupGoodsCompleteDelegate(UCPickupGoodsCompleteEventOld_UnPickupGoodsCompleteDelegate);
            UCPickupGoodsConfirmOld.UnPickupGoodsConfirmOldCheXiaoEvent -= new UCPickupGoodsConfirmOld.UnPickupGoodsConfirmOldCheXiaoDelegate(UCPickupGoodsConfirmOldCheXiaoDelegate_UCPickupGoodsConfirmOldCheXiaoEvent);
            PickUpConfirmForm.UnPickUpConfirmFormEvent -= new PickUpConfirmForm.UnPickUpConfirmFormDelegate(UnPickUpConfirmFormDelegate_PickUpConfirmFormEvent);
            PickUpConfirmForm.UnPickUpConfirmFormDisposeDelegateEvent -= new PickUpConfirmForm.UnPickUpConfirmFormDisposeDelegate(UnPickUpConfirmFormDisposeDelegate_PickUpConfirmFormDisposeDelegateEvent);
            UCGoodStorageComplete.UnGoodsStorageCompleteDelegateEvent -= new UCGoodStorageComplete.UnGoodsStorageCompleteDelegate(UnGoodsStorageCompleteDelegate_GoodsStorageCompleteDelegateEvent);
            UCGoodStorageConfirm.UnChooseRegisterStorageEvent -= new UCGoodStorageConfirm.UnChooseRegisterStorageDelegate(UnChooseRegisterStorageDelegate_ChooseRegisterStorageEvent);
            UCGoodStorageConfirm.UnGoodStorageDisposeDelegateEvent -= new UCGoodStorageConfirm.UnGoodStorageDisposeDelegate(UnGoodStorageDisposeDelegate_UCGoodStorageDisposeDelegateEvent);
        }

        /// <summary>
        /// 窗体重绘事件，边框效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoodsReturn_Paint(object sender, PaintEventArgs e)
        {
            // The rectangle is one pixel smaller than the form because a one-pixel pen draws one
            // pixel beyond the given width and height; this keeps the right and bottom edges
            // visible.
            e.Graphics.DrawRectangle(Pens.DarkOliveGreen, 0, 0, this.Width - 1, this.Height - 1);
        }

        /// <summary>
        /// 商城订单生成线下订单，提货小票页面打开
        /// </summary>
        /// <param name="retDetail"></param>
        /// <param name="_posReturn"></param>
        private void UCPickupGoodsConfirmDelegate_UCPickupGoodsConfirmEvent(SolvaLin.Model.Professional.QuerySelfDeliveryOrderInfoByExtractingCodeRet retDetail, SolvaLin.Model.StorageCardRet _posReturn)
        {
            // The 1 matches the self-pickup page in ChangeLabel; the width is copied from plMain
            // so the page fills the panel, including after the resize in Load.
            UCPickupGoodsComplete approveV = new UCPickupGoodsComplete(retDetail, 1, _posReturn);
            approveV.Width = plMain.Width;
            plMain.Controls.Clear();
            plMain.Controls.Add(approveV);
        }

        /// <summary>
        /// 商品寄存页面关闭时，回到商品寄存页面
        /// </summary>
        private void UnGoodStorageDisposeDelegate_UCGoodStorageDisposeDelegateEvent()
        {
            // Going back builds a new UCGoodStorage instead of reusing the earlier instance, so
            // the storage page starts fresh.
            ChangeLabel(2);
        }

        /// <summary>
        /// 商品寄存页面选中卡片进行寄存业务打开寄存成功页面
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="storageList"></param>
        /// <param name="_posReturn"></param>
        private void UnChooseRegisterStorageDelegate_ChooseRegisterStorageEvent(SolvaLin.Model.StorageCardRet storage, List<SolvaLin.Model.StorageCardInfo> storageList, SolvaLin.Model.StorageCardRet _posReturn)
        {
            // Hands on both the chosen card and the full card list, with 2 marking the storage
            // flow.
            UCGoodStorageComplete approveV = new UCGoodStorageComplete(storage, storageList, 2, _posReturn);
            approveV.Width = plMain.Width;
            plMain.Controls.Clear();
            plMain.Controls.Add(approveV);
        }

        /// <summary>
        /// 商品取货完成页面关闭，回到商品取货页面
        /// </summary>
        private void UCPickupGoodsCompleteEventOld_UnPickupGoodsCompleteDelegate()
        {
            // Closing the pickup completion page, cancelling in the pickup confirm page, and
            // closing PickUpConfirmForm all lead back to page 3.
            ChangeLabel(3);
        }

        /// <summary>
        /// 商品取货撤销，回到商品取货页面
        /// </summary>
        private void UCPickupGoodsConfirmOldCheXiaoDelegate_UCPickupGoodsConfirmOldCheXiaoEvent()
        {
            ChangeLabel(3);
        }      

        /// <summary>
        /// 商品取货确认后，打开取货完成页面
        /// </summary>
        /// <param name="storageList"></param>
        /// <param name="goodsList"></param>
        /// <param name="_posReturn"></param>
        private void UnPickUpConfirmFormDelegate_PickUpConfirmFormEvent(SolvaLin.Model.StorageCardRet storageList, List<SolvaLin.Model.PickUpGoodsModel> goodsList, SolvaLin.Model.StorageCardRet _posReturn)
        {
            // Replaces the pickup page with its completion page for flow 3, carrying the card
            // result and the picked goods list.
            UCPickupGoodsCompleteOld approveV = new UCPickupGoodsCompleteOld(storageList, goodsList, 3, _posReturn);
            approveV.Width = plMain.Width;
            plMain.Controls.Clear();
            plMain.Controls.Add(approveV);
        }

        /// <summary>
        /// 取货确认窗口关闭，回到商品取货页面
        /// </summary>
        private void UnPickUpConfirmFormDisposeDelegate_PickUpConfirmFormDisposeDelegateEvent()
        {
            ChangeLabel(3);
        }

        /// <summary>
        /// 商品寄存成功页面关闭，控制界面跳转
        /// </summary>
        private void UnGoodsStorageCompleteDelegate_GoodsStorageCompleteDelegateEvent()
        {
            // Closing the storage completion page returns to the storage page, in the same way the
            // storage dispose handler does.
            ChangeLabel(2);
        }

        /// <summary>
        /// 提货完成页面关闭，界面停留在自提那
        /// </summary>
        private void UCPickupGoodsCompleteDelegate_UCPickupGoodsCompleteEvent()
        {
            // Closing the self-pickup completion page returns to page 1, the flow that
            // PickShangchengDetail started.
            ChangeLabel(1);
        }

        /// <summary>
        /// 控制界面跳转函数
        /// </summary>
        /// <param name="flag"></param>
        private void ChangeLabel(int flag)
        {
            // The parameter hides the flag field, so only the argument counts; each branch clears
            // plMain before adding its page, so exactly one page is shown, and updates lbtitle to
            // match it.
            if (flag == 1)
            {
                UCPickupGoods approveV = new UCPickupGoods(flag);
                approveV.Width = plMain.Width;
                plMain.Controls.Clear();
                plMain.Controls.Add(approveV);
                lbtitle.Text = "商城订单自提";
            }
            else if (flag == 2)
            {
                UCGoodStorage approveV = new UCGoodStorage(flag);
                approveV.Width = plMain.Width;
                plMain.Controls.Clear();
                plMain.Controls.Add(approveV);
                lbtitle.Text = "商品寄存";
            }
            else if (flag == 3)
            {
                UCPickupGoodsOld approveV = new UCPickupGoodsOld(flag);
                approveV.Width = plMain.Width;
                plMain.Controls.Clear();
                plMain.Controls.Add(approveV);
                lbtitle.Text = "商品取货";
            }
        }

        /// <summary>
        /// 退出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which unsubscribes the static event handlers.
            this.Close();
        }
    }
}
