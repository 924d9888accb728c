using System.Drawing;

namespace Assistant.Garlario
{
    /// <summary>
    /// Single-shop window: the head-office registration, and as the shop also serves the cloud's socket calls
    /// itself, the link state (O2OStatus) and the table and pay modes.
    /// </summary>
    public class FrmDDMain : FrmHQMain
    {
        public FrmDDMain()
        {
            ClientSize = new Size(630, 560);
            FrmBarCode.AddLink(this, 15, 420);
            FrmBarCode.AddModes(this, 15, 450);
        }
    }
}
