/*
 * Holds one process-wide string-keyed dictionary that any code can read and change.
 */
using System.Collections.Generic;

namespace JalviNo.ClientService.Common
{
    public static class SMSDictionary
    {
        public static Dictionary<string, string> keyCode = new Dictionary<string, string>();
    }
}
