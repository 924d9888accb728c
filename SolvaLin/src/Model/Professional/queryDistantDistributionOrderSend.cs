/*
 * Gathers filter, paging, status, refund and identity fields for distribution orders into one
 * mutable object. Every property is a straight get/set with no validation, and nothing here ties a
 * field to a particular operation. Defaults differ by field. Most filter and identity strings
 * start as "" or string.Empty, while the extract/send times and the refund, order-type, remarks,
 * user-phone, orderNum, orderType and fDeliveryType fields start null. page, rows and
 * fOriReturnMoney start at 0.
 */
namespace SolvaLin.Model.Professional
{
    public class queryDistantDistributionOrderSend
    {
        private string _fExtractSendStartTime;
        private string _fExtractSendEndTime;
        /// <summary>
        /// These string fields start as "" rather than null, so an untouched instance reports empty
        /// text for them.
        /// </summary>
        private string _fQueryType = "";
        private string _expressName = "";
        private string _expressOrderNum = "";
        private string _opraterType = "";
        private string _isSend = "";
        private string _fIsUseGoodsSubNum = "";
        /// <summary>
        /// From here through fDeliveryType, apart from the int amount, no initializer is given, so
        /// these fields start null.
        /// </summary>
        private string _fIsCancelDistributionOrder;
        private string _fRefundStateCode;
        private string _refundId;
        private string _fRefundDes;
        private string _fOrderType;
        private string _fRemarks;
        private string _fUserPhone;
        /// <summary>
        /// An int with no sign or unit check. It defaults to 0, which cannot be told apart from an
        /// explicit zero.
        /// </summary>
        private int _fOriReturnMoney;
        private string _orderNum;
        private string _orderType;
        private string _fDeliveryType;
        private string _cusCode = "";
        private string _fCusPhone = "";
        private string _fOrderNumber = "";
        private string _payStartData = "";
        private string _payEndData = "";
        private string _fOrderStateCode = "";
        /// <summary>
        /// page and rows default to 0 and have no lower bound, so an instance whose paging is never
        /// set carries 0 for both.
        /// </summary>
        private int _page = 0;
        private int _rows = 0;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt = string.Empty;
        private string _shopName = string.Empty;

        public string fExtractSendStartTime
        {
            get { return _fExtractSendStartTime; }
            set { _fExtractSendStartTime = value; }
        }
        public string fExtractSendEndTime
        {
            get { return _fExtractSendEndTime; }
            set { _fExtractSendEndTime = value; }
        }
        public string fQueryType
        {
            get { return _fQueryType; }
            set { _fQueryType = value; }
        }
        public string expressName
        {
            get { return _expressName; }
            set { _expressName = value; }
        }
        public string expressOrderNum
        {
            get { return _expressOrderNum; }
            set { _expressOrderNum = value; }
        }
        public string opraterType
        {
            get { return _opraterType; }
            set { _opraterType = value; }
        }
        public string isSend
        {
            get { return _isSend; }
            set { _isSend = value; }
        }
        public string fIsUseGoodsSubNum
        {
            get { return _fIsUseGoodsSubNum; }
            set { _fIsUseGoodsSubNum = value; }
        }
        public string fIsCancelDistributionOrder
        {
            get { return _fIsCancelDistributionOrder; }
            set { _fIsCancelDistributionOrder = value; }
        }

        public string fRefundStateCode
        {
            get { return _fRefundStateCode; }
            set { _fRefundStateCode = value; }
        }

        public string refundId
        {
            get { return _refundId; }
            set { _refundId = value; }
        }

        /// <summary>
        /// The public name fRefundDesc differs from its backing field _fRefundDes; only fRefundDesc
        /// is visible outside the class.
        /// </summary>
        public string fRefundDesc
        {
            get { return _fRefundDes; }
            set { _fRefundDes = value; }
        }

        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
        public string fRemarks
        {
            get { return _fRemarks; }
            set { _fRemarks = value; }
        }
        public string fUserPhone
        {
            get { return _fUserPhone; }
            set { _fUserPhone = value; }
        }

        public int fOriReturnMoney
        {
            get { return _fOriReturnMoney; }
            set { _fOriReturnMoney = value; }
        }

        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }

        /// <summary>
        /// orderType and fOrderType, and likewise orderNum and fOrderNumber, are separate fields.
        /// Setting one of a pair does not fill the other.
        /// </summary>
        public string orderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }

        public string fDeliveryType
        {
            get { return _fDeliveryType; }
            set { _fDeliveryType = value; }
        }

        /// <summary>
        /// The public name is code, while the backing field is _cusCode, so only code is visible
        /// from outside.
        /// </summary>
        public string code
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }

        /// <summary>
        /// fCusPhone and fUserPhone are separate fields with different defaults, "" here and null
        /// for fUserPhone.
        /// </summary>
        public string fCusPhone
        {
            get { return _fCusPhone; }
            set { _fCusPhone = value; }
        }

        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }

        /// <summary>
        /// Pay bounds are free-form strings defaulting to "". Nothing checks their format or that
        /// payStartData comes before payEndData.
        /// </summary>
        public string payStartData
        {
            get { return _payStartData; }
            set { _payStartData = value; }
        }

        public string payEndData
        {
            get { return _payEndData; }
            set { _payEndData = value; }
        }

        public string fOrderStateCode
        {
            get { return _fOrderStateCode; }
            set { _fOrderStateCode = value; }
        }

        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        public int rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        /// <summary>
        /// shopName has no counterpart on AccesscommodityqueryRet, which otherwise shares this
        /// group of identity fields.
        /// </summary>
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        public string operId
        {
            get { return _operId; }
            set { _operId = value; }
        }

        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        public string shopId
        {
            get { return _shopId; }
            set { _shopId = value; }
        }

        public string keyt
        {
            get { return _keyt; }
            set { _keyt = value; }
        }
    }
}
