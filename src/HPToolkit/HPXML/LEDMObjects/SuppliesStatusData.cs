using System;

namespace Com.HP.App.HPToolkit.HPXML.LEDMObjects
{
    /// <summary>
    /// One cartridge's status as the printer reports it.
    /// </summary>
    public class SuppliesStatusData
    {
        public UiElementMapper.UiConsumableLabelCodes labelCode;
        public UiElementMapper.UiConsumablesMeasuredQuantityState measuredQuantityState;
        public UiElementMapper.UiConsumablesAuthorizationState state;
        public UiElementMapper.UiConsumablesBrandOptions brandOption;
        public int percentRemaining;
        public bool percentRemainingSupported;
        public int pagesRemaining;
        public bool pagesRemainingSupported;
        public string partNumber;

        /// <summary>
        /// Gives the report's fields as one line of text for the debug output.
        /// </summary>
        public string DetailsToString()
        {
            return "labelCode = " + labelCode + ", measuredQuantityState = " + measuredQuantityState + ", state = " + state + ", brandOption = " + brandOption +
                ", percentRemaining = " + percentRemaining + " (supported = " + percentRemainingSupported + ")" +
                ", pagesRemaining = " + pagesRemaining + " (supported = " + pagesRemainingSupported + "), partNumber = " + partNumber;
        }
    }
}
