using System.Drawing;
using System.Windows.Forms;

namespace Assistant.Win
{
    /// <summary>Base of the assistant's dialogs: fixed frame, centred on screen, no taskbar button.</summary>
    public class FrmBase : Form
    {
        public FrmBase()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.White;
        }

        /// <summary>A captioned text box at the left of the window, at height y.</summary>
        protected void AddField(string caption, TextBox box, int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(15, y + 3), AutoSize = true });
            box.Location = new Point(80, y);
            box.Width = 180;
            Controls.Add(box);
        }

        protected void AddButton(string name, string text, int x, int y, System.EventHandler click)
        {
            var btn = new Button { Name = name, Text = text, Location = new Point(x, y), Size = new Size(120, 26) };
            btn.Click += click;
            Controls.Add(btn);
        }
    }
}
