using System;

namespace Com.HP.App.HPToolkit.HPXML.LEDMObjects
{
    /// <summary>
    /// One entry of the printer's alert table: the alert, its severity and its details.
    /// </summary>
    public class AlertTableData
    {
        public UiElementMapper.UiProductStatusAlertID productStatusAlertID;
        public UiElementMapper.UiAlertSeverity alertSeverity;
        public UiAlertsDetails[] alertDetails;

        /// <summary>
        /// One detail of an alert, such as a tray number, a door or an error code.
        /// </summary>
        public class UiAlertsDetails
        {
            public UiElementMapper.UiAlertDetailsCategory _alertDetailsCategory;
            public string _alertDetailsData;
        }

        /// <summary>
        /// Returns true for the alerts about cartridges and other supplies.
        /// </summary>
        public bool isSuppliesRelated()
        {
            switch (productStatusAlertID)
            {
                case UiElementMapper.UiProductStatusAlertID.ALL_SUPPLIES:
                case UiElementMapper.UiProductStatusAlertID.BLACK_CARTRIDGE_MISSING:
                case UiElementMapper.UiProductStatusAlertID.BLACK_CARTRIDGE_LOW:
                case UiElementMapper.UiProductStatusAlertID.CMY_CARTRIDGE_MISSING:
                case UiElementMapper.UiProductStatusAlertID.FUSER_KIT_REPLACEMENT_RECOMMENDED:
                case UiElementMapper.UiProductStatusAlertID.GENERAL_INK_CARTRIDGE_PROBLEM:
                case UiElementMapper.UiProductStatusAlertID.IMAGING_DRUM_OR_CHARGE_UNIT_WEARING:
                case UiElementMapper.UiProductStatusAlertID.INCORRECT_CARTRIDGE_INSTALLED:
                case UiElementMapper.UiProductStatusAlertID.LEFT_COVER_OPEN:
                case UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END:
                case UiElementMapper.UiProductStatusAlertID.TRANSFER_KIT_LOW:
                    return true;
                default:
                    return false;
            }
        }
    }
}
