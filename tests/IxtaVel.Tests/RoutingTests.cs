/*
 * Tests that operation 130 of module "1", routed by ServiceManager to
 * TradingServiceManager.InvokeOperation, fills the static UserTradingPreferences from sign-in
 * tables. One test builds those tables from the shell's shipped config and then pushes a quote
 * into a watch row. The other feeds hand-built tables and checks each preference group. Both
 * register the module handler and replace static settings first, then restore them in finally so
 * later tests start from empty preferences.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using IxtaVel.Common;
using IxtaVel.Shell;
using Scrip = IxtaVel.Trading.Scrip;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class RoutingTests
    {
        /// <summary>
        /// Wraps the given rows, in the order given, in one table; the order matters because only
        /// the first order row of a segment is kept.
        /// </summary>
        private static GridDataTable Table(params GridDataRow[] rows)
        {
            GridDataTable table = new GridDataTable();
            table.lstGridDataRows.AddRange(rows);
            return table;
        }

        /// <summary>
        /// Builds an order-entry preference row where only the segment, populate-quantity value and
        /// confirmation mode vary; every other column gets a fixed value, so rows differ only where
        /// the test looks.
        /// </summary>
        private static GridDataRow OERow(string strSegment, int iPopQty, string strConfMode)
        {
            return new GridDataRow { { "nMktSegmentId", strSegment }, { "nPopulateQtyValue", iPopQty }, { "sOrderConfMode", strConfMode },
                { "sOrderAlertMktClose", "Y" }, { "nDefFocusOnPrice", 1 }, { "sDefaultProductType", "CNC" }, { "nQtyForFutures", 2 },
                { "nQtyForOptions", 3 }, { "nAlertQtyValue", 4 }, { "nAlertQtyOptionValue", 5 }, { "nAlertQtyPricePercFut", 1.5 },
                { "nAlertQtyPricePercOpt", 2.5 }, { "nAlertValuePercFut", 6 }, { "nAlertValuePercOpt", 7 } };
        }

        // The start hands operation 130 the preference tables of its shipped settings; the sparkline
        // length they set lets a watch row take a quote (MWData.AddHistory reads it as a number).
        [Fact]
        public void Operation130_FromTheStartsTablesLetsAWatchRowTakeAQuote()
        {
            // Opens the shell's config file copied beside the test assembly, not the test host's
            // own config, so the preferences come from the settings the application ships.
            ExeConfigurationFileMap objMap = new ExeConfigurationFileMap { ExeConfigFilename = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "IxtaVelShell.exe.config") };
            NameValueCollection objSettings = new NameValueCollection();
            // Copies each appSettings entry into a plain collection, the form
            // SignInTables.TradingPreferences takes.
            foreach (KeyValueConfigurationElement objSetting in ConfigurationManager.OpenMappedExeConfiguration(objMap, ConfigurationUserLevel.None).AppSettings.Settings)
                objSettings[objSetting.Key] = objSetting.Value;
            // SPARKLINE_VALUE is static; the old value is kept here and put back in finally.
            string strSparkline = ConfigManager.SPARKLINE_VALUE;
            ConfigManager.SPARKLINE_VALUE = objSettings["ConfigManager.SPARKLINE_VALUE"];
            // Without this mapping ServiceManager has no handler for module "1", and operation 130
            // reaches no trading code.
            ServiceManager.OperationHandlers["1"] = TradingServiceManager.InvokeOperation;
            try
            {
                ServiceManager.InvokeOperation("1", "130", SignInTables.TradingPreferences(objSettings));
                Assert.Equal("15", UserTradingPreferences.MWPreference.SparkLineValue);
                Assert.True(UserTradingPreferences.OrderPreference.ContainsKey("2"));

                MWData objRow = new MWData { ScripDetail = new Scrip() };
                // LTT "13122026 101500" is shown as "10:15:00": the part after the space becomes
                // hours, minutes and seconds.
                MarketWatch.UpdateRow(objRow, new MultiTouchLineResponse { BuyPrice = 101.5m, SellPrice = 102m, LTP = 101.75m, LTT = "13122026 101500", LUT = "13122026 101501" });
                Assert.Equal(101.75m, objRow.LTP);
                Assert.Equal("10:15:00", objRow.LTT);
            }
            finally
            {
                // Resets every preference group that operation 130 fills, so no later test sees
                // this test's values.
                ServiceManager.OperationHandlers.Remove("1");
                ConfigManager.SPARKLINE_VALUE = strSparkline;
                UserTradingPreferences.MWPreference = new MWPreferences();
                UserTradingPreferences.OrderPreference = new Dictionary<string, OrderPreferences>();
                UserTradingPreferences.OptionsChainPref = new OptionsChainPreferences();
                UserTradingPreferences.PivotPointPreference = new PivotPointPreferences();
            }
        }

        // Operation 130 of module "1", as the start registers the trading module, fills the user's
        // trading preferences from the sign-in tables 1-4: an unknown view or sparkline value falls
        // back to the first known one, and only the first order row of a segment is kept.
        [Fact]
        public void Operation130_LoadsTradingPreferencesFromTheSignInTables()
        {
            string strSparkline = ConfigManager.SPARKLINE_VALUE;
            // Both User dictionaries are saved so finally can put them back; the test replaces
            // them to control which profile and exchange names are found.
            Dictionary<string, string> dProfiles = User.ProfileList, dExchanges = User.AllowedExchanges;
            ConfigManager.SPARKLINE_VALUE = "1|5|15";
            User.ProfileList = new Dictionary<string, string> { { "7", "Banks" } };
            User.AllowedExchanges = new Dictionary<string, string> { { "1", "NSE EQUITIES" } };
            ServiceManager.OperationHandlers["1"] = TradingServiceManager.InvokeOperation;
            try
            {
                // Slot 0 stays null because the tables are addressed by their number, starting at
                // 1.
                GridDataTable[] arrTables =
                {
                    null,
                    Table(new GridDataRow { { "nDefaultProfileId", 7 }, { "sDefaultMWView", "Detailed" }, { "nDisplaySparkLine", 1 }, { "nSparkLineValue", 30 } }),
                    Table(OERow("1", 3, "A#B"), OERow("1", 1, ""), OERow("4", 2, "")),
                    Table(new GridDataRow { { "nInterestRate", 6.5 }, { "nDividend", 0.5 }, { "nUnderlyingPrice", 1 }, { "nCallVolatality", 20.0 },
                        { "nPutVolatality", 22.0 }, { "nOptionsPricingModel", 1 }, { "nStep", 5 }, { "nIncludeUnderlying", 0 } }),
                    Table(new GridDataRow { { "sCalculationMethod", "HLC" }, { "sPivotPointFormulaType", "Classic" }, { "sPivotPointFormula", "F" },
                        { "nRatio1", "0.382" }, { "nRatio2", "0.5" }, { "nRatio3", "0.618" }, { "nRatio4", "1" } })
                };
                ServiceManager.InvokeOperation("1", "130", arrTables);

                MWPreferences objMW = UserTradingPreferences.MWPreference;
                Assert.Equal("7", objMW.DefaultProfileId);
                Assert.Equal(new KeyValuePair<string, string>("7", "Banks"), objMW.DefaultProfile);
                Assert.True(objMW.ShowSparkline);
                // The known sparkline values are 1, 5 and 15; the table's 30 is none of them, so
                // SparkLineValue ends as "1", the first.
                Assert.Equal("1", objMW.SparkLineValue);

                // Segment "1" appears twice; its second row (populate value 1, no confirmation
                // modes) is dropped, so "1" comes from the first row and "4" keeps its own.
                Assert.Equal(new[] { "1", "4" }, UserTradingPreferences.OrderPreference.Keys);
                OrderPreferences objOE = UserTradingPreferences.OrderPreference["1"];
                Assert.Equal(new KeyValuePair<string, string>("1", "NSE EQUITIES"), objOE.SelectedMktSegment);
                // Populate value 3 from the first row makes the quantity value-based, not
                // counter-touch.
                Assert.True(objOE.IsQtyValueBased);
                Assert.False(objOE.IsCntrTouchQty);
                // The confirmation modes "A#B" are split at '#' into A and B.
                Assert.Equal(new List<string> { "A", "B" }, objOE.SelPopConfMode);
                // "4" is not in AllowedExchanges, so no segment pair is found and its key stays
                // null; its empty mode string yields an empty list, not one empty entry.
                Assert.Null(UserTradingPreferences.OrderPreference["4"].SelectedMktSegment.Key);
                Assert.Empty(UserTradingPreferences.OrderPreference["4"].SelPopConfMode);

                Assert.Equal(1, UserTradingPreferences.OptionsChainPref.OptionPricingModel);
                // nIncludeUnderlying 0 reads as false.
                Assert.False(UserTradingPreferences.OptionsChainPref.IncludeUnderlying);
                Assert.Equal("0.618", UserTradingPreferences.PivotPointPreference.PPFibRatio3);
            }
            finally
            {
                ServiceManager.OperationHandlers.Remove("1");
                ConfigManager.SPARKLINE_VALUE = strSparkline;
                User.ProfileList = dProfiles;
                User.AllowedExchanges = dExchanges;
                UserTradingPreferences.MWPreference = new MWPreferences();
                UserTradingPreferences.OrderPreference = new Dictionary<string, OrderPreferences>();
                UserTradingPreferences.OptionsChainPref = new OptionsChainPreferences();
                UserTradingPreferences.PivotPointPreference = new PivotPointPreferences();
            }
        }
    }
}
