/*
 * Shows one stage of a WeChat payment, chosen by the invokeQuery string: "0" shows waiting text
 * with the confirm button hidden, and "1" shows success with the button and a six-second
 * countdown. Any other value changes nothing at Load, so the designer texts stay. Confirming by
 * button, shortcut key or countdown end sends a Settlement built from the stored order and member
 * id to Business.Settle. A retCode of "0" raises the static WeChatCompleteEvent with the result,
 * and "1" shows an error box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolvaLin.Model;
using SolvaLin.Command;

namespace SolvaLin
{
    public partial class UCWeChatComplete : UserControl
    {

        /// <summary>
        /// Set in Load from the first entry of the "Comfirm" shortcut map. It stays at its default
        /// when that map is empty.
        /// </summary>
        private Keys keyConfirm;

        public delegate void WeChatCompleteDelegate(SettlementRet ret);

        /// <summary>
        /// Static, so a subscriber hears every instance and must detach its handler when it goes
        /// away.
        /// </summary>
        public static event WeChatCompleteDelegate WeChatCompleteEvent;

        Timer tm1;

        Order order = new Order();
        string memberId = string.Empty;

        string flag = string.Empty;

        /// <summary>
        /// Seconds left in the countdown. Each one-second tick subtracts 1, so the label reads 5s
        /// down to 1s and the sixth tick confirms. It is reset to 6 whenever confirmation runs.
        /// </summary>
        int t1 = 6;
        public UCWeChatComplete(string invokeQuery, Order om, string member)
        {
            InitializeComponent();

            flag = invokeQuery;
            order = om;
            memberId = member;
        }

        private void UCWeChatComplete_Load(object sender, EventArgs e)
        {
            Dictionary<string, Keys> shortcutKeyDic = SolvaLin.Global.CommonMethod.GetShortCutKey("Comfirm");

            if (shortcutKeyDic.Count > 0)
            {
                foreach (KeyValuePair<string, Keys> item in shortcutKeyDic)
                {
                    this.btnOK.Text = "确认支付(" + item.Key + ")";
                    keyConfirm = item.Value;

                    break;
                }
            }

            if (flag == "0")
            {
                label1.Text = "扫码成功";
                label3.Text = "等待微信支付返回结果";
                btnOK.Visible = false;
                lbTimerTip.Text = string.Empty;
            }
            else if (flag == "1")
            {
                label1.Text = "支付成功";
                label3.Text = string.Empty;
                btnOK.Visible = true;
                lbTimerTip.Text = "6s后自动返回";

                // Built once per instance, so a repeated Load reuses it instead of attaching a
                // second Tick handler.
                if (tm1 == null)
                {
                    tm1 = new Timer();
                    tm1.Interval = 1000;
                    tm1.Tick += new EventHandler(tm1_Tick);
                }
                tm1.Start();
            }
        }


        private void tm1_Tick(object sender, EventArgs e)
        {
            t1 = t1 - 1;

            if (t1 == 0)
            {
                tm1.Stop();
                t1 = 6;
                btnOK_Click(null, null);
            }
            else
            {
                lbTimerTip.Text = t1.ToString() + "s后自动返回";
            }
        }


        private void btnOK_Click(object sender, EventArgs e)
        {

            // tm1 is created only when flag is "1". A click or shortcut on any other instance
            // reaches this line with tm1 still null, so it is stopped only when it exists.
            if (tm1 != null)
                tm1.Stop();
            t1 = 6;
            Business bus = new Business();

            Settlement _pay = new Settlement();
            _pay.memberId = memberId;
            _pay.operId = order.operId;
            _pay.shopId = order.shopId;
            _pay.terminalNo = order.terminalNo;
            _pay.orderType = Convert.ToInt32(order.orderType);
            _pay.time = order.time;
            _pay.isKzShop = order.isKzShop;

            SettlementRet ret = bus.Settle(_pay);
            // Any retCode other than "0" or "1" leaves the screen as it is.
            if (ret.retCode == "1")
                MessageBox.Show("确认支付失败！" + ret.msg + " 请重新确认");
            else if (ret.retCode == "0")
            {
                if (null != WeChatCompleteEvent)
                    WeChatCompleteEvent(ret);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == keyConfirm)
            {
                if (this.btnOK.Enabled == true)
                    this.btnOK_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
