/*
 * Loads an options chain for one underlying and keeps its rows priced as ticks arrive.
 * PopulateOptionsScrip asks the service for the scrip's segment, symbol and expiry, and its
 * callback picks a band of up to eleven strikes around the chosen strike or the underlying price.
 * It then calls LoadOptionsChainScrips, which requests the chain rows. The reply is parsed on a
 * BackgroundWorker into a merged copy of MWScripList; the completion handler puts that copy in
 * place, splits it into CallsItems and PutItems, and calls OnMWScripsLoaded.
 * MultiTouchLineResponse messages from the default Messenger then update underlying price and rate
 * on matching rows, and CalcGreekForMWResponseOfUnderlyingToken queues greek calculation on the UI
 * thread when _bIsGCSel is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using IxtaVel.API;
using System.Xml.Linq;
using GalaSoft.MvvmLight.Threading;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    public class OptionsChainBL : MarketWatch
    {
        #region Private Members
        /// <summary>
        /// Set by the chain worker when the loaded column layout shares any key with its fixed key
        /// list; ProcessMWResponseOfUnderlyingToken calculates greeks only while it is true.
        /// </summary>
        public bool _bIsGCSel = false;
        /// <summary>
        /// Raised when either chain-request callback gets a service error, or when the
        /// options-scrip lookup returns no rows, so a caller can stop waiting.
        /// </summary>
        public event StopBusyIndicator evtStopBusyIndicator;

        /// <summary>
        /// Tokens of the underlying, and in mode 1 of its future, gathered by the chain worker;
        /// LoadOptionsChainScrips replaces it with a new list before each request.
        /// </summary>
        private List<ScripKey> _underlyingScripKey;
        private OptionsChainCriteria _criteria;
        /// <summary>
        /// Strike to centre the band on; the value "NA" makes the completion handler locate the
        /// centre from strUnderlyingLTP instead.
        /// </summary>
        public string strStrikePrice = string.Empty;
        public string strUnderlyingLTP = string.Empty;
        #endregion
        #region Constructor

        /// <summary>
        /// Criteria, profile and ScripKey exist before RegisterResponse subscribes to ticks;
        /// CallsItems and PutItems stay null until the first chain load completes.
        /// </summary>
        public OptionsChainBL()
            : base(false)
        {
            this.Criteria = new OptionsChainCriteria();
            this.MWProfile = new Profile();
            this.ScripKey = new List<ScripKey>();
            RegisterResponse();
        }
        #endregion

        #region Public Properties
        public List<ScripKey> UnderlyingScripKey
        {
            get { return _underlyingScripKey; }
            set { _underlyingScripKey = value; }
        }
        public OptionsChainCriteria Criteria
        {
            get
            { return _criteria; }
            set { _criteria = value; }
        }

        private ObservableCollection<MWData> _callsItems;
        /// <summary>
        /// Call rows, rebuilt from MWScripList on each completed load.
        /// </summary>
        public ObservableCollection<MWData> CallsItems
        {
            get { return _callsItems; }
            set { _callsItems = value; }
        }
        private ObservableCollection<MWData> _putItems;
        /// <summary>
        /// Every row of MWScripList that is not a call, built in the same pass as CallsItems.
        /// </summary>
        public ObservableCollection<MWData> PutItems
        {
            get { return _putItems; }
            set { _putItems = value; }
        }
        public ObservableCollection<OptionsChainData> OptionChainItems;

        #endregion

        #region Public Functions

        /// <summary>
        /// Starts a chain load by asking the service for the scrip's segment, symbol and expiry;
        /// with no scrip it asks for "NIFTY" with an empty expiry and segment 2. The reply arrives
        /// in wcfclient_GetOptionsScripCompleted.
        /// </summary>
        public void PopulateOptionsScrip(Scrip scripDetails = null, string strLTP = null)
        {
            //Prepare Request Parameters
            string symbol = scripDetails == null ? "NIFTY" : scripDetails.Symbol;
            string expirydate = scripDetails == null ? "" : scripDetails.ExpiryDate;
            int marketsegId = scripDetails == null ? 2 : scripDetails.ScripDet.MapMktSegId;
            // With no scrip the strike becomes empty rather than "NA", so the callback looks it up
            // in the strike list instead of searching by price.
            strStrikePrice = scripDetails == null ? string.Empty : scripDetails.StrikePrice;
            strUnderlyingLTP = strLTP;
            // The request is "key=value" pairs joined by "|", with no pipe after the last pair;
            // keys are the integer values of the QTInputs constants.
            StringBuilder QTInput = new StringBuilder();
            QTInput.Append((int)CommonConstants.QTInputs.UserID + "=" + User.UserId + "|");
            QTInput.Append((int)CommonConstants.QTInputs.UserCode + "=" + User.UserCode + "|");
            QTInput.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
            QTInput.Append((int)CommonConstants.QTInputs.Symbol + "=" + symbol + "|");
            QTInput.Append((int)CommonConstants.QTInputs.ExpiryDate + "=" + expirydate + "|");
            QTInput.Append((int)CommonConstants.QTInputs.Token + "=" + User.OCToken + "|");
            QTInput.Append((int)CommonConstants.QTInputs.MarketSegmentId + "=" + marketsegId);
            
            //Prepare SOAP web service reference
            TradingWCFClient wcfclient = new TradingWCFClient();
            // A new client is created for each request, and the handler is attached before the
            // async call starts.
            wcfclient.GetOptionsScripCompleted += new EventHandler<IxtaVel.Trading.TradingWCF.GetOptionsScripCompletedEventArgs>(wcfclient_GetOptionsScripCompleted);
            wcfclient.GetOptionsScripAsync(QTInput.ToString());
        }

        /// <summary>
        /// Reads the first row of the first returned table, points the scrip manager at the
        /// matching option contract, picks up to eleven strikes around the centre strike, and then
        /// requests the chain rows.
        /// </summary>
        void wcfclient_GetOptionsScripCompleted(object sender, GetOptionsScripCompletedEventArgs e)
        {
            // On a service error nothing is selected; the error is logged and the busy indicator
            // released.
            if (e.Error != null)
            {
                LogManager.WriteErrorLog("OptionsChainBL.cs", "wcfclient_GetOptionsScripCompleted", e.Error);
                if (evtStopBusyIndicator != null)
                    evtStopBusyIndicator();
                return;
            }
            // Rows are keyed by strings, so row "0" below is the first row; an empty table only
            // releases the busy indicator.
            if (e.Result.ResponseSLDataSet.Tables.First().Value.Rows.Count() > 0)
            {
                int iSegId = Convert.ToInt32(e.Result.ResponseSLDataSet.Tables.First().Value.Rows["0"]["nMarketSegmentId"]);
                string strSymbol = e.Result.ResponseSLDataSet.Tables.First().Value.Rows["0"]["sSymbol"].ToString();
                string strExpiryDate = e.Result.ResponseSLDataSet.Tables.First().Value.Rows["0"]["ExpiryDate"].ToString();
                string strInstrument = e.Result.ResponseSLDataSet.Tables.First().Value.Rows["0"]["sInstrumentName"].ToString();
                // The exchange name is derived from the returned segment id rather than taken from
                // the request.
                string strExchangeName = TradingMethods.GetExchangeName(TradingMethods.GetMarketSegmentID(iSegId));

                this.Criteria.ScripManagerObject.Exchange = strExchangeName.Trim();
                // Any "FUT" in the returned instrument name is replaced with "OPT" so the scrip
                // manager targets the options instrument.
                this.Criteria.ScripManagerObject.Instrument = strInstrument.Trim().Replace("FUT", "OPT");
                this.Criteria.ScripManagerObject.Symbol = strSymbol.Trim();
                this.Criteria.ScripManagerObject.ExpiryDate = strExpiryDate.Trim();
                // Read after the four fields above are set; the band below indexes into this list.
                List<string> lstStrikePrice = this.Criteria.ScripManagerObject.StrikePriceList;
                // Defaults: centre at index 0 and five strikes on either side, giving at most
                // eleven strikes.
                int iStartIndex = 0;
                int iFromIndex = 5;
                int iToIndex = 5;
                int iLastIndex =  lstStrikePrice.Count-1;
                // A named strike is found by exact string match; IndexOf gives -1 when it is
                // absent.
                if (strStrikePrice != "NA")
                    iStartIndex = lstStrikePrice.IndexOf(strStrikePrice);
                else
                {
                    // The centre is the strike at i+1, where strike i is below the LTP and strike
                    // i+1 is at or above it; the last such pair wins, and with no pair the centre
                    // stays 0. Example: strikes 100, 110, 120 with LTP 112 give i = 1 and a centre
                    // of index 2.
                    for (int i = 0; i < lstStrikePrice.Count - 1; i++)
                    {
                        if (Convert.ToDouble(lstStrikePrice[i]) < Convert.ToDouble(strUnderlyingLTP) && 
                            Convert.ToDouble(lstStrikePrice[i + 1]) >= Convert.ToDouble(strUnderlyingLTP))
                            iStartIndex = lstStrikePrice.IndexOf(lstStrikePrice[i + 1]);
                    }
                }
                // Near the start the band is pinned at 0 and stretched to keep eleven strikes:
                // centre 2 gives 2 + (5 + (5 - 2)) = 10, so 0..10; a centre of -1 gives the same
                // 0..10.
                if (iStartIndex < 5)
                {
                    iToIndex = iStartIndex + (iToIndex + (iFromIndex - iStartIndex));
                    iFromIndex = 0;
                }
                else if (iStartIndex > (iLastIndex - 5))
                {
                    // Near the end the band is pinned at the last index and extended downward:
                    // with indexes 0..19 and centre 17, from = 17 - (5 + (5 - 2)) = 9, so 9..19.
                    iToIndex = iLastIndex;
                    iFromIndex = iStartIndex - (iFromIndex + (5 - (iToIndex - iStartIndex)));
                }
                else
                {
                    // Otherwise the band takes five strikes on either side: centre 10 gives 5..15.
                    iToIndex = iStartIndex + iToIndex;
                    iFromIndex = iStartIndex - iFromIndex;
                }
                // With fewer than 11 strikes the band is clamped to the list.
                iFromIndex = Math.Max(0, iFromIndex);
                iToIndex = Math.Min(iLastIndex, iToIndex);
                // Both ends of the band are set on the scrip manager before the chain request goes
                // out.
                this.Criteria.ScripManagerObject.StrikePrice = lstStrikePrice[iFromIndex];
                this.Criteria.ScripManagerObject.StrikePriceTo = lstStrikePrice[iToIndex];
                LoadOptionsChainScrips();
            }
            else
            {
                if (evtStopBusyIndicator != null)
                    evtStopBusyIndicator();
            }
        }

        /// <summary>
        /// Requests the chain rows again for the current criteria, then registers the tick handler
        /// again.
        /// </summary>
        public void AddToBasket()
        {
            LoadOptionsChainScrips();
            RegisterResponse();
        }

        /// <summary>
        /// Runs the primary symbol checks and, only if they added no error, the secondary ones;
        /// returns true only when HasErrors is still false. Exceptions from either check reach the
        /// caller unchanged.
        /// </summary>
        public bool Validate()
        {
            bool bIsValid = false;
            try
            {
                CheckPrimaryValidations();
                if (!(HasErrors))
                {
                    CheckSecondaryValidations();
                }
                if (!(HasErrors))
                    bIsValid = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bIsValid;
        }
        #endregion

        #region Private Functions

        private void CheckPrimaryValidations()
        {
            try
            {
                // Errors from an earlier call are cleared first, so HasErrors reflects only this
                // run.
                RemoveAllErrors();
                if (Criteria.Symbol.Length == 0) AddError("Symbol", ConfigManager.dMsgMaster["NNSL26"]);
                if (Criteria.Symbol.Length > 0)
                {
                    // The pattern has no anchors, so a symbol passes when any one of its
                    // characters is a letter, digit, hyphen, ampersand or asterisk.
                    Regex symbol = new Regex(@"([A-Za-z0-9-&*]+)");
                    if (!symbol.IsMatch(Criteria.Symbol))
                        AddError("Symbol", ConfigManager.dMsgMaster["NNSL39"]);
                }
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Runs only when a scrip list exists and the symbol is non-empty, and checks that the
        /// symbol appears in the scrip manager's list.
        /// </summary>
        private void CheckSecondaryValidations()
        {
            try
            {
                if (Criteria.ScripManagerObject.ScripList != null && !String.IsNullOrEmpty(Criteria.Symbol))
                {
                    // Each entry is a "|"-separated record. Field 1 is read as the instrument and
                    // field 6, trimmed, as the symbol, so an entry with fewer than seven fields
                    // throws and the exception is rethrown.
                    var scripdetailslist = (from scripdetail in Criteria.ScripManagerObject.ScripList
                                            select new { scripdetail, scriparr = scripdetail.Split(new char[] { '|' }) });
                    // An entry with an empty instrument matches any criteria instrument; otherwise
                    // the instrument must equal Criteria.Instrument. In both cases the symbol must
                    // match exactly.
                    var obj = scripdetailslist.Select(scripItem => new { InstrumentName = scripItem.scriparr[1], Symbol = scripItem.scriparr[6].Trim() }).Where(tblScrips =>
                                                tblScrips.InstrumentName == (tblScrips.InstrumentName == String.Empty
                                                ? String.Empty
                                                : Criteria.Instrument)
                                                    && tblScrips.Symbol == Criteria.Symbol);
                    var scriplist = obj;
                    // With no matching entry, error NNSL119 is recorded against Symbol.
                    if (scriplist.Count() <= 0)
                    {
                        AddError("Symbol", ConfigManager.dMsgMaster["NNSL119"]);
                    }
                }
            }
            catch (Exception)
            { throw; }
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// Subscribes ReceiveMWResponseOfUnderlyingToken to MultiTouchLineResponse messages on the
        /// default Messenger, keyed to this instance so UnRegisterResponse can remove it. It is
        /// called from the constructor and from AddToBasket; failures are only logged.
        /// </summary>
        public void RegisterResponse()
        {
            try
            {
                Messenger.Default.Register<MultiTouchLineResponse>(this, ReceiveMWResponseOfUnderlyingToken);
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("DerivativeWatch.cs", "RegisterResponse", ex);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Applies a tick to the call and put rows linked to the ticked scrip. Rows whose
        /// AssetToken and UnderlyingMktSegId match get the LTP as UnderlyingPrice. Their Rate
        /// follows Criteria.UnderLying: 0 uses the LTP, 2 uses Criteria.Rate, and 1 takes the LTP
        /// only from ticks on the row's future token and segment.
        /// </summary>
        private void ReceiveMWResponseOfUnderlyingToken(MultiTouchLineResponse objMultiTLResp)
        {
            IEnumerable<MWData> result;

            try
            {
                #region Calls
                if (CallsItems != null && CallsItems.Count > 0)
                {
                    try
                    {
                        // The null checks on the response sit inside the query, so a null response
                        // or scrip matches no rows. The query is deferred and never null, and it
                        // runs when the loop enumerates it.
                        result = from p in CallsItems
                                 where objMultiTLResp != null && objMultiTLResp.Scrip != null &&
                                           p.ScripDetail.AssetToken == objMultiTLResp.Scrip.Token &&
                                            p.ScripDetail.UnderlyingMktSegId == objMultiTLResp.Scrip.MktSegId
                                 select p;
                        if (result != null)
                        {
                            foreach (MWData tmpmwDatarow in result)
                            {
                                MWData memwdatarow = tmpmwDatarow;
                                memwdatarow.OCData.UnderlyingPrice = Convert.ToDouble(objMultiTLResp.LTP);
                                if (Criteria.UnderLying == 0)
                                    memwdatarow.OCData.Rate = Convert.ToDouble(objMultiTLResp.LTP);
                                if (Criteria.UnderLying == 2)
                                    memwdatarow.OCData.Rate = Criteria.Rate;
                            }
                        }
                        // In mode 1 the same tick is also compared with each row's future token,
                        // so a row can take its underlying price from one scrip and its rate from
                        // another.
                        if (Criteria.UnderLying == 1)
                        {
                            result = from p in CallsItems
                                     where objMultiTLResp != null && objMultiTLResp.Scrip != null &&
                                               p.ScripDetail.FutureToken == objMultiTLResp.Scrip.Token &&
                                                p.ScripDetail.FutureMKtSegId == objMultiTLResp.Scrip.MktSegId
                                     select p;
                            if (result != null)
                            {
                                foreach (MWData tmpmwDatarow in result)
                                {
                                    MWData memwdatarow = tmpmwDatarow;
                                    memwdatarow.OCData.Rate = Convert.ToDouble(objMultiTLResp.LTP);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    { throw; }
                }
                #endregion
                #region Puts
                // Puts are updated by the same rules as calls.
                if (PutItems != null && PutItems.Count > 0)
                {
                    try
                    {
                        {
                            result = from p in PutItems
                                     where objMultiTLResp != null && objMultiTLResp.Scrip != null &&
                                               p.ScripDetail.AssetToken == objMultiTLResp.Scrip.Token &&
                                               p.ScripDetail.UnderlyingMktSegId == objMultiTLResp.Scrip.MktSegId
                                     select p;
                            if (result != null)
                            {
                                foreach (MWData tmpmwDatarow in result)
                                {
                                    MWData memwdatarow = tmpmwDatarow;
                                    memwdatarow.OCData.UnderlyingPrice = Convert.ToDouble(objMultiTLResp.LTP);
                                    if (Criteria.UnderLying == 0)
                                        memwdatarow.OCData.Rate = Convert.ToDouble(objMultiTLResp.LTP);
                                    if (Criteria.UnderLying == 2)
                                        memwdatarow.OCData.Rate = Criteria.Rate;
                                }
                            }
                            if (Criteria.UnderLying == 1)
                            {
                                result = from p in PutItems
                                         where objMultiTLResp != null && objMultiTLResp.Scrip != null &&
                                                   p.ScripDetail.FutureToken == objMultiTLResp.Scrip.Token &&
                                                    p.ScripDetail.FutureMKtSegId == objMultiTLResp.Scrip.MktSegId
                                         select p;
                                if (result != null)
                                {
                                    foreach (MWData tmpmwDatarow in result)
                                    {
                                        MWData memwdatarow = tmpmwDatarow;
                                        memwdatarow.OCData.Rate = Convert.ToDouble(objMultiTLResp.LTP);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    { throw; }
                }
                #endregion
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("DerivativeWatch.cs", "ReceiveMWResponseOfUnderlyingToken", ex);
            }
        }

        /// <summary>
        /// Recalculates greeks for one row from its LTP, buy and sell prices, strike and option
        /// type, but only while _bIsGCSel is set.
        /// </summary>
        private void ProcessMWResponseOfUnderlyingToken(MWData mwData)
        {
            if (_bIsGCSel)
                mwData.OCData.CalculateGreek(mwData.LTP, mwData.BuyPrice, mwData.SellPrice, mwData.ScripDetail.StrikePrice, mwData.ScripDetail.OptionType);
        }
        #endregion

        /// <summary>
        /// Removes the base subscriptions first, then this class's tick handler; errors are logged,
        /// not thrown.
        /// </summary>
        public void UnRegisterResponse()
        {
            try
            {
                base.UnRegisterResponse();
                Messenger.Default.Unregister<MultiTouchLineResponse>(this, ReceiveMWResponseOfUnderlyingToken);
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("DerivativeWatch.cs", "UnRegisterResponse", ex);
            }
        }

        /// <summary>
        /// Requests the chain rows for the current criteria; the reply goes to
        /// objClient_GetOptionsChainScripsCompleted. UnderlyingScripKey is replaced here so the
        /// worker fills a fresh list, while ScripKey keeps growing across loads until
        /// ClearMWScripList.
        /// </summary>
        public void LoadOptionsChainScrips()
        {
            try
            {
                this.UnderlyingScripKey = new List<ScripKey>();
                ////Prepare Request Parameters
                StringBuilder QTInput = new StringBuilder();
                QTInput.Append((int)CommonConstants.QTInputs.UserID + "=" + User.UserId + "|");
                QTInput.Append((int)CommonConstants.QTInputs.UserCode + "=" + User.UserCode + "|");
                QTInput.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
                QTInput.Append((int)CommonConstants.QTInputs.Symbol + "=" + Criteria.Symbol + "|");
                QTInput.Append((int)CommonConstants.QTInputs.Instrument + "=" + Criteria.Instrument + "|");
                // The exchange is sent under the literal key 200 rather than a QTInputs constant.
                QTInput.Append("200=" + Criteria.Exchange + "|");
                // The expiry is sent upper-cased.
                QTInput.Append((int)CommonConstants.QTInputs.ExpiryDate + "=" + Criteria.ExpiryDate.ToUpper() + "|");
                QTInput.Append((int)CommonConstants.QTInputs.StrikePriceFrom + "=" + Criteria.StrikePriceFrom + "|");
                QTInput.Append((int)CommonConstants.QTInputs.StrikePriceTo + "=" + Criteria.StrikePriceTo + "|");
                QTInput.Append((int)CommonConstants.QTInputs.Token + "=" + User.OCToken + "|");
                // The segment id is derived from exchange and instrument, then passed through
                // GetMappedMarketSegmentId.
                QTInput.Append((int)CommonConstants.QTInputs.MarketSegmentId + "=" + TradingMethods.GetMappedMarketSegmentId(Convert.ToInt32(TradingMethods.GetMarketSegmentID(Criteria.Exchange, Criteria.Instrument))));

                ////Prepare SOAP web service reference
                TradingWCFClient objClient = new TradingWCFClient();
                ////Prepare Callback from webservice asynchronous result
                objClient.GetOptionsChainScripsCompleted += new EventHandler<GetOptionsChainScripsCompletedEventArgs>(objClient_GetOptionsChainScripsCompleted);
                ////Invoke Webservice async method           
                objClient.GetOptionsChainScripsAsync(QTInput.ToString(), User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OptionsChainBL.cs", "LoadOptionsChainScrips", ex);
            }
        }

        /// <summary>
        /// Closes the client before reading the result; on error it logs and releases the busy
        /// indicator. A successful non-empty reply is parsed on a BackgroundWorker that receives
        /// the whole event args. A failed status is only logged, and an empty string ends
        /// processing here.
        /// </summary>
        void objClient_GetOptionsChainScripsCompleted(object sender, GetOptionsChainScripsCompletedEventArgs e)
        {
            TradingWCFClient client = sender as TradingWCFClient;
            client.CloseAsync();
            if (e.Error != null)
            {
                LogManager.WriteErrorLog("OptionsChainBL.cs", "objClient_GetOptionsChainScripsCompleted", e.Error);
                if (evtStopBusyIndicator != null)
                    evtStopBusyIndicator();
                return;
            }
            // The session is validated before ResponseStatus is read.
            CommonMethods.ValidateSession(e.Result);
            if (e.Result.ResponseStatus)
            {
                if (e.Result.ResponseString != null && e.Result.ResponseString.Length > 0)
                {
                    BackgroundWorker bgOptionsChainWorker = new BackgroundWorker();
                    bgOptionsChainWorker.DoWork += new DoWorkEventHandler(bgOptionsChainWorker_DoWork);
                    bgOptionsChainWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgOptionsChainWorker_RunWorkerCompleted);
                    bgOptionsChainWorker.RunWorkerAsync(e);
                }
            }
            else
                LogManager.WriteErrorLog("DerivativeWatch.cs", "objClient_GetDerivativeChainCompleted", e.Result.ResponseString);
        }

        /// <summary>
        /// Runs after DoWork. If DoWork threw, e.Result is null and the existing MWScripList, or a
        /// new empty one, is kept. Calls and puts are then rebuilt from scratch, each row going
        /// into exactly one list, and OnMWScripsLoaded is raised last.
        /// </summary>
        private void bgOptionsChainWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The merged rows replace the list here, and the paged view is rebuilt over them
                // so the grid sees the rows added.
                MWScripList = e.Result as ObservableCollection<MWData> ?? MWScripList ?? new ObservableCollection<MWData>();
                MWView = new PagedCollectionView(MWScripList);
                CallsItems = new ObservableCollection<MWData>();
                PutItems = new ObservableCollection<MWData>();
                foreach (MWData MWScripItem in MWScripList)
                {
                    // Any option type containing "C" counts as a call; every other value,
                    // including an empty one, goes to puts.
                    if (MWScripItem.ScripDetail.OptionType.Contains("C"))
                    {
                        CallsItems.Add(MWScripItem);
                    }
                    else
                        PutItems.Add(MWScripItem);
                }

                OnMWScripsLoaded();
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("DerivativeWatch.cs", "bgDerivativeChainWorker_RunWorkerCompleted", ex);
            }
        }

        /// <summary>
        /// Parses the chain reply and merges its rows into a copy of MWScripList, which is returned
        /// through e.Result. Exceptions are logged and leave e.Result unset.
        /// </summary>
        private void bgOptionsChainWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IxtaVel.Trading.TradingWCF.GetOptionsChainScripsCompletedEventArgs args = e.Argument as IxtaVel.Trading.TradingWCF.GetOptionsChainScripsCompletedEventArgs;

            try
            {
                List<Scrip> newScripList = new List<Scrip>();
                // The rows are merged into a copy on this worker thread; the completed handler puts
                // it in place of MWScripList on the UI thread.
                ObservableCollection<MWData> lstRows = new ObservableCollection<MWData>(MWScripList ?? Enumerable.Empty<MWData>());
                // The copy is emptied when its first row is for another symbol in the criteria's
                // segment. A new symbol therefore replaces the old chain, while the same symbol
                // merges into it.
                if (lstRows.Count > 0 && lstRows.FirstOrDefault().ScripDetail.Symbol != Criteria.Symbol && lstRows.FirstOrDefault().ScripDetail.ScripDet.MapMktSegId == Criteria.MarketSegmentId)
                    lstRows.Clear();
                string strResponse = args.Result.ResponseString;
                // The reply is "|"-separated; each profile value is picked by its ProfileResponse
                // index and passed through FindValue.
                string[] strResponseArr = strResponse.Split("|".ToCharArray());

                this.MWProfile.TemplateId = TemplateId = FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.Col1]);
                // Only the value "1" marks the template as default.
                this.IsDefaultTemplate = this.MWProfile.IsDefaultTemplate = Convert.ToBoolean((FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.Isdefbaskettemp])) == "1" ? true : false);
                // "$" separators in the layout become "#" so it splits the same way as the fixed
                // key list below.
                this.MWProfile.ColumnLayout = ColumnLayout = FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.Bskt2]).Replace("$", "#");
                string iter = "601#602#603#604#605#606#607#608#609#610";
                List<string> currentLayout = ColumnLayout.Split("#".ToCharArray()).ToList();
                List<string> iterKeys = iter.Split("#".ToCharArray()).ToList();
                // The join keeps the layout keys that appear in the fixed list, and any match sets
                // _bIsGCSel. Example: layout "1#605#7" yields one match, so the flag becomes true.
                var result = currentLayout.Join(iterKeys, x => x, y => y, (first, second) => first).ToList();
                if (result.Count > 0)
                    _bIsGCSel = true;
                else
                    _bIsGCSel = false;
                this.MWProfile.SortColumnOn = FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.SortColumnOn]);
                this.MWProfile.ColumnFreezeTill = FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.ColumnFreezeTill]);
                this.MWProfile.DefaultColumnLayout = FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.Def_Swaps7]).Replace("$", "#");
                // An empty profile layout falls back to the default for ColumnLayout only;
                // MWProfile.ColumnLayout stays empty.
                if (this.MWProfile.ColumnLayout == String.Empty)
                    ColumnLayout = this.MWProfile.DefaultColumnLayout;
                bool bIsTokenAdded = false;
                bool bIsFUTTokenAdded = false;
                // Scrip details are "#"-separated records of "$"-separated fields: 0 token, 1
                // mapped segment id, 2 symbol, 3 series, 4 instrument, 5 expiry, 6 strike, 7
                // option type, 8 market lot, 9 price tick, 10 decimal locator, 11 ISIN, 12 SPOS,
                // 13 IsGlobal, 14 asset token.
                string strScripDetails = FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.Scripdetails]);
                Int32 iUnderlyingSegId = Convert.ToInt32(FindValue(strResponseArr[(int)CommonConstants.ProfileResponse.UnderLyingMarketSegID]));
                if (strScripDetails.Trim().Length > 0)
                {
                    List<string> tmpScripList = strScripDetails.Split("#".ToCharArray()).ToList();
                    for (int i = 0; i < tmpScripList.Count; i++)
                    {
                        // Empty records, such as one after a trailing "#", are skipped.
                        if (tmpScripList[i] != "")
                        {
                            List<string> tmpscripDetail = tmpScripList[i].Split("$".ToCharArray()).ToList();
                            var scripKey = new ScripKey();
                            // The mapped segment id in field 1 is converted back to the normal id
                            // before it goes into the key.
                            scripKey.MktSegId = TradingMethods.ConvertFromMappedSegmentIdToNormal(Convert.ToInt32(tmpscripDetail[1]));
                            Scrip scrip = new Scrip();
                            scripKey.Token = tmpscripDetail[0];
                            scrip.ScripDet = scripKey;
                            // Each record's key is appended to the inherited ScripKey list, which
                            // this method never clears.
                            ScripKey.Add(scripKey);
                            // Only the first record's asset token becomes an underlying key, with
                            // the segment id from the reply, so UnderlyingScripKey gets one
                            // underlying entry per load.
                            if (!bIsTokenAdded)
                            {
                                var scripUnderlying = new ScripKey();
                                scripUnderlying.MktSegId = iUnderlyingSegId;
                                scripUnderlying.Token = tmpscripDetail[14];
                                UnderlyingScripKey.Add(scripUnderlying);
                                bIsTokenAdded = true;
                            }
                            scrip.Symbol = tmpscripDetail[2];
                            scrip.Series = tmpscripDetail[3];
                            scrip.InstrumentName = tmpscripDetail[4];
                            scrip.ExpiryDate = tmpscripDetail[5];
                            scrip.DecimalLocator = tmpscripDetail[10];
                            scrip.StrikePrice = tmpscripDetail[6];
                            scrip.OptionType = tmpscripDetail[7];
                            scrip.MarketLot = tmpscripDetail[8];
                            scrip.PriceTick = tmpscripDetail[9];
                            scrip.ISIN = tmpscripDetail[11];
                            scrip.SPOS = tmpscripDetail[12];
                            scrip.IsGlobal = tmpscripDetail[13];
                            scrip.MWSecurityDesc = TradingMethods.FormatScripDescForMW(scrip);
                            scrip.AssetToken = tmpscripDetail[14];
                            scrip.UnderlyingMktSegId = iUnderlyingSegId;
                            // In mode 1 each option's future is found by swapping "OPT" for "FUT"
                            // in its instrument and reading the token and segment from a scrip
                            // manager. The first future found is also added to UnderlyingScripKey.
                            if (this.Criteria.UnderLying == 1)
                            {
                                ScripManager objScripManager = new ScripManager();
                                objScripManager.Exchange = scrip.ExchangeName;
                                objScripManager.Instrument = scrip.InstrumentName.Replace("OPT", "FUT");
                                objScripManager.Symbol = scrip.Symbol;
                                objScripManager.ExpiryDate = scrip.ExpiryDate;
                                scrip.FutureMKtSegId = objScripManager.MarketSegID;
                                scrip.FutureToken = objScripManager.TokenNo.ToString();
                                if (!bIsFUTTokenAdded)
                                {
                                    var scripUnderlying = new ScripKey();
                                    scripUnderlying.MktSegId = objScripManager.MarketSegID;
                                    scripUnderlying.Token = objScripManager.TokenNo.ToString();
                                    UnderlyingScripKey.Add(scripUnderlying);
                                    bIsFUTTokenAdded = true;
                                }
                            }
                            newScripList.Add(scrip);
                        }
                    }
                }


                // Each scrip becomes a row whose options data is seeded from the criteria's
                // volatilities, interest rate, dividend, model, rate and step settings.
                for (int i = 0; i < newScripList.Count; i++)
                {
                    MWData mwData = new MWData();
                    mwData.OCData = new OptionsChainData();
                    mwData.ScripDetail = newScripList[i];
                    // Days to expiry count from today: an expiry three days ahead gives 3, and a
                    // past expiry gives a negative value that is floored to 0 below.
                    if((!string.IsNullOrEmpty(mwData.ScripDetail.ExpiryDate)))
                    mwData.OCData.ExpirationDays = (DateTime.Parse(mwData.ScripDetail.ExpiryDate) - System.DateTime.Today).Days;
                    mwData.OCData.CallIV = Criteria.CallIV;
                    mwData.OCData.PutIV = Criteria.PutIV;
                    mwData.OCData.InterestRate = Criteria.InterestRate;
                    mwData.OCData.Dividend = Criteria.Dividend;
                    mwData.OCData.IsBinomial = Criteria.IsBinomial;
                    mwData.OCData.Rate = Criteria.Rate;
                    mwData.OCData.Steps = Criteria.Steps;
                    if (mwData.OCData.ExpirationDays < 0)// Remove negative expirydays
                        mwData.OCData.ExpirationDays = 0;
                    // A row with the same strike, expiry and option type is replaced, and the new
                    // row is appended, so refreshed rows move after untouched ones. When no such
                    // row exists, Remove receives null and changes nothing.
                    var toRemove = lstRows.FirstOrDefault(existing => existing.ScripDetail.StrikePrice == mwData.ScripDetail.StrikePrice && existing.ScripDetail.ExpiryDate == mwData.ScripDetail.ExpiryDate && existing.ScripDetail.OptionType == mwData.ScripDetail.OptionType);
                    lstRows.Remove(toRemove);
                    lstRows.Add(mwData);
                }
                e.Result = lstRows;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("DerivativeWatch.cs", "bgDerivativeChainWorker_DoWork", ex);
            }
        }

        /// <summary>
        /// Empties the rows, the call and put lists and both key lists. CallsItems and PutItems are
        /// created only by the load completion handler, so this needs a completed load first.
        /// </summary>
        public void ClearMWScripList()
        {
            MWScripList.Clear();
            PutItems.Clear();
            CallsItems.Clear();
            ScripKey.Clear();
            UnderlyingScripKey.Clear();
        }

        /// <summary>
        /// Requests symbols for the scrip manager's segment, instrument and symbol; the reply
        /// arrives in client_LoadScripSymbolsCompleted.
        /// </summary>
        public void GetScripSymbols(ScripManager scripManager)
        {
            StringBuilder QTInput = new StringBuilder();
            QTInput.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
            QTInput.Append((int)CommonConstants.QTInputs.MarketSegmentId + "=" + scripManager.MarketSegID + "|");
            QTInput.Append((int)CommonConstants.QTInputs.Instrument + "=" + scripManager.Instrument + "|");
            QTInput.Append((int)CommonConstants.QTInputs.Symbol + "=" + scripManager.Symbol);
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.LoadScripSymbolsCompleted += new EventHandler<LoadScripSymbolsCompletedEventArgs>(client_LoadScripSymbolsCompleted);
            objClient.LoadScripSymbolsAsync(QTInput.ToString(), User.OCToken, User.OCTransactionId);
        }
        public event GetScripSymbolsEvent GetScripSymbolsCompleted;
        /// <summary>
        /// After session validation, the raw string of a successful reply goes to
        /// GetScripSymbolsCompleted subscribers. A failed status raises nothing, and exceptions are
        /// logged.
        /// </summary>
        private void client_LoadScripSymbolsCompleted(object sender, LoadScripSymbolsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    string strRes = e.Result.ResponseString;
                    if (this.GetScripSymbolsCompleted != null)
                    {
                        this.GetScripSymbolsCompleted(strRes);
                    }
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OptionsChainBL.cs", "client_LoadScripSymbolsCompleted", ex);
            }
        }


        /// <summary>
        /// Handlers receive the raw response string without parsing.
        /// </summary>
        public delegate void GetScripSymbolsEvent(string strResponse);
        public delegate void StopBusyIndicator();

        /// <summary>
        /// Queues ProcessMWResponseOfUnderlyingToken for each call row, then each put row, through
        /// CheckBeginInvokeOnUI, which runs it at once on the UI thread or posts it there
        /// otherwise. Errors while queuing are logged.
        /// </summary>
        public void CalcGreekForMWResponseOfUnderlyingToken()
        {
            try
            {
                #region Calls
                if (CallsItems != null && CallsItems.Count > 0)
                {
                    try
                    {
                        foreach (MWData tmpmwDatarow in CallsItems)
                        {
                            // The local copy gives each queued delegate its own row.
                            MWData callRow = tmpmwDatarow;
                            DispatcherHelper.CheckBeginInvokeOnUI(delegate
                            {
                                ProcessMWResponseOfUnderlyingToken(callRow);
                            });
                        }
                    }
                    catch (Exception)
                    { throw; }
                }
                #endregion
                #region Puts
                if (PutItems != null && PutItems.Count > 0)
                {
                    try
                    {
                        if (PutItems != null)
                        {                 
                            foreach (MWData tmpmwDatarow in PutItems)
                            {
                                MWData putRow = tmpmwDatarow;
                                DispatcherHelper.CheckBeginInvokeOnUI(delegate
                                {
                                    ProcessMWResponseOfUnderlyingToken(putRow);
                                });
                            }
                        }
                    }
                    catch (Exception)
                    { throw; }
                }
                #endregion
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("DerivativeWatch.cs", "ReceiveMWResponseOfUnderlyingToken", ex);
            }
        }
    }
}
