/*
 * Turns one supply record from the printer into display values: localised level text, an alert
 * severity, a pages-remaining string, gas-gage visibility flags and a cartridge title. The
 * constructor fetches the string factory from the device's ViewProcessor entry, and all localised
 * text comes from that factory by resource key. getApproximatePagesRemainingString is the only
 * method that resets the two state flags; it sets them again where a value is shown, and
 * GatheringData and ApproximateValueShown report them, so those getters depend on whether it has
 * run. The other members only read the record, and several of them dereference it without a null
 * check.
 */
using System;

namespace Com.HP.App.HPAppTools {

    public class SuppliesStatusProcessor {

        Com.HP.App.HPToolkit.HPDevice.ClientDevice _device;
        Com.HP.App.HPToolkit.StringFactory _sf;
        Com.HP.App.HPToolkit.HPXML.LEDMObjects.SuppliesStatusData _suppliesData;
        /// <summary>
        /// A sticky flag: GatheringData sets it when percentRemaining exceeds 80, and only the
        /// start of getApproximatePagesRemainingString clears it.
        /// </summary>
        bool _gatheringData;
        /// <summary>
        /// True only after getApproximatePagesRemainingString returned the gathering-data text, the
        /// res_lt_fifty_long text or a numeric count.
        /// </summary>
        bool _approximateValueShown;

        /// <summary>
        /// A null suppliesData is accepted and logged, but only the pages-remaining and gas-gage
        /// methods test for it. The other members throw NullReferenceException on such an instance.
        /// </summary>
        public SuppliesStatusProcessor(Com.HP.App.HPToolkit.HPDevice.ClientDevice device, Com.HP.App.HPToolkit.HPXML.LEDMObjects.SuppliesStatusData suppliesData) {
            _device = device;
            _suppliesData = suppliesData;
            Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("SuppliesStatusProcessor() entered...", 3);
            if (suppliesData != null) {
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("SuppliesStatusProcessor() suppliesData = " + suppliesData.ToString(), 3);
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("                                         " + suppliesData.DetailsToString(), 3);
            }
            else {
                Com.HP.App.HPTools.HPDebug.DebugOutput.WriteLine("SuppliesStatusProcessor() suppliesData = null ", 3);
            }
            // The device must hold a ViewProcessor under this key. The explicit cast throws
            // InvalidCastException for an object of another type, and a null entry fails when
            // StringFactory is read below.
            HPAppTools.ViewProcessor viewProcessor = (HPAppTools.ViewProcessor)_device["ViewProcessor"];

            _sf = viewProcessor.StringFactory;
            _gatheringData = false;
            _approximateValueShown = false;
        }

        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.SuppliesStatusData SuppliesData {
            get { return _suppliesData; }
        }

        /// <summary>
        /// Example: percentRemaining 85 sets the flag and returns true. A value of 80 returns false
        /// unless an earlier read or pages call already set the flag, because the test is strictly
        /// greater than 80 and this getter never clears the flag.
        /// </summary>
        public bool GatheringData {
            get {
                if (_gatheringData == false) {
                    if (_suppliesData.percentRemaining > 80) {
                        _gatheringData = true;
                    }
                }
                return _gatheringData;
            }
        }
        public bool ApproximateValueShown {
            get { return _approximateValueShown; }
        }

        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState MeasuredQuantityState {
            get { return _suppliesData.measuredQuantityState; }
        }

        /// <summary>
        /// replaceCriticallyLow maps to critical, veryLow and replaceVeryLow map to major, and low
        /// maps to minor. Normal and every other state fall through to okay.
        /// </summary>
        public Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity StateSeverity {
            get {
                switch (_suppliesData.measuredQuantityState) {
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.replaceCriticallyLow:
                        return Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity.critical;
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.veryLow:
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.replaceVeryLow:
                        return Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity.major;
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.low:
                        return Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity.minor;
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.normal:
                        return Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity.okay;
                    default:
                        return Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiAlertSeverity.okay;
                }
            }
        }

        /// <summary>
        /// Unlisted states return an empty string rather than null, so a caller with a present
        /// record needs no null check.
        /// </summary>
        public string getSupplyLevelString() {
            string stateTextString;

            switch (_suppliesData.measuredQuantityState) {
                case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.low:
                    stateTextString = _sf.GetString("res_supplyLevel_low");
                    break;
                case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.veryLow:
                case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.replaceVeryLow:
                    stateTextString = _sf.GetString("res_supplyLevel_veryLow");
                    break;
                case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.replaceCriticallyLow:
                    stateTextString = _sf.GetString("res_supplyLevel_replace");
                    break;
                case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.normal:
                    stateTextString = _sf.GetString("res_supplyLevel_normal");
                    break;
                default:
                    stateTextString = "";
                    break;
            }
            return stateTextString;
        }

        /// <summary>
        /// The branch order sets the priority: not genuine first, then percentRemaining above 80,
        /// then pagesRemaining support. Example: a genuine record at 90 percent with 300 pages gets
        /// the gathering-data text, not "300".
        /// </summary>
        public string getApproximatePagesRemainingString() {
            string returnVal = null;

            if (_suppliesData != null) {
                // Both flags are cleared first so that each call reflects only the current record;
                // the branches below set them again where a value is shown.
                _gatheringData = false;
                _approximateValueShown = false;
                if (_suppliesData.state.Equals(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesAuthorizationState.notGenuine)) {
                    // A notGenuine record gives an empty string and leaves both flags false.
                    returnVal = "";
                }
                else if (_suppliesData.percentRemaining > 80) {
                    returnVal = _sf.GetString("res_Gathering_data_star2");
                    _gatheringData = true;
                    _approximateValueShown = true;
                }
                else if (_suppliesData.pagesRemainingSupported == true) {
                    // A count of 0 shows "--" and leaves ApproximateValueShown false, while a
                    // count of exactly 1 maps to the res_lt_fifty_long resource instead of a
                    // number.
                    if (_suppliesData.pagesRemaining == 0) {
                        returnVal = "--";
                    }
                    else if (_suppliesData.pagesRemaining == 1) {
                        returnVal = _sf.GetString("res_lt_fifty_long");
                        _approximateValueShown = true;
                    }
                    else {
                        // Any other count, for example 240, is shown as "240". Negative counts
                        // also pass through ToString.
                        returnVal = _suppliesData.pagesRemaining.ToString();
                        _approximateValueShown = true;
                    }
                }
                else {
                    // Without pages support the result is "--", and both flags stay false.
                    returnVal = "--";
                }
            }
            // The result is null only when there is no record.
            return returnVal;
        }

        /// <summary>
        /// Returns true for the veryLow, replaceVeryLow and replaceCriticallyLow states. Other
        /// states, or a null record, give false.
        /// </summary>
        public bool showSliverGasGage() {
            bool returnVal = false;

            if (_suppliesData != null) {
                switch (_suppliesData.measuredQuantityState) {
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.veryLow:
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.replaceVeryLow:
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.replaceCriticallyLow:
                        returnVal = true;
                        break;
                    default:
                        break;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Requires percentRemainingSupported. After that, a genuine state or a normal or low level
        /// is enough, because the switch below can only set the result to true and never clears it.
        /// </summary>
        public bool showNormalGasGage() {
            bool returnVal = false;

            if (_suppliesData != null && _suppliesData.percentRemainingSupported == true) {
                Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesAuthorizationState authorizationState = _suppliesData.state;
                if (authorizationState == Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesAuthorizationState.genuine) {
                    returnVal = true;
                }


                // Example: a genuine record in veryLow is true here and also true in
                // showSliverGasGage. A veryLow record whose state is not genuine is false here.
                switch (_suppliesData.measuredQuantityState) {
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.normal:
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesMeasuredQuantityState.low:
                        returnVal = true;
                        break;
                    default:
                        break;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Chooses the cartridge title. A used cartridge takes priority over a non-IXVEVO brand,
        /// and anything else gets the plain colour title. A colour outside the four known ones
        /// gives null.
        /// </summary>
        public string getCartridgeTitleString() {

            // Reads state and labelCode without a null check, so this method needs a record.
            if (_suppliesData.state.Equals(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesAuthorizationState.used)) {
                switch (_suppliesData.labelCode) {
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.black:
                        return _sf.GetString("res_Used_Black_Cartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.cyan:
                        return _sf.GetString("res_Used_Cyan_Cartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.magenta:
                        return _sf.GetString("res_Used_Magenta_Cartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.yellow:
                        return _sf.GetString("res_Used_Yellow_Cartridge");
                    default:
                        return null;
                }
            }
            else if (_suppliesData.brandOption.Equals(Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumablesBrandOptions.nonHp)) {
                // Equals compares the boxed enum values, so this branch matches only the nonHp
                // member.
                switch (_suppliesData.labelCode) {
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.black:
                        return _sf.GetString("res_event_NonHPBlackCartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.cyan:
                        return _sf.GetString("res_event_NonHPCyanCartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.magenta:
                        return _sf.GetString("res_event_NonHPMagentaCartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.yellow:
                        return _sf.GetString("res_event_NonHPYellowCartridge");
                    default:
                        return null;
                }
            }
            else {
                // Reached for any state other than used combined with any brand other than nonHp,
                // including a notGenuine state.
                switch (_suppliesData.labelCode) {
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.black:
                        return _sf.GetString("res_Black_Cartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.cyan:
                        return _sf.GetString("res_Cyan_Cartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.magenta:
                        return _sf.GetString("res_Magenta_Cartridge");
                    case Com.HP.App.HPToolkit.HPXML.LEDMObjects.UiElementMapper.UiConsumableLabelCodes.yellow:
                        return _sf.GetString("res_Yellow_Cartridge");
                    default:
                        return null;
                }
            }
        }

    }
}
