/*
 * Checks what StatusAndAlertsProcessor gives for a printer built by TestPrinter. The outputs
 * checked are the four-slot device status, the two-slot alert messages, the systray text, the
 * severity and the supply flag. They also include the help code, picture and link flags taken from
 * the model's HelpCodes, DynamicPictures and AlertLinks files. Each processor is made from one
 * alert, or from an alert table and a flag, plus the printer's status categories. An empty string
 * in an expected array marks a slot the handler leaves blank.
 */
using System;
using System.IO;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPToolkit.HPXML.LEDMObjects;
using Xunit;

namespace Com.HP.App.HPAppTools.Tests
{
    /// <summary>
    /// The alert jobs: status and alert text for one alert, the alert chosen from an alert table,
    /// and the help code, picture and links from the model's files.
    /// </summary>
    public class StatusAndAlertsProcessorTests
    {
        /// <summary>
        /// The status used where a test is about the alert alone; READY names no alert as the
        /// current status.
        /// </summary>
        private static readonly UiElementMapper.UiStatusCategory[] Ready = { UiElementMapper.UiStatusCategory.READY };

        /// <summary>
        /// Each row has one alert with one detail, and gives the first two device status lines and
        /// the systray text. For example, MANUALLY_FEED with tray 1 puts the tray text in the
        /// second slot. UNEXPECTED_SIZE_IN_TRAY leaves the first slot empty and shows letter as
        /// Letter.
        /// </summary>
        [Theory]
        [InlineData(UiElementMapper.UiProductStatusAlertID.PAUSED, UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID, "PRESS_OK", "The printer is paused", "Press OK on the printer to continue", "The printer is paused")]
        [InlineData(UiElementMapper.UiProductStatusAlertID.DOOR_OPEN, UiElementMapper.UiAlertDetailsCategory.DOOR_OPEN_ID, "frontDoor", "Close the front door", "", "Door open")]
        [InlineData(UiElementMapper.UiProductStatusAlertID.TRAY_EMPTY_OR_OPEN, UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID, "2", "Tray 2 is empty or open", "", "A paper tray is empty or open")]
        [InlineData(UiElementMapper.UiProductStatusAlertID.MANUALLY_FEED, UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID, "1", "Feed the paper by hand", "Tray 1 is empty or open", "Feed the paper by hand")]
        [InlineData(UiElementMapper.UiProductStatusAlertID.ROTATE_PAPER_IN_TRAY, UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID, "1", "Rotate the paper in tray 1", "", "Rotate the paper in the tray")]
        [InlineData(UiElementMapper.UiProductStatusAlertID.UNEXPECTED_SIZE_IN_TRAY, UiElementMapper.UiAlertDetailsCategory.MEDIA_SIZE_ID, "letter", "", "The job needs Letter paper", "Unexpected paper size in the tray")]
        public void EachHandlerGivesItsAlertText(UiElementMapper.UiProductStatusAlertID alertID, UiElementMapper.UiAlertDetailsCategory category, string data, string status0, string status1, string systray)
        {
            StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(alertID, UiElementMapper.UiAlertSeverity.major, category, data), Ready);

            Assert.Equal(status0, processor.DeviceStatusMessages[0]);
            Assert.Equal(status1, processor.DeviceStatusMessages[1]);
            // In every row, the first alert message repeats the first device status line.
            Assert.Equal(status0, processor.AlertMessages[0]);
            Assert.Equal(systray, processor.SystrayMessage);
            Assert.Equal(UiElementMapper.UiAlertSeverity.major, processor.Severity);
            // None of the six alert IDs is among those AlertTableData.isSuppliesRelated accepts.
            Assert.False(processor.SupplyAlert);
        }

        [Fact]
        public void NoAlertGivesTheStatusText()
        {
            UiElementMapper.UiStatusCategory[] printing = { UiElementMapper.UiStatusCategory.PROCESSING };
            // The cast picks the constructor that takes a single alert.
            StatusAndAlertsProcessor none = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(), (AlertTableData)null, printing);
            // UNKNOWN counts as no alert, so this processor is expected to act like the null one
            // above, ERROR severity included: Severity stays UNKNOWN.
            StatusAndAlertsProcessor unknown = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.UNKNOWN, UiElementMapper.UiAlertSeverity.ERROR), printing);

            foreach (StatusAndAlertsProcessor processor in new StatusAndAlertsProcessor[] { none, unknown })
            {
                // With no alert, only the PROCESSING status text is shown, and the other three
                // slots are empty strings.
                Assert.Equal(new string[] { "Printing", "", "", "" }, processor.DeviceStatusMessages);
                Assert.Null(processor.AlertMessages);
                Assert.Null(processor.SystrayMessage);
                Assert.Equal(UiElementMapper.UiAlertSeverity.UNKNOWN, processor.Severity);
                Assert.Null(processor.HelpLinkCode);
            }
        }

        [Fact]
        public void ErrorCodesBeyondTheAlertPanelsTwoSlotsStayInTheDeviceStatus()
        {
            // Error codes 11, 12 and 13 fill the device status slots after the title; the tray
            // detail among them adds no line.
            StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.PRINTER_ERROR, UiElementMapper.UiAlertSeverity.ERROR,
                    UiElementMapper.UiAlertDetailsCategory.INTERNAL_ERROR_CODE, "11",
                    UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID, "2",
                    UiElementMapper.UiAlertDetailsCategory.INTERNAL_ERROR_CODE, "12",
                    UiElementMapper.UiAlertDetailsCategory.INTERNAL_ERROR_CODE, "13"), Ready);

            Assert.Equal(new string[] { "Printer error", "Error code: 11", "Error code: 12", "Error code: 13" }, processor.DeviceStatusMessages);
            // The alert messages have room for the title and the first code only.
            Assert.Equal(new string[] { "Printer error", "Error code: 11" }, processor.AlertMessages);
            Assert.Equal("Printer error", processor.SystrayMessage);
        }

        [Fact]
        public void JamGivesLocationAccessAndPressOk()
        {
            // Location tray2, access rearDoor and PRESS_OK each give one line, in that order, and
            // the fourth slot stays empty.
            StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.JAM_IN_PRINTER, UiElementMapper.UiAlertSeverity.ERROR,
                    UiElementMapper.UiAlertDetailsCategory.JAM_LOCATION_ID, "tray2",
                    UiElementMapper.UiAlertDetailsCategory.JAM_CLEAR_ACCESS_ID, "rearDoor",
                    UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID, "PRESS_OK"), Ready);

            Assert.Equal(new string[] { "Paper jam in tray 2", "Open the rear door to clear the jam", "Then press OK on the printer", "" }, processor.DeviceStatusMessages);
            Assert.Equal(new string[] { "Paper jam in tray 2", "Open the rear door to clear the jam" }, processor.AlertMessages);
            Assert.Equal("Paper jam", processor.SystrayMessage);
            // The picture follows the jam access detail, since DynamicPictureFinder's picture IDs
            // append the door, jam access or tray detail to the alert ID.
            Assert.Equal("jam_rear_door.png", processor.DynamicPicture);
        }

        [Fact]
        public void PaperPromptWithAndWithoutTypeAndSize()
        {
            // Tray, type, size and PRESS_OK each fill one device status slot, while the second
            // alert message joins type and size into one line, with a4 shown as A4.
            StatusAndAlertsProcessor both = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.PAPER_PROMPT, UiElementMapper.UiAlertSeverity.minor,
                    UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID, "2",
                    UiElementMapper.UiAlertDetailsCategory.MEDIA_TYPE_ID, "photo",
                    UiElementMapper.UiAlertDetailsCategory.MEDIA_SIZE_ID, "a4",
                    UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID, "PRESS_OK"), Ready);
            StatusAndAlertsProcessor sizeOnly = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.PAPER_PROMPT, UiElementMapper.UiAlertSeverity.minor,
                    UiElementMapper.UiAlertDetailsCategory.MEDIA_SIZE_ID, "a4",
                    UiElementMapper.UiAlertDetailsCategory.USER_ACTION_REQUIRED_ID, "PRESS_OK"), Ready);

            Assert.Equal(new string[] { "Load paper in tray 2", "Paper type: photo", "Paper size: A4", "Press OK on the printer to use the paper loaded" }, both.DeviceStatusMessages);
            Assert.Equal(new string[] { "Load paper in tray 2", "Load photo paper, size A4" }, both.AlertMessages);
            Assert.Equal("tray2_load.png", both.DynamicPicture);
            // Without tray and type details, the first slot is empty and the PRESS_OK text moves
            // up to the second. Both alert messages are empty, and the systray text is the general
            // Load paper.
            Assert.Equal(new string[] { "", "Press OK on the printer to use the paper loaded", "", "" }, sizeOnly.DeviceStatusMessages);
            Assert.Equal(new string[] { "", "" }, sizeOnly.AlertMessages);
            Assert.Equal("Load paper", sizeOnly.SystrayMessage);
        }

        [Fact]
        public void TableGivesItsFirstAlert()
        {
            // The first entry is a supplies alert with two colour details, which makes its text
            // plural. The second is a more severe DOOR_OPEN, and none of its text is expected.
            AlertTableData[] table = {
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.BLACK_CARTRIDGE_LOW, UiElementMapper.UiAlertSeverity.minor,
                    UiElementMapper.UiAlertDetailsCategory.MEDIA_TYPE_ID, "black", UiElementMapper.UiAlertDetailsCategory.MEDIA_TYPE_ID, "cyan"),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.DOOR_OPEN, UiElementMapper.UiAlertSeverity.ERROR) };
            StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(), table, Ready, false);

            Assert.Equal("Cartridge low", processor.SystrayMessage);
            Assert.Equal(new string[] { "Cartridges are low", "See Help for more information" }, processor.AlertMessages);
            // The ERROR entry puts the cartridge text in the first slot with no Ready line, as the
            // next test works out case by case.
            Assert.Equal(new string[] { "Cartridges are low", "", "", "" }, processor.DeviceStatusMessages);
            Assert.Equal(UiElementMapper.UiAlertSeverity.minor, processor.Severity);
            // BLACK_CARTRIDGE_LOW is one of the IDs AlertTableData.isSuppliesRelated accepts.
            Assert.True(processor.SupplyAlert);
        }

        /// <summary>
        /// The supplies alert comes first when the table also holds an ERROR entry, or when the
        /// status category names the second entry's alert, TRAY_EMPTY_OR_OPEN. With a minor tray
        /// alert and READY, Ready comes first and the cartridge text moves down one slot.
        /// </summary>
        [Theory]
        [InlineData(UiElementMapper.UiAlertSeverity.ERROR, UiElementMapper.UiStatusCategory.READY, true)]
        [InlineData(UiElementMapper.UiAlertSeverity.minor, UiElementMapper.UiStatusCategory.TRAY_EMPTY_OR_OPEN, true)]
        [InlineData(UiElementMapper.UiAlertSeverity.minor, UiElementMapper.UiStatusCategory.READY, false)]
        public void SuppliesAlertIsPrimaryWhenTheTableHasAnErrorOrTheStatusAlert(UiElementMapper.UiAlertSeverity secondSeverity, UiElementMapper.UiStatusCategory status, bool primary)
        {
            AlertTableData[] table = {
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END, UiElementMapper.UiAlertSeverity.major,
                    UiElementMapper.UiAlertDetailsCategory.MEDIA_TYPE_ID, "black"),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.TRAY_EMPTY_OR_OPEN, secondSeverity) };
            StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(), table, new UiElementMapper.UiStatusCategory[] { status }, false);

            string[] expected = primary
                ? new string[] { "The black cartridge is near its end", "See Supplies Status for more information", "", "" }
                : new string[] { "Ready", "The black cartridge is near its end", "See Supplies Status for more information", "" };
            Assert.Equal(expected, processor.DeviceStatusMessages);
        }

        [Fact]
        public void ModelFilesGiveHelpCodePictureAndLinks()
        {
            // Three alerts read the sample model's files. The first is a supplies alert listed for
            // four of the five links. The second is a tray alert with a picture for tray 2. The
            // third is BUSY, which has no picture and is not listed for ordering supplies.
            StatusAndAlertsProcessor supplies = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END, UiElementMapper.UiAlertSeverity.major,
                    UiElementMapper.UiAlertDetailsCategory.MEDIA_TYPE_ID, "yellow"), Ready);
            StatusAndAlertsProcessor tray = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.TRAY_EMPTY_OR_OPEN, UiElementMapper.UiAlertSeverity.ERROR,
                    UiElementMapper.UiAlertDetailsCategory.TRAY_NUMBER_ID, "2"), Ready);
            StatusAndAlertsProcessor busy = new StatusAndAlertsProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.BUSY, UiElementMapper.UiAlertSeverity.minor), Ready);

            Assert.Equal("SP-2200", supplies.HelpLinkCode);
            Assert.Equal("cartridge_low.png", supplies.DynamicPicture);
            Assert.False(supplies.FraudLink);
            Assert.True(supplies.OrderSuppliesLink);
            Assert.True(supplies.SuppliesStatusLink);
            Assert.True(supplies.ReturnAndRecyclingLink);
            Assert.True(supplies.SuppliesOffersLink);
            Assert.Equal("SP-1300", tray.HelpLinkCode);
            Assert.Equal("tray2_empty.png", tray.DynamicPicture);
            Assert.Equal("SP-0000", busy.HelpLinkCode);
            Assert.Null(busy.DynamicPicture);
            Assert.False(busy.OrderSuppliesLink);
        }

        [Fact]
        public void ModelWithNoFilesGivesNoHelpCodePictureOrLinks()
        {
            // No folder exists for OtherPrinter 10 or OtherPrinter, so FindModelFile returns null
            // for every file. The help code, picture and link tables are then empty, and
            // SuppliesOffersTable is null.
            StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(TestPrinter.Device("OtherPrinter 10", "OtherPrinter"),
                TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END, UiElementMapper.UiAlertSeverity.major), Ready);

            Assert.Null(processor.HelpLinkCode);
            Assert.Null(processor.DynamicPicture);
            // Every link flag is false when the links file is missing.
            Assert.False(processor.FraudLink || processor.OrderSuppliesLink || processor.SuppliesStatusLink || processor.ReturnAndRecyclingLink || processor.SuppliesOffersLink);
        }

        [Fact]
        public void ModelsOwnFileWinsOverItsBaseModels()
        {
            // A folder for the model itself, beside its base model's, is made for this test only
            // and removed in finally.
            ClientDevice device = TestPrinter.Device("SamplePrinter 300", "SamplePrinter");
            string modelDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("resources", Path.Combine("models", "SamplePrinter 300")));
            Directory.CreateDirectory(modelDir);
            try
            {
                // HelpCodes and AlertLinks in the model's own folder win over the base model's;
                // DynamicPictures is not written here, so the picture still comes from the base
                // model's file.
                File.WriteAllText(Path.Combine(modelDir, "HelpCodes.properties"), "TONER_CARTRIDGE_NEAR_END=SP3-2200\n");
                // alertIDTable trims the space after the comma, so TONER_CARTRIDGE_NEAR_END is
                // found. With only a FraudInformation line, the other link tables are empty and
                // SuppliesOffersTable is null.
                File.WriteAllText(Path.Combine(modelDir, "AlertLinks.properties"), "FraudInformation=BUSY, TONER_CARTRIDGE_NEAR_END\n");
                StatusAndAlertsProcessor processor = new StatusAndAlertsProcessor(device,
                    TestPrinter.Alert(UiElementMapper.UiProductStatusAlertID.TONER_CARTRIDGE_NEAR_END, UiElementMapper.UiAlertSeverity.major), Ready);

                Assert.Equal("SP3-2200", processor.HelpLinkCode);
                Assert.Equal("cartridge_low.png", processor.DynamicPicture);
                Assert.True(processor.FraudLink);
                Assert.False(processor.OrderSuppliesLink || processor.SuppliesOffersLink);
            }
            finally
            {
                // Deleted with its contents, so later runs and the other model-file tests see only
                // the base model's files again.
                Directory.Delete(modelDir, true);
            }
        }
    }
}
