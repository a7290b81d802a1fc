using System;
using System.Collections.Generic;
using System.Text;
using IxtaVel.Common;
using IxtaVel.UI;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Builds the requests and reads the replies of the binary channel (SBSBinaryComm), one
    /// message at a time, before compression and framing. Numbers are little-endian, as
    /// SBSBinaryComm reads the function code. A message starts with a 9-byte header: bytes 0-6
    /// are not read by the client (zero in a request), bytes 7-8 hold the Int16 function code.
    /// A request carries the text channel's fields (WCFParser) as UTF-8 after the header, with the
    /// text message code as function code. A reply carries a scrip as Int16 segment and Int32
    /// token, then Int32 values; prices are in units of the scrip's decimal locator.
    /// </summary>
    public class SBSBinaryParser
    {
        private const int intHeaderSize = 9;
        private const int intFunctionCodeOffset = 7;

        public SBSBinaryParser()
        {
        }

        #region Requests

        private byte[] CreateMessage(short shtFunctionCode, byte[] baBody)
        {
            byte[] baMessage = new byte[intHeaderSize + baBody.Length];
            Buffer.BlockCopy(BitConverter.GetBytes(shtFunctionCode), 0, baMessage, intFunctionCodeOffset, 2);
            Buffer.BlockCopy(baBody, 0, baMessage, intHeaderSize, baBody.Length);
            return baMessage;
        }

        private byte[] CreateMessage(short shtFunctionCode, string strBody)
        {
            return CreateMessage(shtFunctionCode, Encoding.UTF8.GetBytes(strBody));
        }

        public byte[] CreateLoginRequest()
        {
            return CreateMessage(255, string.Empty);
        }

        /// <summary>
        /// One message holds the whole batch: "4=token|", "1=segment$7=token|" for each scrip,
        /// "230=operation|" and "5015=template".
        /// </summary>
        public List<byte[]> CreateTouchLineRequest(int intOperationType, List<ScripKey> lstScrip)
        {
            StringBuilder sbRequest = new StringBuilder();
            sbRequest.Append("4=" + User.OCToken + "|");
            foreach (ScripKey sk in lstScrip)
            {
                sbRequest.Append("1=" + sk.MktSegId);
                sbRequest.Append("$");
                sbRequest.Append("7=" + sk.Token);
                sbRequest.Append("|");
            }
            sbRequest.Append("230=" + intOperationType + "|");
            sbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            List<byte[]> lstRequests = new List<byte[]>();
            lstRequests.Add(CreateMessage(206, sbRequest.ToString()));
            return lstRequests;
        }

        public byte[] CreateBestFiveRequest(BestFiveRequest objBestFiveRequest)
        {
            StringBuilder sbRequest = new StringBuilder();
            sbRequest.Append("4=" + User.OCToken + "|");
            sbRequest.Append("7=" + objBestFiveRequest.Scrip.ScripDet.Token + "|");
            sbRequest.Append("1=" + objBestFiveRequest.Scrip.ScripDet.MapMktSegId + "|");
            sbRequest.Append("230=" + objBestFiveRequest.OperationType + "|");
            sbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
            return CreateMessage(127, sbRequest.ToString());
        }

        /// <summary>
        /// The text channel's index details request (OCParser): the token and template, no field of
        /// its own.
        /// </summary>
        public byte[] CreateIndexDetailsRequest(IndexDetailRequest objIndexDetailRequest)
        {
            // Code chosen (none given), as the text channel's: 1003, after the index info's 1002.
            return CreateMessage(1003, "4=" + User.OCToken + "|5015=" + User.SITemplateId);
        }

        /// <summary>
        /// Asked with the code of the reply it wants: 30038 by volume (BroadcastReqType "1"),
        /// 30041 by value.
        /// </summary>
        public byte[] CreateMostActiveRequest(MostActiveRequest objMostActiveRequest)
        {
            return CreateMessage((short)(objMostActiveRequest.BroadcastReqType == "1" ? 30038 : 30041),
                CreateListRequestBody(objMostActiveRequest.SegmentId, objMostActiveRequest.MarketType, objMostActiveRequest.NoOfRecords,
                    objMostActiveRequest.MinValue, objMostActiveRequest.MaxValue, objMostActiveRequest.Series));
        }

        /// <summary>
        /// Asked with the code of the reply it wants: 30074 gainers (BroadcastReqType "1"), 30077
        /// losers.
        /// </summary>
        public byte[] CreateTopGainerRequest(TopGainerRequest objTopGainerRequest)
        {
            return CreateMessage((short)(objTopGainerRequest.BroadcastReqType == "1" ? 30074 : 30077),
                CreateListRequestBody(objTopGainerRequest.SegmentId, objTopGainerRequest.MarketType, objTopGainerRequest.NoOfRecords,
                    objTopGainerRequest.MinValue, objTopGainerRequest.MaxValue, objTopGainerRequest.Series));
        }

        /// <summary>
        /// Int16 segment, Int16 market type, Int16 record count, Int64 minimum, Int64 maximum, then
        /// the series as UTF-8.
        /// </summary>
        private byte[] CreateListRequestBody(string strSegmentId, short shtMarketType, string strNoOfRecords, string strMinValue, string strMaxValue, string strSeries)
        {
            byte[] baSeries = Encoding.UTF8.GetBytes(strSeries ?? string.Empty);
            byte[] baBody = new byte[22 + baSeries.Length];
            Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt16(strSegmentId)), 0, baBody, 0, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(shtMarketType), 0, baBody, 2, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt16(strNoOfRecords)), 0, baBody, 4, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt64(strMinValue)), 0, baBody, 6, 8);
            Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt64(strMaxValue)), 0, baBody, 14, 8);
            Buffer.BlockCopy(baSeries, 0, baBody, 22, baSeries.Length);
            return baBody;
        }

        #endregion

        #region Replies

        private ScripKey ReadScripKey(byte[] byteData, int intOffset)
        {
            ScripKey sk = new ScripKey();
            sk.MktSegId = BitConverter.ToInt16(byteData, intOffset);
            sk.Token = BitConverter.ToInt32(byteData, intOffset + 2).ToString();
            return sk;
        }

        private int ReadValue(byte[] byteData, int intIndex)
        {
            return BitConverter.ToInt32(byteData, intHeaderSize + 6 + intIndex * 4);
        }

        private decimal ReadPrice(byte[] byteData, int intIndex, int intDecimalLocator)
        {
            return (decimal)ReadValue(byteData, intIndex) / (intDecimalLocator > 0 ? intDecimalLocator : 1);
        }

        /// <summary>
        /// Touchline (31037): scrip, then LTP, LTQ, BuyQty, BuyPrice, SellQty, SellPrice,
        /// ClosePrice, OpenPrice, HighPrice, LowPrice, Volume, ATP, TotalBuyQty, TotalSellQty,
        /// LifeTimeHigh, LifeTimeLow. Fills the stored quote of the scrip; a scrip nobody asked for
        /// gives null.
        /// </summary>
        public MultiTouchLineResponse ProcessMultiTouchLineResponse(byte[] byteData)
        {
            return ReadTouchLine(byteData, false, 16);
        }

        /// <summary>
        /// The mini touchline (32516) holds the first seven values of the touchline.
        /// </summary>
        public MultiTouchLineResponse ProcessMiniMultiTouchLineResponse(byte[] byteData)
        {
            return ReadTouchLine(byteData, false, 7);
        }

        public MultiTouchLineResponse ProcessGlobalIndicesResponse(byte[] byteData)
        {
            return ReadTouchLine(byteData, true, 16);
        }

        public MultiTouchLineResponse ProcessGlobalContractResponse(byte[] byteData)
        {
            return ReadTouchLine(byteData, true, 16);
        }

        /// <summary>
        /// The dynamic codes (32500-32503) carry the touchline layout.
        /// </summary>
        public MultiTouchLineResponse ProcessMultiTouchLineResponse_Dynamic(byte[] byteData, int intFunctionCode)
        {
            return ReadTouchLine(byteData, false, 16);
        }

        public MultiTouchLineResponse ProcessMiniMultiTouchLineResponse_Dynamic(byte[] byteData)
        {
            return ReadTouchLine(byteData, false, 7);
        }

        private MultiTouchLineResponse ReadTouchLine(byte[] byteData, bool bIsGlobal, int intValueCount)
        {
            ScripKey sk = ReadScripKey(byteData, intHeaderSize);
            if (bIsGlobal)
                sk.IsGlobal = "1";
            MultiTouchLineResponse objResponse = ResponseStore.GetTouchLineResponseObject(sk);
            if (objResponse == null)
                return null;

            int intDec = objResponse.DecimalLocator;
            objResponse.Scrip = sk;
            objResponse.LTP = ReadPrice(byteData, 0, intDec);
            objResponse.LTQ = ReadValue(byteData, 1);
            objResponse.BuyQty = ReadValue(byteData, 2);
            objResponse.BuyPrice = ReadPrice(byteData, 3, intDec);
            objResponse.SellQty = ReadValue(byteData, 4);
            objResponse.SellPrice = ReadPrice(byteData, 5, intDec);
            objResponse.ClosePrice = ReadPrice(byteData, 6, intDec);
            if (intValueCount > 7)
            {
                objResponse.OpenPrice = ReadPrice(byteData, 7, intDec);
                objResponse.HighPrice = ReadPrice(byteData, 8, intDec);
                objResponse.LowPrice = ReadPrice(byteData, 9, intDec);
                objResponse.Volume = ReadValue(byteData, 10);
                objResponse.ATP = ReadPrice(byteData, 11, intDec);
                objResponse.TotalBuyQty = ReadValue(byteData, 12);
                objResponse.TotalSellQty = ReadValue(byteData, 13);
                objResponse.LifeTimeHigh = ReadPrice(byteData, 14, intDec);
                objResponse.LifeTimeLow = ReadPrice(byteData, 15, intDec);
            }
            SetNetChange(objResponse);
            return objResponse;
        }

        private void SetNetChange(MultiTouchLineResponse objResponse)
        {
            decimal decNetChange = objResponse.LTP - objResponse.ClosePrice;
            objResponse.NetChangeInRs = decNetChange.ToString();
            objResponse.PercNetChange = objResponse.ClosePrice != 0 ? Math.Round(decNetChange * 100 / objResponse.ClosePrice, 2) : 0;
        }

        /// <summary>
        /// Best five (31073-31075, 31094): scrip, then LTP, LTQ, Volume, OpenPrice, HighPrice,
        /// LowPrice, ClosePrice, ATP, TotalBuyQty, TotalSellQty, YearHighPrice, YearLowPrice, then
        /// five rows of Buyers, BQnty, BBid, Sellers, AskQnty, SAsk. Fills the stored depth of the
        /// scrip; a scrip nobody asked for gives null.
        /// </summary>
        public BestFiveResponse ProcessBestFiveResponse(byte[] byteData)
        {
            ScripKey sk = ReadScripKey(byteData, intHeaderSize);
            Scrip objScrip = new Scrip();
            objScrip.ScripDet.MktSegId = sk.MktSegId;
            objScrip.ScripDet.Token = sk.Token;
            BestFiveResponse objResponse = ResponseStore.GetBest5ResponseObject(objScrip, false);
            if (objResponse == null)
                return null;
            if (objResponse.Scrip == null)
                objResponse.Scrip = objScrip;

            objResponse.LTP = ReadValue(byteData, 0).ToString();
            objResponse.LTQ = ReadValue(byteData, 1).ToString();
            objResponse.Volume = ReadValue(byteData, 2).ToString();
            objResponse.OpenPrice = ReadValue(byteData, 3).ToString();
            objResponse.HighPrice = ReadValue(byteData, 4).ToString();
            objResponse.LowPrice = ReadValue(byteData, 5).ToString();
            objResponse.ClosePrice = ReadValue(byteData, 6).ToString();
            objResponse.ATP = ReadValue(byteData, 7).ToString();
            objResponse.TotalBuyQty = ReadValue(byteData, 8).ToString();
            objResponse.TotalSellQty = ReadValue(byteData, 9).ToString();
            objResponse.YearHighPrice = ReadValue(byteData, 10).ToString();
            objResponse.YearLowPrice = ReadValue(byteData, 11).ToString();

            List<B5Data> lstB5Data = new List<B5Data>();
            for (int i = 0; i < 5; i++)
            {
                int intRow = 12 + i * 6;
                B5Data objB5Data = new B5Data();
                objB5Data.Buyers = ReadValue(byteData, intRow).ToString();
                objB5Data.BQnty = ReadValue(byteData, intRow + 1).ToString();
                objB5Data.BBid = TradingMethods.GetPreciseValue(ReadValue(byteData, intRow + 2).ToString(), sk.MktSegId, objResponse.DecimalLocator);
                objB5Data.Sellers = ReadValue(byteData, intRow + 3).ToString();
                objB5Data.AskQnty = ReadValue(byteData, intRow + 4).ToString();
                objB5Data.SAsk = TradingMethods.GetPreciseValue(ReadValue(byteData, intRow + 5).ToString(), sk.MktSegId, objResponse.DecimalLocator);
                lstB5Data.Add(objB5Data);
            }
            objResponse.BestFiveData = lstB5Data;
            return objResponse;
        }

        /// <summary>
        /// The dynamic codes (32504-32507) carry the best-five layout.
        /// </summary>
        public BestFiveResponse ProcessBestFiveResponse_Dynamic(byte[] byteData, int intFunctionCode)
        {
            return ProcessBestFiveResponse(byteData);
        }

        /// <summary>
        /// The market-watch row of a depth reply: its quote and the best buy and sell of the first
        /// row, in the stored quote of the scrip; null when market watch did not ask for it.
        /// </summary>
        public MultiTouchLineResponse ProcessBestFiveResponseForMW(BestFiveResponse objBestFiveResponse)
        {
            ScripKey sk = new ScripKey();
            sk.MktSegId = objBestFiveResponse.Scrip.ScripDet.MktSegId;
            sk.Token = objBestFiveResponse.Scrip.ScripDet.Token;
            MultiTouchLineResponse objResponse = ResponseStore.GetTouchLineResponseObject(sk);
            if (objResponse == null)
                return null;

            B5Data objBest = objBestFiveResponse.BestFiveData[0];
            objResponse.Scrip = sk;
            objResponse.LTP = Convert.ToDecimal(objBestFiveResponse.LTP);
            objResponse.LTQ = Convert.ToInt32(objBestFiveResponse.LTQ);
            objResponse.BuyQty = Convert.ToInt32(objBest.BQnty);
            objResponse.BuyPrice = Convert.ToDecimal(objBest.BBid);
            objResponse.SellQty = Convert.ToInt32(objBest.AskQnty);
            objResponse.SellPrice = Convert.ToDecimal(objBest.SAsk);
            objResponse.ClosePrice = Convert.ToDecimal(objBestFiveResponse.ClosePrice);
            objResponse.OpenPrice = Convert.ToDecimal(objBestFiveResponse.OpenPrice);
            objResponse.HighPrice = Convert.ToDecimal(objBestFiveResponse.HighPrice);
            objResponse.LowPrice = Convert.ToDecimal(objBestFiveResponse.LowPrice);
            objResponse.Volume = Convert.ToInt32(objBestFiveResponse.Volume);
            objResponse.ATP = Convert.ToDecimal(objBestFiveResponse.ATP);
            objResponse.TotalBuyQty = Convert.ToDouble(objBestFiveResponse.TotalBuyQty);
            objResponse.TotalSellQty = Convert.ToInt32(objBestFiveResponse.TotalSellQty);
            SetNetChange(objResponse);
            return objResponse;
        }

        /// <summary>
        /// The logon reply (31250) is acknowledged from the stored user details, as WCFParser
        /// does, on the channel it came in on.
        /// </summary>
        public OnlineResponse ProcessLogonResponse(byte[] byteData, string strChannelId)
        {
            ChannelLogonResponse objResponse = new ChannelLogonResponse();
            objResponse.LoginChannel = strChannelId;
            objResponse.MsgCode = "64";
            objResponse.MsgData = TradingMethods.FormLoginMessage(User.LastLoginTime, User.LastLoginIP, User.LastLoginMAC,
                User.PwdExpiryDays.ToString());
            objResponse.MsgTime = string.Empty;
            objResponse.MsgCategory = "ACK";
            objResponse.OrderSide = "LOGIN";
            return objResponse;
        }

        /// <summary>
        /// Most active (30038 by volume, Mode 1; 30041 by value, Mode 2): Int16 segment, Int16
        /// market type, Int16 count, then per record the scrip, Int64 volume, Int64 value and Int32
        /// traded price. Values stay as sent; the screen formats them with the decimal locators it
        /// fetches.
        /// </summary>
        public MostActiveResponse ProcessMostActiveResponse(byte[] byteData, bool bIsByVolume)
        {
            MostActiveResponse objResponse = new MostActiveResponse();
            objResponse.SegmentId = BitConverter.ToInt16(byteData, intHeaderSize).ToString();
            objResponse.MarketType = BitConverter.ToInt16(byteData, intHeaderSize + 2);
            int intCount = BitConverter.ToInt16(byteData, intHeaderSize + 4);
            objResponse.NoOfRecords = intCount.ToString();
            objResponse.Mode = (short)(bIsByVolume ? 1 : 2);
            objResponse.MostActiveData = new List<MostActiveScrip>();

            int intOffset = intHeaderSize + 6;
            for (int i = 0; i < intCount; i++)
            {
                MostActiveScrip objScrip = new MostActiveScrip();
                objScrip.ScripDetail = ReadScrip(byteData, intOffset);
                objScrip.Volume = BitConverter.ToInt64(byteData, intOffset + 6).ToString();
                objScrip.Value = BitConverter.ToInt64(byteData, intOffset + 14).ToString();
                objScrip.TradedPrice = BitConverter.ToInt32(byteData, intOffset + 22).ToString();
                objResponse.MostActiveData.Add(objScrip);
                intOffset += 26;
            }
            return objResponse;
        }

        /// <summary>
        /// Top gainers (30074, ResponseType "1") and losers (30077, "2"): Int16 segment, Int16
        /// market type, Int16 count, then per record the scrip, Int32 previous close, Int32 traded
        /// price and Int32 percent change in hundredths.
        /// </summary>
        public TopGainerResponse ProcessTopGainerResponse(byte[] byteData, bool bIsGainer)
        {
            TopGainerResponse objResponse = new TopGainerResponse();
            objResponse.SegmentId = BitConverter.ToInt16(byteData, intHeaderSize).ToString();
            objResponse.MarketType = BitConverter.ToInt16(byteData, intHeaderSize + 2);
            int intCount = BitConverter.ToInt16(byteData, intHeaderSize + 4);
            objResponse.NoOfRecords = intCount.ToString();
            objResponse.ResponseType = bIsGainer ? "1" : "2";
            objResponse.TopGainerData = new List<TopGainerScrip>();

            int intOffset = intHeaderSize + 6;
            for (int i = 0; i < intCount; i++)
            {
                TopGainerScrip objScrip = new TopGainerScrip();
                objScrip.ScripDetail = ReadScrip(byteData, intOffset);
                objScrip.PrevClosePrice = BitConverter.ToInt32(byteData, intOffset + 6).ToString();
                objScrip.TradedPrice = BitConverter.ToInt32(byteData, intOffset + 10).ToString();
                objScrip.PercentChanged = (BitConverter.ToInt32(byteData, intOffset + 14) / 100m).ToString("0.00");
                objResponse.TopGainerData.Add(objScrip);
                intOffset += 18;
            }
            return objResponse;
        }

        /// <summary>
        /// Market status (31251, code chosen, none given): Int16 count, then per segment Int16
        /// segment, Int16 normal market state, Int16 AMO flag and Int16 extended market flag. Gives
        /// each segment's label (TradingMethods.GetMSDesc) by segment id, as ReturnMktStatusList
        /// reads it.
        /// </summary>
        public Dictionary<string, string> ProcessMktStatusResponse(byte[] byteData)
        {
            Dictionary<string, string> dictMktStatus = new Dictionary<string, string>();
            int intCount = BitConverter.ToInt16(byteData, intHeaderSize);
            for (int i = 0; i < intCount; i++)
            {
                int intOffset = intHeaderSize + 2 + i * 8;
                int intSegmentId = BitConverter.ToInt16(byteData, intOffset);
                dictMktStatus[intSegmentId.ToString()] = TradingMethods.GetMSDesc(BitConverter.ToInt16(byteData, intOffset + 2).ToString(),
                    BitConverter.ToInt16(byteData, intOffset + 4).ToString(), BitConverter.ToInt16(byteData, intOffset + 6).ToString(), intSegmentId);
            }
            return dictMktStatus;
        }

        /// <summary>
        /// Auction status (31252, code chosen): Int16 count, then per session Int16 segment, Int16
        /// session type, Int16 session number and Int16 state, labelled as the market status is.
        /// </summary>
        public List<AuctionStatusResponse> ProcessAuctionStatusResponse(byte[] byteData)
        {
            List<AuctionStatusResponse> lstStatus = new List<AuctionStatusResponse>();
            int intCount = BitConverter.ToInt16(byteData, intHeaderSize);
            for (int i = 0; i < intCount; i++)
            {
                int intOffset = intHeaderSize + 2 + i * 8;
                int intSegmentId = BitConverter.ToInt16(byteData, intOffset);
                AuctionStatusResponse objStatus = new AuctionStatusResponse();
                objStatus.MktSegID = intSegmentId.ToString();
                objStatus.ExchName = TradingMethods.GetExchangeName(intSegmentId);
                objStatus.SessionType = BitConverter.ToInt16(byteData, intOffset + 2).ToString();
                objStatus.SessionNumber = BitConverter.ToInt16(byteData, intOffset + 4).ToString();
                objStatus.Status = TradingMethods.GetMSDesc(BitConverter.ToInt16(byteData, intOffset + 6).ToString(), "0", "0", intSegmentId);
                lstStatus.Add(objStatus);
            }
            return lstStatus;
        }

        /// <summary>
        /// Trade ticker (31038, code chosen): scrip, then LTP, LTQ, BuyPrice, SellPrice, ATP,
        /// Volume, the trade time in seconds after midnight, the side (1 buy, 2 sell) and the
        /// decimal locator of the prices, then the symbol as UTF-8.
        /// </summary>
        public TradeTickerResponse ProcessTradeTickerResponse(byte[] byteData)
        {
            TradeTickerResponse objResponse = new TradeTickerResponse();
            objResponse.Scrip = ReadScripKey(byteData, intHeaderSize);
            objResponse.Exchange = TradingMethods.GetExchangeName(objResponse.Scrip.MktSegId);
            int intDec = ReadValue(byteData, 8);
            objResponse.DecimalLocator = intDec;
            objResponse.LTP = ReadPrice(byteData, 0, intDec);
            objResponse.LTQ = ReadValue(byteData, 1);
            objResponse.BuyPrice = ReadPrice(byteData, 2, intDec);
            objResponse.SellPrice = ReadPrice(byteData, 3, intDec);
            objResponse.ATP = ReadPrice(byteData, 4, intDec);
            objResponse.Volume = ReadValue(byteData, 5);
            objResponse.LUT = TimeSpan.FromSeconds(ReadValue(byteData, 6)).ToString();
            objResponse.BuySell = ReadValue(byteData, 7) == 1 ? "B" : "S";
            int intSymbolOffset = intHeaderSize + 6 + 9 * 4;
            objResponse.Symbol = Encoding.UTF8.GetString(byteData, intSymbolOffset, byteData.Length - intSymbolOffset);
            return objResponse;
        }

        /// <summary>
        /// Exchange statistics (31253, code chosen): Int16 segment, Int32 total trades, Int64
        /// traded value, Int64 traded volume, then Int32 companies traded, advanced, declined and
        /// unchanged. The exchange is named from the segment, as the request names it.
        /// </summary>
        public ExchnageStatisticsResponse ProcessExchStatisticsResponse(byte[] byteData)
        {
            ExchnageStatisticsResponse objResponse = new ExchnageStatisticsResponse();
            objResponse.Exchange = TradingMethods.GetExchangeName(BitConverter.ToInt16(byteData, intHeaderSize));
            objResponse.TotalTrades = BitConverter.ToInt32(byteData, intHeaderSize + 2).ToString();
            objResponse.TradesValue = BitConverter.ToInt64(byteData, intHeaderSize + 6).ToString();
            objResponse.TradesVolume = BitConverter.ToInt64(byteData, intHeaderSize + 14).ToString();
            objResponse.CompaniesTraded = BitConverter.ToInt32(byteData, intHeaderSize + 22).ToString();
            objResponse.Advance = BitConverter.ToInt32(byteData, intHeaderSize + 26).ToString();
            objResponse.Declined = BitConverter.ToInt32(byteData, intHeaderSize + 30).ToString();
            objResponse.Unchanged = BitConverter.ToInt32(byteData, intHeaderSize + 34).ToString();
            return objResponse;
        }

        private Scrip ReadScrip(byte[] byteData, int intOffset)
        {
            ScripKey sk = ReadScripKey(byteData, intOffset);
            Scrip objScrip = new Scrip();
            objScrip.ScripDet.MktSegId = sk.MktSegId;
            objScrip.ScripDet.Token = sk.Token;
            return objScrip;
        }

        #endregion
    }
}
