using System;
using System.Collections;

namespace Com.HP.App.HPToolkit.HPDevice
{
    /// <summary>
    /// What the program knows of one printer: its model name and the entries the program
    /// registers on it by name, such as "ViewProcessor" and "BaseModelName".
    /// </summary>
    public class ClientDevice
    {
        private string _modelName;
        private Hashtable _entries;

        public ClientDevice(string modelName)
        {
            _modelName = modelName;
            _entries = new Hashtable();
        }

        public string ModelName
        {
            get { return _modelName; }
        }

        /// <summary>
        /// Gets or sets the entry registered under name; a name never set gives null.
        /// </summary>
        public object this[string name]
        {
            get { return _entries[name]; }
            set { _entries[name] = value; }
        }
    }
}
