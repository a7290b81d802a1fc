using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using IxtaVelTrading;

namespace IxtaVel.Common
{
    /// <summary>
    /// A scrip as the shared screens (best five, combined depth) take it: its key and the contract
    /// details shown with it.
    /// </summary>
    public class Scrip
    {
        ScripKey objScripDet = new ScripKey();

        public ScripKey ScripDet
        {
            get { return objScripDet; }
            set { objScripDet = value; }
        }

        public string ExchangeName { get; set; }
        public string InstrumentName { get; set; }
        public string Symbol { get; set; }
        public string Series { get; set; }
        public string ExpiryDate { get; set; }
        public string StrikePrice { get; set; }
        public string OptionType { get; set; }
        public string ISIN { get; set; }
        public string MarketLot { get; set; }
        public string PriceTick { get; set; }
        public string DecimalLocator { get; set; }
        public string SPOS { get; set; }
        public string ContractCode { get; set; }
    }

    /// <summary>Brokerage of one order side: a percentage of the value plus a flat fee, never below a minimum.</summary>
    public class BrokerageDetails
    {
        public string OrderSide { get; set; }
        public double BrokeragePercent { get; set; }
        public double FlatValue { get; set; }
        public double MinFlatValue { get; set; }
    }

    /// <summary>The end-of-day (bhav copy) prices an alert reply carries for its scrip.</summary>
    public class BhavCopyData
    {
        readonly Dictionary<string, string> dPrices;

        public BhavCopyData(Dictionary<string, string> dictPrices)
        {
            dPrices = dictPrices ?? new Dictionary<string, string>();
        }

        /// <summary>The price named as shown ("Prev Close" reads PrevClose); 0 when the copy lacks it.</summary>
        public decimal GetPrice(string strName)
        {
            string strValue;
            if (strName == null || !dPrices.TryGetValue(strName.Replace(" ", ""), out strValue) || string.IsNullOrEmpty(strValue))
                return 0M;
            return Convert.ToDecimal(strValue, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Files kept in the user's isolated storage: a downloaded segment's scrip rows are stored one
    /// row a line under "&lt;segment&gt;-Segment.txt".
    /// </summary>
    public static class ISManager<T> where T : class
    {
        public static void StoreScripList(string strFileName, List<string> lstRows)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(strFileName, FileMode.Create, store))
            using (StreamWriter writer = new StreamWriter(stream))
            {
                foreach (string row in lstRows)
                    writer.WriteLine(row);
            }
        }

        /// <summary>The stored rows, or null when the file was never stored.</summary>
        public static T RetrieveScripList(string strFileName)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForAssembly())
            {
                if (!store.FileExists(strFileName))
                    return null;
                List<string> lstRows = new List<string>();
                using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(strFileName, FileMode.Open, store))
                using (StreamReader reader = new StreamReader(stream))
                {
                    string row;
                    while ((row = reader.ReadLine()) != null)
                    {
                        if (row.Length > 0)
                            lstRows.Add(row);
                    }
                }
                return lstRows as T;
            }
        }
    }

    /// <summary>
    /// The segment code mapping of TradingMethods.GetMappedMarketSegmentId and its inverse
    /// GetMarketSegmentID, for the shared classes that cannot call the module.
    /// </summary>
    public static class MarketSegmentMap
    {
        static readonly int[,] arrPairs =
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

        /// <summary>Unknown codes give INVALID_VALUE.</summary>
        public static int GetMappedMarketSegmentId(int iMarketSegmentId)
        {
            for (int i = 0; i < arrPairs.GetLength(0); i++)
            {
                if (arrPairs[i, 0] == iMarketSegmentId)
                    return arrPairs[i, 1];
            }
            return C_S_EXCHMKTSEG.INVALID_VALUE;
        }

        /// <summary>
        /// Unknown codes give INVALID_VALUE; like the module's inverse, the UCX, DGCX and BFX
        /// SEG_UNIQUE codes have no way back.
        /// </summary>
        public static int GetMarketSegmentID(int iMappedMarketSegmentId)
        {
            if (iMappedMarketSegmentId == C_S_EXCHMKTSEG.UCX_SEG_UNIQUE_VALUE || iMappedMarketSegmentId == C_S_EXCHMKTSEG.DGCX_SEG_UNIQUE_VALUE
                || iMappedMarketSegmentId == C_S_EXCHMKTSEG.BFX_SEG_UNIQUE_VALUE)
                return C_S_EXCHMKTSEG.INVALID_VALUE;
            for (int i = 0; i < arrPairs.GetLength(0); i++)
            {
                if (arrPairs[i, 1] == iMappedMarketSegmentId)
                    return arrPairs[i, 0];
            }
            return C_S_EXCHMKTSEG.INVALID_VALUE;
        }
    }
}

namespace TradingXAP.ScripWCFService
{
    /// <summary>A scrip's settings row, filtered by instrument name per exchange segment.</summary>
    public class ScripSettings
    {
        public string InstrumentName { get; set; }
    }
}
