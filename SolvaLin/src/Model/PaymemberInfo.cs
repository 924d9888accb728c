/*
 * Holds a payment-method entry as three strings, each defaulting to empty; payWay reads and writes
 * _payType and payName reads _fPayName, so the public names differ from their backing fields.
 */
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    public class PaymemberInfo
    {
        

        private string _payType = string.Empty;
        public string payWay
        {
            get { return _payType; }
            set { _payType = value; }
        }


        private string _fPayName = string.Empty;
        public string payName
        {
            get { return _fPayName; }
            set { _fPayName = value; }
        }

		private string _fKeyDefault = string.Empty;
        public string fKeyDefault
        {
            get { return _fKeyDefault; }
            set { _fKeyDefault = value; }
        }
    }
}
