/*
 * Holds one lookup's selection and derives from it the market segment, that segment's stored rows,
 * the pick lists and the chosen scrip's details. Setting Exchange or Instrument recomputes the
 * segment through GetMarketSegmentId, and a changed segment reloads ScripList from isolated
 * storage through ScripMaster.GetSegmentFileName and ISManager. Each selection setter then calls
 * Resolve, which narrows the rows step by step, refills the expiry, strike, option-type and series
 * lists, and either copies the first complete row's details or resets them through ClearDetails.
 * GetScripSymbols sends a separate request to the service and hands its reply to
 * GetScripSymbolsCompleted. The Validate methods report problems through the base view model's
 * error list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using IxtaVelTrading;

namespace IxtaVel.Common
{
    /// <summary>
    /// The scrip lookup behind LookUp, ScripSelector, the options chain and the alert window: the
    /// exchange and instrument choose the segment, whose downloaded rows (ScripList) give the
    /// expiries, strikes and, once the choice is complete, the scrip's token and contract details.
    /// Symbol suggestions come from the stored rows or, without isolated storage, from the service.
    /// </summary>
    public class ScripManager : BaseViewModel
    {
        public delegate void GetScripSymbolsEvent(string strResponse);

        /// <summary>The service's symbol rows ('#' separated), or an empty string.</summary>
        public event GetScripSymbolsEvent GetScripSymbolsCompleted;

        /// <summary>
        /// The lists are created before anything reads them, and ClearDetails sets the detail
        /// defaults. MarketSegID starts at 0, the value GetMarketSegmentId returns for an unknown
        /// exchange, so picking such an exchange never triggers a reload.
        /// </summary>
        public ScripManager()
        {
            ScripList = new List<string>();
            ExpiryList = new List<string>();
            ExpiryDatesList = new Dictionary<string, string>();
            StrikePriceList = new List<string>();
            OptionTypeList = new List<string>();
            SeriesList = new List<string>();
            InstEnDis = true;
            ClearDetails();
        }

        /// <summary>The page that hosts the lookup.</summary>
        public ScripManager(int iPageSourceId) : this()
        {
            PageSourceId = iPageSourceId;
        }

        public int PageSourceId { get; private set; }

        #region Selection

        string strExchange = string.Empty;
        public string Exchange
        {
            get { return strExchange; }
            // Null becomes empty. InstrumentList is raised because it is derived from Exchange.
            // The instrument is kept, so the new segment is computed from the new exchange and the
            // current instrument.
            set { strExchange = value ?? string.Empty; RaisePropertyChanged("Exchange"); RaisePropertyChanged("InstrumentList"); SelectSegment(); }
        }

        /// <summary>The exchanges the look-ups offer: the user's (User.AllowedExchangeList).</summary>
        public List<string> ExchangeList
        {
            get { return User.AllowedExchangeList; }
        }

        /// <summary>The instruments of the chosen exchange, from User.InstrumentMaster ("exchange|panel").</summary>
        public List<string> InstrumentList
        {
            // The "|" appended to the exchange makes the prefix match whole exchange names, so
            // "NSE" does not pick up the instruments of an "NSECDS|..." key. Instruments listed
            // under several panels appear once.
            get { return User.InstrumentMaster.Where(x => x.Key.StartsWith(Exchange + "|")).SelectMany(x => x.Value).Distinct().ToList(); }
        }

        string strInstrument = string.Empty;
        public string Instrument
        {
            get { return strInstrument; }
            // SelectSegment runs first so Resolve sees the new segment's rows. Resolve is still
            // needed when the segment is unchanged, because the row filter and the expiry and
            // strike requirements depend on Instrument.
            set { strInstrument = value ?? string.Empty; RaisePropertyChanged("Instrument"); SelectSegment(); Resolve(); }
        }

        string strSymbol = string.Empty;
        public string Symbol
        {
            get { return strSymbol; }
            set { strSymbol = value ?? string.Empty; RaisePropertyChanged("Symbol"); Resolve(); }
        }

        string strSeries = string.Empty;
        public string Series
        {
            get { return strSeries; }
            set { strSeries = value ?? string.Empty; RaisePropertyChanged("Series"); Resolve(); }
        }

        string strExpiryDate = string.Empty;
        public string ExpiryDate
        {
            get { return strExpiryDate; }
            // DaysToExpiry is raised here because it is computed from ExpiryDate.
            set { strExpiryDate = value ?? string.Empty; RaisePropertyChanged("ExpiryDate"); RaisePropertyChanged("DaysToExpiry"); Resolve(); }
        }

        string strStrikePrice = string.Empty;
        public string StrikePrice
        {
            get { return strStrikePrice; }
            set { strStrikePrice = value ?? string.Empty; RaisePropertyChanged("StrikePrice"); Resolve(); }
        }

        string strStrikePriceTo = string.Empty;
        /// <summary>Upper end of a strike range (options chain).</summary>
        public string StrikePriceTo
        {
            get { return strStrikePriceTo; }
            // This setter does not call Resolve, because the strike range plays no part in
            // narrowing the rows.
            set { strStrikePriceTo = value ?? string.Empty; RaisePropertyChanged("StrikePriceTo"); }
        }

        string strOptionType = string.Empty;
        public string OptionType
        {
            get { return strOptionType; }
            set { strOptionType = value ?? string.Empty; RaisePropertyChanged("OptionType"); Resolve(); }
        }

        string strSecurityDesc = string.Empty;
        public string SecurityDesc
        {
            get { return strSecurityDesc; }
            set { strSecurityDesc = value; RaisePropertyChanged("SecurityDesc"); }
        }

        bool bInstEnDis;
        /// <summary>Whether the instrument can be chosen.</summary>
        public bool InstEnDis
        {
            get { return bInstEnDis; }
            set { bInstEnDis = value; RaisePropertyChanged("InstEnDis"); }
        }

        public string OrderSide { get; set; }
        public double? Quantity { get; set; }
        public double Price { get; set; }
        public string ProductType { get; set; }

        #endregion

        #region Results

        public int MarketSegID { get; private set; }

        /// <summary>The segment's stored rows, '|' separated (see ScripRow).</summary>
        public List<string> ScripList { get; private set; }

        /// <summary>Expiry key (seconds) to the expiry shown, for the chosen symbol.</summary>
        public Dictionary<string, string> ExpiryDatesList { get; private set; }

        public List<string> ExpiryList { get; private set; }

        public List<string> StrikePriceList { get; private set; }

        public List<string> OptionTypeList { get; private set; }

        public List<string> SeriesList { get; private set; }

        public int TokenNo { get; private set; }
        public string DecimalLocator { get; private set; }
        public string PriceFormatter { get; private set; }
        public string MarketLot { get; private set; }
        public string PriceTick { get; private set; }
        public string ISIN { get; private set; }
        public string AssetToken { get; private set; }
        public string SPOS { get; private set; }
        public string Spread { get; private set; }
        public string FIIFlag { get; private set; }
        public string FIILimit { get; private set; }
        public string NRILimit { get; private set; }
        public string MARGINFLAG { get; private set; }
        public string IsGlobal { get; private set; }

        /// <summary>Whole days from today to the chosen expiry; 0 without one.</summary>
        public int DaysToExpiry
        {
            get
            {
                DateTime dtExpiry;
                // The format matches the text ExpiryText produces. An expiry three days ahead
                // gives 3, a past expiry gives a negative count, and empty or unparsable text
                // gives 0, the same as an expiry on today's date.
                if (DateTime.TryParseExact(ExpiryDate, "ddMMMyyyy", new CultureInfo("en-GB"), DateTimeStyles.None, out dtExpiry))
                    return (dtExpiry.Date - DateTime.Today).Days;
                return 0;
            }
        }

        #endregion

        /// <summary>Reads the stored rows of a segment into ScripList (empty when none are stored).</summary>
        public void LoadScrips(string strMktSegId)
        {
            // Any failure while reading is logged and then handled as if no rows were stored. A
            // null result (the file was never stored) also becomes an empty list, so Resolve and
            // the bindings never see a null ScripList.
            List<string> lstRows = null;
            try
            {
                lstRows = ISManager<List<string>>.RetrieveScripList(ScripMaster.GetSegmentFileName(strMktSegId));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ScripManager.cs", "LoadScrips", ex);
            }
            ScripList = lstRows ?? new List<string>();
            RaisePropertyChanged("ScripList");
            // Resolving again makes the lists and details match the rows that were just loaded.
            Resolve();
        }

        /// <summary>Asks the service for the symbols of the segment and instrument that start with Symbol.</summary>
        public void GetScripSymbols(ScripManager objScripManager)
        {
            // The request is a run of "field id=value" pairs joined by '|': template id, segment,
            // instrument, then the typed symbol prefix. The values come from the manager passed
            // in, while the reply goes to this instance's event.
            StringBuilder sbRequest = new StringBuilder();
            sbRequest.Append((int)MessageFields.Filler + "=" + User.SITemplateId).Append("|");
            sbRequest.Append((int)MessageFields.MktSegId + "=" + objScripManager.MarketSegID).Append("|");
            sbRequest.Append((int)MessageFields.Instrument + "=" + objScripManager.Instrument).Append("|");
            sbRequest.Append((int)MessageFields.Symbol + "=" + objScripManager.Symbol);
            string strRequest = sbRequest.ToString();
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginLoadScripSymbols(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndLoadScripSymbols(ar),
                response =>
                {
                    try
                    {
                        // The session check runs before the reply is handed on. A null reply or a
                        // failed status reaches listeners as an empty string, and exceptions,
                        // including those thrown by handlers, are logged and not rethrown.
                        CommonMethods.ValidateSession(response);
                        if (GetScripSymbolsCompleted != null)
                            GetScripSymbolsCompleted(response != null && response.ResponseStatus ? response.ResponseString ?? string.Empty : string.Empty);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("ScripManager.cs", "GetScripSymbols", ex);
                    }
                });
        }

        /// <summary>A symbol is given and, with every field its instrument needs, names one stored scrip.</summary>
        public bool ValidateScrip()
        {
            // Clearing first keeps earlier errors from lingering. A symbol that is present but
            // leaves TokenNo at 0 means Resolve found no complete row, or found a row whose token
            // is not an integer.
            RemoveAllErrors();
            if (Symbol.Trim().Length == 0)
                AddError("Symbol", ConfigManager.dMsgMaster["NNSL26"]);
            else if (TokenNo == 0)
                AddError("Symbol", ConfigManager.dMsgMaster["NNSL39"]);
            return !HasErrors;
        }

        /// <summary>The scrip rule, and a quantity above zero for the order to be added.</summary>
        public bool ValidateAddScrip()
        {
            // ValidateScrip runs first because it clears the error list; the quantity error is
            // added after it. A null, NaN, zero or negative quantity fails.
            ValidateScrip();
            if (!Quantity.HasValue || double.IsNaN(Quantity.Value) || Quantity.Value <= 0)
                AddError("Quantity", ConfigManager.dMsgMaster["NNSL44"] + "Quantity" + ConfigManager.dMsgMaster["NNSL45"]);
            return !HasErrors;
        }

        public bool ValidateGetScrip()
        {
            return ValidateScrip();
        }

        /// <summary>Clears the scrip choice; exchange and instrument stay.</summary>
        public void ClearFields()
        {
            // Writing the backing fields directly avoids one Resolve per setter. A single Resolve
            // then rebuilds the lists and details before the notifications go out.
            strSymbol = strSeries = strExpiryDate = strStrikePrice = strStrikePriceTo = strOptionType = string.Empty;
            SecurityDesc = string.Empty;
            RemoveAllErrors();
            Resolve();
            RaisePropertyChanged("Symbol");
            RaisePropertyChanged("Series");
            RaisePropertyChanged("ExpiryDate");
            RaisePropertyChanged("StrikePrice");
            RaisePropertyChanged("StrikePriceTo");
            RaisePropertyChanged("OptionType");
        }

        /// <summary>ClearFields and the order values.</summary>
        public void ClearAllFields()
        {
            ClearFields();
            OrderSide = ProductType = string.Empty;
            Quantity = null;
            Price = 0;
        }

        void SelectSegment()
        {
            // The stored rows are reread only when the computed segment differs from the current
            // one. Setting the same exchange or instrument again keeps the rows already in
            // ScripList.
            int iSegId = GetMarketSegmentId(Exchange, Instrument);
            if (iSegId != MarketSegID)
            {
                MarketSegID = iSegId;
                RaisePropertyChanged("MarketSegID");
                LoadScrips(MarketSegID.ToString());
            }
        }

        /// <summary>
        /// Narrows the stored rows by instrument and symbol (expiries), expiry (strikes), strike
        /// (option types), option type (series), then series; the first remaining row gives the
        /// scrip's details.
        /// </summary>
        void Resolve()
        {
            // Without a symbol, no rows remain, so every list comes out empty and the details are
            // reset. A row matches when its trimmed symbol equals Symbol exactly and its
            // instrument field is either empty or equal to Instrument.
            List<string[]> lstRows = new List<string[]>();
            if (ScripList != null && Symbol.Length > 0)
            {
                lstRows = ScripList.Select(x => x.Split('|'))
                    .Where(x => ScripRow.Field(x, ScripRow.Symbol) == Symbol
                        && (ScripRow.Field(x, ScripRow.Instrument) == string.Empty || ScripRow.Field(x, ScripRow.Instrument) == Instrument))
                    .ToList();
            }

            ExpiryDatesList = new Dictionary<string, string>();
            // Only non-empty expiry keys other than "0" are kept, each key once, ordered by their
            // numeric seconds so earlier expiries come first. The list is built before the expiry
            // filter, so every expiry of the symbol stays on offer after one has been chosen.
            foreach (string strKey in lstRows.Select(x => ScripRow.Field(x, ScripRow.Expiry)).Where(x => x.Length > 0 && x != "0").Distinct()
                .OrderBy(x => Convert.ToDouble(x, CultureInfo.InvariantCulture)))
                ExpiryDatesList[strKey] = ScripRow.ExpiryText(strKey);
            ExpiryList = ExpiryDatesList.Values.ToList();

            // The comparison is made on text, so ExpiryDate must be in ExpiryText's upper-case
            // "ddMMMyyyy" form.
            if (ExpiryDate.Length > 0)
                lstRows = lstRows.Where(x => ScripRow.ExpiryText(ScripRow.Field(x, ScripRow.Expiry)) == ExpiryDate).ToList();
            // Strikes come from the rows left after the expiry filter, already divided by each
            // row's decimal locator, and are sorted numerically. For example, a stored strike of
            // 1550000 with locator 100 is listed as "15500".
            StrikePriceList = lstRows.Select(x => ScripRow.StrikeText(x)).Where(x => x.Length > 0).Distinct()
                .OrderBy(x => Convert.ToDouble(x, CultureInfo.InvariantCulture)).ToList();

            // A strike typed with different formatting still matches. "15500.00" parses to 15500,
            // which prints as "15500" and equals the row's StrikeText.
            if (StrikePrice.Length > 0)
                lstRows = lstRows.Where(x => ScripRow.StrikeText(x) == StrikePrice
                    || (double.TryParse(StrikePrice, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && ScripRow.StrikeText(x) == d.ToString(CultureInfo.InvariantCulture))).ToList();
            OptionTypeList = lstRows.Select(x => ScripRow.Field(x, ScripRow.OptionType)).Where(x => x.Length > 0).Distinct().ToList();
            if (OptionType.Length > 0)
                lstRows = lstRows.Where(x => ScripRow.Field(x, ScripRow.OptionType) == OptionType).ToList();
            SeriesList = lstRows.Select(x => ScripRow.Field(x, ScripRow.Series)).Where(x => x.Length > 0).Distinct().ToList();
            if (Series.Length > 0)
                lstRows = lstRows.Where(x => ScripRow.Field(x, ScripRow.Series) == Series).ToList();

            // Futures need an expiry; options also need a strike and an option type. Other
            // instruments take the first remaining row even when several rows are left, for
            // example an equity symbol listed under several series with no series chosen.
            bool bNeedsExpiry = Instrument.StartsWith("FUT") || Instrument.StartsWith("OPT");
            bool bNeedsStrike = Instrument.StartsWith("OPT");
            string[] arrRow = null;
            if (lstRows.Count > 0 && (!bNeedsExpiry || ExpiryDate.Length > 0) && (!bNeedsStrike || (StrikePrice.Length > 0 && OptionType.Length > 0)))
                arrRow = lstRows[0];

            if (arrRow == null)
                ClearDetails();
            else
            {
                int iToken;
                // A token that is not an integer leaves 0, so ValidateScrip treats the scrip as
                // not found.
                int.TryParse(ScripRow.Field(arrRow, ScripRow.Token), out iToken);
                TokenNo = iToken;
                DecimalLocator = ScripRow.DecimalLocatorOf(arrRow);
                MarketLot = ScripRow.Field(arrRow, ScripRow.MarketLot);
                PriceTick = ScripRow.Field(arrRow, ScripRow.PriceTick);
                ISIN = ScripRow.Field(arrRow, ScripRow.ISIN);
                AssetToken = ScripRow.Field(arrRow, ScripRow.AssetToken);
                SPOS = ScripRow.Field(arrRow, ScripRow.SPOS);
                Spread = ScripRow.Field(arrRow, ScripRow.Spread);
                FIIFlag = ScripRow.Field(arrRow, ScripRow.FIIFlag);
                FIILimit = ScripRow.Field(arrRow, ScripRow.FIILimit);
                NRILimit = ScripRow.Field(arrRow, ScripRow.NRILimit);
                MARGINFLAG = ScripRow.Field(arrRow, ScripRow.MarginFlag);
                IsGlobal = ScripRow.Field(arrRow, ScripRow.IsGlobal);
                // The backing field is written so that no nested Resolve runs. An empty series
                // takes the chosen row's value, and the Series notification below shows it.
                if (strSeries.Length == 0)
                    strSeries = ScripRow.Field(arrRow, ScripRow.Series);
                // DecimalLocatorOf never returns empty, so the conversion gets at least the "100"
                // default.
                PriceFormatter = CommonMethods.GetPriceFormatter(Convert.ToInt32(DecimalLocator));
            }
            RaisePropertyChanged("ExpiryList");
            RaisePropertyChanged("StrikePriceList");
            RaisePropertyChanged("OptionTypeList");
            RaisePropertyChanged("SeriesList");
            RaisePropertyChanged("Series");
            RaisePropertyChanged("TokenNo");
            RaisePropertyChanged("DecimalLocator");
            RaisePropertyChanged("PriceFormatter");
        }

        void ClearDetails()
        {
            TokenNo = 0;
            // These defaults match DecimalLocatorOf's fallback of 100 with two decimals. The pick
            // lists and the selection are not touched here.
            DecimalLocator = "100";
            PriceFormatter = "F2";
            MarketLot = PriceTick = ISIN = AssetToken = SPOS = Spread = FIIFlag = FIILimit = NRILimit = MARGINFLAG = IsGlobal = string.Empty;
        }

        /// <summary>
        /// GetExchangeName probes the exchanges in this order, and the first match wins. GBOT is
        /// absent and is handled separately.
        /// </summary>
        static readonly string[] arrExchangeNames =
        {
            Constants.C_S_EXCHNAME_NSE, Constants.C_S_EXCHNAME_BSE, Constants.C_S_EXCHNAME_MCX, Constants.C_S_EXCHNAME_NCDEX,
            Constants.C_S_EXCHNAME_NSEL, Constants.C_S_EXCHNAME_MCXSX, Constants.C_S_EXCHNAME_NSECDS, Constants.C_S_EXCHNAME_BSECDS,
            Constants.C_S_EXCHNAME_DSE, Constants.C_S_EXCHNAME_NMCE, Constants.C_S_EXCHNAME_UCX, Constants.C_S_EXCHNAME_DGCX,
            Constants.C_S_EXCHNAME_BFX, Constants.C_S_EXCHNAME_DFM, Constants.C_S_EXCHNAME_ADX, Constants.C_S_EXCHNAME_NSEOTS,
        };

        /// <summary>
        /// The segment an exchange trades an instrument on: equities on the cash segment, the
        /// rest on the derivative one (MCXSX: currencies, equities, equity derivatives). 0 when the
        /// exchange is unknown.
        /// </summary>
        public static int GetMarketSegmentId(string strExchange, string strInstrument)
        {
            // Equities are recognised only by an exact match with the EQUITIES name. On MCXSX the
            // currency test comes before the equity test, so FUTINT and any instrument ending in
            // "CUR" go to the currency segment.
            bool bEquity = strInstrument == C_S_INSTRUMNETS_NAME.EQUITIES;
            switch (strExchange)
            {
                case Constants.C_S_EXCHNAME_NSE: return bEquity ? C_S_EXCHMKTSEG.NSECM_VALUE : C_S_EXCHMKTSEG.NSEFO_VALUE;
                case Constants.C_S_EXCHNAME_BSE: return bEquity ? C_S_EXCHMKTSEG.BSECM_VALUE : C_S_EXCHMKTSEG.BSEFO_VALUE;
                case Constants.C_S_EXCHNAME_MCX: return C_S_EXCHMKTSEG.MCXFO_VALUE;
                case Constants.C_S_EXCHNAME_NCDEX: return C_S_EXCHMKTSEG.NCDEXFO_VALUE;
                case Constants.C_S_EXCHNAME_NSEL: return strInstrument == C_S_INSTRUMNETS_NAME.COM ? C_S_EXCHMKTSEG.NSEL_SPL_INT_VALUE : C_S_EXCHMKTSEG.NSEL_VALUE;
                case Constants.C_S_EXCHNAME_MCXSX:
                    if (strInstrument.EndsWith("CUR") || strInstrument == C_S_INSTRUMNETS_NAME.FUTINT)
                        return C_S_EXCHMKTSEG.MCXCDS_VALUE;
                    return bEquity ? C_S_EXCHMKTSEG.MCXSX_EQ_VALUE : C_S_EXCHMKTSEG.MCXOS_EQ_VALUE;
                case Constants.C_S_EXCHNAME_NSECDS: return C_S_EXCHMKTSEG.NSECD_VALUE;
                case Constants.C_S_EXCHNAME_BSECDS: return C_S_EXCHMKTSEG.BSECD_VALUE;
                case Constants.C_S_EXCHNAME_DSE: return C_S_EXCHMKTSEG.DSE_VALUE;
                case Constants.C_S_EXCHNAME_NMCE: return C_S_EXCHMKTSEG.NMCE_CORE_VALUE;
                case Constants.C_S_EXCHNAME_UCX: return C_S_EXCHMKTSEG.UCX_VALUE;
                case Constants.C_S_EXCHNAME_DGCX: return C_S_EXCHMKTSEG.DGCX_VALUE;
                case Constants.C_S_EXCHNAME_BFX: return C_S_EXCHMKTSEG.BFX_VALUE;
                case Constants.C_S_EXCHNAME_DFM: return C_S_EXCHMKTSEG.DFM_VALUE;
                case Constants.C_S_EXCHNAME_ADX: return C_S_EXCHMKTSEG.ADX_VALUE;
                case Constants.C_S_EXCHNAME_NSEOTS: return C_S_EXCHMKTSEG.NSEOTS_VALUE;
            }
            // GBOT is matched outside the switch; any other exchange text gives 0.
            if (strExchange == Constants.C_S_GBOT_EXCHANGE_TEXT)
                return C_S_EXCHMKTSEG.GBOT_INT_VALUE;
            return 0;
        }

        /// <summary>The exchange of a segment; empty when it is unknown.</summary>
        public static string GetExchangeName(int iMktSegId)
        {
            foreach (string strExchange in arrExchangeNames)
            {
                // The reverse lookup probes each exchange with four instruments (equities, index
                // futures, currency futures, commodity). A segment that none of these reaches, on
                // any listed exchange, gives an empty name.
                if (GetMarketSegmentId(strExchange, C_S_INSTRUMNETS_NAME.EQUITIES) == iMktSegId
                    || GetMarketSegmentId(strExchange, C_S_INSTRUMNETS_NAME.FUTIDX) == iMktSegId
                    || GetMarketSegmentId(strExchange, C_S_INSTRUMNETS_NAME.FUTCUR) == iMktSegId
                    || GetMarketSegmentId(strExchange, C_S_INSTRUMNETS_NAME.COM) == iMktSegId)
                    return strExchange;
            }
            if (iMktSegId == C_S_EXCHMKTSEG.GBOT_INT_VALUE)
                return Constants.C_S_GBOT_EXCHANGE_TEXT;
            return string.Empty;
        }
    }
}
