/*
 * Master row of a plan that PlanDiscountResponse returns with its detail rows, matched on the
 * decimal planno. Dates, times and vch_weekday are all strings, so the type does no range or
 * format checking; reasonno and num_doctor are decimals.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of selrofen_bt_project.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class selrofen_bt_project
	{

		/// <summary>
		/// Declared decimal rather than int, and selrofen_bt_project_detail declares planno the
		/// same way, so the two compare without conversion.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public decimal planno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_op{get;set;}

		[System.Runtime.Serialization.DataMember]
		public decimal reasonno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string vch_memo{get;set;}
		

		[System.Runtime.Serialization.DataMember]
		public string ch_posted{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_modiflag{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_shop_range{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public decimal num_doctor{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_timeflag{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_sdate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_edate{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_stime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_etime{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string vch_weekday{get;set;}
		
		/// <summary>
		/// dt_stime_1 through dt_etime_4 form four more start and end pairs beside dt_stime and
		/// dt_etime. Each is a separate string, and nothing here orders them or checks that a start
		/// precedes its end.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string dt_stime_1{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_etime_1{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_stime_2{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_etime_2{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_stime_3{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_etime_3{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string dt_stime_4{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string dt_etime_4{get;set;}
	}
}
