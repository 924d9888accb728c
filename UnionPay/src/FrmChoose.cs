/*
 * Dialog that offers one flat button per dictionary entry, labelled with the entry's value and
 * tagged with its key. On load, the hidden designer button supplies the size and the first
 * position, each new button is placed below the last, and the form height is fitted to the list. A
 * click stores the button's key in ReturnKey and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
namespace UnionPay
{
    public partial class FrmChoose : Form
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        public FrmChoose(Dictionary<string, string> _dic)
        {
            InitializeComponent();
            dic = _dic;
        }

        private void FrmChoose_Load(object sender, EventArgs e)
        {
            int top = 4;

            System.Drawing.Point loc = btnFirst.Location;
            System.Drawing.Size size = btnFirst.Size;
            btnFirst.Hide();

            foreach (KeyValuePair<string, string> kvp in dic)
            {
                Button btn = new Button();

                btn.Size = size;
                btn.Location = loc;
                btn.Tag = kvp.Key;
                btn.Text = kvp.Value;
                btn.FlatStyle = FlatStyle.Flat;
                btn.TabStop = false;
                btn.Click += new EventHandler(btn_Click);

                this.Controls.Add(btn);
                // Gap of 4 pixels: starting at Y 12 with 28-high buttons, the second button sits
                // at 44 and the third at 76.
                loc.Y += size.Height + top;

            } 


            Size = new System.Drawing.Size(Size.Width, (loc.Y+size.Height+8));

            


        }

        void btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            ReturnKey = btn.Tag.ToString();
            DialogResult = DialogResult.OK;
        }

        string result;

        public string ReturnKey
        {
            get { return result; }
            set { result = value; }
        }
    }
}
