/*
 * Describes one customer package as returned by a package query: owner and card details, package
 * and ticket codes, validity window, order number, state and amounts. Every value is a
 * field-backed property with no validation; text fields start empty and the two money fields start
 * at zero. State and type codes, and the start and end times, stay strings, so callers compare and
 * parse them themselves.
 */
namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 查询客户套餐信息
    /// </summary>
    public class QueryCusPackageInfo
    {
        public QueryCusPackageInfo()
		{
		}
		
		#region 成员变量
		/// <summary>
		/// These initialisers mean a freshly built instance never returns null, though a setter can
		/// still store null.
		/// </summary>
		private string _fStateName = string.Empty;
		private string _fScanCode = string.Empty;
		private string _fCardCode = string.Empty;
		private string _fCardState = string.Empty;
		private string _fCusCode = string.Empty;
		private string _fCusName = string.Empty;
		private string _fCusPhone = string.Empty;
		private string _fEndTime = string.Empty;
		private string _fMainId = string.Empty;
		/// <summary>
		/// Held as a long count of fen (hundredths), so 1250 stands for 12.50 in the main unit;
		/// whole fen keep the amount exact.
		/// </summary>
		private long _fOldee = 0;
		private string _fOrderNum = string.Empty;
		private string _fPackageCode = string.Empty;
		private string _fPackageResource = string.Empty;
		private string _fShopCode = string.Empty;
		private string _fStartTime = string.Empty;
		private string _fState = string.Empty;
		private string _fTicketCode = string.Empty;
		private string _fTicketName = string.Empty;
		private long _fee = 0;
		private string _payType = string.Empty;
		#endregion
		
		#region 属性
		/// <summary>
		/// 套餐状态名称
		/// </summary>
		public string fStateName
		{
			get { return _fStateName;}
			set { _fStateName = value;}
		}
		
		/// <summary>
		/// 票码
		/// </summary>
		public string fScanCode
		{
			get { return _fScanCode;}
			set { _fScanCode = value;}
		}
		
		/// <summary>
		/// 实体卡卡号
		/// </summary>
		public string fCardCode
		{
			get { return _fCardCode;}
			set { _fCardCode = value;}
		}
		
		/// <summary>
		/// 实体卡状态（1.出库，2.办卡，3.充值，4.挂失，5.取消挂失，6.换卡，7.退卡，8.补卡，9.注销，10.修改卡号，11.修改卡密， 12.过期，13.激活，14.停卡，15.正常）
		/// </summary>
		public string fCardState
		{
			get { return _fCardState;}
			set { _fCardState = value;}
		}
		
		/// <summary>
		/// 会员号编码
		/// </summary>
		public string fCusCode
		{
			get { return _fCusCode;}
			set { _fCusCode = value;}
		}
		
		/// <summary>
		/// 会员姓名
		/// </summary>
		public string fCusName
		{
			get { return _fCusName;}
			set { _fCusName = value;}
		}
		
		/// <summary>
		/// 会员手机号
		/// </summary>
		public string fCusPhone
		{
			get { return _fCusPhone;}
			set { _fCusPhone = value;}
		}
		
		/// <summary>
		/// 有效期至
		/// </summary>
		public string fEndTime
		{
			get { return _fEndTime;}
			set { _fEndTime = value;}
		}
		
		/// <summary>
		/// 套餐主键
		/// </summary>
		public string fMainId
		{
			get { return _fMainId;}
			set { _fMainId = value;}
		}
		
		/// <summary>
		/// 衍生费,单位分
		/// </summary>
		public long fOldee
		{
			get { return _fOldee;}
			set { _fOldee = value;}
		}
		
		/// <summary>
		/// 销售订单号
		/// </summary>
		public string fOrderNum
		{
			get { return _fOrderNum;}
			set { _fOrderNum = value;}
		}
		
		/// <summary>
		/// 套餐编码
		/// </summary>
		public string fPackageCode
		{
			get { return _fPackageCode;}
			set { _fPackageCode = value;}
		}
		
		/// <summary>
		/// 套餐类型（1.门市包，2.商家赠送包，3.充值赠送包，4.WX包，5.DY包，6.KS包，7.优推客包）
		/// </summary>
		public string fPackageResource
		{
			// The package source is text as well, and its setter keeps any value, so a code
			// outside the seven listed ones is stored unchanged.
			get { return _fPackageResource;}
			set { _fPackageResource = value;}
		}
		
		/// <summary>
		/// 门店编码
		/// </summary>
		public string fShopCode
		{
			get { return _fShopCode;}
			set { _fShopCode = value;}
		}
		
		/// <summary>
		/// 生效时间
		/// </summary>
		public string fStartTime
		{
			get { return _fStartTime;}
			set { _fStartTime = value;}
		}
		
		/// <summary>
		/// 套餐状态（1.待生效，2.已生效，3.已撤销，4.已退款，5.已过期，6.已使用）
		/// </summary>
		public string fState
		{
			// State codes are strings, so an active package is tested with fState == "2"; an unset
			// value is "", which matches none of the listed codes.
			get { return _fState;}
			set { _fState = value;}
		}
		
		/// <summary>
		/// 票种编码
		/// </summary>
		public string fTicketCode
		{
			get { return _fTicketCode;}
			set { _fTicketCode = value;}
		}
		
		/// <summary>
		/// 票种名称
		/// </summary>
		public string fTicketName
		{
			get { return _fTicketName;}
			set { _fTicketName = value;}
		}
		
		/// <summary>
		/// 套餐金额(默认衍生费，单位分)
		/// </summary>
		public long fee
		{
			// Same fen unit as fOldee, so 3000 means 30.00; an amount never filled reads as 0, not
			// as missing.
			get { return _fee;}
			set { _fee = value;}
		}
		
		/// <summary>
		/// 支付方式(目前支持如下渠道：WEIXIN：微信;ALIPAY：支付宝)
		/// </summary>
		public string payType
		{
			// Stored as given; nothing limits it to the two named channels.
			get { return _payType;}
			set { _payType = value;}
		}
		#endregion
    }
}
