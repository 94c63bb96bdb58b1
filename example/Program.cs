/*
 * Sets the RootDirectory preference and builds a ClientDevice that carries a ViewProcessor and a
 * base model name. It then feeds a two-entry alert table with a READY status to
 * StatusAndAlertsProcessor and prints the texts, severity, help code, picture and link flags it
 * gives. Four cartridge reports made by Cartridge go to SuppliesStatusArrayProcessor, and its
 * per-colour strings and gauge flags are printed. Last, the systray text is shown in an
 * OOVMessageBox. The preference must be set first, because StringFactory builds its file path from
 * it as soon as it is constructed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Com.HP.App.AppConstants;
using Com.HP.App.HPAppTools;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit.HPXML.LEDMObjects;
using Com.HP.App.HPTools;

namespace Example
{
    /// <summary>
    /// Runs a sample alert table and cartridge reports through the processors, prints what they
    /// give, then shows the notification text in the message dialog.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that opens the dialog at
        /// the end of Main.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The library reads its strings, images and model files under RootDirectory.
            Preferences.SetValue("RootDirectory", AppDomain.CurrentDomain.BaseDirectory);

            // The model name and the BaseModelName entry are the two folders under
            // resources/models that model files are looked for in, the model's own first, as the
            // test with "SamplePrinter 300" shows.
            ClientDevice device = new ClientDevice("SamplePrinter 200");
            // With a UI culture named en-US, StringFactory reads GlobalStrings_en-US.properties
            // when it exists beside the global file, and GlobalStrings.properties otherwise.
            device["ViewProcessor"] = new ViewProcessor(new StringFactory(IHWEPConstants.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name));
            device["BaseModelName"] = "SamplePrinter";

            // The printer reports a cartridge near its end, and an empty tray as an error.
            AlertTableData nearEnd = new AlertTableData();
            nearEnd.productStatusAlertID = UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END;
            nearEnd.alertSeverity = UiElementMapper.UiAlertSeverity.major;
            // A new array of a class type holds null elements, so the detail object must be
            // created before its data is set.
            nearEnd.alertDetails = new AlertTableData.UiAlertsDetails[] { new AlertTableData.UiAlertsDetails() };
            nearEnd.alertDetails[0]._alertDetailsData = "black";
            // The tray entry has no details, so its alertDetails stays null.
            AlertTableData trayEmpty = new AlertTableData();
            trayEmpty.productStatusAlertID = UiElementMapper.UiProductStatusAlertID.TRAY_EMPTY_OR_OPEN;
            trayEmpty.alertSeverity = UiElementMapper.UiAlertSeverity.ERROR;
            UiElementMapper.UiStatusCategory[] status = { UiElementMapper.UiStatusCategory.READY };

            // Going by the table tests, the first entry, nearEnd, is reported. The tray entry's
            // ERROR severity is what puts the cartridge text at the top of the device status,
            // ahead of the READY line.
            StatusAndAlertsProcessor alerts = new StatusAndAlertsProcessor(device, new AlertTableData[] { nearEnd, trayEmpty }, status, false);
            // String.Join throws on a null array, and AlertMessages is expected to be null when no
            // alert is chosen; here the table supplies one.
            Console.WriteLine("Device status:  " + String.Join(" | ", alerts.DeviceStatusMessages));
            Console.WriteLine("Alert messages: " + String.Join(" | ", alerts.AlertMessages));
            Console.WriteLine("Systray:        " + alerts.SystrayMessage);
            Console.WriteLine("Severity: " + alerts.Severity + ", supply alert: " + alerts.SupplyAlert + ", help code: " + alerts.HelpLinkCode + ", picture: " + alerts.DynamicPicture);
            Console.WriteLine("Links: fraud " + alerts.FraudLink + ", order supplies " + alerts.OrderSuppliesLink + ", supplies status " + alerts.SuppliesStatusLink
                + ", return and recycling " + alerts.ReturnAndRecyclingLink + ", supplies offers " + alerts.SuppliesOffersLink);

            // The four cartridges each have a different measured state. Their figures vary too,
            // for example magenta at 20 percent with one page left.
            SuppliesStatusArrayProcessor supplies = new SuppliesStatusArrayProcessor(device, new SuppliesStatusData[] {
                Cartridge(UiElementMapper.UiConsumableLabelCodes.black, UiElementMapper.UiConsumablesMeasuredQuantityState.veryLow, 8, 120),
                Cartridge(UiElementMapper.UiConsumableLabelCodes.cyan, UiElementMapper.UiConsumablesMeasuredQuantityState.normal, 90, 1800),
                Cartridge(UiElementMapper.UiConsumableLabelCodes.magenta, UiElementMapper.UiConsumablesMeasuredQuantityState.low, 20, 1),
                Cartridge(UiElementMapper.UiConsumableLabelCodes.yellow, UiElementMapper.UiConsumablesMeasuredQuantityState.replaceCriticallyLow, 0, 0) });
            Console.WriteLine("Black:   " + supplies.BlackSupplyLevelString + ", pages " + supplies.BlackApproximatePagesRemainingString + ", approximate " + supplies.BlackApproximateValueShown
                + ", gathering " + supplies.BlackGatheringData + ", sliver " + supplies.BlackShowSliverGasGage + ", normal " + supplies.BlackShowNormalGasGage + ", " + supplies.BlackStateSeverity);
            Console.WriteLine("Cyan:    " + supplies.CyanSupplyLevelString + ", pages " + supplies.CyanApproximatePagesRemainingString + ", approximate " + supplies.CyanApproximateValueShown
                + ", gathering " + supplies.CyanGatheringData + ", sliver " + supplies.CyanShowSliverGasGage + ", normal " + supplies.CyanShowNormalGasGage + ", " + supplies.CyanStateSeverity);
            Console.WriteLine("Magenta: " + supplies.MagentaSupplyLevelString + ", pages " + supplies.MagentaApproximatePagesRemainingString + ", approximate " + supplies.MagentaApproximateValueShown
                + ", gathering " + supplies.MagentaGatheringData + ", sliver " + supplies.MagentaShowSliverGasGage + ", normal " + supplies.MagentaShowNormalGasGage + ", " + supplies.MagentaStateSeverity);
            Console.WriteLine("Yellow:  " + supplies.YellowSupplyLevelString + ", pages " + supplies.YellowApproximatePagesRemainingString + ", approximate " + supplies.YellowApproximateValueShown
                + ", gathering " + supplies.YellowGatheringData + ", sliver " + supplies.YellowShowSliverGasGage + ", normal " + supplies.YellowShowNormalGasGage + ", " + supplies.YellowStateSeverity);

            // Show returns only once the dialog is answered; going by the dialog tests, Enter
            // gives OK and Escape gives Cancel.
            DialogResult result = OOVMessageBox.Show("Printer status", alerts.SystrayMessage, OOVMessageBoxButtons.OkCancel, OOVMessageBoxImageType.Warning);
            Console.WriteLine("Dialog result: " + result);
        }

        /// <summary>
        /// Makes one genuine cartridge's report.
        /// </summary>
        private static SuppliesStatusData Cartridge(UiElementMapper.UiConsumableLabelCodes colour, UiElementMapper.UiConsumablesMeasuredQuantityState level, int percent, int pages)
        {
            // Fields not set here keep their defaults: state and brandOption are genuine and hp,
            // the first members of their enums, and partNumber is null.
            SuppliesStatusData data = new SuppliesStatusData();
            data.labelCode = colour;
            data.measuredQuantityState = level;
            data.percentRemaining = percent;
            data.percentRemainingSupported = true;
            data.pagesRemaining = pages;
            data.pagesRemainingSupported = true;
            return data;
        }
    }
}
