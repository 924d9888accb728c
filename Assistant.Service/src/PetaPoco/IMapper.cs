/*
 * Mapping hooks between CLR types and tables: table info, property-to-column mapping, and value
 * converters in each direction. IMapper2 adds a from-database converter keyed by destination type
 * rather than by property.
 */
using System;
using System.Reflection;

namespace PetaPoco
{
    public interface IMapper
    {
        void GetTableInfo(Type t, TableInfo ti);
        bool MapPropertyToColumn(PropertyInfo pi, ref string columnName, ref bool resultColumn);
        Func<object, object> GetFromDbConverter(PropertyInfo pi, Type SourceType);
        Func<object, object> GetToDbConverter(Type SourceType);
    }

    public interface IMapper2 : IMapper
    {
        Func<object, object> GetFromDbConverter(Type DestType, Type SourceType);
    }
}
