namespace IxtaVel.Common
{
    /// <summary>Texts shared by the screens: product types, exchange names, separators.</summary>
    public static class Constants
    {
        public const char C_PIPE = '|';

        public const string C_S_PRODUCTTYPE_MARGIN_TEXT = "MARGIN";
        public const string C_S_PRODUCTTYPE_INTRADAY_TEXT = "INTRADAY";
        public const string C_S_PRODUCTTYPE_DELIVERY_TEXT = "DELIVERY";
        public const string C_S_PRODUCTTYPE_CARRYFORWARD_TEXT = "CARRYFORWARD";
        public const string C_S_PRODUCTTYPE_OFS_TEXT = "OFS";
        public const string C_S_PRODUCTTYPE_MTF_TEXT = "MTF";
        public const string C_S_PRODUCTTYPE_MP_TEXT = "MP";
        public const string C_S_PRODUCTTYPE_PTST_TEXT = "PTST";
        public const string C_S_PRODUCTTYPE_AMO_MARGIN_TEXT = "AMO MARGIN";
        public const string C_S_PRODUCTTYPE_AMO_INTRADAY_TEXT = "AMO INTRADAY";
        public const string C_S_PRODUCTTYPE_AMO_DELIVERY_TEXT = "AMO DELIVERY";
        public const string C_S_PRODUCTTYPE_AMO_CARRYFORWARD_TEXT = "AMO CARRYFORWARD";
        public const string BRACKET_ORDER_TEXT = "BO";

        public const string C_S_EXCHNAME_NSE = "NSE";
        public const string C_S_EXCHNAME_BSE = "BSE";
        public const string C_S_EXCHNAME_MCX = "MCX";
        public const string C_S_EXCHNAME_NCDEX = "NCDEX";
        public const string C_S_EXCHNAME_NSEL = "NSEL";
        public const string C_S_EXCHNAME_MCXSX = "MCXSX";
        public const string C_S_EXCHNAME_DSE = "DSE";
        public const string C_S_EXCHNAME_NMCE = "NMCE";
        public const string C_S_EXCHNAME_NSECDS = "NSECDS";
        public const string C_S_EXCHNAME_BSECDS = "BSECDS";
        public const string C_S_EXCHNAME_UCX = "UCX";
        public const string C_S_EXCHNAME_DGCX = "DGCX";
        public const string C_S_EXCHNAME_BFX = "BFX";
        public const string C_S_EXCHNAME_NSEOTS = "NSEOTS";
        public const string C_S_EXCHNAME_DFM = "DFM";
        public const string C_S_EXCHNAME_ADX = "ADX";

        public static string C_S_GBOT_EXCHANGE_TEXT = "GBOT";
        public const string C_S_GBOT_FUTURES_DESC = "GBOT FUTURES";
    }

    /// <summary>
    /// Field ids of the "id=value|" requests and positions in the "|" separated profile reply of
    /// the options chain; the ids are those the other requests write as literals (1 segment,
    /// 7 token, 31 symbol, 67 user id, 397 user code, 5015 template id).
    /// </summary>
    public class CommonConstants
    {
        public enum QTInputs
        {
            MarketSegmentId = 1,
            Token = 7,
            Instrument = 30,
            Symbol = 31,
            ExpiryDate = 33,
            StrikePriceFrom = 34,
            StrikePriceTo = 36,
            UserID = 67,
            UserCode = 397,
            SItemplateID = 5015,
        }

        public enum ProfileResponse
        {
            Col1 = 0,
            Isdefbaskettemp = 1,
            Bskt2 = 2,
            SortColumnOn = 3,
            ColumnFreezeTill = 4,
            Def_Swaps7 = 5,
            Scripdetails = 6,
            UnderLyingMarketSegID = 7,
        }
    }

    /// <summary>
    /// Field ids of the scrip-detail request built by ScripInfo; the same tags the order entry
    /// reply carries (Order.PopulateOrderEntry reads 31, 32, 7, 33, 34, 35, 399).
    /// </summary>
    public enum EnumPlaceOrderFieldIndex
    {
        MarketSegmentID = 1,
        Token = 7,
        Symbol = 31,
        Series = 32,
        ExpiryDate = 33,
        StrikePrice = 34,
        OptionType = 35,
        DecimalLocator = 399,
        SITemplateID = 5015,
    }

    /// <summary>Field ids of the symbol search request.</summary>
    public enum MessageFields
    {
        MktSegId = 1,
        Instrument = 30,
        Symbol = 31,
        Filler = 5015,
    }

    /// <summary>
    /// The common library's exchange codes. The module's IxtaVel.Trading.Exchange derives from
    /// it, so its callers' Exchange.Type.ExchangeSegments resolves to the nested enum; the values
    /// are the exchange segment ids that FilterSlideUserControl compares with.
    /// </summary>
    public class ExchangeBase
    {
        public static class Type
        {
            public enum ExchangeSegments
            {
                NSE_CM = 1,
                FO = 2,
                SLBM = 3,
                EQUITY_DERIVATIVE = 4,
                MCX = 5,
                MCX_COM = 6,
                NCDEX = 7,
                NCDEX_COM = 8,
                NSL = 9,
                NSL_COM = 10,
                MCXSX_CURR = 11,
                MCXSX_SP = 12,
                CURRENCY = 13,
                CURRENCY_FO = 14,
                NSL_EQ = 15,
                MCXSX = 16,
                MSE = 17,
                NMCE = 18,
                UCX = 19,
                UCX_CUR = 20,
                NSX = 21,
                FO_CUR = 22,
                DEBT_CUR = 23,
                MCXSX_SPCM = 24,
                SOX = 25,
                CFD = 26,
                BSX = 27,
                NMCE_FUTURES = 28,
                NECS = 29,
                CFD_COM = 30,
                DFM = 31,
                ADX = 32,
                COL = 34,
                DELIVERYFOCOLLATERAL = 35,
                MCX_SPOT = 36,
                NCDEX_SPOT = 37,
            }
        }
    }
}

namespace IxtaVel.UI
{
    /// <summary>Field ids of the alert-log requests (the same ids the other requests use).</summary>
    public static class MessageFlags
    {
        public const int UserId = 67;
        public const int GroupId = 396;
        public const int UserCode = 397;
        public const int SITemplateId = 5015;
    }
}

namespace IxtaVel.Common.Contracts
{
    /// <summary>Segment codes of the most-active-securities request, per exchange and instrument.</summary>
    public enum ExchangeSpecificSegments
    {
        EQ = 1,
        FO = 2,
        BSECM = 3,
        BSEFO = 4,
        MCXFO = 5,
        MCXSX = 6,
        NCDEXFO = 7,
        NCDEXSX = 8,
        LMECASHTMNT = 9,
        LMEWAREHSMNT = 10,
        USE = 11,
        USEEQUITIES = 12,
        USEFUTURES = 13,
        USECURRENCY = 14,
        ICEXFO = 15,
        MUTUALFUND = 16,
        NCFE = 17,
        NCFCM = 18,
        SME = 19,
        CLE2 = 20,
        CMLME = 21,
        CMSE = 22,
        CMX = 23,
        LMEWAREHSNPF = 24,
        MCXFCM = 25,
        NPF = 26,
    }

    public enum HiddenFields
    {
        SITemplateId = 5015,
    }

    /// <summary>Ticks on the UI thread every Interval while enabled.</summary>
    public class Timer : System.Windows.Threading.DispatcherTimer
    {
    }
}
