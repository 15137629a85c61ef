// Stand-in for Mono.Android's Java.Interop.TypeManager: the Java-name-to-managed-type tables the
// generated registrations hand over; no Java VM ever asks for them here.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packageLookup = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (packageLookup) {
                for (int i = 0; i < packages.Length; i++)
                    packageLookup[packages[i]] = lookups[i];
            }
        }

        /// <summary>The managed name mapped to javaType in "javaName:managedName" entries, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (string m in mappings) {
                int c = m.IndexOf(':');
                if (c == javaType.Length && string.CompareOrdinal(m, 0, javaType, 0, c) == 0)
                    return m.Substring(c + 1);
            }
            return null;
        }
    }
}
