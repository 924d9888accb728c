/*
 * Table discount settings: an int type (0 for a scheme, 1 for a rate, per its summary), with the
 * rate and the scheme both held as strings.
 */
using System;

namespace Assistant.Model{
    [Serializable]
    public class DiscountManageInfo : TableManageTable
	{
		///<summary>优惠类型：0为优惠方案,1为折扣</summary>
		public int DiscountType{get;set;}

		///<summary>折扣率</summary>
		public string  DiscountRatio{get;set;}

		///<summary>优惠方案</summary>
		public string  DiscountPlan{get;set;}

		public DiscountManageInfo()
		{
		}
	}
}
