using System;
using System.Diagnostics;

namespace Com.HP.App.HPTools.HPDebug
{
    /// <summary>
    /// Writes the program's debug lines to the trace listeners.
    /// </summary>
    public class DebugOutput
    {
        /// <summary>
        /// Writes message to System.Diagnostics.Trace, with its level as the category; a lower
        /// level marks a more important line.
        /// </summary>
        public static void WriteLine(string message, int level)
        {
            Trace.WriteLine(message, "Level " + level);
        }
    }
}
