using System;
using System.Collections;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// The program's preferences, such as "RootDirectory", held in memory by name for the life of
    /// the process.
    /// </summary>
    public class Preferences
    {
        private static Hashtable _values = new Hashtable();

        /// <summary>
        /// Returns the value stored under name, or null when nothing was set under it.
        /// </summary>
        public static object GetValue(string name)
        {
            return _values[name];
        }

        /// <summary>
        /// Stores value under name, replacing any earlier value.
        /// </summary>
        public static void SetValue(string name, object value)
        {
            _values[name] = value;
        }
    }
}
