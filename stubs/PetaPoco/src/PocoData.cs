// Stand-in for the PetaPoco core: Internal.PocoData, the table and column mapping read from the attributes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PetaPoco.Internal
{
    /// <summary>
    /// Reads the table and column mapping from the PetaPoco attributes by reflection and caches it
    /// per type; unlike PetaPoco's, this ForType takes no mapper, so only the attributes and the
    /// fixed defaults decide the mapping.
    /// </summary>
    public class PocoColumn
    {
        public string ColumnName { get; set; }
        public PropertyInfo PropertyInfo { get; set; }
        public bool ResultColumn { get; set; }
    }

    public class PocoData
    {
        private static readonly ConcurrentDictionary<Type, PocoData> Cache = new ConcurrentDictionary<Type, PocoData>();

        public TableInfo TableInfo { get; private set; }

        /// <summary>Columns by column name, case-insensitive.</summary>
        public Dictionary<string, PocoColumn> Columns { get; private set; }

        /// <summary>Columns that are read and written (result-only columns left out).</summary>
        public string[] QueryColumns { get; private set; }

        public static PocoData ForType(Type type) => Cache.GetOrAdd(type, t => new PocoData(t));

        private PocoData(Type t)
        {
            var table = t.GetCustomAttribute<TableNameAttribute>(true);
            var key = t.GetCustomAttribute<PrimaryKeyAttribute>(true);
            TableInfo = new TableInfo
            {
                TableName = table?.Value ?? t.Name,
                PrimaryKey = key?.Value ?? "ID",
                AutoIncrement = key?.autoIncrement ?? false,
                SequenceName = key?.sequenceName
            };
            bool explicitColumns = t.GetCustomAttribute<ExplicitColumnsAttribute>(true) != null;
            Columns = new Dictionary<string, PocoColumn>(StringComparer.OrdinalIgnoreCase);
            foreach (var pi in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var col = pi.GetCustomAttribute<ColumnAttribute>(true);
                if (explicitColumns ? col == null : pi.GetCustomAttribute<IgnoreAttribute>(true) != null) continue;
                var name = col?.Name ?? pi.Name;
                Columns[name] = new PocoColumn { ColumnName = name, PropertyInfo = pi, ResultColumn = col is ResultColumnAttribute };
            }
            QueryColumns = Columns.Values.Where(c => !c.ResultColumn).Select(c => c.ColumnName).ToArray();
        }
    }
}
