/*
 * Holds a version-to-number map shared across the process, filled by SqlUpgradeFactory while it is
 * null.
 */
using System.Collections.Generic;

internal class UpgradeVersionCache
{
    internal static Dictionary<string, int> VersionMap;
}
