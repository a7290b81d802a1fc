/*
 * Translates between the numeric codes the trading layer uses and their display forms for market
 * segments, instruments, order types, validities and dates. GetMappedMarketSegmentId and
 * GetMarketSegmentID convert raw segment values to their unique counterparts and back.
 * GetExchangeInstruments looks up the allowed-segment dictionary by those unique keys to decide
 * which instruments an exchange offers. The order-type methods work in both directions: the two
 * int overloads produce display strings, while the string overload and GetOrderTypeValue turn
 * display strings back into codes. Date conversion counts seconds from the sBaselineDate string
 * held by the class, and every method is static and writes no shared state.
 */
using System;
using System.Collections.Generic;
using IxtaVel.Common;
using IxtaVel.API;
using IxtaVelTrading;

namespace IxtaVel.Trading
{
    public static partial class TradingMethods
    {
        /// <summary>
        /// Returns the unique segment value for a raw segment value, or INVALID_VALUE when the
        /// input matches no case. NSECM, NSEFO and BSEFO map to themselves, every other listed
        /// segment has its own unique counterpart, and special-interest (SPL_INT) segments map to
        /// their SEG_UNIQUE values. GetMarketSegmentID holds the reverse cases, so for each value
        /// listed here GetMarketSegmentID(GetMappedMarketSegmentId(x)) returns x. Adding a segment
        /// therefore means adding a case to both switches.
        /// </summary>
        public static int GetMappedMarketSegmentId (int iMarketSegmentId) {
            // The default case assigns the same INVALID_VALUE, so any input outside the listed
            // cases comes back as INVALID_VALUE either way.
            int iMapMktSegId = (int)C_S_EXCHMKTSEG.INVALID_VALUE;
            // The catch rethrows the same exception unchanged, so the try adds no handling of its
            // own.
            try {
                switch (iMarketSegmentId) {
                    case (int)C_S_EXCHMKTSEG.NSECM_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NSECM_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSEFO_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NSEFO_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.BSECM_VALUE:
                        // BSECM is the one cash segment whose result differs from its input,
                        // unlike NSECM above, so callers cannot assume cash segments keep their
                        // raw value after mapping.
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.BSECM_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.BSEFO_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.BSEFO_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXEQ_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.MCXEQ_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXFO_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.MCXFO_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NCDEXFO_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NCDEXFO_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NCDEXAGRIFO_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NCDEXAGRIFO_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSEL_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NSEL_UNIQUE_VALUE;
                        break;
                    // Each special-interest segment gets its own SEG_UNIQUE value, separate from
                    // the UNIQUE value of its base segment. The two stay apart after mapping and
                    // map back to different raw codes.
                    case (int)C_S_EXCHMKTSEG.NSEL_SPL_INT_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NSEL_SEG_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXCDS_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.MCXCDS_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXCDS_SPL_INT_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.MCXCDS_SEG_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSECD_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSECD_SPL_INT_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NSECD_SEG_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.BSECD_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.BSECD_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.BSECD_SPL_INT_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.BSECD_SEG_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXSX_EQ_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.MCXSX_EQ_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXOS_EQ_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.MCXOS_EQ_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NMCE_CORE_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.NMCE_CORE_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.DSE_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.DSE_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.UCX_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.UCX_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.UCX_SPL_INT_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.UCX_SEG_UNIQUE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.DGCX_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.DGCX_UNIQUE_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.DGCX_SPL_INT_VALUE:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.DGCX_SEG_UNIQUE_VALUE;
                            break;
                     case (int)C_S_EXCHMKTSEG.BFX_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.BFX_UNIQUE_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.BFX_SPL_INT_VALUE:
                    iMapMktSegId = (int)C_S_EXCHMKTSEG.BFX_SEG_UNIQUE_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.NSEOTS_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.NSEOTS_UNIQUE_VALUE;
                            break;
                        case (int)C_S_EXCHMKTSEG.DFM_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.DFM_UNIQUE_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.ADX_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.ADX_UNIQUE_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.GBOT_INT_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.GBOT_UNIQUE_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.GBOT_SPL_INT_VALUE:
                            iMapMktSegId = (int)C_S_EXCHMKTSEG.GBOT_SEG_UNIQUE_VALUE;
                            break;
                    default:
                        iMapMktSegId = (int)C_S_EXCHMKTSEG.INVALID_VALUE;
                        break;
                }

                return iMapMktSegId;        //Returning Mapped Market Segment ID
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Inverse of GetMappedMarketSegmentId: takes a unique segment value and returns the raw
        /// segment value, or INVALID_VALUE for anything not listed. Only the NSECM, NSEFO and BSEFO
        /// cases accept a raw value as input, because those segments map to themselves.
        /// </summary>
        public static int GetMarketSegmentID (int iMappedMarketSegmentId) {
            int iMktSegID = (int)C_S_EXCHMKTSEG.INVALID_VALUE;
            try {
                switch (iMappedMarketSegmentId) {
                    case (int)C_S_EXCHMKTSEG.NSECM_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NSECM_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSEFO_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NSEFO_VALUE;
                        break;
                    // BSECM_UNIQUE_VALUE is the form GetMappedMarketSegmentId produces for BSECM,
                    // so this case undoes that mapping.
                    case (int)C_S_EXCHMKTSEG.BSECM_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.BSECM_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.BSEFO_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.BSEFO_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXEQ_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.MCXEQ_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXFO_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.MCXFO_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NCDEXFO_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NCDEXFO_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NCDEXAGRIFO_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NCDEXAGRIFO_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSEL_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NSEL_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSEL_SEG_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NSEL_SPL_INT_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXCDS_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.MCXCDS_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXCDS_SEG_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.MCXCDS_SPL_INT_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NSECD_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NSECD_SEG_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NSECD_SPL_INT_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXSX_EQ_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.MCXSX_EQ_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.MCXOS_EQ_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.MCXOS_EQ_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.NMCE_CORE_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.NMCE_CORE_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.DSE_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.DSE_VALUE;
                        break;
                    // UCX_SEG_UNIQUE_VALUE, DGCX_SEG_UNIQUE_VALUE and BFX_SEG_UNIQUE_VALUE map back
                    // to their special-interest segment codes.
                    case (int)C_S_EXCHMKTSEG.UCX_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.UCX_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.UCX_SEG_UNIQUE_VALUE:
                        iMktSegID = (int)C_S_EXCHMKTSEG.UCX_SPL_INT_VALUE;
                        break;
                    case (int)C_S_EXCHMKTSEG.DGCX_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.DGCX_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.DGCX_SEG_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.DGCX_SPL_INT_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.BFX_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.BFX_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.BFX_SEG_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.BFX_SPL_INT_VALUE;
                            break;
                    // DFM, ADX, BSECD and NSEOTS appear here in a different order than in the
                    // forward map. A switch does not depend on case order, so the pairs still
                    // correspond one to one.
                    case (int)C_S_EXCHMKTSEG.DFM_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.DFM_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.ADX_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.ADX_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.BSECD_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.BSECD_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.BSECD_SEG_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.BSECD_SPL_INT_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.NSEOTS_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.NSEOTS_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.GBOT_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.GBOT_INT_VALUE;
                            break;
                    case (int)C_S_EXCHMKTSEG.GBOT_SEG_UNIQUE_VALUE:
                            iMktSegID = (int)C_S_EXCHMKTSEG.GBOT_SPL_INT_VALUE;
                            break;

                    // Raw values other than NSECM, NSEFO and BSEFO, and any unknown number, end
                    // here as INVALID_VALUE.
                    default:
                        iMktSegID = (int)C_S_EXCHMKTSEG.INVALID_VALUE;
                        break;
                }

                return iMktSegID;        //Returning Market Segment ID
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Builds the instrument code-to-name pairs offered for one exchange, keyed by the decimal
        /// string of the C_S_INSTRUMENTS value. strExchangeId is compared with the decimal string
        /// of a C_S_EXCHID id. Most branches add entries only when the matching unique-segment
        /// entry in dcExchAllowed is "ON", while some exchanges are gated by ConfigManager settings
        /// instead and some always add. An id matching no branch yields an empty dictionary, and
        /// any exception makes the method return null, so callers must handle both.
        /// </summary>
        public static Dictionary<string, string> GetExchangeInstruments(string strExchangeId, Dictionary<string, string> dcExchAllowed)
        {
            Dictionary<string, string> dcInstruments = new Dictionary<string, string>();
            try
            {
                // All sixteen lookups run before any branch, so dcExchAllowed must hold every one
                // of these keys even when the requested exchange needs none of them. A missing key
                // throws KeyNotFoundException, which the catch turns into a null result. The keys
                // are the decimal strings of the unique segment values, except NSECM, NSEFO and
                // BSEFO, whose unique and raw values are the same.
                string NSECM = dcExchAllowed[((int)C_S_EXCHMKTSEG.NSECM_VALUE).ToString()];
                string NSEFO = dcExchAllowed[((int)C_S_EXCHMKTSEG.NSEFO_VALUE).ToString()];
                string BSECM = dcExchAllowed[((int)C_S_EXCHMKTSEG.BSECM_UNIQUE_VALUE).ToString()];
                string BSEFO = dcExchAllowed[((int)C_S_EXCHMKTSEG.BSEFO_VALUE).ToString()];
                // MCXSXFO is read from the MCXOS_EQ unique key, and the MCXSX_EQ branch uses it to
                // enable futures and options.
                string MCXSXEQ = dcExchAllowed[((int)C_S_EXCHMKTSEG.MCXSX_EQ_UNIQUE_VALUE).ToString()];
                string MCXSXFO = dcExchAllowed[((int)C_S_EXCHMKTSEG.MCXOS_EQ_UNIQUE_VALUE).ToString()];
                string MCXCDS = dcExchAllowed[((int)C_S_EXCHMKTSEG.MCXCDS_UNIQUE_VALUE).ToString()];
                string NSECDS = dcExchAllowed[((int)C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE).ToString()];
                string BSECDS = dcExchAllowed[((int)C_S_EXCHMKTSEG.BSECD_UNIQUE_VALUE).ToString()];
                string UCX = dcExchAllowed[((int)C_S_EXCHMKTSEG.UCX_UNIQUE_VALUE).ToString()];
                string DGCX = dcExchAllowed[((int)C_S_EXCHMKTSEG.DGCX_UNIQUE_VALUE).ToString()];
                string BFX = dcExchAllowed[((int)C_S_EXCHMKTSEG.BFX_UNIQUE_VALUE).ToString()];
                string NSEOTS = dcExchAllowed[((int)C_S_EXCHMKTSEG.NSEOTS_UNIQUE_VALUE).ToString()];
                string DFM = dcExchAllowed[((int)C_S_EXCHMKTSEG.DFM_UNIQUE_VALUE).ToString()];
                string ADX = dcExchAllowed[((int)C_S_EXCHMKTSEG.ADX_UNIQUE_VALUE).ToString()];
                string GBOT = dcExchAllowed[((int)C_S_EXCHMKTSEG.GBOT_UNIQUE_VALUE).ToString()];


                // The flag comparison is exact and case-sensitive: only the string "ON" enables a
                // segment, while "on", "On" or an empty value leave it off.
                if (strExchangeId == C_S_EXCHID.NSECM_ID.ToString())
                {
                    // Cash and derivatives are gated separately. With NSECM "ON" and NSEFO "OFF"
                    // the result holds only the EQUITIES entry. With both "ON" it holds three
                    // entries: EQUITIES, FUTIDX named FUTURES and OPTIDX named OPTIONS.
                    if (NSECM == "ON")
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);
                    if (NSEFO == "ON")
                    {
                        // The FUTIDX and OPTIDX keys stand in for the futures and options groups
                        // here and are shown under the generic FUTURES and OPTIONS names rather
                        // than their own instrument names.
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTIDX).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTIDX).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                    }
                }
                else if (strExchangeId == C_S_EXCHID.BSECM_ID.ToString())
                {
                    if (BSECM == "ON")
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);
                    if (BSEFO == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTIDX).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTIDX).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                    }

                }
                else if (strExchangeId == C_S_EXCHID.MCXEQ_ID.ToString())
                {
                    // FUTCOM is added without consulting dcExchAllowed. Only the four auction
                    // instruments depend on the INTEGRATED_MANAGER_B2 setting being "ON".
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCOM).ToString(), C_S_INSTRUMNETS_NAME.FUTCOM);
                    if (IxtaVel.Common.ConfigManager.INTEGRATED_MANAGER_B2 == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCBI).ToString(), C_S_INSTRUMNETS_NAME.AUCBI);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCSO).ToString(), C_S_INSTRUMNETS_NAME.AUCSO);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCTBI).ToString(), C_S_INSTRUMNETS_NAME.AUCTBI);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCTSO).ToString(), C_S_INSTRUMNETS_NAME.AUCTSO);
                    }
                }
                else if (strExchangeId == C_S_EXCHID.NCDEXFO_ID.ToString())
                {
                    // NCDEXFO always gets FUTCOM and COMDTY, and no flag is read for it.
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCOM).ToString(), C_S_INSTRUMNETS_NAME.FUTCOM);
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.COMDTY).ToString(), C_S_INSTRUMNETS_NAME.COMDTY);

                }
                else if (strExchangeId == C_S_EXCHID.NSEL_ID.ToString())
                {
                    // NSEL gets SPTCOM unconditionally, plus the same four auction entries as
                    // MCXEQ under the same setting.
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.SPTCOM).ToString(), C_S_INSTRUMNETS_NAME.SPTCOM);
                    if (IxtaVel.Common.ConfigManager.INTEGRATED_MANAGER_B2 == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCBI).ToString(), C_S_INSTRUMNETS_NAME.AUCBI);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCSO).ToString(), C_S_INSTRUMNETS_NAME.AUCSO);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCTBI).ToString(), C_S_INSTRUMNETS_NAME.AUCTBI);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.AUCTSO).ToString(), C_S_INSTRUMNETS_NAME.AUCTSO);
                    }
                }
                else if (strExchangeId == C_S_EXCHID.MCXCDS_ID.ToString())
                {
                    // FUTCUR needs the MCXCDS segment "ON". FUTINT and OPTCUR also need their own
                    // ConfigManager switches, so a disabled segment hides all three whatever those
                    // switches say.
                    if (MCXCDS == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCUR).ToString(), C_S_INSTRUMNETS_NAME.FUTCUR);
                        if (IxtaVel.Common.ConfigManager.MCXSX_FUTINT_ACTIVE == "ON")
                            dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTINT).ToString(), C_S_INSTRUMNETS_NAME.FUTINT);
                        if (IxtaVel.Common.ConfigManager.MCXSX_OPTCUR_ACTIVE == "ON")
                            dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTCUR).ToString(), C_S_INSTRUMNETS_NAME.OPTCUR);
                    }
                }
                // A new if chain begins here instead of continuing with else if, so these tests
                // run even when an earlier branch has already added entries. Each still adds only
                // when strExchangeId equals its own id.
                if (strExchangeId == C_S_EXCHID.MCXSX_EQ_ID.ToString())
                {
                    if (MCXSXEQ == "ON")
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);

                    // Futures and options for MCXSX_EQ are enabled by the MCXOS_EQ segment flag,
                    // independently of the equity flag above.
                    if (MCXSXFO == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTIDX).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTIDX).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                    }
                }

                else if (strExchangeId == C_S_EXCHID.DSE_ID.ToString())
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);

                else if (strExchangeId == C_S_EXCHID.NMCE_ID.ToString())
                {
                    // NMCE always gets FUTCOM only.
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCOM).ToString(), C_S_INSTRUMNETS_NAME.FUTCOM);
                }
                else if (strExchangeId == C_S_EXCHID.NSECD_ID.ToString())
                {
                    if (NSECDS == "ON")
                    {
                        // For the NSECD and BSECD currency segments, the FUTCUR and OPTCUR codes
                        // are shown under the generic FUTURES and OPTIONS names, whereas the
                        // MCXCDS branch uses the FUTCUR and OPTCUR names themselves.
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCUR).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTCUR).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                    }
                }
                else if (strExchangeId == C_S_EXCHID.BSECD_ID.ToString())
                {
                    if (BSECDS == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCUR).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTCUR).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                    }
                }
                else if (strExchangeId == C_S_EXCHID.UCX_ID.ToString())
                {
                    // UCX adds commodity futures and options with no flag check.
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCOM).ToString(), C_S_INSTRUMNETS_NAME.FUTCOM);
                    dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTCOM).ToString(), C_S_INSTRUMNETS_NAME.OPTCOM);
                }
                else if (strExchangeId == C_S_EXCHID.DGCX_ID.ToString())
                {
                    // This ConfigManager setting chooses between two instrument sets rather than
                    // turning DGCX on or off. "ON" yields FUTIDX and OPTIDX under the generic
                    // names, and any other value yields FUTCOM and OPTCOM.
                    if (IxtaVel.Common.ConfigManager.DGCX_CINNOBAR == "ON")
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTIDX).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTIDX).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                    }
                    else
                    {
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTCOM).ToString(), C_S_INSTRUMNETS_NAME.FUTCOM);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTCOM).ToString(), C_S_INSTRUMNETS_NAME.OPTCOM);
                    }
                }
                else if (strExchangeId == C_S_EXCHID.BFX_ID.ToString())
                {
                  
                        // BFX always gets FUTIDX and OPTIDX under the generic names, with no flag
                        // check.
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTIDX).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.OPTIDX).ToString(), C_S_INSTRUMNETS_NAME.OPTIONS);
                
                }
                else if (strExchangeId == C_S_EXCHID.NSEOTS_ID.ToString())
                {
                    // NSEOTS, DFM and ADX each offer only EQUITIES, and only when their own
                    // segment flag is "ON".
                    if (NSEOTS == "ON")
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);
                }
                else if (strExchangeId == C_S_EXCHID.DFM_ID.ToString())
                {
                    if (DFM == "ON")
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);
                }
                else if (strExchangeId == C_S_EXCHID.ADX_ID.ToString())
                {
                    if (ADX == "ON")
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.EQUITIES).ToString(), C_S_INSTRUMNETS_NAME.EQUITIES);
                }
                else if (strExchangeId == C_S_EXCHID.GBOT_ID.ToString())
                {
                    // GBOT offers just the futures entry, FUTIDX shown as FUTURES, with no options
                    // entry.
                    if (GBOT == "ON")
                    {                       
                        dcInstruments.Add(((int)C_S_INSTRUMENTS.FUTIDX).ToString(), C_S_INSTRUMNETS_NAME.FUTURES);
                    }
                }
            }
            catch
            {
                // Any failure, such as a missing key, a null dcExchAllowed or a duplicate key
                // passed to Add, discards the partly filled dictionary. The caller then gets null
                // rather than a partial list.
                dcInstruments = null;
            }
            return dcInstruments;
        }



        /// <summary>
        /// Maps an instrument name to its C_S_INSTRUMENTS code. SPOT and COM both map to COM. Any
        /// unknown name, including null, goes to the default and comes back as the EQUITIES code,
        /// so callers receive EQUITIES for unrecognised names.
        /// </summary>
        public static int GetInstrumentId(string strInstname) {
            string strInstType = string.Empty;
            // The initial value matches the default case, so the result is EQUITIES whenever no
            // case assigns.
            int intInstid = (int)C_S_INSTRUMENTS.EQUITIES;

            switch (strInstname) {
                case C_S_INSTRUMNETS_NAME.EQUITIES:
                    intInstid = (int)C_S_INSTRUMENTS.EQUITIES;
                    break;
                case C_S_INSTRUMNETS_NAME.FUTIDX:
                    intInstid = (int)C_S_INSTRUMENTS.FUTIDX;
                    break;
                case C_S_INSTRUMNETS_NAME.FUTIVX:
                    intInstid = (int)C_S_INSTRUMENTS.FUTIVX;
                    break;
                case C_S_INSTRUMNETS_NAME.FUTSTK:
                    intInstid = (int)C_S_INSTRUMENTS.FUTSTK;
                    break;
                case C_S_INSTRUMNETS_NAME.OPTIDX:
                    intInstid = (int)C_S_INSTRUMENTS.OPTIDX;
                    break;
                case C_S_INSTRUMNETS_NAME.OPTSTK:
                    intInstid = (int)C_S_INSTRUMENTS.OPTSTK;
                    break;
                case C_S_INSTRUMNETS_NAME.FUTCOM:
                    intInstid = (int)C_S_INSTRUMENTS.FUTCOM;
                    break;
                case C_S_INSTRUMNETS_NAME.COMDTY:
                    intInstid = (int)C_S_INSTRUMENTS.COMDTY;
                    break;
                // SPOT and COM share one case, so both names yield the same COM code.
                case C_S_INSTRUMNETS_NAME.SPOT:
                case C_S_INSTRUMNETS_NAME.COM:
                    intInstid = (int)C_S_INSTRUMENTS.COM;
                    break;
                case C_S_INSTRUMNETS_NAME.SPTCOM:
                    intInstid = (int)C_S_INSTRUMENTS.SPTCOM;
                    break;
                case C_S_INSTRUMNETS_NAME.FUTCUR:
                    intInstid = (int)C_S_INSTRUMENTS.FUTCUR;
                    break;
                case C_S_INSTRUMNETS_NAME.FUTINT:
                    intInstid = (int)C_S_INSTRUMENTS.FUTINT;
                    break;
                case C_S_INSTRUMNETS_NAME.OPTCUR:
                    intInstid = (int)C_S_INSTRUMENTS.OPTCUR;
                    break;
                case C_S_INSTRUMNETS_NAME.CUR:
                    intInstid = (int)C_S_INSTRUMENTS.CUR;
                    break;
                case C_S_INSTRUMNETS_NAME.AUCBI:
                    intInstid = (int)C_S_INSTRUMENTS.AUCBI;
                    break;
                case C_S_INSTRUMNETS_NAME.AUCSO:
                    intInstid = (int)C_S_INSTRUMENTS.AUCSO;
                    break;
                case C_S_INSTRUMNETS_NAME.AUCTBI:
                    intInstid = (int)C_S_INSTRUMENTS.AUCTBI;
                    break;
                case C_S_INSTRUMNETS_NAME.AUCTSO:
                    intInstid = (int)C_S_INSTRUMENTS.AUCTSO;
                    break;
                case C_S_INSTRUMNETS_NAME.OPTCOM:
                    intInstid = (int)C_S_INSTRUMENTS.OPTCOM;
                    break;
                case C_S_INSTRUMNETS_NAME.COMCFD:
                    intInstid = (int)C_S_INSTRUMENTS.COMCFD;
                    break;
                case C_S_INSTRUMNETS_NAME.CURCFD:
                    intInstid = (int)C_S_INSTRUMENTS.CURCFD;
                    break;
                default:
                    intInstid = (int)C_S_INSTRUMENTS.EQUITIES;
                    break;
            }

            return intInstid;
        }

        //New Member for Getting Date
        public static string ConvertToSeconds(string date) {
            return ConvertToSeconds(date, "00:00:00");
        }

        /// <summary>
        /// Returns the number of seconds between sBaselineDate and date plus strTime, as a string.
        /// The two parts are joined with a space and parsed together by DateTime.Parse under the
        /// current culture, so date must be in a form that culture reads. A moment one day after
        /// the baseline gives "86400", moments before the baseline give a negative count, and
        /// fractional seconds give a decimal value. Parse failures are rethrown to the caller.
        /// </summary>
        public static string ConvertToSeconds(string date, string strTime) {
            try {
                string baselinedt = sBaselineDate;
                string strdate = date + " " + strTime;
                // The baseline is parsed from its string on each call under the current culture,
                // the same culture used for the input, so both are read with the same date
                // conventions.
                DateTime baseDate = DateTime.Parse(baselinedt);
                DateTime givenDate = DateTime.Parse(strdate);

                TimeSpan ts = new TimeSpan();
                ts = givenDate.Subtract(baseDate);

                // TotalSeconds is signed and includes fractions. For example, two hours past the
                // baseline gives 7200, formatted with the current culture's number format.
                double seconds = ts.TotalSeconds;
                return seconds.ToString().Trim();

            }
            catch (Exception ex) {
                throw ex;
            }

        }

        /// <summary>
        /// Converts a seconds offset from sBaselineDate back into a "ddMMMyyyy" string: two-digit
        /// day, abbreviated month name, four-digit year, with no separators. The time of day is
        /// dropped, so 86400 and 90000 give the same string when the baseline is at midnight. The
        /// baseline is parsed with the current culture, and en-GB is applied only to the output.
        /// </summary>
        public static string ConvertToDate(double seconds) {
            // en-GB fixes the month abbreviations in the output regardless of the machine's
            // culture.
            System.Globalization.CultureInfo invc = new System.Globalization.CultureInfo("en-GB");
            string baselinedt = sBaselineDate;
            DateTime basedate = DateTime.Parse(baselinedt);
            double dbl_seconds = Convert.ToDouble(seconds);
            basedate.AddSeconds(dbl_seconds);
            // Negative seconds give dates before the baseline, and a result outside the DateTime
            // range throws ArgumentOutOfRangeException.
            string strDate = basedate.AddSeconds(dbl_seconds).ToString("ddMMMyyyy", invc);
            return strDate.Trim();
        }

        /// <summary>
        /// Uses the same offset arithmetic as ConvertToDate but returns the full DateTime with its
        /// time of day. The baseline is parsed with en-GB, so a numeric baseline is read day-first
        /// whatever the machine settings are.
        /// </summary>
        public static DateTime ConvertToDateTime(double seconds) {
            System.Globalization.CultureInfo invc = new System.Globalization.CultureInfo("en-GB");
            string baselinedt = sBaselineDate;
            DateTime basedate = DateTime.Parse(baselinedt, invc);
            double dbl_seconds = Convert.ToDouble(seconds);
            basedate.AddSeconds(dbl_seconds);
            return basedate.AddSeconds(dbl_seconds);
        }

        /// <summary>
        /// Maps a raw segment value to its exchange display name, grouping the segments of one
        /// exchange under one name. The cases use raw values, so a unique value from
        /// GetMappedMarketSegmentId needs converting with GetMarketSegmentID first, except for
        /// NSECM, NSEFO and BSEFO. Unlisted values return an empty string.
        /// </summary>
        public static string GetExchangeName(int intMktSegId) {
            string strExchName = string.Empty;
            switch (intMktSegId) {
                case (int)C_S_EXCHMKTSEG.NSECM_VALUE:
                case (int)C_S_EXCHMKTSEG.NSEFO_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_NSE;
                    break;
                case (int)C_S_EXCHMKTSEG.BSECM_VALUE:
                case (int)C_S_EXCHMKTSEG.BSEFO_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_BSE;
                    break;
                case (int)C_S_EXCHMKTSEG.MCXEQ_VALUE:
                case (int)C_S_EXCHMKTSEG.MCXFO_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_MCX;
                    break;
                case (int)C_S_EXCHMKTSEG.NCDEXAGRIFO_VALUE:
                case (int)C_S_EXCHMKTSEG.NCDEXFO_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_NCDEX;
                    break;
                case (int)C_S_EXCHMKTSEG.NSEL_VALUE:
                case (int)C_S_EXCHMKTSEG.NSEL_SPL_INT_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_NSEL;
                    break;
                case (int)C_S_EXCHMKTSEG.MCXCDS_VALUE:
                case (int)C_S_EXCHMKTSEG.MCXCDS_SPL_INT_VALUE:
                // The MCXCDS segments and both the MCXSX_EQ and MCXOS_EQ segments share the MCXSX
                // exchange name.
                case (int)C_S_EXCHMKTSEG.MCXSX_EQ_VALUE:
                case (int)C_S_EXCHMKTSEG.MCXOS_EQ_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_MCXSX;
                    break;
                case (int)C_S_EXCHMKTSEG.DSE_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_DSE;
                    break;
                case (int)C_S_EXCHMKTSEG.NMCE_CORE_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_NMCE;
                    break;
                case (int)C_S_EXCHMKTSEG.NSECD_VALUE:
                case (int)C_S_EXCHMKTSEG.NSECD_SPL_INT_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_NSECDS;
                    break;
                case (int)C_S_EXCHMKTSEG.BSECD_VALUE:
                case (int)C_S_EXCHMKTSEG.BSECD_SPL_INT_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_BSECDS;
                    break;
                case (int)C_S_EXCHMKTSEG.UCX_VALUE:
                case (int)C_S_EXCHMKTSEG.UCX_SPL_INT_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_UCX;
                    break;
                case (int)C_S_EXCHMKTSEG.DGCX_VALUE:
                case (int)C_S_EXCHMKTSEG.DGCX_SPL_INT_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_DGCX;
                    break;
                case (int)C_S_EXCHMKTSEG.BFX_VALUE:
                case (int)C_S_EXCHMKTSEG.BFX_SPL_INT_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_BFX;
                    break;
                case (int)C_S_EXCHMKTSEG.NSEOTS_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_NSEOTS;
                    break;
                case (int)C_S_EXCHMKTSEG.DFM_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_DFM;
                    break;
                case (int)C_S_EXCHMKTSEG.ADX_VALUE:
                    strExchName = Constants.C_S_EXCHNAME_ADX;
                    break;
                // GBOT uses a separate text constant rather than a C_S_EXCHNAME_ entry.
                case (int)C_S_EXCHMKTSEG.GBOT_INT_VALUE:
                case (int)C_S_EXCHMKTSEG.GBOT_SPL_INT_VALUE:
                    strExchName = Constants.C_S_GBOT_EXCHANGE_TEXT;
                    break;
                default:
                    break;
            }
            return strExchName;
        }

        /// <summary>
        /// Returns sInst unchanged unless it is empty, in which case it substitutes the literal
        /// "EQUITIES". A null argument throws NullReferenceException from the Length check, and
        /// whitespace-only strings are returned as they are.
        /// </summary>
        public static string GetInstName(String sInst) {
            string strInstName;

            if (sInst.Length == 0)
                strInstName = "EQUITIES";
            else
                strInstName = sInst;
            return strInstName;

        }
        /// <summary>
        /// Turns an order-type code into its display string for the five basic types RL, RL_MKT,
        /// SL_MKT, SL and CA. Any other code, including the auction and SLI codes handled by the
        /// two-argument overload, returns an empty string.
        /// </summary>
        public static string GetOrderType(int intOrdType) {
            string strOrdType = string.Empty;
            if (intOrdType == ((int)C_S_ORDTYPE.RL))
                strOrdType = C_S_ORDTYPE_STRING.RL;
            else if (intOrdType == ((int)C_S_ORDTYPE.RL_MKT))
                strOrdType = C_S_ORDTYPE_STRING.RL_MKT;
            else if (intOrdType == ((int)C_S_ORDTYPE.SL_MKT))
                strOrdType = C_S_ORDTYPE_STRING.SL_MKT;
            else if (intOrdType == ((int)C_S_ORDTYPE.SL))
                strOrdType = C_S_ORDTYPE_STRING.SL;
            else if (intOrdType == ((int)C_S_ORDTYPE.CA))
                strOrdType = C_S_ORDTYPE_STRING.CA;
            return strOrdType;
        }

        /// <summary>
        /// Display form of an order-type code that also depends on the second argument, which is
        /// compared against the exchange id C_S_EXCHID.NSECM_ID. BACK_WITH_OB, BACK_WITHOUT_OB,
        /// LIMIT_FILL_OR_KILL, MARKET_FILL_OR_KILL and SLI are all shown as RL. The string overload
        /// of GetOrderType rebuilds the auction codes from the instrument name. Unknown codes give
        /// an empty string.
        /// </summary>
        public static string GetOrderType(int strOrdType, int intMktSegID) {
            string strOrdType2 = string.Empty;
            try {
                if (strOrdType == ((int)C_S_ORDTYPE.RL))
                    strOrdType2 = C_S_ORDTYPE_STRING.RL;
                else if (strOrdType == ((int)C_S_ORDTYPE.RL_MKT))
                    strOrdType2 = C_S_ORDTYPE_STRING.RL_MKT;
                else if (strOrdType == ((int)C_S_ORDTYPE.SL))
                    strOrdType2 = C_S_ORDTYPE_STRING.SL;
                else if (strOrdType == ((int)C_S_ORDTYPE.SL_MKT))
                    strOrdType2 = C_S_ORDTYPE_STRING.SL_MKT;
                else if (strOrdType == ((int)C_S_ORDTYPE.CA)) {
                    // A CA order with the NSECM exchange id yields the CA string, and the same
                    // order with any other id yields the RL string.
                    if (intMktSegID == (int)C_S_EXCHID.NSECM_ID)
                        strOrdType2 = C_S_ORDTYPE_STRING.CA;
                    else
                        strOrdType2 = C_S_ORDTYPE_STRING.RL;
                }
                else if (strOrdType.ToString() == ((int)C_S_ORDTYPE.BACK_WITH_OB).ToString() || strOrdType.ToString() == ((int)C_S_ORDTYPE.BACK_WITHOUT_OB).ToString() || strOrdType.ToString() == ((int)C_S_ORDTYPE.LIMIT_FILL_OR_KILL).ToString() || strOrdType.ToString() == (int)C_S_ORDTYPE.MARKET_FILL_OR_KILL + "")
                    strOrdType2 = C_S_ORDTYPE_STRING.RL;
                else if (strOrdType == (int)C_S_ORDTYPE.SLI)
                    strOrdType2 = C_S_ORDTYPE_STRING.RL;
            }
            catch {
                // The catch returns an empty string, the same result as an unmatched code.
                strOrdType2 = string.Empty;
            }
            return strOrdType2;
        }

        //Convert back to Order Type
        public static int GetOrderType(string orderType, double dblprice, string strInstrumentName, string strProductType, string strMPMFFlag, bool bIsSpread) {
            int iOrderType = (int)0;
            switch (orderType) {
                case C_S_ORDTYPE_STRING.RL:
                    // The auction names are compared as literal strings and checked before the
                    // price. An auction order therefore keeps its auction code even at price 0.0.
                    if (strInstrumentName == "AUCBI" || strInstrumentName == "AUCSO" || strInstrumentName == "AUCTBI" || strInstrumentName == "AUCTSO") {
                        if (strInstrumentName == "AUCBI")
                            iOrderType = System.Convert.ToInt32(C_S_ORDTYPE.BACK_WITH_OB);
                        else if (strInstrumentName == "AUCSO")
                            iOrderType = System.Convert.ToInt32(C_S_ORDTYPE.BACK_WITHOUT_OB);
                        else if (strInstrumentName == "AUCTBI")
                            iOrderType = System.Convert.ToInt32(C_S_ORDTYPE.LIMIT_FILL_OR_KILL);
                        else if (strInstrumentName == "AUCTSO")
                            iOrderType = System.Convert.ToInt32(C_S_ORDTYPE.MARKET_FILL_OR_KILL);
                    }
                    else {
                        // A non-spread RL at 0.0 becomes RL_MKT. A non-spread RL with a NaN price
                        // becomes RL, because NaN never equals 0.0, and a spread RL at 0.0 also
                        // becomes RL.
                        if (dblprice == ((double)0.0) && bIsSpread == false)
                            iOrderType = (int)C_S_ORDTYPE.RL_MKT;
                        else {
                            if (bIsSpread == true) {
                                // For spreads only NaN selects RL_MKT, and any number, zero or
                                // negative included, keeps RL.
                                if (Double.IsNaN(dblprice))
                                    iOrderType = (int)C_S_ORDTYPE.RL_MKT;
                                else
                                    iOrderType = (int)C_S_ORDTYPE.RL;
                            }
                            else
                                iOrderType = (int)C_S_ORDTYPE.RL;
                        }
                    }
                    break;

                case C_S_ORDTYPE_STRING.SL:
                    // Spreads follow the RL rule: NaN gives SL_MKT and any number gives SL.
                    if (bIsSpread == true) {
                        if (Double.IsNaN(dblprice))
                            iOrderType = (int)C_S_ORDTYPE.SL_MKT;
                        else
                            iOrderType = (int)C_S_ORDTYPE.SL;
                    }
                    else {
                        // A non-spread SL at price 0.0 becomes SL_MKT.
                        if (dblprice == ((double)0.0))
                            iOrderType = (int)C_S_ORDTYPE.SL_MKT;
                        else {
                            // A non-spread SL with a nonzero price still becomes SL_MKT when the
                            // product type equals C_S_PRODUCTTYPE_MP_TEXT and strMPMFFlag is
                            // exactly "1". With any other flag it stays SL, and the RL branch has
                            // no such rule.
                            if (strProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT && strMPMFFlag == "1")
                                iOrderType = (int)C_S_ORDTYPE.SL_MKT;
                            else
                                iOrderType = (int)C_S_ORDTYPE.SL;
                        }
                    }
                    break;
                // CA, RL_MKT and SL_MKT map straight to their codes, ignoring price, instrument
                // and spread flag.
                case C_S_ORDTYPE_STRING.CA:
                    iOrderType = (int)C_S_ORDTYPE.CA;
                    break;
                case C_S_ORDTYPE_STRING.RL_MKT:
                    iOrderType = (int)C_S_ORDTYPE.RL_MKT;
                    break;
                case C_S_ORDTYPE_STRING.SL_MKT:
                    iOrderType = (int)C_S_ORDTYPE.SL_MKT;
                    break;
                default:
                    break;
            }
            return iOrderType;

        }

        /// <summary>
        /// Returns the order-type code for a display string, as its decimal string. An empty string
        /// counts as RL, while a null or unrecognised string passes every test and returns "0".
        /// Unlike the string overload of GetOrderType, price and instrument are not considered, so
        /// RL never becomes RL_MKT here.
        /// </summary>
        public static string GetOrderTypeValue(string intOrdType) {
            int iOrderType = (int)0;

            if ((intOrdType == C_S_ORDTYPE_STRING.RL) || (intOrdType == string.Empty))
                iOrderType = (int)C_S_ORDTYPE.RL;
            else if (intOrdType == C_S_ORDTYPE_STRING.RL_MKT)
                iOrderType = (int)C_S_ORDTYPE.RL_MKT;
            else if (intOrdType == C_S_ORDTYPE_STRING.SL)
                iOrderType = (int)C_S_ORDTYPE.SL;
            else if (intOrdType == C_S_ORDTYPE_STRING.SL_MKT)
                iOrderType = (int)C_S_ORDTYPE.SL_MKT;
            else if (intOrdType == C_S_ORDTYPE_STRING.CA)
                iOrderType = (int)C_S_ORDTYPE.CA;

            return iOrderType.ToString();
        }

        //Common Method For Scrip Desc
        public static string GetScripDesc(int iMktSegID, string strExchName, string strInstName, string strSymbol, string strSeries, string strExpDate, string strStrikePrice, string strOptionType, string strToken) {
            // Builds a space-separated scrip description, choosing fields by segment group. NSECM,
            // DSE, DFM, NSEOTS, MCXSX_EQ, ADX and BSECM give exchange, instrument, token, symbol
            // and series. Futures give exchange, instrument, symbol and expiry, and options also
            // append strike price and option type. For example, NSEFO with "X", "OPTSTK", symbol
            // "ABC", expiry "E", strike "100" and option type "CE" gives "X OPTSTK ABC E 100 CE".
            // An id matching no branch returns an empty string.
            string cScripDesc = string.Empty;
            if (iMktSegID == ((int)C_S_EXCHMKTSEG.NSECM_VALUE) || iMktSegID == ((int)C_S_EXCHMKTSEG.DSE_VALUE)
                || iMktSegID == ((int)C_S_EXCHMKTSEG.DFM_VALUE) || iMktSegID == ((int)C_S_EXCHMKTSEG.NSEOTS_VALUE)
                || iMktSegID == ((int)C_S_EXCHMKTSEG.MCXSX_EQ_VALUE) || iMktSegID == ((int)C_S_EXCHMKTSEG.ADX_VALUE))
                cScripDesc = strExchName + " " + strInstName + " " + strToken + " " + strSymbol + " " + strSeries;

            else if (iMktSegID == ((int)C_S_EXCHMKTSEG.NSEFO_VALUE) || iMktSegID == ((int)C_S_EXCHMKTSEG.MCXOS_EQ_VALUE)) {
                // Only FUTIDX, FUTSTK and FUTIVX get the futures layout here. Every other name,
                // including an empty one, gets strike and option type appended, leaving trailing
                // spaces if those are empty.
                if (strInstName == C_S_INSTRUMNETS_NAME.FUTIDX || strInstName == C_S_INSTRUMNETS_NAME.FUTSTK || strInstName == C_S_INSTRUMNETS_NAME.FUTIVX) {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " + strExpDate;
                }
                else {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " + strExpDate + " " + strStrikePrice + " " + strOptionType;
                }
            }
            else if (iMktSegID == ((int)C_S_EXCHMKTSEG.BSECM_VALUE))
                cScripDesc = strExchName + " " + strInstName + " " + strToken + " " + strSymbol + " " + strSeries;
            else if (iMktSegID == ((int)C_S_EXCHMKTSEG.BSEFO_VALUE)) {
                if (strInstName == C_S_INSTRUMNETS_NAME.FUTIDX || strInstName == C_S_INSTRUMNETS_NAME.FUTSTK || strInstName == C_S_INSTRUMNETS_NAME.FUTIVX) {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " + strExpDate;
                }
                else {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " + strExpDate + " " + strStrikePrice + " " + strOptionType;
                }
            }
            else if (iMktSegID == C_S_EXCHID.NCDEXFO_ID || iMktSegID == C_S_EXCHID.MCXEQ_ID || iMktSegID == C_S_EXCHID.MCXCDS_ID || iMktSegID == C_S_EXCHID.NSECD_ID || iMktSegID == C_S_EXCHID.BSECD_ID || iMktSegID == C_S_EXCHID.NMCE_ID) {
                // For the MCXCDS, NSECD and BSECD ids, only OPTCUR gets strike and option type,
                // and every other name gets exchange, instrument, symbol and expiry.
                if (iMktSegID == C_S_EXCHID.MCXCDS_ID || iMktSegID == C_S_EXCHID.NSECD_ID || iMktSegID == C_S_EXCHID.BSECD_ID) {
                    if (strInstName == C_S_INSTRUMNETS_NAME.OPTCUR) {
                        cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " + strExpDate + " " + strStrikePrice + " " +
                        strOptionType;
                    }
                    else
                        cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " +
                            strExpDate;
                }
                else if ((iMktSegID == C_S_EXCHID.MCXEQ_ID) && strInstName.StartsWith(C_S_INSTRUMNETS_NAME.AUC) == true || strInstName == C_S_INSTRUMNETS_NAME.COMDTY) {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " ";
                }
                else {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " +
                          strExpDate;
                }

            }
            else if (iMktSegID == C_S_EXCHID.NSEL_ID) {
                // NSEL descriptions carry only exchange, instrument and symbol, with no expiry,
                // series or token.
                cScripDesc = strExchName + " " + strInstName + " " + strSymbol;
            }
            else if (iMktSegID == C_S_EXCHID.DGCX_ID || iMktSegID == C_S_EXCHID.BFX_ID || iMktSegID == C_S_EXCHID.UCX_ID || iMktSegID == C_S_EXCHID.GBOT_ID) {
                // For DGCX, BFX, UCX and GBOT, any name starting with C_S_INSTRUMNETS_NAME.OPT
                // gets the option layout, and other names get symbol and expiry only.
                if (strInstName.StartsWith(C_S_INSTRUMNETS_NAME.OPT) == true) {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " +
                        strExpDate + " " + strStrikePrice + " " + strOptionType;
                }
                else {
                    cScripDesc = strExchName + " " + strInstName + " " + strSymbol + " " +
                        strExpDate;
                }
            }

            return cScripDesc;
        }

        /// <summary>
        /// Builds a label such as " New Order Ack. " from a request-type string and a message-code
        /// string, each compared with the decimal string of its code. A known request type leaves a
        /// leading space, and the result always ends with a space. An unknown request type gives
        /// "Order Resp. " or "Order Ack. " with no verb. Only the HOST_ORDER_ACK_MESSAGE code
        /// yields "Ack. ", and every other code, null included, yields "Resp. ".
        /// </summary>
        public static string GetRequestType(string strRequestType, string strMsgCode) {
            string strOrderType = string.Empty;
            strOrderType = "Order ";
            if (strRequestType == ((int)C_S_ORDR_REQUEST_TYPE.ORDER_REQUEST_TYPE_NEW).ToString())
                strOrderType = " New " + strOrderType;
            else if (strRequestType == ((int)C_S_ORDR_REQUEST_TYPE.ORDER_REQUEST_TYPE_MODIFY).ToString())
                strOrderType = " Modify " + strOrderType;
            else if (strRequestType == ((int)C_S_ORDR_REQUEST_TYPE.ORDER_REQUEST_TYPE_CANCEL).ToString())
                strOrderType = " Cancel " + strOrderType;

            // The message code is compared as text, so a zero-padded or spaced code string does
            // not match.
            if (strMsgCode == "" + ((int)C_S_HOST_MESSAGE_TYPE.HOST_ORDER_ACK_MESSAGE))
                strOrderType += "Ack. ";
            else
                strOrderType += "Resp. ";

            return strOrderType;
        }

        /// <summary>
        /// Returns the display label for a validity code on a given exchange, using a separate
        /// label table per exchange group. BSECM maps DAY, GTD and GTC to EOSESS, EOTODY and
        /// EOSTLM, and BSEFO uses the NSEFO labels. Any exchange id outside the listed groups falls
        /// to the NCDEX table. Codes a group does not handle return an empty string, except on DFM,
        /// ADX and GBOT, which fall back to a DAY label.
        /// </summary>
        public static string GetValdDesc(int iExchID, int iValidity) {
            string strValid = string.Empty;
            // NSECM, BSECM and BSEFO recognise only DAY, GTD, GTC and IOC.
            if (iExchID == ((int)C_S_EXCHID.NSECM_ID)) {
                if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_DAY))
                    strValid = C_S_ORDER_VALIDITY_NSECM.DAY;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTD))
                    strValid = C_S_ORDER_VALIDITY_NSECM.GTD;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTC))
                    strValid = C_S_ORDER_VALIDITY_NSECM.GTC;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_IOC))
                    strValid = C_S_ORDER_VALIDITY_NSECM.IOC;
            }
            else if (iExchID == ((int)C_S_EXCHID.BSECM_ID)) {
                if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_DAY))
                    strValid = C_S_ORDER_VALIDITY_BSECM.EOSESS;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTD))
                    strValid = C_S_ORDER_VALIDITY_BSECM.EOTODY;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTC))
                    strValid = C_S_ORDER_VALIDITY_BSECM.EOSTLM;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_IOC))
                    strValid = C_S_ORDER_VALIDITY_BSECM.IOC;
            }
            else if (iExchID == ((int)C_S_EXCHID.BSEFO_ID)) {
                if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_DAY))
                    strValid = C_S_ORDER_VALIDITY_NSEFO.DAY;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTD))
                    strValid = C_S_ORDER_VALIDITY_NSEFO.GTD;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTC))
                    strValid = C_S_ORDER_VALIDITY_NSEFO.GTC;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_IOC))
                    strValid = C_S_ORDER_VALIDITY_NSEFO.IOC;
            }
            else if (iExchID == ((int)C_S_EXCHID.MCXEQ_ID) || iExchID == ((int)C_S_EXCHID.MCXCDS_ID) || iExchID == ((int)C_S_EXCHID.NSEL_ID) || iExchID == ((int)C_S_EXCHID.NSECD_ID) || iExchID == ((int)C_S_EXCHID.BSECD_ID) ||
                iExchID == ((int)C_S_EXCHID.DSE_ID) || iExchID == ((int)C_S_EXCHID.MCXSX_EQ_ID) || iExchID == ((int)C_S_EXCHID.MCXOS_EQ_ID) || iExchID == ((int)C_S_EXCHID.NMCE_ID) ||
                iExchID == ((int)C_S_EXCHID.DGCX_ID) || iExchID == ((int)C_S_EXCHID.BFX_ID) || iExchID == ((int)C_S_EXCHID.UCX_ID)) {
                // Only this group also recognises EOS, fill-or-kill and GTT. On NSECM, BSECM,
                // BSEFO and the final fallback those codes give an empty string.
                if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_DAY))
                    strValid = C_S_ORDER_VALIDITY_MCXFO.DAY;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTD))
                    strValid = C_S_ORDER_VALIDITY_MCXFO.GTD;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTC))
                    strValid = C_S_ORDER_VALIDITY_MCXFO.GTC;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_IOC))
                    strValid = C_S_ORDER_VALIDITY_MCXFO.IOC;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_EOS))
                    strValid = C_S_ORDER_VALIDITY_MCXFO.EOS;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_FILL_KILL)) {
                    // DGCX shows fill-or-kill with its own FOK label, and the rest of this group
                    // uses the MCXFO FillOrKill label.
                    if (iExchID == ((int)C_S_EXCHID.DGCX_ID))
                        strValid = C_S_ORDER_VALIDITY_DGCX.FOK;
                    else
                        strValid = C_S_ORDER_VALIDITY_MCXFO.FillOrKill;
                }
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTT))
                    strValid = C_S_ORDER_VALIDITY_MCXFO.GTT;
            }
            else if (iExchID == ((int)C_S_EXCHID.DFM_ID) || iExchID == ((int)C_S_EXCHID.ADX_ID)) {
                // DFM and ADX use the C_S_DFM_ORDER_VALIDITY codes instead of the generic ones,
                // apart from the generic DAY_DATE, which is shown as GTD. Because case labels must
                // differ, DAY_DATE cannot equal any DFM code listed here.
                switch (iValidity) {
                    case (int)(C_S_DFM_ORDER_VALIDITY.DAY):
                        strValid = C_S_ORDER_VALIDITY_DFM.DAY;
                        break;
                    case (int)(C_S_DFM_ORDER_VALIDITY.GTC):
                        strValid = C_S_ORDER_VALIDITY_DFM.GTC;
                        break;
                    case (int)(C_S_DFM_ORDER_VALIDITY.GTW):
                        strValid = C_S_ORDER_VALIDITY_DFM.GTW;
                        break;
                    case (int)(C_S_DFM_ORDER_VALIDITY.GTM):
                        strValid = C_S_ORDER_VALIDITY_DFM.GTM;
                        break;
                    case (int)(C_S_ORDER_VALIDITY.DAY_DATE):
                        strValid = C_S_ORDER_VALIDITY_DFM.GTD;
                        break;
                    case (int)(C_S_DFM_ORDER_VALIDITY.GTT):
                        strValid = C_S_ORDER_VALIDITY_DFM.GTT;
                        break;
                    // ATO, ATC and AC get an empty label, unlike unknown codes, which default to
                    // the DFM DAY label.
                    case (int)(C_S_DFM_ORDER_VALIDITY.ATO):
                    case (int)(C_S_DFM_ORDER_VALIDITY.ATC):
                    case (int)(C_S_DFM_ORDER_VALIDITY.AC):
                        strValid = string.Empty;
                        break;
                    default:
                        strValid = C_S_ORDER_VALIDITY_DFM.DAY;
                        break;
                }

            }
            else if (iExchID == ((int)C_S_EXCHID.GBOT_ID)) {
                // GBOT reads the NSEOTS validity codes and labels, and an unknown code is shown as
                // DAY.
                switch (iValidity) {
                    case (int)(C_S_NSEOTS_ORDER_VALIDITY.DAY):
                        strValid = C_S_ORDER_VALIDITY_NSEOTS.DAY;
                        break;
                    case (int)(C_S_NSEOTS_ORDER_VALIDITY.IOC):
                        strValid = C_S_ORDER_VALIDITY_NSEOTS.IOC;
                        break;
                    case (int)(C_S_NSEOTS_ORDER_VALIDITY.EOS):
                        strValid = C_S_ORDER_VALIDITY_NSEOTS.EOS;
                        break;
                    case (int)(C_S_NSEOTS_ORDER_VALIDITY.FOK):
                        strValid = C_S_ORDER_VALIDITY_NSEOTS.FillOrKill;
                        break;
                    default:
                        strValid = C_S_ORDER_VALIDITY_NSEOTS.DAY;
                        break;
                }

            }
            else {
                // Fallback for every other exchange id: only DAY, GTD, GTC and IOC have labels,
                // and anything else gives an empty string.
                if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_DAY))
                    strValid = C_S_ORDER_VALIDITY_NCDEX.DAY;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTD))
                    strValid = C_S_ORDER_VALIDITY_NCDEX.GTD;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_GTC))
                    strValid = C_S_ORDER_VALIDITY_NCDEX.GTC;
                else if (iValidity == ((int)C_S_ORDER_VALIDITY.ORDER_VALIDITY_IOC))
                    strValid = C_S_ORDER_VALIDITY_NCDEX.IOC;
            }
            return strValid;
        }

        /// <summary>
        /// Returns the fill-condition label for DFM and ADX only, read from the generic AON, FOK,
        /// FAK and AT_BEST codes. Every other exchange, and any other code, gives an empty string.
        /// </summary>
        public static string GetFillDesc(int iExchID, int iValidity) {
            string strFills = string.Empty;

            if (iExchID == ((int)C_S_EXCHID.DFM_ID) || iExchID == ((int)C_S_EXCHID.ADX_ID)) {
                switch (iValidity) {
                    case (int)(C_S_ORDER_VALIDITY.ORDER_VALIDITY_AON):
                        strFills = C_S_FLLORDER_VALIDITY_DFM.AON;
                        break;
                    case (int)(C_S_ORDER_VALIDITY.ORDER_VALIDITY_FOK):
                        strFills = C_S_FLLORDER_VALIDITY_DFM.FOK;
                        break;
                    case (int)(C_S_ORDER_VALIDITY.ORDER_VALIDITY_FAK):
                        strFills = C_S_FLLORDER_VALIDITY_DFM.FAK;
                        break;
                    case (int)(C_S_ORDER_VALIDITY.ORDER_VALIDITY_AT_BEST):
                        strFills = C_S_FLLORDER_VALIDITY_DFM.AT_BEST;
                        break;
                    default:
                        strFills = string.Empty;
                        break;
                }

            }
            return strFills;
        }
    }
}
