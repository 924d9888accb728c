/*
 * Pairs one package's details with the stores where it can be used; both are created at
 * construction, so a new result yields no null until a setter replaces them.
 */
using System.Collections.Generic;

namespace SolvaLin.Model.Professional
{
    /// <summary>
    /// 查询客户套餐信息返回
    /// </summary>
    public class QueryCusPackageInfoResult
    {
        public QueryCusPackageInfoResult()
		{
		}
		
		#region 成员变量
		private QueryCusPackageInfo _packageInfo = new QueryCusPackageInfo();
		/// <summary>
		/// With no stores the list stays empty, not null.
		/// </summary>
		private List<QueryShopInfoListRetDetail> _shopList = new List<QueryShopInfoListRetDetail>();
		#endregion
		
		#region 属性
		/// <summary>
		/// 套餐基本信息
		/// </summary>
		public QueryCusPackageInfo packageInfo
		{
			get { return _packageInfo;}
			set { _packageInfo = value;}
		}
		
		/// <summary>
		/// 使用门店集合
		/// </summary>
		public List<QueryShopInfoListRetDetail> shopList
		{
			get { return _shopList;}
			set { _shopList = value;}
		}
		
		#endregion
    }
}
