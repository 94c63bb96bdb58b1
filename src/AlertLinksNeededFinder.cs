using System;
using System.Collections;
using Com.HP.App.HPToolkit;

namespace Com.HP.App.HPAppTools
{
    /// <summary>
    /// Tells which links a printer model shows for an alert. The model's AlertLinks.properties,
    /// found the same way as HelpCodeFinder's file, lists the alert IDs of each link, separated by
    /// commas; each table is keyed by those IDs.
    /// </summary>
    public class AlertLinksNeededFinder
    {
        private bool _successInGettingNewFile;
        private Hashtable _fraudInformationTable;
        private Hashtable _orderSuppliesTable;
        private Hashtable _suppliesStatusTable;
        private Hashtable _returnAndRecyclingTable;
        private Hashtable _suppliesOffersTable;

        public AlertLinksNeededFinder(string rootDir, string baseModelName, string modelName)
        {
            Hashtable links = new Hashtable();
            string path = HelpCodeFinder.FindModelFile(rootDir, baseModelName, modelName, "AlertLinks.properties");
            _successInGettingNewFile = (path != null);
            if (_successInGettingNewFile)
            {
                StringFactory.ReadProperties(path, links);
            }

            _fraudInformationTable = alertIDTable((string)links["FraudInformation"]);
            _orderSuppliesTable = alertIDTable((string)links["OrderSupplies"]);
            _suppliesStatusTable = alertIDTable((string)links["SuppliesStatus"]);
            _returnAndRecyclingTable = alertIDTable((string)links["ReturnAndRecycling"]);

            // Models that offer no supplies have no SuppliesOffers line, and their table stays
            // null.
            if (links.ContainsKey("SuppliesOffers"))
            {
                _suppliesOffersTable = alertIDTable((string)links["SuppliesOffers"]);
            }
        }

        /// <summary>
        /// Whether the model's links file was found and read.
        /// </summary>
        public bool SuccessInGettingNewFile
        {
            get { return _successInGettingNewFile; }
        }

        public Hashtable FraudInformationTable
        {
            get { return _fraudInformationTable; }
        }

        public Hashtable OrderSuppliesTable
        {
            get { return _orderSuppliesTable; }
        }

        public Hashtable SuppliesStatusTable
        {
            get { return _suppliesStatusTable; }
        }

        public Hashtable ReturnAndRecyclingTable
        {
            get { return _returnAndRecyclingTable; }
        }

        /// <summary>
        /// Null when the file has no SuppliesOffers line.
        /// </summary>
        public Hashtable SuppliesOffersTable
        {
            get { return _suppliesOffersTable; }
        }

        /// <summary>
        /// Makes a table keyed by each alert ID of a comma-separated list; a null list gives an
        /// empty table.
        /// </summary>
        private static Hashtable alertIDTable(string alertIDs)
        {
            Hashtable table = new Hashtable();
            if (alertIDs != null)
            {
                foreach (string listed in alertIDs.Split(','))
                {
                    string alertID = listed.Trim();
                    if (alertID.Length > 0)
                    {
                        table[alertID] = alertID;
                    }
                }
            }
            return table;
        }
    }
}
