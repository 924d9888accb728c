using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of DownloadSuitDetail.
	/// </summary>
	[Serializable]
	public class DownloadSuitDetail
	{
		// 企业客户端
		public int MaxFlowId {get;set;}
	}
	
	/// <summary>
	/// Marked only Serializable with no DataContract, unlike most request types here.
	/// </summary>
	[Serializable]
	public class DownloadDish
	{
		// 企业客户端
		public string clsNo{get;set;}
		// 手机POS是否取所有菜
		public string isMobilePOS{get;set;}
	}
	
	/// <summary>
	/// Adds no members, so it serializes exactly like DownloadDish.
	/// </summary>
	[Serializable]
	public class DownloadSuitItem : DownloadDish
	{
	
	}
}
