// The bank's manual functions (BankBase.Function): one button per operation; the chosen one runs and bo holds the answer.
using System;
using System.Windows.Forms;

namespace UnionPay
{
    public class FrmFunction : Form
    {
        public BankParm bo = new BankParm { Response = 1, MessageText = "取消" };

        public FrmFunction(BankBase bank, BankParm input)
        {
            Text = bank.ToString();
            int top = 10;
            foreach (TransType t in Enum.GetValues(typeof(TransType)))
            {
                var b = new Button { Text = t.ToString(), Left = 10, Top = top, Width = 200 };
                b.Click += (s, e) =>
                {
                    input.TransType = t;
                    bo = bank.Request(input);
                    DialogResult = DialogResult.OK;
                };
                Controls.Add(b);
                top += 30;
            }
            ClientSize = new System.Drawing.Size(220, top + 10);
        }
    }
}
