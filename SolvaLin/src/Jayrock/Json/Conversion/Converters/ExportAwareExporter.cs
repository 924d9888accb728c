/*
 * Exports a value by casting it to IJsonExportable and letting it write itself to the writer with
 * the context. A value of any other type throws InvalidCastException.
 */
namespace Jayrock.Json.Conversion.Converters 
{
    using System;
    using System.Diagnostics;

    public sealed class ExportAwareExporter : ExporterBase
    {
        public ExportAwareExporter(Type type) : base(type) { }

        protected override void ExportValue(ExportContext context, object value, JsonWriter writer)
        {
            Debug.Assert(context != null);
            Debug.Assert(value != null);
            Debug.Assert(writer != null);

            ((IJsonExportable) value).Export(context, writer);
        }
    }
}
