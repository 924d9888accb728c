using System.Windows.Forms;

namespace Assistant.Win.Controls
{
    public static class MsgBox
    {
        /// <summary>An information message box with an OK button.</summary>
        public static DialogResult Information(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
