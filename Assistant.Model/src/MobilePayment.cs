using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of MobilePayment.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class MobilePayment
	{
		//01 现金
		//02 银行刷卡
		//03 挂账
		//04 会员扣点
		//05 会员卡支付
		//51 抹零
		//67 免单
		//68 招待
		//69 优惠
		//70 退菜
		//73 洗单
		//74 帐单跨组
		//75 强制折扣
		//76 赠送
		[System.Runtime.Serialization.DataMember]
		public string Code{get;set;}
		//支付方式
		[System.Runtime.Serialization.DataMember]
		public string P1{get;set;}
		//成功标志
		[System.Runtime.Serialization.DataMember]
		public string P2{get;set;}
		//操作员
		[System.Runtime.Serialization.DataMember]
		public string P3{get;set;}
		//操作时间
		[System.Runtime.Serialization.DataMember]
		public string P4{get;set;}
		//支付金额
		[System.Runtime.Serialization.DataMember]
		public string P5{get;set;}
		//抹零选择的号
		[System.Runtime.Serialization.DataMember]
		public string P6{get;set;}
		//抹零名称
		[System.Runtime.Serialization.DataMember]
		public string P7{get;set;}
		//服务费
		[System.Runtime.Serialization.DataMember]
		public string P8{get;set;}
		//最低消费
		[System.Runtime.Serialization.DataMember]
		public string P9{get;set;}
	}
}
