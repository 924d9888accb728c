namespace Jayrock.Diagnostics
{
    #region Imports

    using System;
    using System.Diagnostics;
    using System.Text;

    #endregion

    /// <summary>
    /// Utility class to format arbitrary strings for display during debugging.
    /// </summary>

    public sealed class DebugString
    {
        /// <summary>
        /// Contains the character sequence that is used to represent a continuation in a pruned version of a string.
        /// </summary>
    
        public static readonly string Ellipsis = "…";

        /// <summary>
        /// Contains the character that is used to replace embedded ASCII control characters in formatted debug strings.
        /// </summary>
    
        public static readonly char ControlReplacement = '?';
        
        /// <summary>
        /// Formats the given string argument to a maximum of 50 characters in length.
        /// </summary>

        public static string Format(string s)
        {
            return Format(s, 50);
        }

        /// <summary>
        /// Formats the given string argument to a specific visible width of characters.
        /// </summary>

        public static string Format(string s, int width)
        {
            // Width must exceed the ellipsis length so that a truncated result still keeps at
            // least one character of the input.
            Debug.Assert(width > Ellipsis.Length);

            // A null input yields an empty string rather than an exception.
            if (s == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder(width);

            // Control characters are replaced so the result stays on one line, e.g. "a\nb" becomes
            // "a?b".
            for (int i = 0; i < Math.Min(width, s.Length); i++)
                sb.Append(char.IsControl(s, i) 
                    ? ControlReplacement : s[i]);

            // Example: a 60-character input at width 50 keeps 49 characters plus the one-character
            // ellipsis, 50 in total.
            if (s.Length > width)
            {
                sb.Remove(width - Ellipsis.Length, Ellipsis.Length);
                sb.Append(Ellipsis);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Static-only utility: the constructor is private and throws, so no instance can be
        /// created even through reflection.
        /// </summary>
        private DebugString() { throw new NotSupportedException(); }
    }
}
