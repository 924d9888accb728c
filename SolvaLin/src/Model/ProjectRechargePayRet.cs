/*
 * Models the reply to a card-item recharge in three nested layers. ProjectRechargePayRet carries
 * the status strings resultCode, logicCode and resultMsg beside a data holder.
 * ProjectRechargePayRetData wraps a single baseMapResponse. ProjectRechargePayRetInfo holds the
 * shop, time, operator, card, customer and totals, plus two lists of entries. Every nested object
 * and list is created with its owner, so a chain such as
 * ret.basePlatformResponseData.baseMapResponse.projectList reads without null checks unless a
 * setter stores null. All scalar values, counts and amounts included, are kept as text.
 */
namespace SolvaLin.Model
{
    public class ProjectRechargePayRet
    {
        /// <summary>
        /// Built eagerly, so the payload exists even when the status strings describe a failure; a
        /// non-null payload says nothing about success.
        /// </summary>
        private ProjectRechargePayRetData _basePlatformResponseData = new ProjectRechargePayRetData();
        public ProjectRechargePayRetData basePlatformResponseData
        {
            get { return _basePlatformResponseData; }
            set { _basePlatformResponseData = value; }
        }

        /// <summary>
        /// Status is text with an empty default, so an unset code equals string.Empty rather than
        /// null.
        /// </summary>
        private string _resultCode = string.Empty;
        public string resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }

        private string _logicCode = string.Empty;
        public string logicCode
        {
            get { return _logicCode; }
            set { _logicCode = value; }
        }

        private string _resultMsg = string.Empty;
        public string resultMsg
        {
            get { return _resultMsg; }
            set { _resultMsg = value; }
        }
    }


    /// <summary>
    /// 卡项充值反写数据报文封装
    /// </summary>
    public class ProjectRechargePayRetData
    {
        private ProjectRechargePayRetInfo _baseMapResponse = new ProjectRechargePayRetInfo();
        public ProjectRechargePayRetInfo baseMapResponse
        {
            get { return _baseMapResponse; }
            set { _baseMapResponse = value; }
        }
    }

    /// <summary>
    /// 卡项充值反写数据报文封装
    /// </summary>
    public class ProjectRechargePayRetInfo
    {
        private string _shopName = string.Empty;
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }

        private string _rechargeTime = string.Empty;
        public string rechargeTime
        {
            get { return _rechargeTime; }
            set { _rechargeTime = value; }
        }

        private string _operName = string.Empty;
        public string operName
        {
            get { return _operName; }
            set { _operName = value; }
        }

        private string _rechargeId = string.Empty;
        public string rechargeId
        {
            get { return _rechargeId; }
            set { _rechargeId = value; }
        }

        private string _cardCode = string.Empty;
        public string cardCode
        {
            get { return _cardCode; }
            set { _cardCode = value; }
        }

        private string _cusCode = string.Empty;
        public string cusCode
        {
            get { return _cusCode; }
            set { _cusCode = value; }
        }

        /// <summary>
        /// Quantity is text; int.Parse on the empty default throws FormatException, so check for
        /// empty or use TryParse.
        /// </summary>
        private string _totalNum = string.Empty;
        /// <summary>
        /// 总数量
        /// </summary>
        public string totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }

        /// <summary>
        /// Also text, and nothing here ties it to the fMoney values in projectList; any agreement
        /// between them depends on whoever fills the object.
        /// </summary>
        private string _totalMoney = string.Empty;
        /// <summary>
        /// 总数金额
        /// </summary>
        public string totalMoney
        {
            get { return _totalMoney; }
            set { _totalMoney = value; }
        }



        /// <summary>
        /// Starts as an empty list, so iterating an unfilled reply runs zero times instead of
        /// failing.
        /// </summary>
        private System.Collections.Generic.List<ProjectRechargePayRetPInfo> _projectList = new System.Collections.Generic.List<ProjectRechargePayRetPInfo>();
        public System.Collections.Generic.List<ProjectRechargePayRetPInfo> projectList
        {
            get { return _projectList; }
            set { _projectList = value; }
        }

        /// <summary>
        /// The setter replaces the list outright, so a reference taken to the old list no longer
        /// reflects this object after assignment.
        /// </summary>
        private System.Collections.Generic.List<ProjectRechargePayRInfo> _payModeList = new System.Collections.Generic.List<ProjectRechargePayRInfo>();
        public System.Collections.Generic.List<ProjectRechargePayRInfo> payModeList
        {
            get { return _payModeList; }
            set { _payModeList = value; }
        }
    }

    /// <summary>
    /// projectList类
    /// </summary>
    public class ProjectRechargePayRetPInfo
    {
        /// <summary>
        /// Per-entry name, count and amount, each a string defaulting to empty.
        /// </summary>
        private string _fName = string.Empty;
        public string fName
        {
            get { return _fName; }
            set { _fName = value; }
        }

        private string _fNum = string.Empty;
        public string fNum
        {
            get { return _fNum; }
            set { _fNum = value; }
        }

        private string _fMoney = string.Empty;

        public string fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
    }
}
