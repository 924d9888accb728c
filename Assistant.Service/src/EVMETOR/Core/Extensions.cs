namespace EVMETOR.Core
{
    /// <summary>
    /// Conversions by the EVMETOR name. TryConvert is called plainly here (the kernel's
    /// Assistant.Kernel.Extensions holds the extension form); TryDecimal is the extension.
    /// </summary>
    public static class Extensions
    {
        public static T TryConvert<T>(object obj, T defaultValue = default(T))
        {
            return Assistant.Kernel.Extensions.TryConvert(obj, defaultValue);
        }

        /// <summary>
        /// The value as a decimal; null, DBNull or text that is no number gives defaultValue.
        /// </summary>
        public static decimal TryDecimal(this object obj, decimal defaultValue)
        {
            return Assistant.Kernel.Extensions.TryConvert(obj, defaultValue);
        }
    }
}
