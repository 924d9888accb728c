/*
 * A mutable request holder with eight string properties. Each property is backed by a private
 * field that starts as string.Empty, so a new instance reads empty strings rather than null until
 * a caller assigns values.
 */
namespace SolvaLin.Model
{
    public class GetStorageCardInfo
    {
        /// <summary>
        /// The accessors add no checks or trimming. Whatever is assigned, null included, is
        /// returned unchanged by the next read.
        /// </summary>
        string _fPhone = string.Empty;
        public string fPhone
        {
            get { return _fPhone; }
            set { _fPhone = value; }
        }

        string _merchantId = string.Empty;
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        string _shopId = string.Empty;
        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        string _operId = string.Empty;
        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        string _keyt = string.Empty;
        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }

        string _orderNum = string.Empty;
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }

        string _fId = string.Empty;
        public string fId
        {
            get { return _fId; }
            set { _fId = value; }
        }

    }
}
