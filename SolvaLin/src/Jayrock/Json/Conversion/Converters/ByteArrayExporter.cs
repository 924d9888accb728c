/*
 * Writes a byte array as a single JSON string of its Base64 text; the constructor registers byte[]
 * as the type this exporter handles.
 */
using System;
using Jayrock.Json.Conversion;
using System.Diagnostics;
namespace Jayrock.Json.Conversion.Converters
{
    /// <summary>
    /// 将字节数组导出为Base64字符串
    /// </summary>
    public sealed class ByteArrayExporter : ExporterBase
    {
        public ByteArrayExporter() : base(typeof(byte[])) { }

        protected override void ExportValue(ExportContext context, object value, JsonWriter writer)
        {
            Debug.Assert(context != null);
            Debug.Assert(value != null);
            Debug.Assert(writer != null);
            byte[] data = (byte[])value;
            // For example, bytes {1, 2, 3} are written as "AQID".
            writer.WriteString(Convert.ToBase64String(data));
        }
    }
}
