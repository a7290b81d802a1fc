using System.Collections.Generic;
using IxtaVelTrading;

namespace IxtaVel
{
    /// <summary>
    /// Identifies a scrip by its exchange market segment and token. MapMktSegId is the segment's
    /// unique (bit-valued) code that the servers and the user's allowed-exchange list use.
    /// </summary>
    public class ScripKey
    {
        public string Token { get; set; }

        public int MktSegId { get; set; }

        public bool IsGlobal { get; set; }

        public int MapMktSegId
        {
            get { return GetMappedMarketSegmentId(MktSegId); }
        }

        static readonly Dictionary<int, int> dcMappedSegments = new Dictionary<int, int>
        {
            { C_S_EXCHMKTSEG.NSECM_VALUE, C_S_EXCHMKTSEG.NSECM_VALUE },
            { C_S_EXCHMKTSEG.NSEFO_VALUE, C_S_EXCHMKTSEG.NSEFO_VALUE },
            { C_S_EXCHMKTSEG.BSECM_VALUE, C_S_EXCHMKTSEG.BSECM_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.BSEFO_VALUE, C_S_EXCHMKTSEG.BSEFO_VALUE },
            { C_S_EXCHMKTSEG.MCXEQ_VALUE, C_S_EXCHMKTSEG.MCXEQ_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.MCXFO_VALUE, C_S_EXCHMKTSEG.MCXFO_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NCDEXFO_VALUE, C_S_EXCHMKTSEG.NCDEXFO_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NCDEXAGRIFO_VALUE, C_S_EXCHMKTSEG.NCDEXAGRIFO_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NSEL_VALUE, C_S_EXCHMKTSEG.NSEL_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NSEL_SPL_INT_VALUE, C_S_EXCHMKTSEG.NSEL_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.MCXCDS_VALUE, C_S_EXCHMKTSEG.MCXCDS_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.MCXCDS_SPL_INT_VALUE, C_S_EXCHMKTSEG.MCXCDS_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NSECD_VALUE, C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NSECD_SPL_INT_VALUE, C_S_EXCHMKTSEG.NSECD_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.BSECD_VALUE, C_S_EXCHMKTSEG.BSECD_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.BSECD_SPL_INT_VALUE, C_S_EXCHMKTSEG.BSECD_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.MCXSX_EQ_VALUE, C_S_EXCHMKTSEG.MCXSX_EQ_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.MCXOS_EQ_VALUE, C_S_EXCHMKTSEG.MCXOS_EQ_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NMCE_CORE_VALUE, C_S_EXCHMKTSEG.NMCE_CORE_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.DSE_VALUE, C_S_EXCHMKTSEG.DSE_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.UCX_VALUE, C_S_EXCHMKTSEG.UCX_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.UCX_SPL_INT_VALUE, C_S_EXCHMKTSEG.UCX_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.DGCX_VALUE, C_S_EXCHMKTSEG.DGCX_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.DGCX_SPL_INT_VALUE, C_S_EXCHMKTSEG.DGCX_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.BFX_VALUE, C_S_EXCHMKTSEG.BFX_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.BFX_SPL_INT_VALUE, C_S_EXCHMKTSEG.BFX_SEG_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.NSEOTS_VALUE, C_S_EXCHMKTSEG.NSEOTS_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.DFM_VALUE, C_S_EXCHMKTSEG.DFM_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.ADX_VALUE, C_S_EXCHMKTSEG.ADX_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.GBOT_INT_VALUE, C_S_EXCHMKTSEG.GBOT_UNIQUE_VALUE },
            { C_S_EXCHMKTSEG.GBOT_SPL_INT_VALUE, C_S_EXCHMKTSEG.GBOT_SEG_UNIQUE_VALUE },
        };

        /// <summary>
        /// The same table as TradingMethods.GetMappedMarketSegmentId: unknown codes give
        /// INVALID_VALUE.
        /// </summary>
        static int GetMappedMarketSegmentId(int iMarketSegmentId)
        {
            int iMapMktSegId;
            if (dcMappedSegments.TryGetValue(iMarketSegmentId, out iMapMktSegId))
                return iMapMktSegId;
            return C_S_EXCHMKTSEG.INVALID_VALUE;
        }
    }
}
