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

        public virtual ScripKey ScripDet
        {
            get { return objScripDet; }
            set { objScripDet = value; }
        }

        public virtual string ExchangeName { get; set; }
        public virtual string InstrumentName { get; set; }
        public virtual string Symbol { get; set; }
        public virtual string Series { get; set; }
        public virtual string ExpiryDate { get; set; }
        public virtual string StrikePrice { get; set; }
        public virtual string OptionType { get; set; }
        public virtual string ISIN { get; set; }
        public virtual string MarketLot { get; set; }
        public virtual string PriceTick { get; set; }
        public virtual string DecimalLocator { get; set; }
        public virtual string SPOS { get; set; }
        public virtual string ContractCode { get; set; }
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
    /// The module's TradingMethods.GetMappedMarketSegmentId and its inverse GetMarketSegmentID, for
    /// the shared classes that cannot reference the module (found by name, as ScripMaster finds the
    /// module's Scrip).
    /// </summary>
    public static class MarketSegmentMap
    {
        static Func<int, int> funcMapped;
        static Func<int, int> funcNormal;

        static Func<int, int> GetTradingMethod(string strName)
        {
            Type objType = Type.GetType("IxtaVel.Trading.TradingMethods, TradingXAP", true);
            return (Func<int, int>)Delegate.CreateDelegate(typeof(Func<int, int>), objType.GetMethod(strName, new Type[] { typeof(int) }));
        }

        public static int GetMappedMarketSegmentId(int iMarketSegmentId)
        {
            if (funcMapped == null)
                funcMapped = GetTradingMethod("GetMappedMarketSegmentId");
            return funcMapped(iMarketSegmentId);
        }

        public static int GetMarketSegmentID(int iMappedMarketSegmentId)
        {
            if (funcNormal == null)
                funcNormal = GetTradingMethod("GetMarketSegmentID");
            return funcNormal(iMappedMarketSegmentId);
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
