namespace Assistant.Model{
	/// <summary>
	/// Sets sold-out and warning counts for a dish spec; the dates are strings in whatever format
	/// the server reads.
	/// </summary>
	public class DishWarnAdd
	{
		/// <summary>
		///菜品编号 </summary>
		public string ch_dishno{get;set;}
		
		/// <summary>
		///菜品规格 </summary>
		public string vch_spec{get;set;}
		
		/// <summary>
		///估清 </summary>
		public decimal num_warn{get;set;}
		
		/// <summary>
		///预警 </summary>
		public decimal num_warn_inform{get;set;}
		
		/// <summary>
		///生效日期 </summary>
		public string dt_operdate{get;set;}
		
		/// <summary>
		///截止日期 </summary>
		public string dt_end{get;set;}
		
		/// <summary>
		///操作人 </summary>
		public string operID{get;set;}
    }
}
