/*
 * Collects one set of values as a mutable object in which every member is a public get/set
 * property that reads or writes its own private field, with no checks, conversion or link to any
 * other member. Text fields start as empty strings, the long and int fields start at zero, and
 * rePackageInfo starts as a new RePackageInfo, so a freshly built instance has no null members
 * until a caller assigns one.
 */
using SolvaLin.Model.Professional;

namespace SolvaLin.Model.Functions
{
    public class RechargeBackConfirm
    {
        /// <summary>
        /// The setters below accept null as given, so the empty-string default only guarantees a
        /// non-null value for members nobody has set.
        /// </summary>
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _keyt = string.Empty;
        private string _darkCode = string.Empty;
        private string _userCode = string.Empty;
        /// <summary>
        /// retreatMoney and cardCutMoney are kept as text while revokeMoney and realRetreatMoney
        /// are long, and nothing here converts between them, so a caller must fill each form
        /// itself.
        /// </summary>
        private string _retreatMoney = string.Empty;
        private string _bz = string.Empty;
        private string _rechargeId = string.Empty;
        private string _cardCutMoney = string.Empty;
        /// <summary>
        /// _Bz and _bz are separate fields, and because C# names are case sensitive the Bz and bz
        /// properties below hold independent values.
        /// </summary>
        private string _Bz = string.Empty;
        private string _orderNum = string.Empty;
        /// <summary>
        /// Long amounts default to zero, so an amount that was never set cannot be told apart from
        /// one explicitly set to 0.
        /// </summary>
        private long _revokeMoney=0;
        private long _realRetreatMoney=0;
        private string _remark = string.Empty;
        private int _revokeIntegral = 0;
        private string _orderType = string.Empty;
        private string _terminalCode = string.Empty;
        private string _merchantCode=string.Empty;
        /// <summary>
        /// This field is exposed through the property named token, not accessToken.
        /// </summary>
        private string _accessToken=string.Empty;

        private string _mainId = string.Empty;
        private string _fPackageCode = string.Empty;
        /// <summary>
        /// This object is created up front so rePackageInfo is non-null on a new instance, but the
        /// setter replaces it with whatever the caller passes, including null.
        /// </summary>
        private RePackageInfo _rePackageInfo = new RePackageInfo();

        private string _fSubId = "";
        private string _shopName = "";


        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        public string fSubId
        {
            get { return _fSubId; }
            set { _fSubId = value; }
        }
        public RePackageInfo rePackageInfo
        {
            get { return _rePackageInfo; }
            set { _rePackageInfo = value; }
        }
        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }
        public string mainId
        {
            get { return _mainId; }
            set { _mainId = value; }
        }

        public string token
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }
        public string terminalCode
        {
            get { return _terminalCode; }
            set { _terminalCode = value; }
        }
        public string merchantCode
        {
            get { return _merchantCode; }
            set { _merchantCode = value; }
        }
        public string orderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }
        /// <summary>
        /// revokeIntegral is an int that defaults to 0 and is separate from the long amounts, since
        /// nothing here ties it to them.
        /// </summary>
        public int revokeIntegral
        {
            get { return _revokeIntegral; }
            set { _revokeIntegral = value; }
        }
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        public long revokeMoney
        {
            get { return _revokeMoney; }
            set { _revokeMoney = value; }
        }
        public long realRetreatMoney
        {
            get { return _realRetreatMoney; }
            set { _realRetreatMoney = value; }
        }
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public string cardCutMoney
        {
            get { return _cardCutMoney; }
            set { _cardCutMoney = value; }
        }

        public string Bz
        {
            get { return _Bz; }
            set { _Bz = value; }
        }
        public string rechargeId
        {
            get { return _rechargeId; }
            set { _rechargeId = value; }
        }
        public string retreatMoney
        {
            get { return _retreatMoney; }
            set { _retreatMoney = value; }
        }
        public string bz
        {
            get { return _bz; }
            set { _bz = value; }
        }
        /// <summary>
        /// 一次性暗码
        /// </summary>
        public string darkCode
        {
            get { return _darkCode; }
            set { _darkCode = value; }
        }
        /// <summary>
        /// 用户编号
        /// </summary>
        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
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
