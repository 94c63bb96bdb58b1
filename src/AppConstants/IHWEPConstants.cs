using System;

namespace Com.HP.App.AppConstants
{
    /// <summary>
    /// Constants shared by the program's parts.
    /// </summary>
    public class IHWEPConstants
    {
        /// <summary>
        /// The global strings file, relative to the "RootDirectory" preference.
        /// </summary>
        public const string GlobalStringsPropertiesFile = "resources/strings/GlobalStrings.properties";
    }
}
