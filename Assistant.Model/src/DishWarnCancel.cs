namespace Assistant.Model{
	/// <summary>
	/// Cancels a warning; its names differ from DishWarnAdd (dishNo against ch_dishno).
	/// </summary>
	public class DishWarnCancel
	{
		/// <summary>
		///菜品编号 </summary>
		public string dishNo{get;set;}
		
		/// <summary>
		///菜品规格 </summary>
		public string dishSpec{get;set;}
		
		/// <summary>
		///操作人 </summary>
		public string operID{get;set;}
    }
}
