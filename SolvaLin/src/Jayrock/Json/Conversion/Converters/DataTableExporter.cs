/*
 * Writes a DataTable as JSON by delegating the whole job to the view exporter, so a table and its
 * default view produce the same output. ExportValue asserts and casts, and the internal static
 * ExportTable does the delegation.
 */
namespace Jayrock.Json.Conversion.Converters
{
    #region Imports

    using System;
    using System.Data;
    using System.Diagnostics;

    #endregion

    /// <summary>
    /// A exporter for <see cref="DataTable"/> objects that
    /// outputs an array of row objects containing named
    /// column attributes.
    /// </summary>

    public sealed class DataTableExporter : ExporterBase
    {
        public DataTableExporter() :
            this(typeof(DataTable)) { }

        public DataTableExporter(Type inputType) :
            base(inputType) {}

        protected override void ExportValue(ExportContext context, object value, JsonWriter writer)
        {
            Debug.Assert(context != null);
            Debug.Assert(value != null);
            Debug.Assert(writer != null);

            // The cast throws if the value is not a DataTable, so a type given to the second
            // constructor must be DataTable or derive from it.
            ExportTable(context, (DataTable) value, writer);
        }

        internal static void ExportTable(ExportContext context, DataTable table, JsonWriter writer)
        {
            Debug.Assert(context != null);
            Debug.Assert(table != null);
            Debug.Assert(writer != null);

            // The rows come from the table's DefaultView rather than its Rows collection, so the
            // output follows that view's current state.
            DataViewExporter.ExportView(context, table.DefaultView, writer);
        }
    }
}
