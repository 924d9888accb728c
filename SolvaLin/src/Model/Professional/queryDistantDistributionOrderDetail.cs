/*
 * A flat record of fifteen string properties, each a plain get/set over a private field with no
 * initializer, so every value is null until assigned. Times such as fBuildTime, fOrderPayTime and
 * the extract/send start and end are kept as strings. Codes and the group-purchase flag are
 * strings as well. No parsing, range or consistency check happens anywhere in this type.
 */
namespace SolvaLin.Model.Professional
{
    public class queryDistantDistributionOrderDetail
    {
        /// <summary>
        /// The start and end are independent strings. Nothing checks that either parses as a time
        /// or that the start precedes the end.
        /// </summary>
        private string _fExtractSendStartTime;
        private string _fExtractSendEndTime;
        private string _fBuildTime;
        private string _fDeliveryType;
        private string _fShopCode;
        private string _fOrderNumber;
        private string _fCusCode;
        private string _fCusPhone;
        /// <summary>
        /// Payment and delivery times are stored separately and never compared with each other or
        /// with fBuildTime.
        /// </summary>
        private string _fOrderPayTime;
        private string _fOrderStateCode;
        private string _fOrderDeliverTime;
        private string _fOrderType;
        private string _fOrderResource;
        private string _fDeliveryCode;
        /// <summary>
        /// Held as a string rather than a bool, so null means unset and any other value is only
        /// text to compare.
        /// </summary>
        private string _fIsGroupPurchase;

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
        public string fBuildTime
        {
            get { return _fBuildTime; }
            set { _fBuildTime = value; }
        }
        public string fDeliveryType
        {
            get { return _fDeliveryType; }
            set { _fDeliveryType = value; }
        }
        public string fShopCode
        {
            get { return _fShopCode; }
            set { _fShopCode = value; }
        }
        public string fOrderNumber
        {
            get { return _fOrderNumber; }
            set { _fOrderNumber = value; }
        }
        public string fCusCode
        {
            get { return _fCusCode; }
            set { _fCusCode = value; }
        }
        public string fCusPhone
        {
            get { return _fCusPhone; }
            set { _fCusPhone = value; }
        }
        public string fOrderPayTime
        {
            get { return _fOrderPayTime; }
            set { _fOrderPayTime = value; }
        }
        public string fOrderStateCode
        {
            get { return _fOrderStateCode; }
            set { _fOrderStateCode = value; }
        }
        public string fOrderDeliverTime
        {
            get { return _fOrderDeliverTime; }
            set { _fOrderDeliverTime = value; }
        }
        public string fOrderType
        {
            get { return _fOrderType; }
            set { _fOrderType = value; }
        }
        public string fOrderResource
        {
            get { return _fOrderResource; }
            set { _fOrderResource = value; }
        }
        public string fDeliveryCode
        {
            get { return _fDeliveryCode; }
            set { _fDeliveryCode = value; }
        }

        public string fIsGroupPurchase
        {
            get { return _fIsGroupPurchase; }
            set { _fIsGroupPurchase = value; }
        }
    }
}
