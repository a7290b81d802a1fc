/*
 * Fixed codes and texts of the trading screens: exchange segment ids, allowed-exchange bit codes,
 * exchange ids, instrument kinds, order types, validities, and request and host message kinds. The
 * int constants and the enums are compared as plain numbers, and the sets overlap in value, so a
 * number only has a meaning together with the set it came from. The string constants carry the
 * texts, and some of them differ from the names of the matching enum members.
 */
namespace IxtaVelTrading
{
    /// <summary>
    /// Exchange market-segment codes. The plain, SPL_INT and INT values are the segment ids the
    /// exchanges send; UNIQUE and SEG_UNIQUE are the single-bit codes of the user's allowed
    /// exchanges (User.ExchangeAllowed is keyed by them), as TradingMethods.ScripDescriptions.cs
    /// and BulkOrderEntry list them per exchange.
    /// </summary>
    public static class C_S_EXCHMKTSEG
    {
        /// <summary>
        /// Lies below every segment id (1 and up) and every bit code (8 and up), so it matches no
        /// segment in either set.
        /// </summary>
        public const int INVALID_VALUE = -1;

        /// <summary>
        /// Segment ids are ordinals, not bits: NSECM 1 and NSEFO 2 OR-ed together give 3, which is
        /// BSECM, so they must not be combined.
        /// </summary>
        public const int NSECM_VALUE = 1;
        public const int NSEFO_VALUE = 2;
        public const int BSECM_VALUE = 3;
        public const int BSEFO_VALUE = 4;
        public const int MCXFO_VALUE = 5;
        public const int MCXEQ_VALUE = 6;
        public const int NCDEXFO_VALUE = 7;
        public const int NCDEXAGRIFO_VALUE = 8;
        public const int NSEL_VALUE = 9;
        /// <summary>
        /// Each SPL_INT id is its segment's plain id plus one (NSEL 9 and 10, BSECD 38 and 39);
        /// exactly these eight segments also have a SEG_UNIQUE code.
        /// </summary>
        public const int NSEL_SPL_INT_VALUE = 10;
        public const int MCXCDS_VALUE = 11;
        public const int MCXCDS_SPL_INT_VALUE = 12;
        public const int NSECD_VALUE = 13;
        public const int NSECD_SPL_INT_VALUE = 14;
        public const int MCXSX_EQ_VALUE = 15;
        public const int MCXOS_EQ_VALUE = 16;
        public const int DSE_VALUE = 17;
        public const int NMCE_CORE_VALUE = 18;
        public const int UCX_VALUE = 19;
        public const int UCX_SPL_INT_VALUE = 20;
        public const int DGCX_VALUE = 21;
        public const int DGCX_SPL_INT_VALUE = 22;
        public const int BFX_VALUE = 25;
        public const int BFX_SPL_INT_VALUE = 26;
        public const int GBOT_INT_VALUE = 27;
        public const int GBOT_SPL_INT_VALUE = 28;
        public const int DFM_VALUE = 31;
        public const int ADX_VALUE = 32;
        public const int NSEOTS_VALUE = 33;
        public const int BSECD_VALUE = 38;
        public const int BSECD_SPL_INT_VALUE = 39;

        /// <summary>
        /// Each UNIQUE code is a different power of two, from 8 (2^3) up to NSEOTS 536870912
        /// (2^29), so codes can be OR-ed into one int and tested with &amp;. Some of them equal
        /// segment ids: 8 is also NCDEXAGRIFO_VALUE, 16 is MCXOS_EQ_VALUE and 32 is ADX_VALUE.
        /// </summary>
        public const int BSECM_UNIQUE_VALUE = 8;
        public const int MCXFO_UNIQUE_VALUE = 16;
        public const int MCXEQ_UNIQUE_VALUE = 32;
        public const int NCDEXFO_UNIQUE_VALUE = 64;
        public const int NCDEXAGRIFO_UNIQUE_VALUE = 128;
        public const int NSEL_UNIQUE_VALUE = 256;
        /// <summary>
        /// Each SEG_UNIQUE code is its UNIQUE code plus one, the same bit with bit 0 set. For
        /// example, 257 &amp; NSEL_UNIQUE_VALUE gives 256, so a bit test matches both codes while
        /// == tells them apart; bit 0 on its own belongs to no exchange.
        /// </summary>
        public const int NSEL_SEG_UNIQUE_VALUE = 257;
        public const int MCXSX_EQ_UNIQUE_VALUE = 512;
        public const int MCXCDS_UNIQUE_VALUE = 1024;
        public const int MCXCDS_SEG_UNIQUE_VALUE = 1025;
        /// <summary>
        /// CommonMethods.ReturnFormattedUseValue picks four decimals when a mapped segment id
        /// equals the NSECD, MCXCDS or BSECD code of either kind.
        /// </summary>
        public const int NSECD_UNIQUE_VALUE = 2048;
        public const int NSECD_SEG_UNIQUE_VALUE = 2049;
        public const int MCXOS_EQ_UNIQUE_VALUE = 4096;
        public const int DSE_UNIQUE_VALUE = 8192;
        public const int NMCE_CORE_UNIQUE_VALUE = 16384;
        public const int UCX_UNIQUE_VALUE = 32768;
        public const int UCX_SEG_UNIQUE_VALUE = 32769;
        public const int DGCX_UNIQUE_VALUE = 65536;
        public const int DGCX_SEG_UNIQUE_VALUE = 65537;
        public const int BFX_UNIQUE_VALUE = 262144;
        public const int BFX_SEG_UNIQUE_VALUE = 262145;
        public const int DFM_UNIQUE_VALUE = 524288;
        public const int ADX_UNIQUE_VALUE = 1048576;
        public const int GBOT_UNIQUE_VALUE = 2097152;
        public const int GBOT_SEG_UNIQUE_VALUE = 2097153;
        public const int BSECD_UNIQUE_VALUE = 268435456;
        public const int BSECD_SEG_UNIQUE_VALUE = 268435457;
        public const int NSEOTS_UNIQUE_VALUE = 536870912;
    }

    /// <summary>
    /// Exchange ids: the segment id of each exchange's main segment (GetScripDesc compares a
    /// segment id with them directly).
    /// </summary>
    public static class C_S_EXCHID
    {
        /// <summary>
        /// Each id copies a C_S_EXCHMKTSEG segment id, so exchange ids and segment ids compare with
        /// ==. Because they are const, the values are compiled into each assembly that uses them,
        /// and such an assembly must be rebuilt after a change.
        /// </summary>
        public const int NSECM_ID = C_S_EXCHMKTSEG.NSECM_VALUE;
        public const int BSECM_ID = C_S_EXCHMKTSEG.BSECM_VALUE;
        public const int BSEFO_ID = C_S_EXCHMKTSEG.BSEFO_VALUE;
        public const int MCXEQ_ID = C_S_EXCHMKTSEG.MCXFO_VALUE;
        public const int NCDEXFO_ID = C_S_EXCHMKTSEG.NCDEXFO_VALUE;
        public const int NSEL_ID = C_S_EXCHMKTSEG.NSEL_VALUE;
        public const int MCXCDS_ID = C_S_EXCHMKTSEG.MCXCDS_VALUE;
        public const int NSECD_ID = C_S_EXCHMKTSEG.NSECD_VALUE;
        public const int MCXSX_EQ_ID = C_S_EXCHMKTSEG.MCXSX_EQ_VALUE;
        public const int MCXOS_EQ_ID = C_S_EXCHMKTSEG.MCXOS_EQ_VALUE;
        public const int DSE_ID = C_S_EXCHMKTSEG.DSE_VALUE;
        public const int NMCE_ID = C_S_EXCHMKTSEG.NMCE_CORE_VALUE;
        public const int UCX_ID = C_S_EXCHMKTSEG.UCX_VALUE;
        public const int DGCX_ID = C_S_EXCHMKTSEG.DGCX_VALUE;
        public const int BFX_ID = C_S_EXCHMKTSEG.BFX_VALUE;
        public const int GBOT_ID = C_S_EXCHMKTSEG.GBOT_INT_VALUE;
        public const int DFM_ID = C_S_EXCHMKTSEG.DFM_VALUE;
        public const int ADX_ID = C_S_EXCHMKTSEG.ADX_VALUE;
        public const int NSEOTS_ID = C_S_EXCHMKTSEG.NSEOTS_VALUE;
        public const int BSECD_ID = C_S_EXCHMKTSEG.BSECD_VALUE;
    }

    /// <summary>
    /// The kinds run 0 to 20 without gaps, and each member name equals its C_S_INSTRUMNETS_NAME
    /// text, so FUTSTK.ToString() gives "FUTSTK". EQUITIES, which is 0, is also the value of an
    /// unset field.
    /// </summary>
    public enum C_S_INSTRUMENTS
    {
        EQUITIES = 0,
        FUTIDX = 1,
        FUTSTK = 2,
        OPTIDX = 3,
        OPTSTK = 4,
        FUTIVX = 5,
        FUTCOM = 6,
        COMDTY = 7,
        COM = 8,
        SPTCOM = 9,
        FUTCUR = 10,
        FUTINT = 11,
        OPTCUR = 12,
        CUR = 13,
        AUCBI = 14,
        AUCSO = 15,
        AUCTBI = 16,
        AUCTSO = 17,
        OPTCOM = 18,
        COMCFD = 19,
        CURCFD = 20,
    }

    /// <summary>Instrument names as shown and sent; AUC and OPT are the name prefixes.</summary>
    public static class C_S_INSTRUMNETS_NAME
    {
        public const string EQUITIES = "EQUITIES";
        public const string FUTURES = "FUTURES";
        public const string OPTIONS = "OPTIONS";
        public const string FUTIDX = "FUTIDX";
        public const string FUTSTK = "FUTSTK";
        public const string FUTIVX = "FUTIVX";
        public const string OPTIDX = "OPTIDX";
        public const string OPTSTK = "OPTSTK";
        public const string FUTCOM = "FUTCOM";
        public const string OPTCOM = "OPTCOM";
        public const string COMDTY = "COMDTY";
        public const string SPOT = "SPOT";
        public const string COM = "COM";
        public const string SPTCOM = "SPTCOM";
        public const string FUTCUR = "FUTCUR";
        public const string FUTINT = "FUTINT";
        public const string OPTCUR = "OPTCUR";
        public const string CUR = "CUR";
        public const string AUCBI = "AUCBI";
        public const string AUCSO = "AUCSO";
        public const string AUCTBI = "AUCTBI";
        public const string AUCTSO = "AUCTSO";
        public const string COMCFD = "COMCFD";
        public const string CURCFD = "CURCFD";
        /// <summary>
        /// AUC starts the four auction texts and OPT starts the four option texts, so a prefix test
        /// groups them; COM used as a prefix would also catch COMDTY and COMCFD.
        /// </summary>
        public const string AUC = "AUC";
        public const string OPT = "OPT";
    }

    /// <summary>
    /// Only the first five order types have a text in C_S_ORDTYPE_STRING.
    /// </summary>
    public enum C_S_ORDTYPE
    {
        RL = 1,
        RL_MKT = 2,
        SL = 3,
        SL_MKT = 4,
        CA = 5,
        SLI = 6,
        BACK_WITH_OB = 7,
        BACK_WITHOUT_OB = 8,
        LIMIT_FILL_OR_KILL = 9,
        MARKET_FILL_OR_KILL = 10,
    }

    /// <summary>Order-type texts, as the order screens show them ("RL MKT", "SL MKT").</summary>
    public static class C_S_ORDTYPE_STRING
    {
        public const string RL = "RL";
        /// <summary>
        /// This text has a space, not an underscore: C_S_ORDTYPE.RL_MKT.ToString() gives "RL_MKT",
        /// not this text, and the same holds for SL MKT.
        /// </summary>
        public const string RL_MKT = "RL MKT";
        public const string SL = "SL";
        public const string SL_MKT = "SL MKT";
        public const string CA = "CA";
    }

    /// <summary>Validity codes, the numbers TradingMethods.GetValidityValue sends for each text.</summary>
    public enum C_S_ORDER_VALIDITY
    {
        ORDER_VALIDITY_DAY = 1,
        ORDER_VALIDITY_GTD = 2,
        /// <summary>
        /// DAY_DATE shares 2 with ORDER_VALIDITY_GTD, and ORDER_VALIDITY_FOK shares 6 with
        /// ORDER_VALIDITY_FILL_KILL. Equal values compare equal, and ToString of 2 or 6 may print
        /// either name, so compare numbers, not names.
        /// </summary>
        DAY_DATE = 2,
        ORDER_VALIDITY_GTC = 3,
        ORDER_VALIDITY_IOC = 4,
        ORDER_VALIDITY_EOS = 5,
        ORDER_VALIDITY_FILL_KILL = 6,
        ORDER_VALIDITY_FOK = 6,
        ORDER_VALIDITY_GTT = 7,
        ORDER_VALIDITY_FAK = 8,
        ORDER_VALIDITY_AON = 11,
        ORDER_VALIDITY_AT_BEST = 12,
    }

    /// <summary>
    /// DFM reuses 1, 3 and 7 for DAY, GTC and GTT, as C_S_ORDER_VALIDITY does. Its other numbers,
    /// 9, 10 and 13 to 15, appear in no member there, so no number means two things across the two
    /// sets.
    /// </summary>
    public enum C_S_DFM_ORDER_VALIDITY
    {
        DAY = 1,
        GTC = 3,
        GTT = 7,
        GTM = 9,
        GTW = 10,
        ATO = 13,
        ATC = 14,
        AC = 15,
    }

    /// <summary>
    /// DAY, IOC, EOS and FOK keep the numbers they have in C_S_ORDER_VALIDITY.
    /// </summary>
    public enum C_S_NSEOTS_ORDER_VALIDITY
    {
        DAY = 1,
        IOC = 4,
        EOS = 5,
        FOK = 6,
    }

    public static class C_S_ORDER_VALIDITY_NSECM
    {
        public const string DAY = "DAY";
        public const string GTD = "GTD";
        public const string GTC = "GTC";
        public const string IOC = "IOC";
    }

    public static class C_S_ORDER_VALIDITY_NSEFO
    {
        public const string DAY = "DAY";
        public const string GTD = "GTD";
        public const string GTC = "GTC";
        public const string IOC = "IOC";
    }

    public static class C_S_ORDER_VALIDITY_NCDEX
    {
        public const string DAY = "DAY";
        public const string GTD = "GTD";
        public const string GTC = "GTC";
        public const string IOC = "IOC";
    }

    public static class C_S_ORDER_VALIDITY_BSECM
    {
        /// <summary>
        /// BSECM has its own texts and no DAY; of the other exchanges' texts, only IOC is shared.
        /// </summary>
        public const string EOSESS = "EOSESS";
        public const string EOTODY = "EOTODY";
        public const string EOSTLM = "EOSTLM";
        public const string IOC = "IOC";
    }

    public static class C_S_ORDER_VALIDITY_MCXFO
    {
        public const string DAY = "DAY";
        public const string GTD = "GTD";
        public const string GTC = "GTC";
        public const string IOC = "IOC";
        public const string EOS = "EOS";
        /// <summary>
        /// This text is the mixed-case "FillOrKill", which NSEOTS uses too, while DGCX and the DFM
        /// fill texts use "FOK"; a case-sensitive exact comparison treats these as different texts.
        /// </summary>
        public const string FillOrKill = "FillOrKill";
        public const string GTT = "GTT";
    }

    public static class C_S_ORDER_VALIDITY_DGCX
    {
        public const string FOK = "FOK";
    }

    public static class C_S_ORDER_VALIDITY_DFM
    {
        public const string DAY = "DAY";
        public const string GTC = "GTC";
        public const string GTD = "GTD";
        public const string GTT = "GTT";
        public const string GTM = "GTM";
        public const string GTW = "GTW";
    }

    public static class C_S_ORDER_VALIDITY_NSEOTS
    {
        public const string DAY = "DAY";
        public const string IOC = "IOC";
        public const string EOS = "EOS";
        public const string FillOrKill = "FillOrKill";
    }

    public static class C_S_FLLORDER_VALIDITY_DFM
    {
        public const string AON = "AON";
        public const string FOK = "FOK";
        public const string FAK = "FAK";
        public const string AT_BEST = "AT BEST";
    }

    /// <summary>
    /// 0 is not a member, so an unset field of this type holds no request kind.
    /// </summary>
    public enum C_S_ORDR_REQUEST_TYPE
    {
        ORDER_REQUEST_TYPE_NEW = 1,
        ORDER_REQUEST_TYPE_MODIFY = 2,
        ORDER_REQUEST_TYPE_CANCEL = 3,
    }

    /// <summary>
    /// An enum variable can still hold any other int cast to it, and Enum.IsDefined returns false
    /// for those.
    /// </summary>
    public enum C_S_HOST_MESSAGE_TYPE
    {
        HOST_ORDER_ACK_MESSAGE = 1,
    }
}
