namespace Jayrock.Json.Conversion.Converters 
{
    using System;
    using System.Globalization;
    using System.Diagnostics;

    public class DateTimeExporter : ExporterBase
    {
        #region Constructors

        public DateTimeExporter() : base(typeof(DateTime)) { }

        #endregion

        protected override void ExportValue(ExportContext context, object value, JsonWriter writer)
        {
            Debug.Assert(value != null);
            Debug.Assert(writer != null);

            // Unboxing needs a boxed DateTime exactly; any other boxed type throws
            // InvalidCastException.
            ExportTime((DateTime) value, writer);
        }

        /// <summary>
        /// The value is written as it is, never converted. The offset comes from the machine's time
        /// zone, not from DateTime.Kind, so a UTC value is still written with the local offset.
        /// InvariantCulture keeps the separators and digits fixed whatever the user's regional
        /// settings are.
        /// </summary>
        private void ExportTime(DateTime localTime, JsonWriter writer)
        {
            Debug.Assert(writer != null);

         // Emitting the time in one of the ISO 8601 standard formats, with
         // fractions of seconds and the local time zone offset. Thus we are
         // using the "local time + time zone offset" convention.
         //
         // @see http://www.json.org/

            writer.WriteString(localTime.ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzzzzz", CultureInfo.InvariantCulture));
        }
    }
}
