using System;

namespace Com.HP.App.HPToolkit.HPXML.LEDMObjects
{
    /// <summary>
    /// Holds the values that the printer's status, alert and supplies reports are mapped to.
    /// </summary>
    public class UiElementMapper
    {
        /// <summary>
        /// The printer's current status. A category named like an alert ID marks that alert as the
        /// current status.
        /// </summary>
        public enum UiStatusCategory
        {
            READY,
            PROCESSING,
            DOOR_OPEN,
            JAM_IN_PRINTER,
            TRAY_EMPTY_OR_OPEN
        }

        /// <summary>
        /// An alert's severity; the lower-case values are those given to a cartridge's level.
        /// </summary>
        public enum UiAlertSeverity
        {
            UNKNOWN,
            ERROR,
            critical,
            major,
            minor,
            okay
        }

        /// <summary>
        /// The alert reported; UNKNOWN counts as no alert.
        /// </summary>
        public enum UiProductStatusAlertID
        {
            UNKNOWN,
            INTERVENTION_REQUIRED,
            BUSY,
            CLEANING_PAGE,
            COVER_OPEN,
            FATAL_ERROR,
            INITIALIZING,
            SCAN_REQUESTED,
            SERVICE_REQUESTED,
            SLEEP_MODE_ON,
            WARMING,
            WARMING_DOWN,
            PAUSED,
            PRINTER_ERROR,
            ALL_ERRORS,
            DOOR_OPEN,
            JAM_IN_PRINTER,
            TRAY_EMPTY_OR_OPEN,
            MANUALLY_FEED,
            ROTATE_PAPER_IN_TRAY,
            UNEXPECTED_SIZE_IN_TRAY,
            PAPER_PROMPT,
            ALL_SUPPLIES,
            BLACK_CARTRIDGE_MISSING,
            BLACK_CARTRIDGE_LOW,
            CMY_CARTRIDGE_MISSING,
            FUSER_KIT_REPLACEMENT_RECOMMENDED,
            GENERAL_INK_CARTRIDGE_PROBLEM,
            IMAGING_DRUM_OR_CHARGE_UNIT_WEARING,
            INCORRECT_CARTRIDGE_INSTALLED,
            LEFT_COVER_OPEN,
            TONER_CARTRIDGE_NEAR_END,
            TRANSFER_KIT_LOW
        }

        /// <summary>
        /// What an alert detail's data describes.
        /// </summary>
        public enum UiAlertDetailsCategory
        {
            USER_ACTION_REQUIRED_ID,
            INTERNAL_ERROR_CODE,
            DOOR_OPEN_ID,
            JAM_LOCATION_ID,
            JAM_CLEAR_ACCESS_ID,
            TRAY_NUMBER_ID,
            MEDIA_SIZE_ID,
            MEDIA_TYPE_ID
        }

        /// <summary>
        /// The action a user-action detail asks for.
        /// </summary>
        public enum UiAlertDetailsUserAction
        {
            PRESS_OK
        }

        /// <summary>
        /// A cartridge's measured level.
        /// </summary>
        public enum UiConsumablesMeasuredQuantityState
        {
            normal,
            low,
            veryLow,
            replaceVeryLow,
            replaceCriticallyLow
        }

        /// <summary>
        /// Whether a cartridge is genuine, not genuine or used before.
        /// </summary>
        public enum UiConsumablesAuthorizationState
        {
            genuine,
            notGenuine,
            used
        }

        /// <summary>
        /// A cartridge's colour.
        /// </summary>
        public enum UiConsumableLabelCodes
        {
            black,
            cyan,
            magenta,
            yellow
        }

        /// <summary>
        /// A cartridge's brand: the printer maker's own or another.
        /// </summary>
        public enum UiConsumablesBrandOptions
        {
            hp,
            nonHp
        }
    }
}
