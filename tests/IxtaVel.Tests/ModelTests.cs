/*
 * Checks the trading model's look-ups and conversions: options chain criteria, segment and
 * order-type mappings, price and label formatting, grid column names and scrip resolution from
 * stored segment rows. Scrip rows are placed with ISManager.StoreScripList under
 * "<segment>-Segment.txt" before ScripManager or ScripMaster reads them; the download test instead
 * runs in a separate AppDomain configured from the shipped settings and hands its result back
 * through that domain's data.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Configuration;
using System.Threading;
using IxtaVel;
using IxtaVel.Common;
using IxtaVel.Trading;
using IxtaVel.StandIn;
using IxtaVelTrading;
using Xunit;

namespace IxtaVel.Tests
{
    public class ModelTests
    {
        // Job: the options chain picks its segment from the exchange and instrument the chain is
        // opened for, and shows currency chains with four decimals.
        [Fact]
        public void OptionsChainCriteria_ChoosesSegmentAndPriceFormatFromExchange()
        {
            OptionsChainCriteria criteria = new OptionsChainCriteria();
            criteria.ScripManagerObject.Exchange = "NSECDS";
            criteria.ScripManagerObject.Instrument = "OPTCUR";
            criteria.UnderLying = 1;
            // UnderLying is set after the exchange and instrument in each case, and only then are
            // the segment and format read.
            Assert.Equal(C_S_EXCHMKTSEG.NSECD_VALUE, criteria.MarketSegmentId);
            Assert.Equal("F4", criteria.PriceFormatter);

            criteria.ScripManagerObject.Exchange = "NSE";
            criteria.ScripManagerObject.Instrument = "EQUITIES";
            criteria.UnderLying = 1;
            Assert.Equal(C_S_EXCHMKTSEG.NSECM_VALUE, criteria.MarketSegmentId);
            Assert.Equal("F2", criteria.PriceFormatter);
        }

        [Fact]
        public void TradingMethodsSegmentMap_InverseReturnsTheRawSegment()
        {
            foreach (int iSeg in new[] { 1, 2, 3, 4, 5, 7, 9, 10, 11, 13, 15, 16, 17, 18, 19, 21, 25, 27, 28, 31, 32, 33, 38, 39 })
                Assert.Equal(iSeg, TradingMethods.GetMarketSegmentID(TradingMethods.GetMappedMarketSegmentId(iSeg)));
            // The two unique ids map to special internal values rather than back to a listed raw
            // segment.
            Assert.Equal(C_S_EXCHMKTSEG.UCX_SPL_INT_VALUE, TradingMethods.GetMarketSegmentID(C_S_EXCHMKTSEG.UCX_SEG_UNIQUE_VALUE));
            Assert.Equal(C_S_EXCHMKTSEG.BFX_SPL_INT_VALUE, TradingMethods.GetMarketSegmentID(C_S_EXCHMKTSEG.BFX_SEG_UNIQUE_VALUE));
        }

        [Fact]
        public void CurrencyPricesKeepFourDecimalsAndOrderStatusLabelsMapBack()
        {
            // The expected text is formatted with the current culture, as the result is, so the
            // comparison holds under any decimal separator.
            Assert.Equal(12.3457.ToString("0.0000"), TradingMethods.GetFormattedPrice("123456789", 13, "0"));
            foreach (string strCode in new[] { "3", "8", "10", "11", "12" })
                Assert.Equal(strCode, TradingMethods.GetOrderStatusValue(TradingMethods.GetOrderStatus(strCode)));
        }

        [Fact]
        public void GridColumnNames_AreBindableIdentifiers()
        {
            Assert.Equal("_14", CommonMethods.CreateModifiedName(CommonMethods.RemoveSpecialChars("14")));
            // "s Net-Qty" loses its space and hyphen to become "sNetQty", then gains the leading
            // underscore; "14" gains one too.
            Assert.Equal("_sNetQty", CommonMethods.CreateModifiedName(CommonMethods.RemoveSpecialChars("s Net-Qty")));
        }

        [Fact]
        public void ScripManager_ResolvesExpiriesStrikesAndTokenFromStoredRows()
        {
            // token|symbol|option type|strike*locator|expiry seconds|series|instrument|name|lot|tick|locator|ISIN
            ISManager<List<string>>.StoreScripList("2-Segment.txt", new List<string>
            {
                "501|NIFTY|CE|1050000|1577923200|XX|OPTIDX|NIFTY INDEX|50|5|100|",
                "502|NIFTY|CE|1000000|1577923200|XX|OPTIDX|NIFTY INDEX|50|5|100|",
                "503|NIFTY|PE|1000000|1577923200|XX|OPTIDX|NIFTY INDEX|50|5|100|",
                "504|NIFTY|CE|1000000|1575244800|XX|OPTIDX|NIFTY INDEX|50|5|100|",
                "505|NIFTY||0|1575244800|XX|FUTIDX|NIFTY INDEX|50|5|100|",
            });
            // Validation reads these message keys; each is seeded with its own key as text only
            // when absent, leaving loaded text in place.
            foreach (string strKey in new[] { "NNSL26", "NNSL39" })
                if (!ConfigManager.dMsgMaster.ContainsKey(strKey))
                    ConfigManager.dMsgMaster[strKey] = strKey;
            ScripManager manager = new ScripManager();
            manager.Exchange = "NSE";
            manager.Instrument = "OPTIDX";
            manager.Symbol = "NIFTY";
            // NSE with OPTIDX resolves to segment 2, the file stored above.
            Assert.Equal(2, manager.MarketSegID);
            // Each expiry appears once, the earlier first.
            Assert.Equal(new List<string> { "01DEC2029", "01JAN2030" }, manager.ExpiryList);

            manager.ExpiryDate = "01JAN2030";
            // Strikes are the stored values over the locator 100: 1000000 -> 10000 and 1050000 ->
            // 10500, listed once each though rows 502 and 503 both carry 10000.
            Assert.Equal(new List<string> { "10000", "10500" }, manager.StrikePriceList);
            // With no strike or option type chosen no row matches, so the token stays 0 and
            // ValidateScrip fails.
            Assert.Equal(0, manager.TokenNo);
            Assert.False(manager.ValidateScrip());

            manager.StrikePrice = "10000";
            manager.OptionType = "PE";
            Assert.Equal(503, manager.TokenNo);
            Assert.Equal("F2", manager.PriceFormatter);
            Assert.True(manager.ValidateScrip());
        }

        // The scrip master download as ScripMasterWindow starts it for a segment (ScripMaster.LoadScrips
        // over the TradingWCF endpoint) from the trading service stand-in that the shipped settings
        // name, as the start runs it: a look-up of a downloaded symbol then resolves its token. It runs
        // in a domain configured by the shipped settings, the endpoint moved to a free port.
        [Fact]
        public void ScripMasterDownload_LetsALookUpResolveADownloadedSymbol()
        {
            TcpListener objProbe = new TcpListener(IPAddress.Loopback, 0);
            objProbe.Start();
            int iPort = ((IPEndPoint)objProbe.LocalEndpoint).Port;
            objProbe.Stop();
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            string strConfig = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(strConfig, File.ReadAllText(Path.Combine(strDir, "IxtaVelShell.exe.config")).Replace("127.0.0.1:8080", "127.0.0.1:" + iPort));
            // The new domain reads the copied file as its configuration, so ConfigurationManager
            // in the callback sees the moved endpoint.
            AppDomain objDomain = AppDomain.CreateDomain("shipped settings", null, new AppDomainSetup { ApplicationBase = strDir, ConfigurationFile = strConfig });
            try
            {
                // DownloadSegmentAndLookUp runs inside the new domain and leaves the token in its
                // "TokenNo" data slot, read back here.
                objDomain.DoCallBack(DownloadSegmentAndLookUp);
                Assert.Equal(1594, objDomain.GetData("TokenNo"));
            }
            finally
            {
                AppDomain.Unload(objDomain);
                File.Delete(strConfig);
            }
        }

        /// <summary>
        /// Static so DoCallBack can run it in the other domain without an instance to carry across.
        /// </summary>
        static void DownloadSegmentAndLookUp()
        {
            ClientSection objClient = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            TradingServiceStandIn objStandIn = new TradingServiceStandIn(objClient.Endpoints[0].Address,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["TradingServiceStandIn.ScripFolder"]));
            objStandIn.Start();
            try
            {
                // An empty segment-1 list is stored first, so the symbol can resolve only through
                // the download.
                ISManager<List<string>>.StoreScripList("1-Segment.txt", new List<string>());
                ManualResetEvent objDone = new ManualResetEvent(false);
                ScripMaster objScripMaster = new ScripMaster { MappedMarketSegmentId = 1 };
                // The download-count event sets objDone; the wait allows 10 s and the look-up runs
                // whether or not it was set.
                objScripMaster.evtDownloadCounthandler += () => objDone.Set();
                objScripMaster.LoadScrips(objScripMaster.MarketSegmentId.ToString());
                objDone.WaitOne(10000);
                ScripManager objLookUp = new ScripManager { Exchange = "NSE", Instrument = "EQUITIES", Symbol = "INFY" };
                AppDomain.CurrentDomain.SetData("TokenNo", objLookUp.TokenNo);
            }
            finally
            {
                objStandIn.Stop();
            }
        }

        [Fact]
        public void GetValdDesc_UsesEachExchangesWording()
        {
            Assert.Equal("EOSESS", TradingMethods.GetValdDesc(C_S_EXCHID.BSECM_ID, 1));
            Assert.Equal("GTD", TradingMethods.GetValdDesc(C_S_EXCHID.DFM_ID, 2));
            // A code the exchange has no wording for yields an empty string.
            Assert.Equal(string.Empty, TradingMethods.GetValdDesc(C_S_EXCHID.ADX_ID, 13));
            Assert.Equal("FOK", TradingMethods.GetValdDesc(C_S_EXCHID.DGCX_ID, 6));
            // The same code 6 reads FOK on DGCX but FillOrKill on MCXEQ.
            Assert.Equal("FillOrKill", TradingMethods.GetValdDesc(C_S_EXCHID.MCXEQ_ID, 6));
            Assert.Equal("AT BEST", TradingMethods.GetFillDesc(C_S_EXCHID.DFM_ID, 12));
        }

        [Fact]
        public void GetOrderType_KeepsCallAuctionOnlyOnNseCash()
        {
            Assert.Equal("CA", TradingMethods.GetOrderType((int)C_S_ORDTYPE.CA, C_S_EXCHID.NSECM_ID));
            Assert.Equal("RL", TradingMethods.GetOrderType((int)C_S_ORDTYPE.CA, C_S_EXCHID.BSECM_ID));
            // This overload goes from text to type: price 0.0 on EQUITIES gives RL_MKT, price 10.0
            // on AUCBI gives BACK_WITH_OB.
            Assert.Equal((int)C_S_ORDTYPE.RL_MKT, TradingMethods.GetOrderType("RL", 0.0, "EQUITIES", "M", "0", false));
            Assert.Equal((int)C_S_ORDTYPE.BACK_WITH_OB, TradingMethods.GetOrderType("RL", 10.0, "AUCBI", "M", "0", false));
        }

        // Job: a recommendation opens the order entry with the scrip fetched by segment and token
        // from the downloaded scrip master; the module's Scrip comes back filled.
        [Fact]
        public void ScripMasterGetScripDetails_BuildsTheModulesScripFromTheStoredRow()
        {
            ISManager<List<string>>.StoreScripList("13-Segment.txt", new List<string>
            {
                "4711|USDINR|CE|8250000|1577923200|XX|OPTCUR|USD INR|1000|25|10000|",
            });
            object objResult = null;
            // GetScripDetails hands its result to the callback, here before the call returns.
            new ScripMaster().GetScripDetails(13, "4711", x => { objResult = x; });
            IxtaVel.Trading.Scrip objScrip = Assert.IsType<IxtaVel.Trading.Scrip>(objResult);
            Assert.Equal(13, objScrip.ScripDet.MktSegId);
            Assert.Equal("4711", objScrip.ScripDet.Token);
            Assert.Equal("USDINR", objScrip.Symbol);
            Assert.Equal("10000", objScrip.DecimalLocator);

            // The sentinel shows the callback did run and passed null, rather than not running at
            // all.
            objResult = "unset";
            new ScripMaster().GetScripDetails(13, "9999", x => { objResult = x; });
            Assert.Null(objResult);
        }
    }
}
