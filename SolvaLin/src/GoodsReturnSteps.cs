// The steps that GoodsReturnForm swaps into its panel (mall-order pick-up, goods storage, pick-up of stored goods),
// in plain form: each shows its data, calls Business, and raises the static event the shell listens to.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolvaLin.Model;
using SolvaLin.Model.Professional;

namespace SolvaLin
{
    public class UCGoodReturn : UserControl
    {
    }

    /// <summary>Layout shared by the steps: a text line, an optional input box and buttons.</summary>
    public class UCStep : UserControl
    {
        /// <summary>
        /// Each step creates its own Business, so no cloud state passes from one step to the next;
        /// only what is handed to the next step's constructor carries over.
        /// </summary>
        protected readonly Command.Business Bs = new Command.Business();
        protected readonly TextBox Input = new TextBox { Left = 20, Top = 50, Width = 300 };
        /// <summary>
        /// X position of the next button: each AddButton places a 110-wide button here and moves on
        /// by 120, so buttons land at 20, 140, 260 and leave a 10-pixel gap.
        /// </summary>
        int _left = 20;
        protected UCStep(string text, bool input)
        {
            Height = 400;
            Controls.Add(new Label { Left = 20, Top = 15, Width = 700, Height = 30, Text = text });
            // Input is built for every step but added to Controls only when input is true; on
            // steps without it, Input.Text stays empty.
            if (input)
            {
                Controls.Add(Input);
            }
        }
        protected void AddButton(string text, Action click)
        {
            // Every button of a step sits on the same row at Top 90, below the label and the
            // optional input box.
            var b = new Button { Left = _left, Top = 90, Width = 110, Height = 32, Text = text };
            b.Click += (s, e) => click();
            Controls.Add(b);
            _left += 120;
        }
        /// <summary>Puts the next step in this step's place in the shell's panel.</summary>
        protected void Next(Control next)
        {
            // Parent must be read before Controls.Clear, because clearing removes this step from
            // the panel. The step must already be in a panel, or panel is null and Clear throws.
            var panel = Parent;
            // The next step takes this step's width, so it fills the panel the same way.
            next.Width = Width;
            panel.Controls.Clear();
            panel.Controls.Add(next);
        }
    }

    public class UCPickupGoods : UCStep
    {
        public UCPickupGoods(int flag) : base("请输入提货码", true)
        {
            AddButton("查询", () =>
            {
                // The code is trimmed once for the query, and the same trimmed text goes to the
                // detail step so that the confirmation uses the code that was found.
                var ret = Bs.QuerySelfDeliveryOrderInfoByExtractingCode(new QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail { extractingCode = Input.Text.Trim() });
                if (ret.resultCode == "200")
                {
                    // Only resultCode "200" moves on; any other answer shows resultMsg and keeps
                    // this step with its input, so the cashier can correct the code.
                    Next(new PickShangchengDetail(ret, Input.Text.Trim()));
                }
                else
                {
                    MessageBox.Show(ret.resultMsg);
                }
            });
        }
    }

    public class PickShangchengDetail : UCStep
    {
        public delegate void UnPickupGoodsConfirmDelegate(QuerySelfDeliveryOrderInfoByExtractingCodeRet retDetail, StorageCardRet _posReturn);
        /// <summary>
        /// The event is static, so one handler serves every instance; it gets the deletion answer
        /// and a new, empty StorageCardRet.
        /// </summary>
        public static event UnPickupGoodsConfirmDelegate UnPickupGoodsConfirmEvent;
        public PickShangchengDetail(QuerySelfDeliveryOrderInfoByExtractingCodeRet ret, string extractingCode) : base("订单：" + ret.basePlatformResponseData.baseMapResponse.fOrderNumber, false)
        {
            AddButton("确认提货", () =>
            {
                // The pick-up is confirmed with the extracting code captured when the step was
                // built, not with any text typed later.
                var picked = Bs.DelSelfDeliveryOrderInfo(new QuerySelfDeliveryOrderInfoByExtractingCodeRetDetail { extractingCode = extractingCode });
                if (picked.resultCode == "200")
                {
                    UnPickupGoodsConfirmEvent?.Invoke(picked, new StorageCardRet());
                }
                else
                {
                    MessageBox.Show(picked.resultMsg);
                }
            });
        }
    }

    public class UCPickupGoodsComplete : UCStep
    {
        public delegate void UnPickupGoodsCompleteDelegate();
        public static event UnPickupGoodsCompleteDelegate UnPickupGoodsCompleteEvent;
        public UCPickupGoodsComplete(QuerySelfDeliveryOrderInfoByExtractingCodeRet ret, int flag, StorageCardRet posReturn)
            : base("提货完成：" + ret.basePlatformResponseData.baseMapResponse.fOrderNumber, false)
        {
            AddButton("完成", () => UnPickupGoodsCompleteEvent?.Invoke());
        }
    }

    public class UCGoodStorage : UCStep
    {
        public UCGoodStorage(int flag) : base("请输入订单号", true)
        {
            AddButton("查询", () =>
            {
                // The trimmed order number is the only query key; on "200" the answer's
                // baseMapResponse becomes the confirm step's StorageCardInfo.
                var ret = Bs.GetStorageCardList(Input.Text.Trim());
                if (ret.resultCode == "200")
                {
                    Next(new UCGoodStorageConfirm(ret.basePlatformResponseData.baseMapResponse));
                }
                else
                {
                    MessageBox.Show(ret.resultMsg);
                }
            });
        }
    }

    public class UCGoodStorageConfirm : UCStep
    {
        public delegate void UnChooseRegisterStorageDelegate(StorageCardRet storage, List<StorageCardInfo> storageList, StorageCardRet _posReturn);
        public static event UnChooseRegisterStorageDelegate UnChooseRegisterStorageEvent;
        public delegate void UnGoodStorageDisposeDelegate();
        public static event UnGoodStorageDisposeDelegate UnGoodStorageDisposeDelegateEvent;
        /// <summary>
        /// The title counts info.GoodsList, which is also the list that the 寄存 button sends to the
        /// cloud.
        /// </summary>
        public UCGoodStorageConfirm(StorageCardInfo info) : base("寄存商品：" + info.GoodsList.Count + " 件", false)
        {
            AddButton("寄存", () =>
            {
                // The storage time goes out as "yyyy-MM-dd HH:mm:ss", taken when the button is
                // clicked.
                var ret = Bs.ConfirmStorageGoodsCard(info.GoodsList, info.StorageId, info.extractingCode, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (ret.resultCode == "200")
                {
                    // The arguments line up with UCGoodStorageComplete's storage, storageList and
                    // posReturn; that step reads storage.result.extractingCode for its title, so
                    // result must hold the answer's baseMapResponse.
                    UnChooseRegisterStorageEvent?.Invoke(new StorageCardRet { result = ret.basePlatformResponseData.baseMapResponse }, new List<StorageCardInfo> { info }, new StorageCardRet());
                }
                else
                {
                    MessageBox.Show(ret.resultMsg);
                }
            });
            // Cancel calls no Business method; it only raises the dispose event for the listener.
            AddButton("取消", () => UnGoodStorageDisposeDelegateEvent?.Invoke());
        }
    }

    public class UCGoodStorageComplete : UCStep
    {
        public delegate void UnGoodsStorageCompleteDelegate();
        public static event UnGoodsStorageCompleteDelegate UnGoodsStorageCompleteDelegateEvent;
        public UCGoodStorageComplete(StorageCardRet storage, List<StorageCardInfo> storageList, int flag, StorageCardRet posReturn)
            : base("寄存完成，提货码：" + storage.result.extractingCode, false)
        {
            AddButton("完成", () => UnGoodsStorageCompleteDelegateEvent?.Invoke());
        }
    }

    public class UCPickupGoodsOld : UCStep
    {
        public UCPickupGoodsOld(int flag) : base("请输入寄存订单号", true)
        {
            AddButton("查询", () =>
            {
                var ret = Bs.GetPickUpstorageCardInfo(Input.Text.Trim());
                if (ret.resultCode == "200")
                {
                    // Unlike the other steps, this one opens a modal dialog instead of calling
                    // Next, and ShowDialog blocks until the form closes.
                    new PickUpConfirmForm(ret.basePlatformResponseData.baseMapResponse).ShowDialog();
                }
                else
                {
                    MessageBox.Show(ret.resultMsg);
                }
            });
        }
    }

    public class PickUpConfirmForm : Form
    {
        public delegate void UnPickUpConfirmFormDelegate(StorageCardRet storageList, List<PickUpGoodsModel> goodsList, StorageCardRet _posReturn);
        public static event UnPickUpConfirmFormDelegate UnPickUpConfirmFormEvent;
        public delegate void UnPickUpConfirmFormDisposeDelegate();
        public static event UnPickUpConfirmFormDisposeDelegate UnPickUpConfirmFormDisposeDelegateEvent;
        public PickUpConfirmForm(StorageCardInfo info)
        {
            Text = "取货：" + info.PickUpcardList.Count + " 件";
            var ok = new Button { Text = "取货", Left = 20, Top = 20 };
            ok.Click += (s, e) =>
            {
                // The dialog creates its own Business because it is a Form and not a UCStep.
                var ret = new Command.Business().PickUpGoods(info.PickUpcardList, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (ret.resultCode == "200")
                {
                    // The arguments match UCPickupGoodsCompleteOld's storageList, goodsList and
                    // posReturn, and the same PickUpcardList that was sent is passed on.
                    UnPickUpConfirmFormEvent?.Invoke(new StorageCardRet { result = ret.basePlatformResponseData.baseMapResponse }, info.PickUpcardList, new StorageCardRet());
                }
                else
                {
                    MessageBox.Show(ret.resultMsg);
                }
                // Close runs after both success and failure, so a failed pick-up shows its message
                // and then closes the dialog.
                Close();
            };
            var cancel = new Button { Text = "取消", Left = 120, Top = 20 };
            cancel.Click += (s, e) =>
            {
                // The dispose event is raised before Close, so the listener acts while the dialog
                // is still open.
                UnPickUpConfirmFormDisposeDelegateEvent?.Invoke();
                Close();
            };
            Controls.Add(ok);
            Controls.Add(cancel);
        }
    }

    public class UCPickupGoodsCompleteOld : UCStep
    {
        public delegate void UnPickupGoodsCompleteDelegate();
        public static event UnPickupGoodsCompleteDelegate UnPickupGoodsCompleteEvent;
        /// <summary>
        /// The completion title counts goodsList, which is the PickUpcardList passed on by the
        /// confirm dialog's event.
        /// </summary>
        public UCPickupGoodsCompleteOld(StorageCardRet storageList, List<PickUpGoodsModel> goodsList, int flag, StorageCardRet posReturn)
            : base("取货完成：" + goodsList.Count + " 件", false)
        {
            AddButton("完成", () => UnPickupGoodsCompleteEvent?.Invoke());
        }
    }

    /// <summary>Holds the repeal event of the old pick-up confirm step, which the shell listens to.</summary>
    public class UCPickupGoodsConfirmOld : UserControl
    {
        public delegate void UnPickupGoodsConfirmOldCheXiaoDelegate();
        /// <summary>
        /// The event is static and takes no arguments, so a listener subscribes once and is told
        /// only that the repeal happened.
        /// </summary>
        public static event UnPickupGoodsConfirmOldCheXiaoDelegate UnPickupGoodsConfirmOldCheXiaoEvent;
    }
}
