/*
 * Exercises the market watch, column template, derivative watch and index parser by feeding them
 * pipe-delimited replies built by ProfileReply and checking what they expose. Each watch test
 * creates its own watch, loads a reply, asserts on the layout, rows and scrip keys, and calls
 * UnRegisterResponse in a finally block. Tests that change static preferences such as
 * SparkLineValue or OptionsChainPref save the old value first and put it back in finally, because
 * these are shared by every test. The option pricing test loads the chain, then registers, then
 * sends an underlying quote through the default Messenger.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IxtaVel.Trading;
using Xunit;

namespace IxtaVel.Tests
{
    public class WatchTests
    {
        // token$mapped segment$symbol$series$instrument$expiry$strike$option$lot$tick$locator$ISIN$SPOS$global$asset token
        const string RecordA = "500112$8$SBIN$A$EQUITIES$$$$1$5$100$INE062A01020$0$0$500112";
        /// <summary>
        /// Same field layout as RecordA; only the token, symbol, ISIN and asset token differ. Reply
        /// records use '$' between fields and '#' between records in Scripdetails.
        /// </summary>
        const string RecordB = "500325$8$RELIANCE$A$EQUITIES$$$$1$5$100$INE002A01018$0$0$500325";

        /// <summary>
        /// Puts the fields in a fixed order: template id, default flag, shown layout, sort column,
        /// freeze column, default layout, scrip records, then strLast. For predefined pages strLast
        /// is the total record count, such as "3"; otherwise it is a key=value pair.
        /// </summary>
        static string ProfileReply(string strLayout, string strDefaultLayout, string strScrips, string strLast)
        {
            return "Col1=T7|Isdefbaskettemp=1|Bskt2=" + strLayout + "|SortColumnOn=8|ColumnFreezeTill=31|Def_Swaps7=" + strDefaultLayout
                + "|Scripdetails=" + strScrips + "|" + strLast;
        }

        [Fact]
        public void ProfileReplyGivesLayoutRowsAndKeys()
        {
            MarketWatch mw = new MarketWatch(false);
            try
            {
                // The layout arrives '$'-separated as "31$8$99" and is exposed '#'-joined as
                // "31#8#99".
                mw.LoadProfileResponse(ProfileReply("31$8$99", "1$31", RecordA + "#" + RecordB, "x=0"));

                Assert.Equal("T7", mw.TemplateId);
                Assert.True(mw.IsDefaultTemplate);
                Assert.Equal("31#8#99", mw.ColumnLayout);
                Assert.Equal("1#31", mw.MWProfile.DefaultColumnLayout);
                Assert.Equal("8", mw.MWProfile.SortColumnOn);
                Assert.Equal(new[] { "SBIN", "RELIANCE" }, mw.MWScripList.Select(x => x.ScripDetail.Symbol));
                // the reply's mapped segment (BSE cash, 8) is kept as the normal segment id
                Assert.All(mw.ScripKey, key => Assert.Equal(3, key.MktSegId));
                Assert.Equal(new[] { "500112", "500325" }, mw.ScripKey.Select(x => x.Token));

                // An empty Bskt2 falls back to the Def_Swaps7 layout, so ColumnLayout becomes
                // "1#31".
                mw.LoadProfileResponse(ProfileReply("", "1$31", RecordA, "x=0"));
                Assert.Equal("1#31", mw.ColumnLayout);
            }
            finally
            {
                mw.UnRegisterResponse();
            }
        }

        [Fact]
        public void SavedProfileComesBackWithItsSegmentAndLayout()
        {
            MarketWatch mw = new MarketWatch(false);
            try
            {
                // BSE cash (3) is saved under its mapped id, as the profile reply carries it
                string strSaved = new IxtaVel.Common.Profile().CreateSaveRequest("-1", "P1",
                    new List<IxtaVel.ScripKey> { new IxtaVel.ScripKey { MktSegId = 3, Token = "500112" } }, "T7", "31#8");
                // In the save request, field 5 holds the layout and field 6 the scrip list.
                string[] arrSaved = strSaved.Split('|');
                // The saved scrip entry puts the segment before the token, so the two parts are
                // swapped below to give the reply's token$segment order; the round trip must still
                // turn the mapped id back into 3.
                string[] arrScrip = arrSaved[6].Split('$');
                mw.LoadProfileResponse(ProfileReply(arrSaved[5], "", arrScrip[1] + "$" + arrScrip[0] + "$SBIN$A$EQUITIES$$$$1$5$100$INE062A01020$0$0$500112", "x=0"));

                Assert.Equal(3, mw.ScripKey.Single().MktSegId);
                Assert.Equal("500112", mw.ScripKey.Single().Token);
                Assert.Equal("31#8", mw.ColumnLayout);
            }
            finally
            {
                mw.UnRegisterResponse();
            }
        }

        [Fact]
        public void PredefinedPagesAppendOnlyNewRowsAndAskForTheNextPageOnce()
        {
            MarketWatch mw = new MarketWatch(false);
            try
            {
                mw.SelectedPredefinedProfile = "NIFTY";
                mw.MWScripList = new ObservableCollection<MWData>();
                mw.IsAllSelected = true;
                // The second page repeats RecordB, which is not appended again. New rows pick up
                // IsAllSelected, and the trailing "3" becomes MaxRecordsForPortfolio.
                mw.AppendPredefinedPage(ProfileReply("", "", RecordA + "#" + RecordB, "3"));
                mw.AppendPredefinedPage(ProfileReply("", "", RecordB, "3"));

                Assert.Equal(2, mw.MWScripList.Count);
                Assert.Equal(3, mw.MaxRecordsForPortfolio);
                Assert.All(mw.MWScripList, row => Assert.True(row.IsSelected));

                // the last loaded row is not in view yet
                Assert.False(mw.GetNextMarketWatchPageFromServer(0, 2, mw.MaxRecordsForPortfolio));
                // With row 1 of 2 loaded in view and only 2 of 3 records present, the next page is
                // requested.
                Assert.True(mw.GetNextMarketWatchPageFromServer(1, 2, mw.MaxRecordsForPortfolio));
                // page 2 is already asked for
                Assert.False(mw.GetNextMarketWatchPageFromServer(1, 2, mw.MaxRecordsForPortfolio));
                // every row of the profile is loaded
                Assert.False(mw.GetNextMarketWatchPageFromServer(1, 2, 2));
            }
            finally
            {
                mw.UnRegisterResponse();
            }
        }

        [Fact]
        public void ColumnTemplateSplitsShownColumnsAndKeepsSortAndFreezeOnShownOnes()
        {
            IxtaVel.Trading.BL.ColumnView cv = new IxtaVel.Trading.BL.ColumnView();
            // Bskt2 "31$8$3" gives the shown columns, and Scripdetails lists every column as
            // id$name. Column 1 is absent from the layout, so it is the only filtered column. Sort
            // on 8 lands on SelectedColumns[1], and freeze on 31 lands on SelectedColumns[0].
            cv.LoadColumnTemplate("Col1=T1|Isdefbaskettemp=0|Bskt2=31$8$3|SortColumnOn=8|ColumnFreezeTill=31|Def_Swaps7=|Scripdetails=1$Exch.#31$Symbol#8$LTP#3$Buy Prc|");

            Assert.Equal("31#8#3", cv.GetColumnLayout());
            Assert.Equal(new[] { "1" }, cv.AllFilteredColumns.Select(x => x.ColumnId));
            Assert.True(cv.SelectedColumns[1].ColumnSort);
            Assert.True(cv.SelectedColumns[0].ColumnFreeze);

            // Moving 31 down swaps it with 8, giving 8#31#3. Adding column 1 then appends it,
            // giving 8#31#3#1.
            cv.MoveDownInSelectedList(cv.SelectedColumns[0], 0);
            cv.AddToSelectedList(cv.AllFilteredColumns.ToList());
            Assert.Equal("8#31#3#1", cv.GetColumnLayout());

            // Removing column 8, now first, clears the sort because it was on that column, while
            // the freeze stays on 31. The save request ends with layout 31$3$1, an empty sort,
            // freeze 31 and default flag 0.
            cv.RemoveFromSelectedList(new List<IxtaVel.Trading.BL.ColumnTemplate> { cv.SelectedColumns[0] });
            Assert.Equal(string.Empty, cv.SortColumnId);
            Assert.Equal("31", cv.ColumnFreezeId);
            Assert.EndsWith("|31$3$1||31|0", cv.CreateSaveRequest(cv.GetColumnLayout()));
        }

        [Fact]
        public void DerivativeChainSubscribesTheUnderlyingOfItsContracts()
        {
            IxtaVel.Trading.BL.DerivativeWatch dw = new IxtaVel.Trading.BL.DerivativeWatch();
            string strSparkLine = UserTradingPreferences.MWPreference.SparkLineValue;
            try
            {
                // A FUTIDX contract whose last field, 26000, is the underlying token.
                // UnderLyingMarketSegID=1 in the trailing field supplies the underlying key's
                // segment.
                string strFut = "35001$2$NIFTY$$FUTIDX$27-Dec-2026$$$50$5$100$$0$0$26000";
                dw.LoadChainResponse(ProfileReply("31$8", "", strFut, "UnderLyingMarketSegID=1"));

                Assert.Equal("26000", dw.UnderlyingScripKey.Single().Token);
                Assert.Equal(1, dw.UnderlyingScripKey.Single().MktSegId);
                Assert.All(dw.MWScripList, row => Assert.NotNull(row.DervWatchData));

                // a quote fills the open interest and the derivative row's previous close and value (in lacs)
                MWData objRow = dw.MWScripList.Single();
                UserTradingPreferences.MWPreference.SparkLineValue = "0";
                // The value in lacs is Volume × ATP / 100000: 20000 × 50 = 1,000,000, which gives
                // "10.00". The close price is shown with two decimals as "101.50".
                MarketWatch.UpdateRow(objRow, new MultiTouchLineResponse { LTT = "", LUT = "", ClosePrice = 101.5m, Volume = 20000, ATP = 50m, OpenInt = "1200" });
                Assert.Equal(1200, objRow.OpenInt);
                Assert.Equal("101.50", objRow.DervWatchData.PrevClose);
                Assert.Equal("10.00", objRow.DervWatchData.Value);
            }
            finally
            {
                dw.UnRegisterResponse();
                UserTradingPreferences.MWPreference.SparkLineValue = strSparkLine;
            }
        }

        [Fact]
        public void UnderlyingQuotePricesTheDerivativeWatchOptions()
        {
            IxtaVel.Trading.BL.DerivativeWatch dw = new IxtaVel.Trading.BL.DerivativeWatch();
            IxtaVel.Common.OptionsChainPreferences objSaved = UserTradingPreferences.OptionsChainPref;
            // Fixes the pricing inputs to rate 10, call volatility 20 and model 1, so the expected
            // price below can be computed from the same numbers.
            UserTradingPreferences.OptionsChainPref = new IxtaVel.Common.OptionsChainPreferences { InterestRate = 10, CallVolatility = 20, OptionPricingModel = 1 };
            // Sets up MVVM Light's dispatcher helper for the test thread; Reset in finally undoes
            // it.
            GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();
            try
            {
                // The expiry is 73 days ahead in invariant dd-MMM-yyyy form, which matches the 73
                // days passed to CalculateOptionPrice below.
                string strExpiry = System.DateTime.Today.AddDays(73).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // The option's strike field is 2600000 while the expected price uses a strike of
                // 26000, so the strike is read in hundredths.
                dw.LoadChainResponse(ProfileReply("716", "", "35001$2$NIFTY$$FUTIDX$" + strExpiry + "$$$50$5$100$$0$0$26000#35002$2$NIFTY$$OPTIDX$" + strExpiry + "$2600000$CE$50$5$100$$0$0$26000", "UnderLyingMarketSegID=1"));
                dw.RegisterResponse();

                // The quote for underlying token 26000, segment 1, with LTP 26000 is what prices
                // the options.
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new MultiTouchLineResponse { Scrip = new IxtaVel.ScripKey { Token = "26000", MktSegId = 1 }, LTP = 26000m });

                // Takes the first element of CalculateOptionPrice, rounds it to 4 places and
                // formats it to 2 decimals. The future row gets no fair value, so its expected
                // entry is null.
                string strExpected = System.Math.Round(System.Convert.ToDouble(new OptionCalc().CalculateOptionPrice(26000, 26000, 10, 73, 20, 0, 0, 1, 0)[0]), 4).ToString("0.00");
                Assert.Equal(new string[] { null, strExpected }, dw.MWScripList.Select(row => row.DervWatchData.FairValue));
            }
            finally
            {
                dw.UnRegisterResponse();
                GalaSoft.MvvmLight.Threading.DispatcherHelper.Reset();
                UserTradingPreferences.OptionsChainPref = objSaved;
            }
        }

        [Fact]
        public void IndexRecordsGiveTheWatchedIndicesAndTheirValueTrend()
        {
            // The "bad" record is skipped, and a record with an empty trailing field, such as
            // SENSEX, is still kept.
            List<IndexData> lst = Index.ParseIndexRecords("1$26000$NIFTY$100#bad#3$1$SENSEX$");
            Assert.Equal(new[] { "NIFTY", "SENSEX" }, lst.Select(x => x.ScripDetail.Symbol));

            IndexData idx = lst[0];
            // The first value gives "=". A rise gives "+", a second rise in a row gives "++", and
            // a fall gives "-". GetHistory returns every value set, in order.
            idx.IndexValue = 100;
            Assert.Equal("=", idx.IndexValueTrend);
            idx.IndexValue = 101;
            Assert.Equal("+", idx.IndexValueTrend);
            idx.IndexValue = 102;
            Assert.Equal("++", idx.IndexValueTrend);
            idx.IndexValue = 99;
            Assert.Equal("-", idx.IndexValueTrend);
            Assert.Equal(new double[] { 100, 101, 102, 99 }, idx.GetHistory("IndexValue"));
        }
    }
}
