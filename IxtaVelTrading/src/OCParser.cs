/*
 * Turns request objects into '|'-separated tag=value text messages for one channel, and leaves the
 * header and the final length step to a subclass. Most public Create methods follow one path:
 * CreateRequestMessageHeader with a fixed or chosen code, then the session token from User.OCToken
 * in tag 4, then the request's fields through AppendField, AppendListFields or AppendLeg, and
 * finally CloseRequest. CloseRequest adds User.SITemplateId as the last field, passes the builder
 * to CalculateMessageLength and logs what comes back. The keep-alive skips everything but the
 * header and the length step, and the smart order puts its own SESSION value in tag 4 instead of
 * the token. MultiLegOERequest carries up to three legs plus order-level fields for the multi-leg
 * builder, which sends only the legs that have a non-empty token.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IxtaVel.Common;
using IxtaVelTrading;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Builds the text messages of a channel: "tag=value" fields joined by '|', headed by the
    /// message code in tag 64. Comm sends what these return.
    /// </summary>
    public abstract partial class OCParser
    {
        /// <summary>
        /// Every Create method in this class starts from the builder this returns and appends to
        /// it, so the subclass decides the header text that carries the given message code.
        /// </summary>
        protected abstract StringBuilder CreateRequestMessageHeader(string strMessageCode);

        /// <summary>
        /// Receives the finished builder, after the template field for most requests and the bare
        /// header for the keep-alive. The string it returns is exactly what each Create method
        /// returns and, except for the keep-alive, what gets logged.
        /// </summary>
        protected abstract string CalculateMessageLength(StringBuilder sbRequest);

        /// <summary>
        /// These request builders have no shared body here, so each subclass writes its own, unlike
        /// the virtual ones below, which subclasses may override.
        /// </summary>
        public abstract string CreateLoginRequest();

        public abstract string CreateTouchLineRequest(int intOperationType, List<ScripKey> lstTLRequest);

        public abstract string CreateMoreIndicesInfoRequest(int OperationType, List<ScripKey> lstScripList);

        public abstract string CreateIndexInfoRequest(IndexInfoRequest objIndexInfoRequest);

        public abstract string CreateBestFiveRequest(BestFiveRequest objBestFiveRequest);

        // The requests below share the channel's framing: "4=" OC token first, "5015=" template
        // last. Fields take the tags the code gives (EnumPlaceOrderFieldIndex, MessageFields, 1
        // segment, 7 token, 47 lot, 48 tick, 200 exchange, 230 operation, 368 product type); a
        // field no code gives a tag goes by its property name. A leg or scrip joins its fields
        // with '$', as the touchline does.

        protected const string strTradeTickerCode = "207";
        /// <summary>
        /// Each code is used only in the header of its own Create method, so changing a value here
        /// changes only the code that the one matching request carries.
        /// </summary>
        protected const string strIndexDetailsCode = "1003";
        protected const string strOrderEntryCode = "122";
        protected const string strPositionConversionCode = "260";
        protected const string strSmartOrderCode = "256";
        protected const string strMultiLegOECode = "257";
        protected const string strExchStatisticsCode = "258";
        protected const string strKeepAliveCode = "259";
        protected const string strMarketStatusCode = "263";
        protected const string strAuctionStatusCode = "264";

        /// <summary>
        /// Tags are given either as ints (enum casts or literals) or as plain strings, and both
        /// become text through string concatenation. For example, AppendField(sb, 230, 1) appends
        /// "230=1|". A null value concatenates as empty text, giving "tag=|".
        /// </summary>
        private static void AppendField(StringBuilder sbRequest, object objTag, object objValue)
        {
            // A number not entered (NaN, as the ticket keeps it) goes as an empty value.
            if (objValue is double && double.IsNaN((double)objValue))
                objValue = string.Empty;
            // Every field ends with '|', so the next field, or the template id in CloseRequest,
            // follows directly.
            sbRequest.Append(objTag + "=" + objValue + "|");
        }

        /// <summary>
        /// Must be called last. The template field is appended with no trailing '|', which leaves
        /// it as the final field before the length step.
        /// </summary>
        private string CloseRequest(StringBuilder sbRequest, string strLogFile)
        {
            // The template id comes from the shared User state, not from the request object, so
            // every request closed here carries the same template for the session.
            sbRequest.Append((int)EnumPlaceOrderFieldIndex.SITemplateID + "=" + User.SITemplateId);
            string strRequest = CalculateMessageLength(sbRequest);
            // The log file name is the one each caller passes, so each request type writes to its
            // own log.
            LogManager.WriteLog(strRequest, strFileName: strLogFile);
            return strRequest;
        }

        /// <summary>
        /// New 1, modify 2, cancel 3, as the order reply reads it (TradingMethods.GetRequestType).
        /// </summary>
        private static int GetRequestType(bool bModifyFlag, bool bCancelFlag)
        {
            // Cancel is checked before modify, so a request with both flags set goes as a cancel.
            // With neither flag set, it goes as new.
            if (bCancelFlag)
                return (int)C_S_ORDR_REQUEST_TYPE.ORDER_REQUEST_TYPE_CANCEL;
            if (bModifyFlag)
                return (int)C_S_ORDR_REQUEST_TYPE.ORDER_REQUEST_TYPE_MODIFY;
            return (int)C_S_ORDR_REQUEST_TYPE.ORDER_REQUEST_TYPE_NEW;
        }

        /// <summary>
        /// The header is followed by the token, then one '|' field per scrip, then the operation in
        /// 230. For two scrips with segment/token pairs 1/22 and 2/35, the scrip part reads
        /// "1=1$7=22|1=2$7=35|". An empty list sends only the token and the operation.
        /// </summary>
        public virtual string CreateTradeTickerRequest(int intOperationType, List<ScripKey> lstScripList)
        {
            // Code chosen (none given): 207, after the touchline's 206, whose form it takes.
            StringBuilder sbRequest = CreateRequestMessageHeader(strTradeTickerCode);
            AppendField(sbRequest, 4, User.OCToken);
            // The scrip pairs are written directly rather than through AppendField, because each
            // pair joins its two subfields with '$' inside a single '|' field.
            foreach (ScripKey sk in lstScripList)
                sbRequest.Append("1=" + sk.MktSegId + "$7=" + sk.Token + "|");
            AppendField(sbRequest, 230, intOperationType);
            return CloseRequest(sbRequest, "TradeTicker");
        }

        /// <summary>
        /// Only the token and the template are sent. The request object's contents are not read.
        /// </summary>
        public virtual string CreateIndexDetailsRequest(IndexDetailRequest objIndexDetailRequest)
        {
            // Code chosen (none given): 1003, after the index info's 1002; the request has no field.
            StringBuilder sbRequest = CreateRequestMessageHeader(strIndexDetailsCode);
            AppendField(sbRequest, 4, User.OCToken);
            return CloseRequest(sbRequest, "IndexInfo");
        }

        /// <summary>
        /// Asked with the code of the reply it wants: 30038 by volume (BroadcastReqType "1"),
        /// 30041 by value, as SBSBinaryParser asks.
        /// </summary>
        public virtual string CreateMostActiveRequest(MostActiveRequest objMostActiveRequest)
        {
            // Only the exact string "1" selects 30038. Any other value, including null or empty,
            // asks for 30041.
            StringBuilder sbRequest = CreateRequestMessageHeader(objMostActiveRequest.BroadcastReqType == "1" ? "30038" : "30041");
            // The shared list fields also supply the token field, so this method appends nothing
            // itself before closing.
            AppendListFields(sbRequest, objMostActiveRequest.SegmentId, objMostActiveRequest.Series, objMostActiveRequest.MarketType,
                objMostActiveRequest.NoOfRecords, objMostActiveRequest.MinValue, objMostActiveRequest.MaxValue);
            return CloseRequest(sbRequest, "MostActive");
        }

        /// <summary>
        /// Asked with the code of the reply it wants: 30074 gainers (BroadcastReqType "1"), 30077
        /// losers.
        /// </summary>
        public virtual string CreateTopGainerRequest(TopGainerRequest objTopGainerRequest)
        {
            // As with most active, only "1" selects 30074, and every other value, null included,
            // selects 30077.
            StringBuilder sbRequest = CreateRequestMessageHeader(objTopGainerRequest.BroadcastReqType == "1" ? "30074" : "30077");
            AppendListFields(sbRequest, objTopGainerRequest.SegmentId, objTopGainerRequest.Series, objTopGainerRequest.MarketType,
                objTopGainerRequest.NoOfRecords, objTopGainerRequest.MinValue, objTopGainerRequest.MaxValue);
            return CloseRequest(sbRequest, "TopGainer");
        }

        /// <summary>
        /// Shared by the most-active and top-gainer builders, so both send the same fields in the
        /// same order. MarketType is a short and goes in as its number. The other values are
        /// strings and go in as given, with null becoming empty text.
        /// </summary>
        private static void AppendListFields(StringBuilder sbRequest, string strSegmentId, string strSeries, short shtMarketType, string strNoOfRecords, string strMinValue, string strMaxValue)
        {
            // The token is written here rather than by the callers, so these two requests keep the
            // token-first framing through this helper alone.
            AppendField(sbRequest, 4, User.OCToken);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.MarketSegmentID, strSegmentId);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Series, strSeries);
            AppendField(sbRequest, "MarketType", shtMarketType);
            AppendField(sbRequest, "NoOfRecords", strNoOfRecords);
            AppendField(sbRequest, "MinValue", strMinValue);
            AppendField(sbRequest, "MaxValue", strMaxValue);
        }

        /// <summary>
        /// Fields are sent in a fixed order: token, request type, exchange, instrument identity,
        /// then the order's own values, then the template in CloseRequest. Any double property
        /// holding NaN goes as an empty value through AppendField.
        /// </summary>
        public virtual string CreateOrderEntryRequest(OrderEntryRequest objOrderEntryRequest)
        {
            // Code chosen (none given): 122, the code of the order reply (TradingMethods.FormReqType).
            StringBuilder sbRequest = CreateRequestMessageHeader(strOrderEntryCode);
            AppendField(sbRequest, 4, User.OCToken);
            // RequestType is derived rather than read: with CancelFlag true it is cancel whatever
            // ModifyFlag holds, then modify, otherwise new.
            AppendField(sbRequest, "RequestType", GetRequestType(objOrderEntryRequest.ModifyFlag, objOrderEntryRequest.CancelFlag));
            AppendField(sbRequest, 200, objOrderEntryRequest.Exchange);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.MarketSegmentID, objOrderEntryRequest.MarketSegID);
            AppendField(sbRequest, "MapMktSegID", objOrderEntryRequest.MapMktSegID);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Token, objOrderEntryRequest.TokenNo);
            AppendField(sbRequest, (int)MessageFields.Instrument, objOrderEntryRequest.Instrument);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Symbol, objOrderEntryRequest.Symbol);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Series, objOrderEntryRequest.Series);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.ExpiryDate, objOrderEntryRequest.ExpiryDate);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.StrikePrice, objOrderEntryRequest.StrikePrice);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.OptionType, objOrderEntryRequest.OptionType);
            // Lot and tick use the literal tags 47 and 48 from the channel's framing instead of
            // enum values. The same tags appear inside each multi-leg leg.
            AppendField(sbRequest, 47, objOrderEntryRequest.MarketLot);
            AppendField(sbRequest, 48, objOrderEntryRequest.PriceTick);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.DecimalLocator, objOrderEntryRequest.DecimalLocator);
            // Product type uses the literal tag 368, the same tag used by the position conversion
            // and by each multi-leg leg.
            AppendField(sbRequest, 368, objOrderEntryRequest.ProductType);
            AppendField(sbRequest, "OrderSide", objOrderEntryRequest.OrderSide);
            AppendField(sbRequest, "OrderType", objOrderEntryRequest.OrderType);
            AppendField(sbRequest, "Quantity", objOrderEntryRequest.Quantity);
            AppendField(sbRequest, "Price", objOrderEntryRequest.Price);
            AppendField(sbRequest, "DiscQty", objOrderEntryRequest.DiscQty);
            AppendField(sbRequest, "TriggerPrice", objOrderEntryRequest.TriggerPrice);
            AppendField(sbRequest, "Validity", objOrderEntryRequest.Validity);
            AppendField(sbRequest, "Days", objOrderEntryRequest.Days);
            AppendField(sbRequest, "TimeField", objOrderEntryRequest.TimeField);
            AppendField(sbRequest, "ProtPerc", objOrderEntryRequest.ProtPerc);
            AppendField(sbRequest, "MPFirstLegPrice", objOrderEntryRequest.MPFirstLegPrice);
            AppendField(sbRequest, "MPBasePrice", objOrderEntryRequest.MPBasePrice);
            AppendField(sbRequest, "AMOID", objOrderEntryRequest.AMOID);
            AppendField(sbRequest, "ExchangeOrderNo", objOrderEntryRequest.ExchangeOrderNo);
            AppendField(sbRequest, "GatewayOrderNo", objOrderEntryRequest.GatewayOrderNo);
            AppendField(sbRequest, "OrderTime", objOrderEntryRequest.OrderTime);
            AppendField(sbRequest, "ParticipantID", objOrderEntryRequest.ParticipantID);
            AppendField(sbRequest, "ClientOrderNumber", objOrderEntryRequest.ClientOrderNumber);
            AppendField(sbRequest, "OrigQty", objOrderEntryRequest.OrigQty);
            AppendField(sbRequest, "SPOSType", objOrderEntryRequest.SPOSType);
            AppendField(sbRequest, "POSType", objOrderEntryRequest.POSType);
            AppendField(sbRequest, "COL", objOrderEntryRequest.COL);
            AppendField(sbRequest, "IsPrivateOrder", objOrderEntryRequest.IsPrivateOrder);
            AppendField(sbRequest, "IsNSEOTSCutOff", objOrderEntryRequest.IsNSEOTSCutOff);
            AppendField(sbRequest, "SelMargin", objOrderEntryRequest.SelMargin);
            AppendField(sbRequest, "FillType", objOrderEntryRequest.FillType);
            AppendField(sbRequest, "OldOrderType", objOrderEntryRequest.OldOrderType);
            AppendField(sbRequest, "OldValidity", objOrderEntryRequest.OldValidity);
            AppendField(sbRequest, "IsSpread", objOrderEntryRequest.IsSpread);
            return CloseRequest(sbRequest, "OrderEntry");
        }

        /// <summary>
        /// Short alias for the request, so the long list of fields below stays readable.
        /// </summary>
        public virtual string CreateSmartOrderRequest(SmartOrderRequest objSmartOrderRequest)
        {
            // Code chosen (none given): 256; the fields go by the request's own names, SESSION in 4.
            SmartOrderRequest o = objSmartOrderRequest;
            StringBuilder sbRequest = CreateRequestMessageHeader(strSmartOrderCode);
            // Tag 4 takes the request's SESSION value instead of User.OCToken, so the caller must
            // fill SESSION. Everything after it is keyed by the request's property names.
            AppendField(sbRequest, 4, o.SESSION);
            AppendField(sbRequest, "GSORID", o.GSORID);
            AppendField(sbRequest, "NSE_C", o.NSE_C);
            AppendField(sbRequest, "NSEToken", o.NSEToken);
            AppendField(sbRequest, "sNSEQty", o.sNSEQty);
            AppendField(sbRequest, "sNSEPrice", o.sNSEPrice);
            AppendField(sbRequest, "sNSELUT", o.sNSELUT);
            AppendField(sbRequest, "BSE_C", o.BSE_C);
            AppendField(sbRequest, "BSEToken", o.BSEToken);
            AppendField(sbRequest, "sBSEQty", o.sBSEQty);
            AppendField(sbRequest, "sBSEPrice", o.sBSEPrice);
            AppendField(sbRequest, "sBSELUT", o.sBSELUT);
            AppendField(sbRequest, "sDateTime", o.sDateTime);
            AppendField(sbRequest, "sOrderPrice", o.sOrderPrice);
            AppendField(sbRequest, "orderType", o.orderType);
            AppendField(sbRequest, "sSORUserPreference", o.sSORUserPreference);
            AppendField(sbRequest, "enteredQuantity", o.enteredQuantity);
            AppendField(sbRequest, "enteredWAP", o.enteredWAP);
            AppendField(sbRequest, "estQuantity", o.estQuantity);
            AppendField(sbRequest, "estPrice", o.estPrice);
            // The depth data goes in as a single value, formatted by string concatenation like
            // every other field.
            AppendField(sbRequest, "GDepthData", o.GDepthData);
            return CloseRequest(sbRequest, "SmartOrder");
        }

        /// <summary>
        /// One '|' field per leg that has a token (a two-leg order leaves the third empty), its
        /// fields joined by '$'; then the order's own fields.
        /// </summary>
        public virtual string CreateMultiLegOERequest(MultiLegOERequest objMultiLegOERequest)
        {
            // Code chosen (none given): 257.
            MultiLegOERequest o = objMultiLegOERequest;
            // The order-level prefix (token, request type, exchange) matches the single order
            // entry, so both requests start the same way.
            StringBuilder sbRequest = CreateRequestMessageHeader(strMultiLegOECode);
            AppendField(sbRequest, 4, User.OCToken);
            // The same cancel-before-modify rule as the order entry decides the request type for
            // the whole multi-leg order, not for each leg.
            AppendField(sbRequest, "RequestType", GetRequestType(o.ModifyFlag, o.CancelFlag));
            AppendField(sbRequest, 200, o.Exchange);
            // The legs are appended in the order 1, 2, 3, each as one '|' field. A leg whose token
            // is empty is skipped and leaves no placeholder, so with legs 1 and 3 filled, the
            // receiver sees two leg fields one after the other.
            AppendLeg(sbRequest, o.MarketSegID1, o.MapMktSegID1, o.TokenNo1, o.Instrument1, o.Symbol1, o.ExpiryDate1, o.StrikePrice1, o.OptionType1,
                o.MarketLot1, o.PriceTick1, o.DecimalLocator1, o.ProductType1, o.BuySell1, o.Quantity1, o.Price1, o.ExOrdNo1, o.IncrementLot1, o.IncrementPriceTick1);
            AppendLeg(sbRequest, o.MarketSegID2, o.MapMktSegID2, o.TokenNo2, o.Instrument2, o.Symbol2, o.ExpiryDate2, o.StrikePrice2, o.OptionType2,
                o.MarketLot2, o.PriceTick2, o.DecimalLocator2, o.ProductType2, o.BuySell2, o.Quantity2, o.Price2, o.ExOrdNo2, o.IncrementLot2, o.IncrementPriceTick2);
            AppendLeg(sbRequest, o.MarketSegID3, o.MapMktSegID3, o.TokenNo3, o.Instrument3, o.Symbol3, o.ExpiryDate3, o.StrikePrice3, o.OptionType3,
                o.MarketLot3, o.PriceTick3, o.DecimalLocator3, o.ProductType3, o.BuySell3, o.Quantity3, o.Price3, o.ExOrdNo3, o.IncrementLot3, o.IncrementPriceTick3);
            // The order-level fields follow the legs, so the leg fields always sit between the
            // exchange and OrderType.
            AppendField(sbRequest, "OrderType", o.OrderType);
            AppendField(sbRequest, "Validity", o.Validity);
            AppendField(sbRequest, "BookType", o.BookType);
            AppendField(sbRequest, "SpreadPrice1", o.SpreadPrice1);
            AppendField(sbRequest, "SpreadPrice2", o.SpreadPrice2);
            AppendField(sbRequest, "GatewayOrderNo", o.GatewayOrderNo);
            AppendField(sbRequest, "OrderTime", o.OrderTime);
            AppendField(sbRequest, "ParticipantID", o.ParticipantID);
            AppendField(sbRequest, "ClientOrderNumber", o.ClientOrderNumber);
            AppendField(sbRequest, "SPOSType", o.SPOSType);
            AppendField(sbRequest, "COL", o.COL);
            return CloseRequest(sbRequest, "MultiLegOrderEntry");
        }

        /// <summary>
        /// Writes one leg as a single '|' field whose subfields are joined by '$'. The first
        /// subfield has no leading '$', and the '|' is added only at the end. Unlike AppendField,
        /// the values go in exactly as they stand, with no NaN step.
        /// </summary>
        private static void AppendLeg(StringBuilder sbRequest, int intMarketSegID, int intMapMktSegID, string strTokenNo, string strInstrument, string strSymbol,
            string strExpiryDate, string strStrikePrice, string strOptionType, string strMarketLot, string strPriceTick, int intDecimalLocator, string strProductType,
            string strBuySell, double dblQuantity, double dblPrice, string strExOrdNo, int intIncrementLot, double dblIncrementPriceTick)
        {
            // A null or empty token means the leg is absent, so nothing at all is written for it,
            // not even the '|'.
            if (string.IsNullOrEmpty(strTokenNo))
                return;
            sbRequest.Append((int)EnumPlaceOrderFieldIndex.MarketSegmentID + "=" + intMarketSegID);
            sbRequest.Append("$MapMktSegID=" + intMapMktSegID);
            sbRequest.Append("$" + (int)EnumPlaceOrderFieldIndex.Token + "=" + strTokenNo);
            sbRequest.Append("$" + (int)MessageFields.Instrument + "=" + strInstrument);
            sbRequest.Append("$" + (int)EnumPlaceOrderFieldIndex.Symbol + "=" + strSymbol);
            sbRequest.Append("$" + (int)EnumPlaceOrderFieldIndex.ExpiryDate + "=" + strExpiryDate);
            sbRequest.Append("$" + (int)EnumPlaceOrderFieldIndex.StrikePrice + "=" + strStrikePrice);
            sbRequest.Append("$" + (int)EnumPlaceOrderFieldIndex.OptionType + "=" + strOptionType);
            sbRequest.Append("$47=" + strMarketLot);
            sbRequest.Append("$48=" + strPriceTick);
            sbRequest.Append("$" + (int)EnumPlaceOrderFieldIndex.DecimalLocator + "=" + intDecimalLocator);
            sbRequest.Append("$368=" + strProductType);
            sbRequest.Append("$BuySell=" + strBuySell);
            // Doubles become text through concatenation. For example, a quantity of 50 gives
            // "$Quantity=50" and a price of 101.5 gives "$Price=101.5".
            sbRequest.Append("$Quantity=" + dblQuantity);
            sbRequest.Append("$Price=" + dblPrice);
            sbRequest.Append("$ExOrdNo=" + strExOrdNo);
            sbRequest.Append("$IncrementLot=" + intIncrementLot);
            sbRequest.Append("$IncrementPriceTick=" + dblIncrementPriceTick);
            // Closes the leg field, so the next leg or the order's OrderType starts a new '|'
            // field.
            sbRequest.Append("|");
        }

        /// <summary>
        /// Sends the exchange in 200 and the operation in 230 after the token, using the same 230
        /// tag as the trade ticker's operation.
        /// </summary>
        public virtual string CreateExchStatisticsRequest(ExchnageStatisticsRequest objExchStatisticsRequest)
        {
            // Code chosen (none given): 258.
            StringBuilder sbRequest = CreateRequestMessageHeader(strExchStatisticsCode);
            AppendField(sbRequest, 4, User.OCToken);
            AppendField(sbRequest, 200, objExchStatisticsRequest.Exchange);
            AppendField(sbRequest, 230, objExchStatisticsRequest.OperationType);
            return CloseRequest(sbRequest, "ExchStatistics");
        }

        /// <summary>
        /// Only the token and template are sent. The request object is not read.
        /// </summary>
        public virtual string CreateMarketStatusRequest(MarketStatusRequest objMarketStatusRequest)
        {
            // Code chosen (none given): 263, after the more indices' 262; the request has no field.
            StringBuilder sbRequest = CreateRequestMessageHeader(strMarketStatusCode);
            AppendField(sbRequest, 4, User.OCToken);
            return CloseRequest(sbRequest, "MarketStatus");
        }

        /// <summary>
        /// Only the token and template are sent. The request object is not read.
        /// </summary>
        public virtual string CreateAuctionStatusRequest(AuctionStatusRequest objAuctionStatusRequest)
        {
            // Code chosen (none given): 264; the request has no field.
            StringBuilder sbRequest = CreateRequestMessageHeader(strAuctionStatusCode);
            AppendField(sbRequest, 4, User.OCToken);
            return CloseRequest(sbRequest, "AuctionStatus");
        }

        /// <summary>
        /// Does not go through CloseRequest, so the message has no token, no template and no log
        /// entry. It is only the header passed through the length step.
        /// </summary>
        public virtual string CreateKeepAliveRequest()
        {
            // Code chosen (none given): 259; like the login (255), the header alone.
            return CalculateMessageLength(CreateRequestMessageHeader(strKeepAliveCode));
        }

        /// <summary>
        /// Sends the position's identity and quantity with the product type in 368, followed by
        /// SourceProductType as a separate named field.
        /// </summary>
        public virtual string CreatePositionConversionRequest(PositionConversionRequest objPositionConversionRequest)
        {
            // Code chosen (none given): 260, the next after the keep-alive's; net position fields by their ids (1, 7, 31, 32, 368).
            StringBuilder sbRequest = CreateRequestMessageHeader(strPositionConversionCode);
            AppendField(sbRequest, 4, User.OCToken);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.MarketSegmentID, objPositionConversionRequest.MktSegID);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Token, objPositionConversionRequest.Token);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Symbol, objPositionConversionRequest.Symbol);
            AppendField(sbRequest, (int)EnumPlaceOrderFieldIndex.Series, objPositionConversionRequest.Series);
            AppendField(sbRequest, "BuySell", objPositionConversionRequest.BuySell);
            AppendField(sbRequest, "Quantity", objPositionConversionRequest.Quantity);
            AppendField(sbRequest, 368, objPositionConversionRequest.ProductType);
            AppendField(sbRequest, "SourceProductType", objPositionConversionRequest.SourceProductType);
            return CloseRequest(sbRequest, "PositionConversion");
        }
    }

    /// <summary>
    /// Holds up to three legs, each with its own group of numbered properties, plus order-level
    /// values, for CreateMultiLegOERequest. A leg with an empty TokenNo is left out of the message.
    /// </summary>
    public class MultiLegOERequest
    {
        #region All Property

        private string strExchange = string.Empty;
        /// <summary>
        /// These three strike fields are the only strings here with no initial value, so they start
        /// as null and go out as empty text when concatenated into a leg.
        /// </summary>
        private string dblStrikePrice1, dblStrikePrice2, dblStrikePrice3;
        private string strBuySell1 = string.Empty;
        private string strBuySell2 = string.Empty;
        private string strBuySell3 = string.Empty;
        private string strInstrument1 = string.Empty;
        private string strInstrument2 = string.Empty;
        private string strInstrument3 = string.Empty;
        private string strExpDate1 = string.Empty;
        private string strExpDate2 = string.Empty;
        private string strExpDate3 = string.Empty;
        private string strOptionType1 = string.Empty;
        private string strOptionType2 = string.Empty;
        private string strOptionType3 = string.Empty;
        private string strProductType1 = string.Empty;
        private string strProductType2 = string.Empty;
        private string strProductType3 = string.Empty;
        private string strExOrdNo1 = string.Empty;
        private string strExOrdNo2 = string.Empty;
        private string strExOrdNo3 = string.Empty;
        /// <summary>
        /// Quantities and prices start at 0, not NaN, and AppendLeg writes them as numbers in any
        /// case, so an unset leg value goes out as "0".
        /// </summary>
        private double dblQty1, dblPrice1, dblQty2, dblPrice2, dblQty3, dblPrice3;
        private string strOrderType = String.Empty;
        private string strValidity = string.Empty;
        private string strBookType = string.Empty;
        /// <summary>
        /// Both flags start false, which makes a new request the default through GetRequestType.
        /// </summary>
        private bool bModifyFlag, bCancelFlag;
        private string strSymbol1 = string.Empty;
        private string strSymbol2 = string.Empty;
        private string strSymbol3 = string.Empty;
        private string strOrderTime = string.Empty;
        private int intClientOrderNumber;
        private string strParticipantID = string.Empty;
        private string strGatewayOrderNo = string.Empty;
        private string strSPOSType = string.Empty;
        /// <summary>
        /// Each leg's decimal locator starts at 100 rather than 0, so a leg that never sets it
        /// still sends 100.
        /// </summary>
        private int intDecimalLocator1 = 100;
        private int intMapMktSegID1, intMarketSegID1, intIncrementLot1;
        private double dblIncrementPriceTick1;
        private string strMarketLot1 = string.Empty;
        private string strPriceTick1 = string.Empty;
        /// <summary>
        /// An empty token is the default, so each leg is left out of the message until its TokenNo
        /// is set.
        /// </summary>
        private string strTokenNo1 = string.Empty;
        private int intDecimalLocator2 = 100;
        private int intMapMktSegID2, intMarketSegID2, intIncrementLot2;
        private double dblIncrementPriceTick2;
        private string strMarketLot2 = string.Empty;
        private string strPriceTick2 = string.Empty;
        private string strTokenNo2 = string.Empty;
        private int intDecimalLocator3 = 100;
        private int intMapMktSegID3, intMarketSegID3, intIncrementLot3;
        private double dblIncrementPriceTick3;
        private string strMarketLot3 = string.Empty;
        private string strPriceTick3 = string.Empty;
        private string strTokenNo3 = string.Empty;
        private string strCOL = string.Empty;

        #endregion

        #region Public Properties
        /// <summary>
        /// The properties below are plain pass-throughs to the fields above, except the Symbol
        /// setters and the two auto-implemented spread prices.
        /// </summary>
        public int DecimalLocator1 { get { return intDecimalLocator1; } set { intDecimalLocator1 = value; } }
        public int MapMktSegID1 { get { return intMapMktSegID1; } set { intMapMktSegID1 = value; } }
        public int MarketSegID1 { get { return intMarketSegID1; } set { intMarketSegID1 = value; } }
        public string MarketLot1 { get { return strMarketLot1; } set { strMarketLot1 = value; } }
        public string PriceTick1 { get { return strPriceTick1; } set { strPriceTick1 = value; } }
        public string TokenNo1 { get { return strTokenNo1; } set { strTokenNo1 = value; } }
        public double Quantity1 { get { return dblQty1; } set { dblQty1 = value; } }
        public double Price1 { get { return dblPrice1; } set { dblPrice1 = value; } }
        public int IncrementLot1 { get { return intIncrementLot1; } set { intIncrementLot1 = value; } }
        public double IncrementPriceTick1 { get { return dblIncrementPriceTick1; } set { dblIncrementPriceTick1 = value; } }
        public int DecimalLocator2 { get { return intDecimalLocator2; } set { intDecimalLocator2 = value; } }
        public int MapMktSegID2 { get { return intMapMktSegID2; } set { intMapMktSegID2 = value; } }
        public int MarketSegID2 { get { return intMarketSegID2; } set { intMarketSegID2 = value; } }
        public string MarketLot2 { get { return strMarketLot2; } set { strMarketLot2 = value; } }
        public string PriceTick2 { get { return strPriceTick2; } set { strPriceTick2 = value; } }
        public string TokenNo2 { get { return strTokenNo2; } set { strTokenNo2 = value; } }
        public double Quantity2 { get { return dblQty2; } set { dblQty2 = value; } }
        public double Price2 { get { return dblPrice2; } set { dblPrice2 = value; } }
        public int IncrementLot2 { get { return intIncrementLot2; } set { intIncrementLot2 = value; } }
        public double IncrementPriceTick2 { get { return dblIncrementPriceTick2; } set { dblIncrementPriceTick2 = value; } }
         public int DecimalLocator3 { get { return intDecimalLocator3; } set { intDecimalLocator3 = value; } }
        public int MapMktSegID3 { get { return intMapMktSegID3; } set { intMapMktSegID3 = value; } }
        public int MarketSegID3 { get { return intMarketSegID3; } set { intMarketSegID3 = value; } }
        public string MarketLot3 { get { return strMarketLot3; } set { strMarketLot3 = value; } }
        public string PriceTick3 { get { return strPriceTick3; } set { strPriceTick3 = value; } }
        public string TokenNo3 { get { return strTokenNo3; } set { strTokenNo3 = value; } }
        public double Quantity3 { get { return dblQty3; } set { dblQty3 = value; } }
        public double Price3 { get { return dblPrice3; } set { dblPrice3 = value; } }
        public int IncrementLot3 { get { return intIncrementLot3; } set { intIncrementLot3 = value; } }
        public double IncrementPriceTick3 { get { return dblIncrementPriceTick3; } set { dblIncrementPriceTick3 = value; } }
        public string Exchange { get { return strExchange; } set { strExchange = value; } }
        public string BookType { get { return strBookType; } set { strBookType = value; } }
        public string OrderType { get { return strOrderType; } set { strOrderType = value; } }
        public string Validity { get { return strValidity; } set { strValidity = value; } }
        public string BuySell1 { get { return strBuySell1; } set { strBuySell1 = value; } }
        public string BuySell2 { get { return strBuySell2; } set { strBuySell2 = value; } }
        public string BuySell3 { get { return strBuySell3; } set { strBuySell3 = value; } }
        public string Instrument1 { get { return strInstrument1; } set { strInstrument1 = value; } }
        public string Instrument2 { get { return strInstrument2; } set { strInstrument2 = value; } }
        public string Instrument3 { get { return strInstrument3; } set { strInstrument3 = value; } }
        /// <summary>
        /// The Symbol setters store the value in upper case, so "abc" is stored and sent as "ABC".
        /// Setting null makes ToUpper throw.
        /// </summary>
        public string Symbol1 { get { return strSymbol1; } set { strSymbol1 = value.ToUpper(); } }
        public string Symbol2 { get { return strSymbol2; } set { strSymbol2 = value.ToUpper(); } }
        public string Symbol3 { get { return strSymbol3; } set { strSymbol3 = value.ToUpper(); } }
        public string ExpiryDate1 { get { return strExpDate1; } set { strExpDate1 = value; } }
        public string ExpiryDate2 { get { return strExpDate2; } set { strExpDate2 = value; } }
        public string ExpiryDate3 { get { return strExpDate3; } set { strExpDate3 = value; } }
        public string StrikePrice1 { get { return dblStrikePrice1; } set { dblStrikePrice1 = value; } }
        public string StrikePrice2 { get { return dblStrikePrice2; } set { dblStrikePrice2 = value; } }
        public string StrikePrice3 { get { return dblStrikePrice3; } set { dblStrikePrice3 = value; } }
        public string OptionType1 { get { return strOptionType1; } set { strOptionType1 = value; } }
        public string OptionType2 { get { return strOptionType2; } set { strOptionType2 = value; } }
        public string OptionType3 { get { return strOptionType3; } set { strOptionType3 = value; } }
        public string ProductType1 { get { return strProductType1; } set { strProductType1 = value; } }
        public string ProductType2 { get { return strProductType2; } set { strProductType2 = value; } }
        public string ProductType3 { get { return strProductType3; } set { strProductType3 = value; } }
        public string ExOrdNo1 { get { return strExOrdNo1; } set { strExOrdNo1 = value; } }
        public string ExOrdNo2 { get { return strExOrdNo2; } set { strExOrdNo2 = value; } }
        public string ExOrdNo3 { get { return strExOrdNo3; } set { strExOrdNo3 = value; } }
        public bool ModifyFlag { get { return bModifyFlag; } set { bModifyFlag = value; } }
        public bool CancelFlag { get { return bCancelFlag; } set { bCancelFlag = value; } }
        public string OrderTime { get { return strOrderTime; } set { strOrderTime = value; } }
        public string ParticipantID { get { return strParticipantID; } set { strParticipantID = value; } }
        public string GatewayOrderNo { get { return strGatewayOrderNo; } set { strGatewayOrderNo = value; } }
        /// <summary>
        /// The client order number is an int that starts at 0, so it is sent as "0" unless it is
        /// set.
        /// </summary>
        public int ClientOrderNumber { get { return intClientOrderNumber; } set { intClientOrderNumber = value; } }
        public string SPOSType { get { return strSPOSType; } set { strSPOSType = value; } }
        public string COL { get { return strCOL; } set { strCOL = value; } }
        /// <summary>
        /// The spread prices are auto-implemented, start at 0, and are the only order-level
        /// doubles. Unlike leg doubles, they go through AppendField, so a NaN here is sent as an
        /// empty value.
        /// </summary>
        public double SpreadPrice1 { get; set; }
        public double SpreadPrice2 { get; set; }
        #endregion
    }
}
