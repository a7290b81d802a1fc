/*
 * Checks the report request strings and how reply data becomes display values. Reports builds
 * |-separated tag=value requests from filters and the static User identity, and
 * CreateStockViewEntities nests stock rows under their COMBINED row. TradingMethods scales prices
 * from smallest units, Scrip normalises fields by segment, and CurrencyCalcContainer converts
 * between currencies and back. The request tests compare whole strings, so tag order, trimming and
 * separators all matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;
using IxtaVel.Trading;
using Scrip = IxtaVel.Trading.Scrip;
using Xunit;

namespace IxtaVel.Tests
{
    public class ReportsTests
    {
        [Fact]
        public void OrderBookRequestCarriesEveryFilterInOrder()
        {
            // Each argument lands under its own tag in argument order, the final integer included.
            string strRequest = new Reports().CreateOrderBookRequest("UC1", "2", "4711", "GW9", "ACC", "EX7", "127.0.0.1", "RL", "T1", 1);

            Assert.Equal("397=UC1|1=2|7=4711|9=GW9|31=ACC|10=EX7|5016=127.0.0.1|40=RL|5015=T1|5033=1", strRequest);
        }

        // My portfolio sends the same user request for the holding, today's and combined choice; the
        // funds summary adds the periodicity, the identity fields trimmed.
        [Fact]
        public void PortfolioAndFundsSummaryRequestsCarryTheUser()
        {
            User.UserId = "U1 ";
            User.GroupId = "G1";
            User.GroupCode = "GC ";
            User.UserCode = "UC";
            User.ManagerVersion = "5";
            User.SITemplateId = "T1";
            Reports objReports = new Reports();

            // The portfolio request keeps the trailing spaces of UserId and GroupCode, while the
            // funds summary trims them, moves tag 5004 after 397 and appends the periodicity under
            // 6003. In both requests the manager version goes under 5016 and the template under
            // 5015.
            Assert.Equal("67=U1 |396=G1|5004=GC |397=UC|5016=5|5015=T1", objReports.CreateMyPortfolioRequest());
            Assert.Equal("67=U1|396=G1|397=UC|5004=GC|5016=5|5015=T1|6003=598", objReports.CreateFundsSummaryRequest("598"));
        }

        // Stock view: a COMBINED row holds its symbol's exchange rows, which stay hidden until it is
        // expanded; a short-sell quantity blocks the free receivable stock.
        [Fact]
        public void StockViewRowsNestUnderTheirCombinedRow()
        {
            GridDataTable objTable = new GridDataTable();
            foreach (string strId in new[] { "Symbol", "Exchange", "RecvAvail", "RecvBlock", "TotalFree", "TotalBlock", "ShortSellQty" })
                objTable.lstGridDataColumns.Add(new GridDataColumn { ID = strId, ModifiedName = "_" + strId });
            // For ABC the first row is the exchange row and the second the COMBINED row. XYZ has
            // no combined row, so its single row stays top level.
            foreach (string[] arrRow in new[] { new[] { "ABC", "NSE", "0", "0", "0", "0", "0" },
                new[] { "ABC", "COMBINED", "500", "200", "800", "100", "50" }, new[] { "XYZ", "BSE", "0", "0", "0", "0", "0" } })
            {
                GridDataRow objRow = new GridDataRow();
                for (int i = 0; i < arrRow.Length; i++)
                    objRow[objTable.lstGridDataColumns[i].ModifiedName] = arrRow[i];
                objTable.lstGridDataRows.Add(objRow);
            }

            List<StockViewEntity> lstStockView = Reports.CreateStockViewEntities(objTable);

            // The nested exchange row leaves the top level, and the remaining rows keep the
            // input's order.
            Assert.Equal(new[] { "COMBINED", "BSE" }, lstStockView.Select(x => x.Exchange));
            StockViewEntity objChild = lstStockView[0].SubStockViewEntity.Single();
            Assert.Equal("NSE", objChild.Exchange);
            Assert.False(objChild.IsVisible);
            lstStockView[0].IsExpanded = true;
            Assert.True(objChild.IsVisible);
            // Against the input, RecvBlock and TotalBlock are each 300 higher, and TotalFree is
            // 300 lower (800 becomes 500).
            Assert.Equal("500", lstStockView[0].RecvBlock);
            Assert.Equal("500", lstStockView[0].TotalFree);
            Assert.Equal("400", lstStockView[0].TotalBlock);
        }

        [Fact]
        public void LimitsSetRequestSendsOnlyTheExchangesSwitchedOn()
        {
            Dictionary<string, string> dictAllowed = new Dictionary<string, string> { { "1", "ON" }, { "2", "OFF" }, { "8", "ON" } };

            // Only entries whose value is ON are sent; their keys are joined with commas, in the
            // dictionary's order, under AMExchIds.
            string strRequest = new Reports().CreateLimitsSetRequest("U1", "G1", dictAllowed, "T1");

            Assert.Equal("67=U1|396=G1|5015=T1|AMExchIds=1,8", strRequest);
        }

        [Fact]
        public void PriceInSmallestUnitIsDividedByTheSegmentsLocator()
        {
            // Paise to rupees; a currency segment without a locator falls back to 10000 and four decimals.
            Assert.Equal("123.45", TradingMethods.ConvertToRe("12345"));
            // With segment 1024 and a locator of "0", the divisor becomes 10000: 123450 / 10000
            // gives 12.3450.
            Assert.Equal("12.3450", TradingMethods.ConvertToRe("123450", 1024, "0"));
            // Text that does not parse yields zero with two decimals rather than an exception.
            Assert.Equal("0.00", TradingMethods.ConvertToRe("abc", 1024, "0"));
        }

        [Fact]
        public void ReportCellIsScaledOnlyForPriceColumnsWhenAsked()
        {
            // Column 34 is the strike price, column 2 is not a price.
            Assert.Equal("725.00", TradingMethods.GetConvertedObject(true, true, 34, string.Empty, string.Empty, 1, "72500",
                string.Empty, string.Empty, string.Empty, string.Empty, "100", 1, 0, 0));
            // The column is still the strike price, but the second flag is false, so the value
            // comes back unscaled.
            Assert.Equal("72500", TradingMethods.GetConvertedObject(true, false, 34, string.Empty, string.Empty, 1, "72500",
                string.Empty, string.Empty, string.Empty, string.Empty, "100", 1, 0, 0));
            // Both flags are on, but column 2 is not a price column, so the value is unchanged.
            Assert.Equal("72500", TradingMethods.GetConvertedObject(true, true, 2, string.Empty, string.Empty, 1, "72500",
                string.Empty, string.Empty, string.Empty, string.Empty, "100", 1, 0, 0));
        }

        [Fact]
        public void ScripNormalisesItsFieldsByTheSegmentAndAnnouncesThem()
        {
            // Segment 15 maps to 512, where instrument and expiry are not shown.
            Scrip objScrip = new Scrip();
            // The scrip key is set first so that every setter below sees segment 15.
            objScrip.ScripDet = new ScripKey { MktSegId = 15, Token = "11" };
            List<string> lstChanged = new List<string>();
            objScrip.PropertyChanged += (s, e) => lstChanged.Add(e.PropertyName);

            objScrip.Symbol = " ABC ";
            objScrip.InstrumentName = "FUTCOM";
            objScrip.ExpiryDate = "25JAN2026";
            objScrip.OptionType = "XX";
            objScrip.StrikePrice = "-1";

            Assert.Equal("ABC", objScrip.Symbol);
            Assert.Equal("EQUITIES", objScrip.InstrumentName);
            Assert.Equal("NA", objScrip.ExpiryDate);
            Assert.Equal("NA", objScrip.OptionType);
            Assert.Equal("NA", objScrip.StrikePrice);
            // Each setter raises PropertyChanged once, in the order the fields were set, and each
            // getter returns the normalised value.
            Assert.Equal(new[] { "Symbol", "InstrumentName", "ExpiryDate", "OptionType", "StrikePrice" }, lstChanged);
        }

        [Fact]
        public void CurrencyCrossRateAndReverseConversion()
        {
            // Both rates are against a common base, so the cross rate is 80 / 100 = 0.8, and one
            // unit converts to 0.8.
            CurrencyCalc usd = new CurrencyCalc { CurrencyCode = "USD", ConversionRate = 80, AsOnDate = new DateTime(2026, 12, 10) };
            CurrencyCalc eur = new CurrencyCalc { CurrencyCode = "EUR", ConversionRate = 100, AsOnDate = new DateTime(2026, 12, 9) };
            CurrencyCalcContainer calc = new CurrencyCalcContainer();
            calc.FromCurrencies.AddRange(new[] { usd, eur });

            calc.FromCurrency = usd;
            calc.ToCurrency = eur;
            calc.Calculate();

            // ToCurrencies leaves out the chosen from-currency.
            Assert.Equal(new[] { eur }, calc.ToCurrencies);
            Assert.True(calc.IsSystemRate);
            Assert.Equal(0.8, calc.ConversionRate, 10);
            // AsOnDate comes out as the EUR rate's date, the earlier of the two.
            Assert.Equal(new DateTime(2026, 12, 9), calc.AsOnDate);
            Assert.Equal(1, calc.FromAmount);
            Assert.Equal(0.8, calc.ToAmount, 10);

            calc.FromAmount = 10;
            // ReverseCalculate swaps the pair, giving EUR to USD at 100 / 80 = 1.25, so 10 units
            // convert to 12.5.
            calc.ReverseCalculate();

            Assert.Same(eur, calc.FromCurrency);
            Assert.Equal(1.25, calc.ConversionRate, 10);
            Assert.Equal(12.5, calc.ToAmount, 10);
        }

        [Fact]
        public void CurrencyWithoutSystemRateSwitchesToUserRate()
        {
            CurrencyCalc usd = new CurrencyCalc { CurrencyCode = "USD", ConversionRate = 80 };
            CurrencyCalc xyz = new CurrencyCalc { CurrencyCode = "XYZ", ConversionRate = null };
            CurrencyCalcContainer calc = new CurrencyCalcContainer();
            calc.FromCurrencies.AddRange(new[] { usd, xyz });

            calc.FromCurrency = usd;
            // XYZ has no rate, so choosing it turns on the user rate. It also turns off
            // BothRateAllowed, leaves ConversionRate at 0 and clears AsOnDate.
            calc.ToCurrency = xyz;

            Assert.True(calc.IsUserRate);
            Assert.False(calc.BothRateAllowed);
            Assert.Equal(0, calc.ConversionRate);
            Assert.Null(calc.AsOnDate);
        }
    }
}
