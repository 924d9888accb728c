/*
 * Describes a reply in three nested layers. PhoneTurnOffRet carries the result code, logic code
 * and message, and its basePlatformResponseData holds a PhoneTurnOffRetData. That object wraps a
 * PhoneTurnOff with the phone validation value and the operator, merchant, shop and key fields.
 * Each layer creates its child in a field initializer, so a caller can walk
 * ret.basePlatformResponseData.baseMapResponse on a fresh object without null checks.
 */
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 返回报文解析
    /// </summary>
    public class PhoneTurnOffRet
    {
        public PhoneTurnOffRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
        
        /// <summary>
        /// Built when the object is constructed, so the nested path exists before anything fills
        /// it; assigning null through the setter removes that guarantee.
        /// </summary>
        private PhoneTurnOffRetData _basePlatformResponseData = new PhoneTurnOffRetData();
        private string _resultCode = string.Empty;
        private string _logicCode = string.Empty;
        private string _resultMsg = string.Empty;

    }

    public class PhoneTurnOffRetData
    {
        public PhoneTurnOff baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
        private PhoneTurnOff _baseMapResponse = new PhoneTurnOff();
    }


    public class PhoneTurnOff
    {
        public string phoneValidateVal
        {
            get { return _phoneValidateVal; }
            set { _phoneValidateVal = value; }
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
        
        /// <summary>
        /// Every string here starts as string.Empty, so unset fields read as empty rather than
        /// null.
        /// </summary>
        private string _phoneValidateVal = string.Empty;
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt = string.Empty;
    }
}
