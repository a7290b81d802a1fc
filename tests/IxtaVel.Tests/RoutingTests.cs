using System.Collections.Generic;
using IxtaVel.Common;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class RoutingTests
    {
        private static GridDataTable Table(params GridDataRow[] rows)
        {
            GridDataTable table = new GridDataTable();
            table.lstGridDataRows.AddRange(rows);
            return table;
        }

        private static GridDataRow OERow(string strSegment, int iPopQty, string strConfMode)
        {
            return new GridDataRow { { "nMktSegmentId", strSegment }, { "nPopulateQtyValue", iPopQty }, { "sOrderConfMode", strConfMode },
                { "sOrderAlertMktClose", "Y" }, { "nDefFocusOnPrice", 1 }, { "sDefaultProductType", "CNC" }, { "nQtyForFutures", 2 },
                { "nQtyForOptions", 3 }, { "nAlertQtyValue", 4 }, { "nAlertQtyOptionValue", 5 }, { "nAlertQtyPricePercFut", 1.5 },
                { "nAlertQtyPricePercOpt", 2.5 }, { "nAlertValuePercFut", 6 }, { "nAlertValuePercOpt", 7 } };
        }

        // Operation 130 of module "1", as the start registers the trading module, fills the user's
        // trading preferences from the sign-in tables 1-4: an unknown view or sparkline value falls
        // back to the first known one, and only the first order row of a segment is kept.
        [Fact]
        public void Operation130_LoadsTradingPreferencesFromTheSignInTables()
        {
            string strSparkline = ConfigManager.SPARKLINE_VALUE;
            Dictionary<string, string> dProfiles = User.ProfileList, dExchanges = User.AllowedExchanges;
            ConfigManager.SPARKLINE_VALUE = "1|5|15";
            User.ProfileList = new Dictionary<string, string> { { "7", "Banks" } };
            User.AllowedExchanges = new Dictionary<string, string> { { "1", "NSE EQUITIES" } };
            ServiceManager.OperationHandlers["1"] = TradingServiceManager.InvokeOperation;
            try
            {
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
                Assert.Equal("1", objMW.SparkLineValue);

                Assert.Equal(new[] { "1", "4" }, UserTradingPreferences.OrderPreference.Keys);
                OrderPreferences objOE = UserTradingPreferences.OrderPreference["1"];
                Assert.Equal(new KeyValuePair<string, string>("1", "NSE EQUITIES"), objOE.SelectedMktSegment);
                Assert.True(objOE.IsQtyValueBased);
                Assert.False(objOE.IsCntrTouchQty);
                Assert.Equal(new List<string> { "A", "B" }, objOE.SelPopConfMode);
                Assert.Null(UserTradingPreferences.OrderPreference["4"].SelectedMktSegment.Key);
                Assert.Empty(UserTradingPreferences.OrderPreference["4"].SelPopConfMode);

                Assert.Equal(1, UserTradingPreferences.OptionsChainPref.OptionPricingModel);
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
