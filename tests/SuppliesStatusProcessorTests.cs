/*
 * Checks the display values a cartridge report turns into: each test builds the sample device and
 * one or more reports through TestPrinter, then hands them to SuppliesStatusProcessor (one report)
 * or SuppliesStatusArrayProcessor (an array) and asserts on level text, pages-left text, gauge
 * flags, severity and title. Cartridge sets both supported flags to true, so the theories change
 * only the fields they set afterwards.
 */
using System;
using Com.HP.App.HPToolkit.HPXML.LEDMObjects;
using Xunit;

namespace Com.HP.App.HPAppTools.Tests
{
    /// <summary>
    /// The cartridge jobs: one cartridge's display values, and every colour's values from an array
    /// of reports.
    /// </summary>
    public class SuppliesStatusProcessorTests
    {
        [Fact]
        public void OneCartridgeGivesItsDisplayValues()
        {
            // A low cartridge with 30 percent and 250 pages is expected to read "Low", show the
            // page count as plain "250" marked approximate, use the normal gauge rather than the
            // sliver, and carry minor severity.
            SuppliesStatusProcessor processor = new SuppliesStatusProcessor(TestPrinter.SampleDevice(),
                TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.black, UiElementMapper.UiConsumablesMeasuredQuantityState.low, 30, 250));

            Assert.Equal("Low", processor.getSupplyLevelString());
            Assert.Equal("250", processor.getApproximatePagesRemainingString());
            Assert.True(processor.ApproximateValueShown);
            Assert.False(processor.GatheringData);
            Assert.False(processor.showSliverGasGage());
            Assert.True(processor.showNormalGasGage());
            Assert.Equal(UiElementMapper.UiAlertSeverity.minor, processor.StateSeverity);
            Assert.Equal("Black Cartridge", processor.getCartridgeTitleString());
        }

        [Fact]
        public void ArrayGivesEachReportedColourItsValues()
        {
            // Yellow at replaceCriticallyLow with 2 percent and 0 pages is expected to read
            // "Replace" with "--" for pages, take the sliver gauge and critical severity.
            SuppliesStatusData yellow = TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.yellow, UiElementMapper.UiConsumablesMeasuredQuantityState.replaceCriticallyLow, 2, 0);
            // At 85 percent the expected pages text is "Gathering data**" rather than 900,
            // matching the theory row below where 81 percent gives gathering and 80 percent does
            // not.
            SuppliesStatusData black = TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.black, UiElementMapper.UiConsumablesMeasuredQuantityState.normal, 85, 900);
            // Only black gets a part number, so BlackSupplyPartNumber shows it is taken from the
            // black report.
            black.partNumber = "SP-100";
            // Yellow comes first in the array, so the expectations show each colour is matched by
            // label code, not by position.
            SuppliesStatusArrayProcessor processor = new SuppliesStatusArrayProcessor(TestPrinter.SampleDevice(), new SuppliesStatusData[] { yellow, black });

            Assert.True(processor.BlackSupported);
            Assert.Equal("SP-100", processor.BlackSupplyPartNumber);
            Assert.Equal("OK", processor.BlackSupplyLevelString);
            Assert.Equal("Gathering data**", processor.BlackSupplyPagesRemaining);
            Assert.True(processor.BlackGatheringData);
            Assert.True(processor.YellowSupported);
            Assert.Equal("Replace", processor.YellowSupplyLevelString);
            Assert.Equal("--", processor.YellowApproximatePagesRemainingString);
            Assert.True(processor.YellowShowSliverGasGage);
            Assert.Equal(UiElementMapper.UiAlertSeverity.critical, processor.YellowStateSeverity);
            // Cyan and magenta have no report, so their supported flag, strings and gauge flags
            // are expected to stay false or null.
            Assert.False(processor.CyanSupported);
            Assert.Null(processor.CyanSupplyLevelString);
            Assert.Null(processor.MagentaApproximatePagesRemainingString);
            Assert.False(processor.MagentaShowNormalGasGage);
        }

        [Fact]
        public void AColourWithNoReportGivesTheDefaultSeverity()
        {
            // Each processor gets a single report, so every other colour must fall back to the
            // default severity.
            SuppliesStatusArrayProcessor blackOnly = new SuppliesStatusArrayProcessor(TestPrinter.SampleDevice(), new SuppliesStatusData[] {
                TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.black, UiElementMapper.UiConsumablesMeasuredQuantityState.low, 30, 250) });
            SuppliesStatusArrayProcessor cyanOnly = new SuppliesStatusArrayProcessor(TestPrinter.SampleDevice(), new SuppliesStatusData[] {
                TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.cyan, UiElementMapper.UiConsumablesMeasuredQuantityState.low, 30, 250) });

            Assert.Equal(UiElementMapper.UiAlertSeverity.minor, blackOnly.BlackStateSeverity);
            Assert.Equal(UiElementMapper.UiAlertSeverity.UNKNOWN, blackOnly.CyanStateSeverity);
            Assert.Equal(UiElementMapper.UiAlertSeverity.UNKNOWN, blackOnly.MagentaStateSeverity);
            Assert.Equal(UiElementMapper.UiAlertSeverity.UNKNOWN, blackOnly.YellowStateSeverity);
            // The cyan-only array checks the reverse case, where black itself has no report.
            Assert.Equal(UiElementMapper.UiAlertSeverity.UNKNOWN, cyanOnly.BlackStateSeverity);
        }

        /// <summary>
        /// Rows in order: notGenuine gives empty text and no flags; 81 percent gives gathering
        /// text, flagged both ways; 0 pages gives "--"; 1 page gives "Fewer than 50", marked
        /// approximate; pages unsupported gives "--" even with 300 pages.
        /// </summary>
        [Theory]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.notGenuine, 50, 500, true, "", false, false)]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.genuine, 81, 500, true, "Gathering data**", true, true)]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.genuine, 80, 0, true, "--", false, false)]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.genuine, 10, 1, true, "Fewer than 50", false, true)]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.genuine, 10, 300, false, "--", false, false)]
        public void PagesLeftTextAndItsFlags(UiElementMapper.UiConsumablesAuthorizationState state, int percent, int pages, bool pagesSupported, string text, bool gathering, bool approximate)
        {
            SuppliesStatusData data = TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.cyan, UiElementMapper.UiConsumablesMeasuredQuantityState.normal, percent, pages);
            // These overwrite values Cartridge set, which default to genuine-less state and pages
            // supported.
            data.state = state;
            data.pagesRemainingSupported = pagesSupported;
            SuppliesStatusProcessor processor = new SuppliesStatusProcessor(TestPrinter.SampleDevice(), data);

            Assert.Equal(text, processor.getApproximatePagesRemainingString());
            Assert.Equal(approximate, processor.ApproximateValueShown);
            Assert.Equal(gathering, processor.GatheringData);
        }

        /// <summary>
        /// Rows: veryLow genuine shows both gauges; replaceVeryLow notGenuine only the sliver; low
        /// notGenuine only the normal gauge; percent unsupported shows neither, even at normal
        /// level.
        /// </summary>
        [Theory]
        [InlineData(UiElementMapper.UiConsumablesMeasuredQuantityState.veryLow, UiElementMapper.UiConsumablesAuthorizationState.genuine, true, true, true)]
        [InlineData(UiElementMapper.UiConsumablesMeasuredQuantityState.replaceVeryLow, UiElementMapper.UiConsumablesAuthorizationState.notGenuine, true, true, false)]
        [InlineData(UiElementMapper.UiConsumablesMeasuredQuantityState.low, UiElementMapper.UiConsumablesAuthorizationState.notGenuine, true, false, true)]
        [InlineData(UiElementMapper.UiConsumablesMeasuredQuantityState.normal, UiElementMapper.UiConsumablesAuthorizationState.genuine, false, false, false)]
        public void GaugeChoice(UiElementMapper.UiConsumablesMeasuredQuantityState level, UiElementMapper.UiConsumablesAuthorizationState state, bool percentSupported, bool sliver, bool normal)
        {
            // Percent and pages are held at 10 and 100 so only level, state and percent support
            // vary the gauges.
            SuppliesStatusData data = TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.magenta, level, 10, 100);
            data.state = state;
            data.percentRemainingSupported = percentSupported;
            SuppliesStatusProcessor processor = new SuppliesStatusProcessor(TestPrinter.SampleDevice(), data);

            Assert.Equal(sliver, processor.showSliverGasGage());
            Assert.Equal(normal, processor.showNormalGasGage());
        }

        /// <summary>
        /// A used cartridge gets the "Used" prefix even with a non-HP brand, a genuine non-HP one
        /// gets "Other-Brand", and an HP-brand notGenuine one gets the plain colour title.
        /// </summary>
        [Theory]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.used, UiElementMapper.UiConsumablesBrandOptions.nonHp, "Used Yellow Cartridge")]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.genuine, UiElementMapper.UiConsumablesBrandOptions.nonHp, "Other-Brand Yellow Cartridge")]
        [InlineData(UiElementMapper.UiConsumablesAuthorizationState.notGenuine, UiElementMapper.UiConsumablesBrandOptions.hp, "Yellow Cartridge")]
        public void CartridgeTitle(UiElementMapper.UiConsumablesAuthorizationState state, UiElementMapper.UiConsumablesBrandOptions brand, string title)
        {
            // Level and counts are fixed, so the title depends only on the state and brand set
            // next.
            SuppliesStatusData data = TestPrinter.Cartridge(UiElementMapper.UiConsumableLabelCodes.yellow, UiElementMapper.UiConsumablesMeasuredQuantityState.low, 30, 100);
            data.state = state;
            data.brandOption = brand;

            Assert.Equal(title, new SuppliesStatusProcessor(TestPrinter.SampleDevice(), data).getCartridgeTitleString());
        }
    }
}
