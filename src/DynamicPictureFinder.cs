using System;
using System.Collections;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// A printer model's alert pictures: a table of picture ID (the alert ID, with the door, jam
    /// access or tray detail appended) to picture file name, read from the model's
    /// DynamicPictures.properties the same way as HelpCodeFinder. With no file the table is empty.
    /// </summary>
    public class DynamicPictureFinder : Hashtable
    {
        public DynamicPictureFinder(string rootDir, string baseModelName, string modelName)
        {
            string path = HelpCodeFinder.FindModelFile(rootDir, baseModelName, modelName, "DynamicPictures.properties");
            if (path != null)
            {
                StringFactory.ReadProperties(path, this);
            }
        }
    }
}
