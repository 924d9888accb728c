/*
 * Base type for the bank interfaces, holding bank code, name, terminal number and merchant number.
 * Request is the hook that subclasses override; this base version answers every transaction with a
 * fresh reply whose only set field is the message text. Function opens a modal FrmFunction on this
 * bank and input, and returns the form's bo field once the dialog closes.
 */
using SolvaLin.Model;
namespace UnionPay
{
    public class BankBase
    {
        public string BankCode
        {
            get { return bankCode; }
            set { bankCode = value; }
        }
        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }
        

        public string TerminalNo
        {
            get { return terminalNo; }
            set { terminalNo = value; }
        }

        public string MerchantNo
        {
            get { return merchantNo; }
            set { merchantNo = value; }
        }

        string bankCode;
        string bankName;
        string terminalNo;
        string merchantNo;
     

        public BankBase()
        {
            BankCode = "000";
            BankName="深圳银联接口 (示例软件:1.0.0.0)";

        }


        /// <summary>
        /// Serves as the display text when instances are added to a combo box, e.g. "000" followed
        /// by a space and the name.
        /// </summary>
        public override string ToString()
        {
            return BankCode + " " + BankName;
        }

        public virtual BankParm Request(BankParm input)
        {
            BankParm output = new BankParm();
            output.MessageText = "没有此接口";
            return output;
        }

        public virtual BankParm Function(BankParm input)
        {
            FrmFunction frm = new FrmFunction(this, input);
            frm.ShowDialog();
            return frm.bo;
        }

    }
}
