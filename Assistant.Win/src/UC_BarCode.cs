/*
 * A fixed-size white card that stacks a caption, a zoomed picture and a table-name label. Its
 * TableName and Image properties pass straight through to the bottom label and the picture box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Assistant.Win.Controls
{
    /// <summary>One table's QR code card: a title over the code picture and the table name under it.</summary>
    public class UC_BarCode : UserControl
    {
        public Label lbTitle;
        public PictureBox picBox;
        public Label lbTableName;

        public UC_BarCode()
        {
            Font font = new Font("微软雅黑", 11F);
            lbTitle = new Label { Text = "扫码点餐", Font = font, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
            lbTableName = new Label { Font = font, Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
            picBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            // Docking is applied in reverse add order. The Fill picture box is added first, so it
            // gets only the space left between the top and bottom labels.
            Controls.Add(picBox);
            Controls.Add(lbTitle);
            Controls.Add(lbTableName);
            BackColor = Color.White;
            Size = new Size(180, 228);
        }

        public string TableName { get => lbTableName.Text; set => lbTableName.Text = value; }

        public Image Image { get => picBox.Image; set => picBox.Image = value; }
    }
}
