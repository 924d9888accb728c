using System;
using System.Reflection;

namespace PetaPoco
{
	/// <summary>
	/// Interface implemented by those wishing to customize how their PocoData objects are built
	/// 
	/// Each MemberInfo you map will be either a PropertyInfo or a FieldInfo
	/// </summary>
	public interface IMapper
	{
		/// <summary>
		/// Called by TableInfo to get information related to a POCO type.
		/// </summary>
		/// <param name="t"></param>
		/// <param name="ti"></param>
		void GetTableInfo(Type t, TableInfo ti);

		/// <summary>
		/// Returns true if the specified PropertyInfo represents a column
		/// </summary>
		/// <param name="pi"></param>
		/// <param name="columnName"></param>
		/// <param name="resultColumn"></param>
		/// <returns></returns>
		bool MapPropertyToColumn(PropertyInfo pi, ref string columnName, ref bool resultColumn);

		/// <summary>
		/// Called by PocoColumn to get a delegate that can be used to convert the value of a POCO property
		/// to a value that can be used for DB queries and queries.
		/// </summary>
		/// <param name="pi">The PropertyInfo of the source </param>
		/// <param name="SourceType"></param>
		/// <returns></returns>
		Func<object, object> GetFromDbConverter(PropertyInfo pi, Type SourceType);

		/// <summary>
		/// Called by ParameterInfo to get a delegate that can be used to convert POCO property value for storing in the DB
		/// </summary>
		/// <param name="SourceType"></param>
		/// <returns></returns>
		Func<object, object> GetToDbConverter(System.Type SourceType);
	}

	/// <summary>
	/// Extended Mapper interface used to create destination converters
	/// </summary>
	public interface IMapper2 : IMapper
	{
		/// <param name="DestType"></param>
		/// <param name="SourceType"></param>
		/// <returns></returns>
		Func<object, object> GetFromDbConverter(Type DestType, Type SourceType);
	}
}
