/*
 * Writes a DataRow as a JSON object with one member per column of the row's table, each named by
 * the column and valued by whatever the export context produces for that cell. ExportValue only
 * asserts and casts, then hands off to the static ExportRow, which is internal so it can be called
 * within the assembly without an exporter instance.
 */
namespace Jayrock.Json.Conversion.Converters
{
    #region Imports

    using System;
    using System.Data;
    using System.Diagnostics;

    #endregion

    /// <summary>
    /// A exporter for <see cref="DataRow"/> objects that
    /// outputs a row object with named column attributes.
    /// </summary>

    public sealed class DataRowExporter : ExporterBase
    {
        public DataRowExporter() :
            this(typeof(DataRow)) { }

        public DataRowExporter(Type inputType) :
            base(inputType) {}

        protected override void ExportValue(ExportContext context, object value, JsonWriter writer)
        {
            Debug.Assert(context != null);
            Debug.Assert(value != null);
            Debug.Assert(writer != null);

            // The cast throws if the value is not a DataRow, so any type passed to the second
            // constructor must be DataRow or derive from it.
            ExportRow(context, (DataRow) value, writer);
        }

        internal static void ExportRow(ExportContext context, DataRow row, JsonWriter writer)
        {
            Debug.Assert(context != null);
            Debug.Assert(row != null);
            Debug.Assert(writer != null);

            writer.WriteStartObject();

            // Members follow the order of the table's Columns collection, and each cell goes
            // through context.Export rather than being written directly, so the cell's own type
            // picks its conversion.
            foreach (DataColumn column in row.Table.Columns)
            {
                writer.WriteMember(column.ColumnName);
                context.Export(row[column], writer);
            }

            writer.WriteEndObject();
        }
    }
}
