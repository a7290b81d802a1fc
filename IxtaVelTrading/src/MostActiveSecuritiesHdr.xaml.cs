/*
 * Shows a header strip of the five most active securities for the exchange and instrument chosen
 * in the embedded filter control, ranked by volume or by value. A request goes out through the
 * MVVM Light messenger when the control loads, when either ranking radio button is clicked, on
 * refresh, and on every timer tick. Replies come back through the messenger registration, and any
 * reply that does not match the current filter is dropped. A matching reply's list is kept in
 * MostActiveData and passes through up to two WCF lookups: scrip name and decimal locator (skipped
 * when the isolated-storage flag is "ON"), then reference rates. The reference-rate callback
 * writes the first five entries into three text blocks per row. MostActiveData is shared state
 * read and updated by both asynchronous callbacks, so each callback works on whatever list was
 * stored last.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Messaging;
using C1.Util;
using System.Collections.Generic;
using IxtaVel.Trading.TradingWCF;
using System.Linq;
using IxtaVel.Common;
using IxtaVel.Common.Contracts;

namespace IxtaVel.Trading
{
    public partial class MostActiveSecuritiesHdr : UserControl
    {
        /// <summary>
        /// Drives the periodic refresh. Its interval is set to two minutes in the constructor, it
        /// is started by MAS_Loaded and stopped on Unloaded.
        /// </summary>
        Timer objTimer = new Timer();
       
        //To store most active securities data received in the response
        private List<MostActiveScrip> MostActiveData = null;
        /// <summary>
        /// Wires every trigger that sends a request. Both radio buttons reuse the Loaded handler,
        /// so switching between volume and value sends a new request at once and starts the timer
        /// again. The periodicity selector and the button of the filter control are hidden because
        /// this header does not use them.
        /// </summary>
        public MostActiveSecuritiesHdr()
        {
            InitializeComponent();
            // New message received via messenger
            Messenger.Default.Register<MostActiveResponse>(this, ProcessMASResponse);
            this.Loaded += new RoutedEventHandler(MAS_Loaded);
            this.fsucMAS.rbByVolume.Click += new RoutedEventHandler(MAS_Loaded);
            this.fsucMAS.rbByValue.Click += new RoutedEventHandler(MAS_Loaded);
            this.objTimer.Tick += new EventHandler(objTimer_Tick);
            this.objTimer.Interval = new TimeSpan(0, 2, 0);
            this.Unloaded += new RoutedEventHandler(TopGainers_Unloaded);
            this.fsucMAS.c1Periodicity.Visibility = System.Windows.Visibility.Collapsed;
            this.fsucMAS.button.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Each tick sends a fresh request with whatever filter is selected at that moment.
        /// </summary>
        void objTimer_Tick(object sender, System.EventArgs e)
        {
            SendMAS();
        }

        /// <summary>
        /// Sends a request right away, so the strip fills without waiting one full two-minute
        /// interval, and then runs the timer for later refreshes.
        /// </summary>
        void MAS_Loaded(object sender, RoutedEventArgs e)
        {
            SendMAS();
            objTimer.IsEnabled = true;
            objTimer.Start();
        }
        
        /// <summary>
        /// Stops the periodic requests while the control is unloaded. A later Loaded event starts
        /// them again through MAS_Loaded.
        /// </summary>
        void TopGainers_Unloaded(object sender, RoutedEventArgs e)
        {
            objTimer.Stop();
        }

        #region Send Request for Most Active Securities Data
        /// <summary>
        /// Builds a MostActiveRequest from the filter control and publishes it. The casts on
        /// SelectedItem expect an Exchange and a string pair to be selected. The catch block
        /// rethrows, so any exception here reaches the caller, which is the tick, click or load
        /// handler.
        /// </summary>
        private void SendMAS()
        {
            try
            {
                MostActiveRequest objReq = new MostActiveRequest();
                int intSegmentID = ((Exchange)fsucMAS.c1Exch.SelectedItem).MarketSegmentId;
                string strInstrument = ((KeyValuePair<string,string>)fsucMAS.c1Inst.SelectedItem).Value;
                // "1" ranks by volume and "2" by value. ProcessMASResponse builds the same code to
                // compare against the Mode of each reply.
                if (fsucMAS.rbByVolume.IsChecked == true)
                {
                    objReq.BroadcastReqType = "1";
                }
                else
                {
                    objReq.BroadcastReqType = "2";
                }
                // These are the default bounds for every segment. The ICEX and MF branches replace
                // MaxValue with "0".
                objReq.MinValue = "0";
                objReq.MaxValue = "9999999999999";
                // Each branch maps the instrument value of one market segment id to a SegmentId
                // and MarketType. Equity, spot and cash-style instruments mostly use 1, futures
                // use 2 and options use 3. An instrument no branch names leaves SegmentId and
                // MarketType at whatever the new request already holds.
                if (intSegmentID == 1) // NSE
                {
                    switch (strInstrument)
                    {
                        case "EQUITIES":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.EQ).ToString();
                            objReq.MarketType = 1;
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                        case "FUTIVX":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.FO).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.FO).ToString();
                            objReq.MarketType = 3;
                            break;
                    }
                    // NSE ignores the group box and always sends an empty Series.
                    objReq.Series = "";
                }
                else if(intSegmentID == 3) // BSE
                {
                    switch (strInstrument)
                    {
                        case "EQUITIES":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.BSECM).ToString();
                            objReq.MarketType = 1;
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.BSEFO).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.BSEFO).ToString();
                            objReq.MarketType = 3;
                            break;
                    }
                    // The group text is upper-cased and only trailing spaces are removed, so " a "
                    // is sent as " A".
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 5) // MCX
                {
                    if (strInstrument == "FUTCOM")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.MCXFO).ToString();
                        objReq.MarketType = 2;
                    }
                    else if (strInstrument == "SPOT")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.MCXSX).ToString();
                        objReq.MarketType = 1;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 7) // NCDEX
                {
                    if (strInstrument == "FUTCOM" || strInstrument == "COMDTY")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.NCDEXFO).ToString();
                        objReq.MarketType = 2;
                    }
                    else if (strInstrument == "SPOT")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.NCDEXSX).ToString();
                        objReq.MarketType = 2;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 9) // LME
                {
                    if (strInstrument == "SPTCOM")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.LMECASHTMNT).ToString();
                        objReq.MarketType = 2;
                    }
                    else if (strInstrument == "COM")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.LMEWAREHSMNT).ToString();
                        objReq.MarketType = 1;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 11) // USE
                {
                    // This if stands apart from the else-if chain below it. For "FUTCUR", this
                    // branch sets USE with type 2, and then no branch of the chain matches, so
                    // those values stay.
                    if (strInstrument == "FUTCUR" || strInstrument == "CURRENCY")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.USE).ToString();
                        objReq.MarketType = 2;
                    }
                    if (strInstrument == "OPTCUR")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.USE).ToString();
                        objReq.MarketType = 3;
                    }
                    else if (strInstrument == "EQUITIES")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.USEEQUITIES).ToString();
                        objReq.MarketType = 1;
                    }
                    else if (strInstrument == "FUTURES")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.USEFUTURES).ToString();
                        objReq.MarketType = 2;
                    }
                    else if (strInstrument == "OPTIONS")
                    {
                        // Options here keep the futures segment id and differ only by MarketType
                        // 3.
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.USEFUTURES).ToString();
                        objReq.MarketType = 3;
                    }
                    else if (strInstrument == "CUR")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.USECURRENCY).ToString();
                        objReq.MarketType = 1;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 13) // ICEX
                {
                    if (strInstrument == "FUTURES")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.ICEXFO).ToString();
                        objReq.MarketType = 2;
                    }
                    else if (strInstrument == "OPTIONS")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.ICEXFO).ToString();
                        objReq.MarketType = 3;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                    // ICEX overrides the default MaxValue of "9999999999999" with "0".
                    objReq.MaxValue = "0";
                }
                else if (intSegmentID == 38) // MF
                {
                    // MF always gets the mutual-fund segment. MarketType is set only for FUTURES
                    // or OPTIONS; other instruments leave it unchanged.
                    objReq.SegmentId = ((int)ExchangeSpecificSegments.MUTUALFUND).ToString();
                    if (strInstrument == "FUTURES")
                        objReq.MarketType = 2;
                    else if (strInstrument == "OPTIONS")
                        objReq.MarketType = 3;
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                    objReq.MaxValue = "0";
                }
                else if (intSegmentID == 18) // CMLME
                {
                    if (strInstrument == "FUTCOM")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.CMLME).ToString();
                        objReq.MarketType = 2;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 17) // CMSE
                {
                    if (strInstrument == "EQUITIES")
                    {
                        objReq.SegmentId = ((int)ExchangeSpecificSegments.CMSE).ToString();
                        objReq.MarketType = 1;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 21) // NCFE
                {
                    switch (strInstrument)
                    {
                        case "FUTURES":
                        case "FUTCOM":
                        case "FUTCUR":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.NCFE).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "OPTIONS":
                        case "OPTCOM":
                        case "OPTCUR":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.NCFE).ToString();
                            objReq.MarketType = 3;
                            break;
                    }
                    objReq.Series = "";
                }
                else if (intSegmentID == 19) // CLE
                {
                    switch (strInstrument)
                    {
                        case "FUTCOM":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.CLE2).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "OPTCOM":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.CLE2).ToString();
                            objReq.MarketType = 3;
                            break;
                    }
                    objReq.Series = "";
                }
                else if (intSegmentID == 25) // SMX
                {
                    switch (strInstrument)
                    {
                        case "FUTURES":
                        case "FUTCOM":
                        case "FUTCUR":
                        case "FUTIDX":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.SME).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "OPTIONS":
                        case "OPTCOM":
                        case "OPTCUR":
                        case "OPTIDX":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.SME).ToString();
                            objReq.MarketType = 3;
                            break;
                    }
                    objReq.Series = "";
                }
                else if (intSegmentID == 15) // CMX
                {
                    switch (strInstrument)
                    {
                        case "EQUITIES":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.CMX).ToString();
                            objReq.MarketType = 1;
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                            // CMX futures and options are sent under the USE futures segment id,
                            // while CMX equities use their own segment.
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.USEFUTURES).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.USEFUTURES).ToString();
                            objReq.MarketType = 3;
                            break;
                    }
                    objReq.Series = "";
                }
                else if (intSegmentID == 31) // MCXSXFCM
                {
                    switch (strInstrument)
                    {
                        case "EQUITIES":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.MCXFCM).ToString();
                            objReq.MarketType = 1;
                            break;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 32) // FCMNCDEX
                {
                    switch (strInstrument)
                    {
                        case "EQUITIES":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.NCFCM).ToString();
                            objReq.MarketType = 1;
                            break;
                    }
                    objReq.Series = fsucMAS.txtGroup.Text.ToUpper().TrimEnd();
                }
                else if (intSegmentID == 27) // NPF
                {
                    switch (strInstrument)
                    {
                        case "FUTURES":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.NPF).ToString();
                            objReq.MarketType = 2;
                            break;
                        case "COM":
                            objReq.SegmentId = ((int)ExchangeSpecificSegments.LMEWAREHSNPF).ToString();
                            objReq.MarketType = 1;
                            break;
                    }
                    objReq.Series = "";
                }
                // Ten records are asked for, although the display fills only five rows.
                objReq.NoOfRecords = "10";
                // The reply does not come back from this call. It arrives later through the
                // MostActiveResponse registration made in the constructor.
                Messenger.Default.Send<MostActiveRequest>(objReq);
            }
            catch (Exception)
            { throw; }
        }
        #endregion

        #region Processing Response for Most Active Securities
        /// <summary>
        /// Handles a reply published on the messenger. An empty list is ignored, so the rows keep
        /// their last values. Errors are logged and not rethrown.
        /// </summary>
        void ProcessMASResponse(MostActiveResponse objTGLResp)
        {
            try
            {
                if (objTGLResp.MostActiveData.Count > 0)
                {
                        Exchange objExch = (Exchange)fsucMAS.c1Exch.SelectedItem;
                        string strInstrument = string.Empty;
                        // If no instrument is selected, the value of the user's first allowed
                        // exchange entry stands in for it. This keeps the market-type check below
                        // from working on a null selection.
                        if (fsucMAS.c1Inst.SelectedItem != null)
                        {
                            strInstrument = ((KeyValuePair<string, string>)fsucMAS.c1Inst.SelectedItem).Value;
                        }
                        else
                        {
                            strInstrument = User.ExchangeAllowed.First().Value;
                        }
                        string strMktType = string.Empty;
                        string strMode = string.Empty;
                        // The expected market type comes from the exchange name and instrument and
                        // is compared as a string with the reply's MarketType.
                        strMktType = TradingMethods.GetMktType(objExch.ExchangeName, strInstrument);
                        if (fsucMAS.rbByVolume.IsChecked == true)
                            strMode = "1";
                        else
                            strMode = "2";
                        // Drops replies to an older filter. For example, a by-volume reply (Mode
                        // 1) that arrives after the user switched to by-value (expected "2") is
                        // discarded.
                        if (fsucMAS.SelectedSegmentId == objTGLResp.SegmentId && strMktType == objTGLResp.MarketType.ToString() && strMode==objTGLResp.Mode.ToString())
                        {
                            // Only a matching response is stored. Both service callbacks read and
                            // update this stored list, not the response.
                            MostActiveData = objTGLResp.MostActiveData;
                            // With the flag "ON", names and decimal locators are taken from the
                            // reply as they are, and the code goes straight to the reference-rate
                            // lookup. Otherwise it first asks the service for them.
                            if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                            {
                                SetValues();
                            }
                            else
                            {

                                //Creating query string to get scrip names from masters
                                System.Text.StringBuilder sbGetScrip = new System.Text.StringBuilder();
                                // Each entry adds "1=<MktSegId>$7=<Token>|", and the template pair
                                // comes last. Two entries in segment 1 with tokens 22 and 35 give
                                // "1=1$7=22|1=1$7=35|" followed by the template id pair.
                                foreach (var objItem in objTGLResp.MostActiveData)
                                {
                                    sbGetScrip.Append("1=" + objItem.ScripDetail.ScripDet.MktSegId);
                                    sbGetScrip.Append("$");
                                    sbGetScrip.Append("7=" + objItem.ScripDetail.ScripDet.Token);
                                    sbGetScrip.Append("|");
                                }
                                sbGetScrip.Append(((int)HiddenFields.SITemplateId).ToString() + "=" + User.SITemplateId);
                                // A new client is made for each lookup, and the completion handler
                                // is attached before the async call so the completion cannot be
                                // missed.
                                TradingWCFClient client = new TradingWCFClient();
                                client.GetScripDecimalLocatorCompleted += new EventHandler<GetScripDecimalLocatorCompletedEventArgs>(client_GetScripDecimalLocatorCompleted);
                                client.GetScripDecimalLocatorAsync(sbGetScrip.ToString(), IxtaVel.Common.User.OCToken,
                                    IxtaVel.Common.User.OCTransactionId, new Random());
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("TopGainersLosers.cs", "ProcessTopGainersLosers", ex);
            }
        }

        /// <summary>
        /// Asks the service for reference rates of every stored entry. Each entry adds
        /// "31=&lt;Symbol&gt;$1=&lt;MktSegId&gt;|", then the template pair. On the non-flag path,
        /// Symbol has already been filled by the decimal-locator callback. The rows are drawn only
        /// when this lookup completes. Failures are logged.
        /// </summary>
        private void SetValues()
        {
            try
            {
                System.Text.StringBuilder sbGetScrip = new System.Text.StringBuilder();
                foreach (var objItem in MostActiveData)
                {
                    sbGetScrip.Append("31=" + objItem.ScripDetail.Symbol);
                    sbGetScrip.Append("$");
                    sbGetScrip.Append("1=" + objItem.ScripDetail.ScripDet.MktSegId);
                    sbGetScrip.Append("|");
                }
                sbGetScrip.Append(((int)HiddenFields.SITemplateId).ToString() + "=" + User.SITemplateId);
                TradingWCFClient client = new TradingWCFClient();
                client.GetReferenceRateDataCompleted += new EventHandler<GetReferenceRateDataCompletedEventArgs>(client_GetReferenceRateDataCompleted);
                client.GetReferenceRateDataAsync(sbGetScrip.ToString(), IxtaVel.Common.User.OCToken,
                    IxtaVel.Common.User.OCTransactionId, new Random());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MostActiveSecuritiesHdr.xaml.cs", "SetValues", ex);
            }
        }

        /// <summary>
        /// Applies reference rates, then draws the rows. The reply is read as "Symbol#Rate" pieces
        /// joined by '|'. Every stored entry whose symbol equals a piece's first field gets that
        /// rate, so duplicate symbols all receive it. Any exception is logged, and the rows keep
        /// their old text.
        /// </summary>
        void client_GetReferenceRateDataCompleted(object sender, GetReferenceRateDataCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    string strResp = e.Result.ResponseString;
                    // A reply without any '|' is ignored entirely, even if it holds a single
                    // "Symbol#Rate" pair.
                    if (strResp != null && strResp != string.Empty && strResp.Contains("|"))
                    {
                        foreach (var strArrResp in strResp.Split('|').ToList())
                        {
                            string[] straResponse = strArrResp.ToString().Split('#');
                            foreach (var objMAS in MostActiveData)
                            {
                                // Index 1 is read only after a symbol matches. A piece with no
                                // '#', such as the empty text after a trailing '|', fails only if
                                // some entry's symbol equals it.
                                if (objMAS.ScripDetail.Symbol == straResponse[0])
                                {
                                    objMAS.ReferenceRate = Convert.ToInt32(straResponse[1]);
                                }
                            }
                        }
                    }
                }
                // This runs even when ResponseStatus is false, so the rows are drawn with whatever
                // rates the entries already hold. Rows past the end of the list are cleared. With
                // three entries, rows four and five are blanked.
                for (int i = 0; i < 5; i++)
                {
                    MostActiveScrip objMAS = i < MostActiveData.Count ? MostActiveData[i] : null;
                    switch (i)
                    {
                        case 0:
                            if (objMAS != null)
                                SetValuesToControls(txtFirstMASScripCode, txtFirstMASLTP, txtFirstMASPercChange, objMAS);
                            else
                                SetBlankValuesToControls(txtFirstMASScripCode, txtFirstMASLTP, txtFirstMASPercChange);
                            break;

                        case 1:
                             if (objMAS != null)
                                SetValuesToControls(txtSecondMASScripCode, txtSecondMASLTP, txtSecondMASPercChange, objMAS);
                             else
                                 SetBlankValuesToControls(txtSecondMASScripCode, txtSecondMASLTP, txtSecondMASPercChange);
                             break;

                        case 2:
                            if (objMAS != null)
                                SetValuesToControls(txtThirdMASScripCode, txtThirdMASLTP, txtThirdMASPercChange, objMAS);
                            else
                                SetBlankValuesToControls(txtThirdMASScripCode, txtThirdMASLTP, txtThirdMASPercChange);
                            break;

                        case 3:
                            if (objMAS != null)
                                SetValuesToControls(txtFourthMASScripCode, txtFourthMASLTP, txtFourthMASPercChange, objMAS);
                            else
                                SetBlankValuesToControls(txtFourthMASScripCode, txtFourthMASLTP, txtFourthMASPercChange);
                            break;

                        case 4:
                            if (objMAS != null)
                                SetValuesToControls(txtFifthMASScripCode, txtFifthMASLTP, txtFifthMASPercChange, objMAS);
                            else
                                SetBlankValuesToControls(txtFifthMASScripCode, txtFifthMASLTP, txtFifthMASPercChange);
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MostActiveSecuritiesHdr.xaml.cs", "client_GetReferenceRateDataCompleted", ex);
            }
        }
        
        /// <summary>
        /// Fills one row. The first block gets the symbol for derivatives, the second gets the
        /// expiry or symbol details, and the third gets the price followed by the bracketed volume
        /// or value. An empty TradedPrice counts as 0. A price of zero or less leaves the price
        /// part empty and shows only the bracket.
        /// </summary>
        private void SetValuesToControls(TextBlock txtScripName, TextBlock txtLTP, TextBlock txtPercentChange, MostActiveScrip objMASItem)
        {

            #region Scrip Name
            double decTradedPrice = Convert.ToDouble(objMASItem.TradedPrice != string.Empty ? objMASItem.TradedPrice : "0.0");
            int intDecLoc = Convert.ToInt32(objMASItem.ScripDetail.DecimalLocator);
            // The raw price is scaled by the decimal locator, so "12345" with a locator of "100"
            // shows as 123.45. The decimal-locator callback replaces an empty or "0" locator with
            // "100" before this point.
            decTradedPrice = decTradedPrice / intDecLoc ;
            string strPriceFormatter = TradingMethods.GetPriceFormatter(objMASItem.ScripDetail.DecimalLocator, objMASItem.ScripDetail.ScripDet.MktSegId);
            string strLTP = decTradedPrice > 0.0 ? decTradedPrice.ToString(strPriceFormatter) : string.Empty;
            string strRefVal="1";
            // A reference rate above 1 is divided by 10,000,000 and formatted to four decimals.
            // For example, 835000000 becomes "83.5000". Otherwise the factor stays "1".
            if (objMASItem.ReferenceRate >1)
                strRefVal = Convert.ToDouble(Convert.ToDouble(objMASItem.ReferenceRate) / Convert.ToDouble(10000000)).ToString("0.0000");
            if (fsucMAS.rbByVolume.IsChecked==true)                 
            {
                txtPercentChange.Text = strLTP + " (" + Convert.ToDouble(objMASItem.Volume != string.Empty ? objMASItem.Volume : "0").ToString("0.00") + ")";
                this.lbValorVol.Content = "Vol.(In 000's)";
            }
            else
            {
                // In value mode, Value is multiplied by the reference factor. For example, "250"
                // with a factor of 83.5 shows "(20875.00)". An empty Value shows "(0.00)".
                txtPercentChange.Text = strLTP + " (" + Convert.ToDouble(objMASItem.Value != string.Empty ? Convert.ToDouble(Convert.ToDouble(objMASItem.Value) * Convert.ToDouble(strRefVal)).ToString("0.00") : "0").ToString("0.00") + ")";
                this.lbValorVol.Content = "Val.(In Lacs)";
            }

            string scripName = objMASItem.ScripDetail.Symbol;
            // Options show the symbol on top, and below it the expiry with dashes removed, the
            // strike and the option type in a smaller font. Futures show only the expiry.
            if (objMASItem.ScripDetail.InstrumentName.StartsWith("OPT"))
            {
                txtScripName.Text = !string.IsNullOrEmpty(scripName) ? scripName : "NA";
                txtLTP.Text = objMASItem.ScripDetail.ExpiryDate.Replace("-", "") + " " + objMASItem.ScripDetail.StrikePrice + " " + objMASItem.ScripDetail.OptionType;
                txtLTP.FontSize = 8.0;
            }
            else if (objMASItem.ScripDetail.InstrumentName.StartsWith("FUT"))
            {
                txtScripName.Text = !string.IsNullOrEmpty(scripName) ? scripName : "NA";
                txtLTP.Text = objMASItem.ScripDetail.ExpiryDate.Replace("-", "");
                txtLTP.FontSize = 9.0;
            }
            else
            {
                // Non-derivatives leave the first block empty and put the symbol and series in the
                // second, with its font size reset to match the first.
                txtScripName.Text = string.Empty;
                txtLTP.FontSize = txtScripName.FontSize;
                txtLTP.Text = !string.IsNullOrEmpty(scripName) ? scripName + " " + objMASItem.ScripDetail.Series : "NA";
            }                        
            #endregion
       }

        /// <summary>
        /// iterates the response string output to get scrip name and decimal locator based on token
        /// stores in MostActiveData
        /// </summary>
        void client_GetScripDecimalLocatorCompleted(object sender, GetScripDecimalLocatorCompletedEventArgs e)
        {
            // The reply is read as pieces joined by '#', each
            // "MktSegId|Token|Symbol|DecimalLocator". These are the reverse separators of the
            // query built in ProcessMASResponse. An entry is updated only when both its token and
            // its segment id match.
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    string strResp = e.Result.ResponseString;
                    if (strResp != string.Empty && strResp.Contains("#"))
                    {
                        foreach (var strArrResp in strResp.Split('#').ToList())
                        {
                            string[] straResponse = strArrResp.ToString().Split('|');
                            foreach (var objMAS in MostActiveData)
                            {
                                if (objMAS.ScripDetail.ScripDet.Token == straResponse[1] && objMAS.ScripDetail.ScripDet.MktSegId == Convert.ToInt32(straResponse[0]))
                                {
                                    objMAS.ScripDetail.Symbol = straResponse[2];
                                    // An empty or "0" locator falls back to "100" so that the
                                    // price division in SetValuesToControls never uses zero.
                                    objMAS.ScripDetail.DecimalLocator = (!string.IsNullOrEmpty(straResponse[3]) && straResponse[3] != "0") ? straResponse[3] : "100";
                                }
                            }
                        }                        
                    }
                    // Goes on to reference rates whenever the status is true, even if no piece
                    // matched. A false status stops the chain, and the rows keep their old text.
                    SetValues();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MostActiveSecuritiesHdr.xaml.cs", "client_GetScripDecimalLocatorCompleted", ex);
            }
        }
                
        /// <summary>
        /// Clears one row when fewer than five entries are stored.
        /// </summary>
        private void SetBlankValuesToControls(TextBlock txtScripName, TextBlock txtLTP, TextBlock txtPercentChange)
        {
                txtScripName.Text = string.Empty;
                txtLTP.Text = string.Empty;
                txtPercentChange.Text = string.Empty;
        }

        /// <summary>
        /// Returns the group text upper-cased and trimmed at both ends. SendMAS trims only the end
        /// when it builds Series.
        /// </summary>
        public string GroupName
        {
            get
            {
                return fsucMAS.txtGroup.Text.ToUpper().Trim();
            }
        }
        #endregion

        /// <summary>
        /// Sends a request immediately without starting or stopping the timer.
        /// </summary>
        private void fsucMAS_OnRefresh(object sender, RoutedEventArgs e)
        {
            SendMAS();
        }
    }
}
