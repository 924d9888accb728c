/*
 * Gathers the result of a card lookup into one object: card number, member details, package data,
 * values and order references. It also holds a nested WDcardBackInfo and two lists whose element
 * types come from SolvaLin.Model.Professional. Every reference field is created at construction,
 * so a new instance has empty strings, zero numbers, two empty lists and a default WDcardBackInfo.
 * Nested members can therefore be read without a null check until a setter assigns null.
 */
using SolvaLin.Model.Professional;
using System.Collections.Generic;
namespace SolvaLin.Model.Functions
{
    public class ResultInfo
    {

        private string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }
        /// <summary>
        /// The count is stored on its own and is not derived from marketingRewordDetail, so it
        /// matches that list's Count only if the caller sets both.
        /// </summary>
        private int _makertingCount = 0;
        public int makertingCount
        {
            get { return _makertingCount; }
            set { _makertingCount = value; }
        }
        /// <summary>
        /// The setter swaps the whole list reference. Code that kept the earlier list keeps adding
        /// to an object this instance no longer returns.
        /// </summary>
        private List<MarketingRewordDetail> _MarketingRewordDetail = new List<MarketingRewordDetail>();
        public List<MarketingRewordDetail> marketingRewordDetail
        {
            get { return _MarketingRewordDetail; }
            set { _MarketingRewordDetail = value; }
        }
        private List<QueryCusPackageDetailsInfoRetDetail> _multipleCardProjectList = new List<QueryCusPackageDetailsInfoRetDetail>();
        public List<QueryCusPackageDetailsInfoRetDetail> multipleCardProjectList
        {
            get { return _multipleCardProjectList; }
            set { _multipleCardProjectList = value; }
        }

        /// <summary>
        /// Because of this default instance, cardInfoBean.fCardCode can be read on a fresh result.
        /// Note that WDcardBackInfo stores its fGoodsPrice as a long, while this class uses a
        /// double.
        /// </summary>
        private WDcardBackInfo _cardInfoBean = new WDcardBackInfo();
        public WDcardBackInfo cardInfoBean
        {
            get { return _cardInfoBean; }
            set { _cardInfoBean = value; }
        }
        private string _memberId = string.Empty;
        public string memberId
        {
            get { return _memberId; }
            set { _memberId = value; }
        }
        private string _phone = string.Empty;
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private string _name = string.Empty;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _fAssistant = string.Empty;
        public string fAssistant
        {
            get { return _fAssistant; }
            set { _fAssistant = value; }
        }
        private string _fUserName = string.Empty;
        public string fUserName
        {
            get { return _fUserName; }
            set { _fUserName = value; }
        }
        private string _fPackageName = string.Empty;
        public string fPackageName
        {
            get { return _fPackageName; }
            set { _fPackageName = value; }
        }
        private string _fPackageType = string.Empty;
        public string fPackageType
        {
            get { return _fPackageType; }
            set { _fPackageType = value; }
        }
        /// <summary>
        /// Price and both value fields are doubles, so a sum such as 0.1 + 0.2 comes out as
        /// 0.30000000000000004 rather than exactly 0.3. The integral is a long.
        /// </summary>
        private double _fGoodsPrice = 0.00;
        public double fGoodsPrice
        {
            get { return _fGoodsPrice; }
            set { _fGoodsPrice = value; }
        }
        private long _fGoodsIntegral = 0;
        public long fGoodsIntegral
        {
            get { return _fGoodsIntegral; }
            set { _fGoodsIntegral = value; }
        }
        private double _fOriginalValue = 0.00;
        public double fOriginalValue
        {
            get { return _fOriginalValue; }
            set { _fOriginalValue = value; }
        }
        private double _fValue = 0.00;
        public double fValue
        {
            get { return _fValue; }
            set { _fValue = value; }
        }
        private string _mainId = string.Empty;
        private string _orderNum = string.Empty;
        public string orderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
        public string mainId
        {
            get { return _mainId; }
            set { _mainId = value; }
        }
        private string _fPackageCode = string.Empty;
        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }
    }
}
