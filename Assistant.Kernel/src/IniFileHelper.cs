/*
 * Reads and writes INI key values with plain line scanning, as the GlobalEnvironment switches use
 * them. Both methods take the same lock and read the whole file each call, so nothing is cached
 * and edits by other programs are seen next time. A read walks the lines while tracking the
 * current section. A write replaces the matching line, or inserts one after the section's last
 * non-empty line, and then rewrites the whole file. Files are read and written in
 * Encoding.Default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Assistant.Kernel
{
    /// <summary>Reads and writes INI files in managed code ([section] lines, key=value lines, ';' comments).</summary>
    public static class IniFileHelper
    {
        /// <summary>
        /// One lock covers every file, so within this process a read never overlaps a rewrite by
        /// SetLocalSysParam.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>Value of key in section, or def when the file, section or key is missing.</summary>
        public static string GetLocalSysParam(string section, string key, string def, string filePath)
        {
            lock (_lock)
            {
                // A missing file answers def rather than throwing.
                if (!File.Exists(filePath))
                {
                    return def;
                }
                string current = null;
                foreach (string raw in File.ReadAllLines(filePath, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        // Section names are trimmed, so "[ Environment ]" counts as section
                        // Environment; the match below ignores case.
                        current = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    // Lines before any section header have current null and never match.
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines that start with '=', and ';' lines are comments. The
                    // first matching key wins.
                    if (eq > 0 && !line.StartsWith(";") && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The value is everything after the first '=', trimmed, so "a = b=c" gives
                        // "b=c".
                        return line.Substring(eq + 1).Trim();
                    }
                }
                return def;
            }
        }

        /// <summary>Sets key in section (adding section and key when missing); 1 on success, 0 on failure.</summary>
        public static long SetLocalSysParam(string section, string key, string value, string filePath)
        {
            lock (_lock)
            {
                try
                {
                    // A missing file starts as an empty list and is created by the write.
                    List<string> lines = File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath, Encoding.Default)) : new List<string>();
                    string current = null;
                    // Stays -1 until the section is found with at least one non-empty line.
                    int sectionEnd = -1;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        string line = lines[i].Trim();
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            current = line.Substring(1, line.Length - 2).Trim();
                            continue;
                        }
                        if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (line.Length > 0)
                        {
                            // Tracks the last non-empty line in the section, so a new key lands
                            // before any blank lines that separate it from the next section.
                            sectionEnd = i;
                        }
                        int eq = line.IndexOf('=');
                        if (eq > 0 && !line.StartsWith(";") && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            // The whole line is replaced in the form key=value, using the caller's
                            // key spelling, and the original spacing is dropped.
                            lines[i] = key + "=" + value;
                            File.WriteAllLines(filePath, lines, Encoding.Default);
                            return 1;
                        }
                    }
                    // The section is either absent or has only blank lines.
                    if (sectionEnd < 0)
                    {
                        int header = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
                        if (header < 0)
                        {
                            // A missing section is appended at the end of the file.
                            lines.Add("[" + section + "]");
                            header = lines.Count - 1;
                        }
                        sectionEnd = header;
                    }
                    // Example: with "[Environment]" at index 0 and "Debug=true" at index 1,
                    // sectionEnd is 1 and the new key goes in at index 2.
                    lines.Insert(sectionEnd + 1, key + "=" + value);
                    File.WriteAllLines(filePath, lines, Encoding.Default);
                    return 1;
                }
                catch (Exception ex)
                {
                    // I/O errors are logged and reported as 0 instead of being thrown.
                    Logger.Error("写入" + filePath + "失败", ex);
                    return 0;
                }
            }
        }
    }
}
