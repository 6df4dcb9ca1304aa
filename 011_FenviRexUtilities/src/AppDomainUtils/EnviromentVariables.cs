/*
 * Copies the current process environment variables into a new string-keyed dictionary that callers
 * can change without touching the environment.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System;
using FenviRex.Utilities;
using FenviRex.Utilities.Properties;

namespace FenviRex.Utilities.AppDomainUtils
{
    public class EnviromentVariables
    {
        public static Dictionary<string, string> GetEnvironmentVariables()
        {
            // The dictionary uses the default case-sensitive string comparer, so key lookups are
            // case-sensitive.
            return Environment.GetEnvironmentVariables().Cast<DictionaryEntry>().ToDictionary(kvp => (string)kvp.Key, kvp => (string)kvp.Value);
        }

    }
}
