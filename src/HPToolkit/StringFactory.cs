using System;
using System.Collections;
using System.IO;
using Com.HP.App.HPTools;

namespace Com.HP.App.HPToolkit
{
    /// <summary>
    /// Looks up display strings by key in a key=value properties file under the "RootDirectory"
    /// preference.
    /// </summary>
    public class StringFactory
    {
        private Hashtable _strings;

        /// <summary>
        /// Reads propertiesFile, a path relative to RootDirectory. When cultureName is not empty
        /// and a file named &lt;name&gt;_&lt;cultureName&gt;.properties stands beside it, that
        /// file is read instead.
        /// </summary>
        public StringFactory(string propertiesFile, string cultureName)
        {
            string path = (string)Preferences.GetValue("RootDirectory") + Path.DirectorySeparatorChar + propertiesFile;
            if (cultureName != null && cultureName.Length > 0)
            {
                string culturePath = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_" + cultureName + Path.GetExtension(path));
                if (File.Exists(culturePath))
                {
                    path = culturePath;
                }
            }
            _strings = new Hashtable();
            ReadProperties(path, _strings);
        }

        /// <summary>
        /// Returns the string for key, or null when the file has no such key.
        /// </summary>
        public string GetString(string key)
        {
            return (string)_strings[key];
        }

        /// <summary>
        /// Adds each key=value line of the file at path to table. Blank lines, lines without '='
        /// and lines that start with '#' are skipped; the key and value are trimmed, and the value
        /// runs to the end of the line.
        /// </summary>
        internal static void ReadProperties(string path, Hashtable table)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string trimmed = line.Trim();
                int separator = trimmed.IndexOf('=');
                if (trimmed.StartsWith("#") || separator <= 0)
                {
                    continue;
                }
                table[trimmed.Substring(0, separator).Trim()] = trimmed.Substring(separator + 1).Trim();
            }
        }
    }
}
