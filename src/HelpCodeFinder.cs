using System;
using System.Collections;
using System.IO;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// A printer model's help link codes: a table of alert ID to help code, read from the model's
    /// HelpCodes.properties. A "Default" entry gives the code for alerts it does not list. With no
    /// file the table is empty.
    /// </summary>
    public class HelpCodeFinder : Hashtable
    {
        public HelpCodeFinder(string rootDir, string baseModelName, string modelName)
        {
            string path = FindModelFile(rootDir, baseModelName, modelName, "HelpCodes.properties");
            if (path != null)
            {
                StringFactory.ReadProperties(path, this);
            }
        }

        /// <summary>
        /// Returns the path of fileName in &lt;rootDir&gt;/resources/models/&lt;modelName&gt;, or,
        /// when the model has no such file, in its base model's folder; null when neither has it.
        /// </summary>
        internal static string FindModelFile(string rootDir, string baseModelName, string modelName, string fileName)
        {
            string modelsDir = rootDir + Path.DirectorySeparatorChar + "resources" + Path.DirectorySeparatorChar + "models" + Path.DirectorySeparatorChar;
            string modelPath = modelsDir + modelName + Path.DirectorySeparatorChar + fileName;
            if (File.Exists(modelPath))
            {
                return modelPath;
            }
            string baseModelPath = modelsDir + baseModelName + Path.DirectorySeparatorChar + fileName;
            if (File.Exists(baseModelPath))
            {
                return baseModelPath;
            }
            return null;
        }
    }
}
