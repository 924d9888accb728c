using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MemberDeposit.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MemberDeposit
	{
		//总部标识
		[System.Runtime.Serialization.DataMember]
		public string ch_hqflag{get;set;}
		//卡号
	    [System.Runtime.Serialization.DataMember]
		public string memberno{get;set;}
	    //充值金额（仅充值金额之和） amount_sum in memberant
	    [System.Runtime.Serialization.DataMember]
		public decimal realamt{get;set;}
		//memberant
		[System.Runtime.Serialization.DataMember]
		public t_ipad_u_checkout_detail  paid{get;set;}
		//memberpaidant
		[System.Runtime.Serialization.DataMember]
		public string   card_amount{get;set;}
		
		//memberpaidant
		[System.Runtime.Serialization.DataMember]
		public string   card_receiptamount{get;set;}
		
		//memberpaidant
		[System.Runtime.Serialization.DataMember]
		public decimal   num_amount{get;set;}
		
		//memberpaidant
		[System.Runtime.Serialization.DataMember]
		public decimal   num_receiptamount{get;set;}
		
		//member
		[System.Runtime.Serialization.DataMember]
		public string  vch_salebranchno{get;set;}
		
		//member		
		[System.Runtime.Serialization.DataMember]
		public string  redoperid{get;set;}
	    
	}
}
