/*
 * Carries one recharge payment for projects on a card: scope and operator values, card and
 * customer identifiers, a total, the projects being recharged and the split of the amount across
 * pay modes. ProjectRechargePay owns two lists of small entry types: ProjectRechargePayPInfo for
 * each project id and count, and ProjectRechargePayRInfo for each pay mode and amount. All values,
 * amounts and counts included, are strings defaulting to string.Empty, and both lists start empty,
 * so a new instance has no null members.
 */
using System.Collections.Generic;

namespace SolvaLin.Model
{
    /// <summary>
    /// Nothing in this class ties totalMoney to the amounts in payModeList or requires either list
    /// to be non-empty; a freshly built instance has zero projects and zero pay modes.
    /// </summary>
    public class ProjectRechargePay
    {
        private string _merchantId = string.Empty;
        private string _shopId = string.Empty;
        private string _operId = string.Empty;
        private string _operName = string.Empty;
        private string _terminalNo = string.Empty;
        private string _time = string.Empty;
        private string _cardId = string.Empty;
        private string _cardCode = string.Empty;
        private string _darkCode = string.Empty;
        private string _cusCode = string.Empty;
        private string _cusPhone = string.Empty;
        /// <summary>
        /// totalMoney is text, so summing it or comparing it with the pay mode amounts needs
        /// parsing outside this class.
        /// </summary>
        private string _totalMoney = string.Empty;
        /// <summary>
        /// Both lists are created eagerly. The setters store the caller's reference, so after
        /// assignment the caller and this object share one list.
        /// </summary>
        private List<ProjectRechargePayPInfo> _projectList = new List<ProjectRechargePayPInfo>();
        private List<ProjectRechargePayRInfo> _payModeList = new List<ProjectRechargePayRInfo>();
        public string merchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value;
            }
        }
        public string shopId
        {
            get
            {
                return _shopId;
            }
            set
            {
                _shopId = value;
            }
        }
        public string operId
        {
            get
            {
                return _operId;
            }
            set
            {
                _operId = value;
            }
        }
        public string operName
        {
            get
            {
                return _operName;
            }
            set
            {
                _operName = value;
            }
        }
        public string terminalNo
        {
            get
            {
                return _terminalNo;
            }
            set
            {
                _terminalNo = value;
            }
        }
        public string time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }
        public string cardId
        {
            get
            {
                return _cardId;
            }
            set
            {
                _cardId = value;
            }
        }
        public string cardCode
        {
            get
            {
                return _cardCode;
            }
            set
            {
                _cardCode = value;
            }
        }
        public string darkCode
        {
            get
            {
                return _darkCode;
            }
            set
            {
                _darkCode = value;
            }
        }
        public string cusCode
        {
            get
            {
                return _cusCode;
            }
            set
            {
                _cusCode = value;
            }
        }
        public string cusPhone
        {
            get
            {
                return _cusPhone;
            }
            set
            {
                _cusPhone = value;
            }
        }
        public string totalMoney
        {
            get
            {
                return _totalMoney;
            }
            set
            {
                _totalMoney = value;
            }
        }
        public List<ProjectRechargePayPInfo> projectList
        {
            get
            {
                return _projectList;
            }
            set
            {
                _projectList = value;
            }
        }
        public List<ProjectRechargePayRInfo> payModeList
        {
            get
            {
                return _payModeList;
            }
            set
            {
                _payModeList = value;
            }
        }
    }
    /// <summary>
    /// One project entry pairs fId with fNum, both strings, so a count such as "3" is not checked
    /// here as numeric.
    /// </summary>
    public class ProjectRechargePayPInfo
    {
        private string _fId = string.Empty;
        private string _fNum = string.Empty;
        public string fId
        {
            get
            {
                return _fId;
            }
            set
            {
                _fId = value;
            }
        }
        public string fNum
        {
            get
            {
                return _fNum;
            }
            set
            {
                _fNum = value;
            }
        }
    }
    /// <summary>
    /// One payment split: a payMode and its money, both strings. Two entries with the same payMode
    /// are both kept, because the list does not merge them.
    /// </summary>
    public class ProjectRechargePayRInfo
    {
        private string _payMode = string.Empty;
        private string _money = string.Empty;
        public string payMode
        {
            get
            {
                return _payMode;
            }
            set
            {
                _payMode = value;
            }
        }
        public string money
        {
            get
            {
                return _money;
            }
            set
            {
                _money = value;
            }
        }
    }
}
