/*
 * Converts loosely typed values, such as database cells and request text, into typed values
 * without throwing, and adds small helpers for JSON, time ranges and iteration. The generic
 * TryConvert calls the Type-based one with useDefault false, so a failed conversion comes back as
 * null and the caller's defaultValue replaces it. TryDecimal2 and the SIString readers build on
 * that generic form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace Assistant.Kernel
{
    /// <summary>Conversions used across the assistant; TryConvert answers the default instead of throwing.</summary>
    public static class Extensions
    {
        /// <summary>obj converted to T, or defaultValue when obj is null, DBNull or not convertible.</summary>
        public static T TryConvert<T>(this object obj, T defaultValue = default(T))
        {
            // useDefault is false so that a failure gives null. With true, a value type would come
            // back as its own default, for example 0, and the caller's defaultValue would be lost.
            object value = obj.TryConvert(typeof(T), false);
            // A non-null result already has T's underlying type, so the unboxing cast works; for T
            // = int? the boxed int unboxes to int?.
            return value == null ? defaultValue : (T)value;
        }

        /// <summary>obj converted to type; on failure null, or type's default value when useDefault is set.</summary>
        public static object TryConvert(this object obj, Type type, bool useDefault)
        {
            // Nullable targets are unwrapped, so converting "5" to int? parses it as an int.
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            // Only a non-nullable value type gets a default instance: int gives 0, while int?
            // (target differs from type) and string give null.
            object fallback = useDefault && target.IsValueType && target == type ? Activator.CreateInstance(target) : null;
            if (obj == null || obj == DBNull.Value)
            {
                return fallback;
            }
            try
            {
                if (target.IsInstanceOfType(obj))
                {
                    return obj;
                }
                if (target.IsEnum)
                {
                    // Enums parse by name or by numeric text, ignoring case, so "red" matches Red.
                    return Enum.Parse(target, obj.ToString(), true);
                }
                if (target == typeof(Guid))
                {
                    return Guid.Parse(obj.ToString());
                }
                if (obj is string && target != typeof(string))
                {
                    string text = ((string)obj).Trim();
                    // Whitespace-only text gives the fallback instead of a parse error.
                    if (text.Length == 0)
                    {
                        return fallback;
                    }
                    if (target == typeof(int) || target == typeof(long) || target == typeof(short) || target == typeof(byte))
                    {
                        // Integer targets parse through decimal, so separators and fractions are
                        // accepted. "1,000" gives 1000, and "12.7" gives 13 because decimal-to-int
                        // rounding goes to the nearest value (ties to even, so 12.5 gives 12).
                        return Convert.ChangeType(decimal.Parse(text, NumberStyles.Any, CultureInfo.InvariantCulture), target, CultureInfo.InvariantCulture);
                    }
                    // Other targets, such as decimal, double, DateTime and bool, parse with
                    // invariant-culture rules through the type's converter.
                    return TypeDescriptor.GetConverter(target).ConvertFromInvariantString(text);
                }
                // Non-string sources are changed here, for example long to int; an overflow throws
                // and is caught below.
                return Convert.ChangeType(obj, target, CultureInfo.InvariantCulture);
            }
            catch
            {
                // Format, overflow and invalid-cast errors all end here as the fallback.
                return fallback;
            }
        }

        /// <summary>obj as a decimal rounded to 2 places (money), or defaultValue.</summary>
        public static decimal TryDecimal2(this object obj, decimal defaultValue)
        {
            // The default value is rounded too. Halves move away from zero: 2.345 gives 2.35 and
            // -2.345 gives -2.35.
            return Math.Round(obj.TryConvert(defaultValue), 2, MidpointRounding.AwayFromZero);
        }

        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>True when time lies within [begin, end].</summary>
        public static bool IsBetweenTime(this DateTime time, DateTime begin, DateTime end)
        {
            // Both ends count, so a time equal to begin or to end is inside.
            return time >= begin && time <= end;
        }

        /// <summary>
        /// Runs eagerly in enumeration order; an exception from action stops the loop there.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
            {
                action(item);
            }
        }
    }
}
