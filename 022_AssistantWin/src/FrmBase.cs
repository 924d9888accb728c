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
    }
}
