/*
 * Splits a printer's list of supply records into at most one status processor for each of four ink
 * colours: black, cyan, magenta and yellow. Each colour's display values are then exposed through
 * flat per-colour properties. The constructor walks the array once, creates a
 * SuppliesStatusProcessor for each record whose label code matches one of the four colours and
 * raises that colour's supported flag. Records with any other label code are dropped. Every getter
 * checks the colour's flag before it reads the processor, so a colour missing from the array
 * yields null, false or the enum default instead of touching a null field. Nothing is cached: each
 * read goes straight to the processor, and the pages-remaining getters also rewrite that
 * processor's gathering and approximate flags.
 */
namespace Com.HP.App.HPAppTools {
    public class SuppliesStatusArrayProcessor {
        /// <summary>
        /// One processor per colour. Each field stays null unless the array held a record with that
        /// colour's label code, which is why every getter below tests the matching flag first.
        /// </summary>
        SuppliesStatusProcessor _ssp_black;
        SuppliesStatusProcessor _ssp_cyan;
        SuppliesStatusProcessor _ssp_magenta;
        SuppliesStatusProcessor _ssp_yellow;

        /// <summary>
        /// Set only by the constructor and never cleared, so a flag is true exactly when the
        /// matching processor field above is non-null.
        /// </summary>
        bool _blackSupported;
        bool _cyanSupported;
        bool _magentaSupported;
        bool _yellowSupported;

        /// <summary>
        /// The array must not be null and must hold no null entries, because its Length and each
        /// element's ToString are read before any check. If two records share a label code, the
        /// later one replaces the earlier processor, so the last record for a colour wins. An empty
        /// array leaves all four flags false and only writes a log line.
        /// </summary>
        public SuppliesStatusArrayProcessor(Com.HP.App.HPToolkit.HPDevice.ClientDevice device, Com.HP.App.HPToolkit.HPXML.LEDMObjects.SuppliesStatusData[] suppliesDataArray) {
            Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("SuppliesStatusArrayProcessor() entered with an array of SuppliesStatusData objects...", 3);
            if (suppliesDataArray.Length > 0) {
                foreach (Com.HP.App.HPToolkit.HPXML.LEDMObjects.SuppliesStatusData suppliesData in suppliesDataArray) {
                    Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("SuppliesStatusArrayProcessor() suppliesData = " + suppliesData.ToString(), 3);
                    Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("                                              " + suppliesData.DetailsToString(), 3);
                    // The default branch drops records with any other label code, so those records
                    // can't be reached through any property of this class.
                    switch (suppliesData.labelCode) {
                        case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.black:
                            _ssp_black = new SuppliesStatusProcessor(device, suppliesData);
                            _blackSupported = true;
                            break;
                        case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.cyan:
                            _ssp_cyan = new SuppliesStatusProcessor(device, suppliesData);
                            _cyanSupported = true;
                            break;
                        case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.magenta:
                            _ssp_magenta = new SuppliesStatusProcessor(device, suppliesData);
                            _magentaSupported = true;
                            break;
                        case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.yellow:
                            _ssp_yellow = new SuppliesStatusProcessor(device, suppliesData);
                            _yellowSupported = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            else {
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("SuppliesStatusArrayProcessor() SuppliesStatusData.Length = 0 ", 3);
            }
        }

        /// <summary>
        /// Test these before showing a colour: for an unsupported colour the other getters return
        /// placeholders (null, false or the enum default) rather than failing.
        /// </summary>
        public bool BlackSupported {
            get { return _blackSupported; }
        }
        public bool CyanSupported {
            get { return _cyanSupported; }
        }
        public bool MagentaSupported {
            get { return _magentaSupported; }
        }
        public bool YellowSupported {
            get { return _yellowSupported; }
        }

        /// <summary>
        /// Makes the same call as BlackApproximatePagesRemainingString. Reading either one resets
        /// and recomputes the processor's gathering and approximate flags, so read one of them
        /// before BlackApproximateValueShown.
        /// </summary>
        public string BlackSupplyPagesRemaining {
            get {
                if (_blackSupported == true) {
                    return _ssp_black.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns partNumber straight from the record given to the constructor, with no localised
        /// lookup.
        /// </summary>
        public string BlackSupplyPartNumber {
            get {
                if (_blackSupported == true) {
                    return _ssp_black.SuppliesData.partNumber;
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns localised text for the measured quantity state. A supported colour in an
        /// unlisted state gets an empty string, while an unsupported colour gets null, so a caller
        /// can tell the two cases apart.
        /// </summary>
        public string BlackSupplyLevelString {
            get {
                if (_blackSupported == true) {
                    return _ssp_black.getSupplyLevelString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// For a present record the result can be an empty string (not genuine), the gathering-data
        /// text, "--", the res_lt_fifty_long text or a page count.
        /// </summary>
        public string BlackApproximatePagesRemainingString {
            get {
                if (_blackSupported == true) {
                    return _ssp_black.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the processor is called only when black is supported
        /// and _ssp_black is therefore non-null.
        /// </summary>
        public bool BlackShowSliverGasGage {
            get { return _blackSupported == true && _ssp_black.showSliverGasGage(); }
        }

        /// <summary>
        /// Can be true together with BlackShowSliverGasGage. For example, a genuine cartridge in
        /// the veryLow state makes both true; see showNormalGasGage.
        /// </summary>
        public bool BlackShowNormalGasGage {
            get { return _blackSupported == true && _ssp_black.showNormalGasGage(); }
        }

        /// <summary>
        /// Once the processor has seen percentRemaining above 80, this stays true until the next
        /// pages-remaining read recomputes it.
        /// </summary>
        public bool BlackGatheringData {
            get { return _blackSupported == true && _ssp_black.GatheringData; }
        }

        /// <summary>
        /// Stays false until BlackSupplyPagesRemaining or BlackApproximatePagesRemainingString has
        /// run, because only that processor method sets the flag.
        /// </summary>
        public bool BlackApproximateValueShown {
            get { return _blackSupported == true && _ssp_black.ApproximateValueShown; }
        }

        /// <summary>
        /// For an unsupported colour this returns default(T), which is the enum member whose
        /// underlying value is zero.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState BlackMeasuredQuantityState {
            get {
                if (_blackSupported == true) {
                    return _ssp_black.MeasuredQuantityState;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState);
            }
        }

        /// <summary>
        /// An unsupported colour returns the enum's default value, UNKNOWN.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity BlackStateSeverity {
            get {
                if (_blackSupported == true) {
                    return _ssp_black.StateSeverity;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity);
            }
        }
        /// <summary>
        /// Like the black getter, this shares getApproximatePagesRemainingString with
        /// CyanApproximatePagesRemainingString, and either read refreshes CyanGatheringData and
        /// CyanApproximateValueShown.
        /// </summary>
        public string CyanSupplyPagesRemaining {
            get {
                if (_cyanSupported == true) {
                    return _ssp_cyan.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the raw partNumber of the cyan record, or null when the array had no cyan
        /// record.
        /// </summary>
        public string CyanSupplyPartNumber {
            get {
                if (_cyanSupported == true) {
                    return _ssp_cyan.SuppliesData.partNumber;
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns an empty string for a cyan record in an unlisted state, and null only when cyan
        /// is unsupported.
        /// </summary>
        public string CyanSupplyLevelString {
            get {
                if (_cyanSupported == true) {
                    return _ssp_cyan.getSupplyLevelString();
                }
                else {
                    return null;
                }
            }
        }

        public string CyanApproximatePagesRemainingString {
            get {
                if (_cyanSupported == true) {
                    return _ssp_cyan.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// True only for the veryLow, replaceVeryLow and replaceCriticallyLow states of a supported
        /// cyan record.
        /// </summary>
        public bool CyanShowSliverGasGage {
            get { return _cyanSupported == true && _ssp_cyan.showSliverGasGage(); }
        }

        public bool CyanShowNormalGasGage {
            get { return _cyanSupported == true && _ssp_cyan.showNormalGasGage(); }
        }

        /// <summary>
        /// Can turn true without any pages read, because the processor's getter tests
        /// percentRemaining itself.
        /// </summary>
        public bool CyanGatheringData {
            get { return _cyanSupported == true && _ssp_cyan.GatheringData; }
        }

        /// <summary>
        /// Stays false until one of the two cyan pages-remaining getters has been read.
        /// </summary>
        public bool CyanApproximateValueShown {
            get { return _cyanSupported == true && _ssp_cyan.ApproximateValueShown; }
        }

        /// <summary>
        /// Falls back to the enum's zero value when no cyan record was found.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState CyanMeasuredQuantityState {
            get {
                if (_cyanSupported == true) {
                    return _ssp_cyan.MeasuredQuantityState;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState);
            }
        }

        /// <summary>
        /// An unsupported colour returns the enum's default value, UNKNOWN.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity CyanStateSeverity {
            get {
                if (_cyanSupported == true) {
                    return _ssp_cyan.StateSeverity;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity);
            }
        }

        /// <summary>
        /// Returns null for a missing magenta record. For a present one, each read also clears and
        /// resets MagentaGatheringData and MagentaApproximateValueShown.
        /// </summary>
        public string MagentaSupplyPagesRemaining {
            get {
                if (_magentaSupported == true) {
                    return _ssp_magenta.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the stored magenta record directly, so it reflects the record given to the
        /// constructor.
        /// </summary>
        public string MagentaSupplyPartNumber {
            get {
                if (_magentaSupported == true) {
                    return _ssp_magenta.SuppliesData.partNumber;
                }
                else {
                    return null;
                }
            }
        }

        public string MagentaSupplyLevelString {
            get {
                if (_magentaSupported == true) {
                    return _ssp_magenta.getSupplyLevelString();
                }
                else {
                    return null;
                }
            }
        }

        public string MagentaApproximatePagesRemainingString {
            get {
                if (_magentaSupported == true) {
                    return _ssp_magenta.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// The sliver and normal gage getters are independent checks, so both can be true for the
        /// same magenta record.
        /// </summary>
        public bool MagentaShowSliverGasGage {
            get { return _magentaSupported == true && _ssp_magenta.showSliverGasGage(); }
        }

        public bool MagentaShowNormalGasGage {
            get { return _magentaSupported == true && _ssp_magenta.showNormalGasGage(); }
        }

        /// <summary>
        /// Once this is true it stays true across reads until a magenta pages-remaining getter
        /// recomputes it.
        /// </summary>
        public bool MagentaGatheringData {
            get { return _magentaSupported == true && _ssp_magenta.GatheringData; }
        }

        /// <summary>
        /// Becomes true after a pages read that showed the gathering-data text, the
        /// res_lt_fifty_long text or a page count; it stays false after "--" or an empty string.
        /// </summary>
        public bool MagentaApproximateValueShown {
            get { return _magentaSupported == true && _ssp_magenta.ApproximateValueShown; }
        }

        /// <summary>
        /// Returns the enum's zero value when no magenta record was supplied.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState MagentaMeasuredQuantityState {
            get {
                if (_magentaSupported == true) {
                    return _ssp_magenta.MeasuredQuantityState;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState);
            }
        }

        /// <summary>
        /// An unsupported colour returns the enum's default value, UNKNOWN.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity MagentaStateSeverity {
            get {
                if (_magentaSupported == true) {
                    return _ssp_magenta.StateSeverity;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity);
            }
        }

        /// <summary>
        /// Example: a yellow record with percentRemaining 90 yields the gathering-data text here
        /// even if pagesRemaining is supported, because the percentage test comes first.
        /// </summary>
        public string YellowSupplyPagesRemaining {
            get {
                if (_yellowSupported == true) {
                    return _ssp_yellow.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns null when no yellow record was in the array.
        /// </summary>
        public string YellowSupplyPartNumber {
            get {
                if (_yellowSupported == true) {
                    return _ssp_yellow.SuppliesData.partNumber;
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the "veryLow" text for both the veryLow and replaceVeryLow states.
        /// </summary>
        public string YellowSupplyLevelString {
            get {
                if (_yellowSupported == true) {
                    return _ssp_yellow.getSupplyLevelString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Runs the same processor call as YellowSupplyPagesRemaining, so it has the same side
        /// effects on the yellow flags.
        /// </summary>
        public string YellowApproximatePagesRemainingString {
            get {
                if (_yellowSupported == true) {
                    return _ssp_yellow.getApproximatePagesRemainingString();
                }
                else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Checks the flag first, because _ssp_yellow is null when yellow is unsupported.
        /// </summary>
        public bool YellowShowSliverGasGage {
            get { return _yellowSupported == true && _ssp_yellow.showSliverGasGage(); }
        }

        /// <summary>
        /// Needs percentRemainingSupported on the yellow record; after that, a genuine state or a
        /// normal or low level is enough to make it true.
        /// </summary>
        public bool YellowShowNormalGasGage {
            get { return _yellowSupported == true && _ssp_yellow.showNormalGasGage(); }
        }

        /// <summary>
        /// Can be true before any pages read if percentRemaining is above 80.
        /// </summary>
        public bool YellowGatheringData {
            get { return _yellowSupported == true && _ssp_yellow.GatheringData; }
        }

        /// <summary>
        /// Reports the state left by the last yellow pages-remaining read, not the current record
        /// by itself.
        /// </summary>
        public bool YellowApproximateValueShown {
            get { return _yellowSupported == true && _ssp_yellow.ApproximateValueShown; }
        }

        /// <summary>
        /// Returns the enum's zero value when yellow is unsupported.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState YellowMeasuredQuantityState {
            get {
                if (_yellowSupported == true) {
                    return _ssp_yellow.MeasuredQuantityState;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState);
            }
        }

        /// <summary>
        /// An unsupported colour returns the enum's default value, UNKNOWN.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity YellowStateSeverity {
            get {
                if (_yellowSupported == true) {
                    return _ssp_yellow.StateSeverity;
                }
                return default(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity);
            }
        }

    }
}
