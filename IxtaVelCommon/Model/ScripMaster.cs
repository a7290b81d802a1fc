using System;
using System.Collections.Generic;
using System.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// Downloads a segment's scrips from the trading service into the user's isolated storage,
    /// where the lookups read them, and tells when every segment is in.
    /// </summary>
    public class ScripMaster
    {
        public delegate void DownloadCountHandler();
        public delegate void ScripMasterCompleteHandler();

        /// <summary>Raised once a segment's download has ended, successfully or not.</summary>
        public event DownloadCountHandler evtDownloadCounthandler;

        /// <summary>Raised by InvokeSMDownloadComplete when all segments are in.</summary>
        public static event ScripMasterCompleteHandler evtSMCompleteHandler;

        public int MappedMarketSegmentId { get; set; }

        public int MarketSegmentId
        {
            get { return MarketSegmentMap.GetMarketSegmentID(MappedMarketSegmentId); }
        }

        public static string GetSegmentFileName(string strMktSegId)
        {
            return strMktSegId + "-Segment.txt";
        }

        /// <summary>
        /// Asks the service for the segment's scrips ("template id|segment"); the reply's rows,
        /// separated by '#', are stored under the segment's file name.
        /// </summary>
        public void LoadScrips(string strMktSegId)
        {
            string strRequest = User.SITemplateId + "|" + strMktSegId;
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginLoadScrips(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndLoadScrips(ar),
                response =>
                {
                    try
                    {
                        CommonMethods.ValidateSession(response);
                        if (response != null && response.ResponseStatus)
                        {
                            List<string> lstRows = (response.ResponseString ?? string.Empty)
                                .Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            ISManager<List<string>>.StoreScripList(GetSegmentFileName(strMktSegId), lstRows);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("ScripMaster.cs", "LoadScrips", ex);
                    }
                    if (evtDownloadCounthandler != null)
                        evtDownloadCounthandler();
                });
        }

        public static void InvokeSMDownloadComplete()
        {
            if (evtSMCompleteHandler != null)
                evtSMCompleteHandler();
        }

        /// <summary>
        /// Builds the scrip of a token from the stored rows of its segment and hands it to the
        /// callback: the module's IxtaVel.Trading.Scrip (known here by name only, so the callback
        /// takes it as dynamic), or null when the segment was not downloaded or has no such token.
        /// </summary>
        public void GetScripDetails(int iMktSegId, string strToken, Action<dynamic> callback)
        {
            object objScrip = null;
            try
            {
                List<string> lstRows = ISManager<List<string>>.RetrieveScripList(GetSegmentFileName(iMktSegId.ToString()));
                if (lstRows != null)
                {
                    string[] arrRow = lstRows.Select(x => x.Split('|')).FirstOrDefault(x => x[ScripRow.Token] == strToken);
                    if (arrRow != null)
                        objScrip = ScripRow.ToScrip(Type.GetType("IxtaVel.Trading.Scrip, TradingXAP", false) ?? typeof(Scrip), arrRow, iMktSegId);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripMaster.cs", "GetScripDetails", ex);
            }
            callback(objScrip);
        }
    }

    /// <summary>
    /// Field positions of a stored scrip row. The lookups read token 0, symbol 1, option type 2,
    /// strike 3 (times the decimal locator), expiry 4 (seconds from 01 Jan 1980), instrument 6,
    /// security name 7, decimal locator 10, asset token 12 and the numerators 21 to 24; the other
    /// positions are the remaining contract fields in the service's order.
    /// </summary>
    public static class ScripRow
    {
        public const int Token = 0;
        public const int Symbol = 1;
        public const int OptionType = 2;
        public const int StrikePrice = 3;
        public const int Expiry = 4;
        public const int Series = 5;
        public const int Instrument = 6;
        public const int SecurityName = 7;
        public const int MarketLot = 8;
        public const int PriceTick = 9;
        public const int DecimalLocator = 10;
        public const int ISIN = 11;
        public const int AssetToken = 12;
        public const int SPOS = 13;
        public const int Spread = 14;
        public const int FIIFlag = 15;
        public const int FIILimit = 16;
        public const int NRILimit = 17;
        public const int MarginFlag = 18;
        public const int IsGlobal = 19;

        static readonly DateTime dtBaseline = new DateTime(1980, 1, 1);

        public static string Field(string[] arrRow, int iIndex)
        {
            return iIndex < arrRow.Length ? arrRow[iIndex].Trim() : string.Empty;
        }

        /// <summary>The row's decimal locator; "0" or empty counts as 100.</summary>
        public static string DecimalLocatorOf(string[] arrRow)
        {
            string strDL = Field(arrRow, DecimalLocator);
            return strDL.Length == 0 || strDL == "0" ? "100" : strDL;
        }

        /// <summary>Expiry seconds as "ddMMMyyyy" (TradingMethods.ConvertToDate); empty stays empty.</summary>
        public static string ExpiryText(string strSeconds)
        {
            double dSeconds;
            if (!double.TryParse(strSeconds, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dSeconds))
                return string.Empty;
            return dtBaseline.AddSeconds(dSeconds).ToString("ddMMMyyyy", new System.Globalization.CultureInfo("en-GB")).ToUpper();
        }

        /// <summary>A stored strike divided by the row's decimal locator; empty stays empty.</summary>
        public static string StrikeText(string[] arrRow)
        {
            string strStrike = Field(arrRow, StrikePrice);
            double dStrike;
            if (!double.TryParse(strStrike, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dStrike))
                return string.Empty;
            return (dStrike / Convert.ToDouble(DecimalLocatorOf(arrRow))).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A scrip of type tScrip filled from the row by property name. The key (ScripDet) is set
        /// first, since the module's scrip reads its segment while the other fields are set, and
        /// the decimal locator before the strike, which some segments scale by it.
        /// </summary>
        public static object ToScrip(Type tScrip, string[] arrRow, int iMktSegId)
        {
            object objScrip = Activator.CreateInstance(tScrip);
            System.Reflection.PropertyInfo piKey = tScrip.GetProperty("ScripDet");
            object objKey = Activator.CreateInstance(piKey.PropertyType);
            SetField(objKey, "MktSegId", iMktSegId.ToString());
            SetField(objKey, "Token", Field(arrRow, Token));
            piKey.SetValue(objScrip, objKey, null);
            SetField(objScrip, "Symbol", Field(arrRow, Symbol));
            SetField(objScrip, "Series", Field(arrRow, Series));
            SetField(objScrip, "InstrumentName", Field(arrRow, Instrument));
            SetField(objScrip, "ExpiryDate", ExpiryText(Field(arrRow, Expiry)));
            SetField(objScrip, "DecimalLocator", DecimalLocatorOf(arrRow));
            SetField(objScrip, "StrikePrice", Field(arrRow, StrikePrice));
            SetField(objScrip, "OptionType", Field(arrRow, OptionType));
            SetField(objScrip, "MarketLot", Field(arrRow, MarketLot));
            SetField(objScrip, "PriceTick", Field(arrRow, PriceTick));
            SetField(objScrip, "ISIN", Field(arrRow, ISIN));
            SetField(objScrip, "SPOS", Field(arrRow, SPOS));
            SetField(objScrip, "ExchangeName", ScripManager.GetExchangeName(iMktSegId));
            return objScrip;
        }

        /// <summary>Sets a writable property from text, converted to the property's type; others are left.</summary>
        static void SetField(object objTarget, string strName, string strValue)
        {
            System.Reflection.PropertyInfo pi = objTarget.GetType().GetProperty(strName);
            if (pi == null || !pi.CanWrite || pi.GetSetMethod() == null)
                return;
            pi.SetValue(objTarget, Convert.ChangeType(strValue, pi.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
        }
    }
}
