using System;
using System.Globalization;
using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit.HPXML.LEDMObjects;
using Com.HP.App.HPTools;

namespace Com.HP.App.HPAppTools.Tests
{
    /// <summary>
    /// Builds a device as a program using the library does, and the reports the printer sends.
    /// </summary>
    public class TestPrinter
    {
        /// <summary>
        /// Points RootDirectory at the test's base directory and registers a ViewProcessor and the
        /// base model name on a new device.
        /// </summary>
        public static ClientDevice Device(string modelName, string baseModelName)
        {
            Preferences.SetValue("RootDirectory", AppDomain.CurrentDomain.BaseDirectory);
            ClientDevice device = new ClientDevice(modelName);
            device["ViewProcessor"] = new ViewProcessor(new StringFactory(IHWEPConstants.GlobalStringsPropertiesFile, CultureInfo.CurrentUICulture.Name));
            device["BaseModelName"] = baseModelName;
            return device;
        }

        /// <summary>
        /// The sample model of the library's resources.
        /// </summary>
        public static ClientDevice SampleDevice()
        {
            return Device("SamplePrinter 200", "SamplePrinter");
        }

        /// <summary>
        /// Makes an alert; details are given as pairs of category and data.
        /// </summary>
        public static AlertTableData Alert(UiElementMapper.UiProductStatusAlertID alertID, UiElementMapper.UiAlertSeverity severity, params object[] details)
        {
            AlertTableData alert = new AlertTableData();
            alert.productStatusAlertID = alertID;
            alert.alertSeverity = severity;
            alert.alertDetails = new AlertTableData.UiAlertsDetails[details.Length / 2];
            for (int i = 0; i < alert.alertDetails.Length; i++)
            {
                alert.alertDetails[i] = new AlertTableData.UiAlertsDetails();
                alert.alertDetails[i]._alertDetailsCategory = (UiElementMapper.UiAlertDetailsCategory)details[2 * i];
                alert.alertDetails[i]._alertDetailsData = (string)details[2 * i + 1];
            }
            return alert;
        }

        /// <summary>
        /// Makes one cartridge's report.
        /// </summary>
        public static SuppliesStatusData Cartridge(UiElementMapper.UiConsumableLabelCodes labelCode, UiElementMapper.UiConsumablesMeasuredQuantityState level, int percentRemaining, int pagesRemaining)
        {
            SuppliesStatusData data = new SuppliesStatusData();
            data.labelCode = labelCode;
            data.measuredQuantityState = level;
            data.percentRemaining = percentRemaining;
            data.percentRemainingSupported = true;
            data.pagesRemaining = pagesRemaining;
            data.pagesRemainingSupported = true;
            return data;
        }
    }
}
