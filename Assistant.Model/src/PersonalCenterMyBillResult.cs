using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of PersonalCenterMyBillResult.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class PersonalCenterMyBillResult
	{
	    
		//P1	账单号
		[System.Runtime.Serialization.DataMember]
		public string BillNo{get;set;}
		//P2	会员卡卡号
		[System.Runtime.Serialization.DataMember]
		public string MemberNo{get;set;}
		//P3	台位名
		[System.Runtime.Serialization.DataMember]
		public string TableName{get;set;}
		//P4	菜品金额
		[System.Runtime.Serialization.DataMember]
		public decimal Cost{get;set;}
		//P5	打折金额
		[System.Runtime.Serialization.DataMember]
		public decimal Discount{get;set;}
		//P6	优惠金额
		[System.Runtime.Serialization.DataMember]
		public decimal Present{get;set;}
		//P7	服务费
		[System.Runtime.Serialization.DataMember]
		public decimal Service{get;set;}
		//P8	最低消费
		[System.Runtime.Serialization.DataMember]
		public decimal LowCost{get;set;}
		//P9	抹零
		[System.Runtime.Serialization.DataMember]
		public decimal Blotout{get;set;}
		//P10	应收金额
		[System.Runtime.Serialization.DataMember]
		public decimal NeedPayment{get;set;}
	}
}
