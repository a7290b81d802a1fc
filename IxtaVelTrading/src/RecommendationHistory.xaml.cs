/*
 * A user control that asks the trading WCF service for recommendation history and shows it in a
 * list box. The request is for one scrip, or for every scrip when no scrip is chosen. The
 * constructors, the lookup picker, Refresh and View All all go through LoadRecommendations. When
 * the reply arrives it is handed to a BackgroundWorker. DoWork deserializes the rows into
 * RecoHistory items and stores them in RecoHistoryList, and RunWorkerCompleted binds that list and
 * hides the progress bar. The row buttons open order entry or the alert window. They fetch the
 * Scrip once per RecoHistory and keep it in ScripObject, so both buttons share the cached value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using C1.Silverlight;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    public partial class RecommendationHistory : FTUserControl
    {
        #region Properties

        /// <summary>
        /// The current filter scrip. Null means no filter, so every recommendation is requested.
        /// Refresh reuses this value.
        /// </summary>
        public ScripKey SelectedScrip { get; set; }
       /// <summary>
       /// Replaced as a whole on each successful load inside DoWork, then bound to the list box in
       /// RunWorkerCompleted. If a load fails or the reply status is false, the previous list stays
       /// in place.
       /// </summary>
       public ObservableCollection<RecoHistory> RecoHistoryList { get; set; }
       #endregion

        /// <summary>
        /// SubTypeIDs that take the direct price path in GetScripObjectCompleted. For these, the
        /// recommendation's EnteredPrice becomes the order price even when it is zero.
        /// </summary>
        private readonly Int32[] C_V_RECOIDS_NORMAL_OE = new Int32[] { 101, 102, 105, 106, 109, 112, 113, 114, 201, 202, 205, 206, 209, 212, 213, 214 };

        public RecommendationHistory()
        {
            InitializeComponent();
            // Null sends -1 for both segment and token, which requests the unfiltered history.
            LoadRecommendations(null);
            ctlLookUp.evtAddScripHandler+=ctlLookUp_evtAddScripHandler;
        }
        /// <summary>
        /// Parameterised Constructor : Scrip passed to be used for filter data in RecommendationHistory
        /// </summary>
        /// <param name="selectedScrip">Scrip for detail to serach and display</param>
        public RecommendationHistory(ScripKey selectedScrip)
        {
            InitializeComponent();
            SelectedScrip = selectedScrip;
            LoadRecommendations(SelectedScrip);
            ctlLookUp.evtAddScripHandler += ctlLookUp_evtAddScripHandler;
        }

        /// <summary>
        /// Event handling after scrip selected from LookUp
        /// </summary>
        /// <param name="objScrip"></param>
        private void ctlLookUp_evtAddScripHandler(Scrip objScrip)
        {
            // Unchecks the toggle so the next click raises Checked again and calls
            // ctlLookUp.ShowHide.
            btnLookUp.IsChecked = false;
            SelectedScrip = objScrip.ScripDet;
            LoadRecommendations(SelectedScrip);
        }

        /// <summary>
        /// To fetch recommendations from server
        /// </summary>
        /// <param name="SelectedScrip">object of ScripKey -- scrip whose recommendation has to be fetched</param>
        private void LoadRecommendations(ScripKey SelectedScrip)
        {
            try
            {
                // -1 is the "no scrip" value sent when SelectedScrip is null.
                Int32 nMktSegId = -1;
                Int32 nToken = -1;
                if (SelectedScrip != null)
                {
                    nMktSegId = SelectedScrip.MktSegId;
                    // A token that is not numeric throws here. The catch below hides the progress
                    // bar and logs the error, and no request is sent.
                    nToken = Convert.ToInt32(SelectedScrip.Token);
                }
                StringBuilder strRequest = new StringBuilder();
                // The request is a run of "key=value|" pairs, where each key is the integer value
                // of a DisplayRecoHistory member. For example, segment 2 and token 500 give
                // "<segKey>=2|<tokenKey>=500|" followed by the news-category and template pairs,
                // each ending in a pipe.
                strRequest.Append((Int32)DisplayRecoHistory.REQ_SCRIP_MKT_SEGMENT_ID + "=" + nMktSegId + "|");
                strRequest.Append((Int32)DisplayRecoHistory.REQ_SCRIP_TOKEN + "=" + nToken + "|");
                strRequest.Append((Int32)DisplayRecoHistory.REQ_NEWS_CATEGORY + "=" + User.NewsCategories + "|");
                strRequest.Append((Int32)DisplayRecoHistory.REQ_TEMPLATE_ID + "=" + User.SITemplateId + "|");
                //Progress Bar Start here
                TradingWCFClient tradingclient = new TradingWCFClient();
                // Shown before the async call. It is hidden only in RunWorkerCompleted or in the
                // catch below, so every reply must pass through the worker.
                progressBarMW.Show();
                    // A new client is created on each load, so this handler is attached only once
                    // per request.
                    tradingclient.GetRecommendationsCompleted += new EventHandler<TradingWCF.GetRecommendationsCompletedEventArgs>(tradingclient_GetRecommendationsCompleted);
                    tradingclient.GetRecommendationsAsync(strRequest.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                progressBarMW.Hide();
                LogManager.WriteErrorLog("RecommendationHistory.xaml.cs", "LoadRecommendations", ex);
            }
        }

        /// <summary>
        /// After recommendation data from server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tradingclient_GetRecommendationsCompleted(object sender, GetRecommendationsCompletedEventArgs e)
        {
             // Deserializing and building the rows runs off the UI thread. The BackgroundWorker is
             // started from the UI thread, so RunWorkerCompleted comes back to that thread where
             // the list box and progress bar can be touched.
             var bgwRecommendations = new BackgroundWorker();
            bgwRecommendations.DoWork += new DoWorkEventHandler(bgwRecommendations_DoWork);
            bgwRecommendations.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwRecommendations_RunWorkerCompleted);
            bgwRecommendations.RunWorkerAsync(e);
           
        }
        void bgwRecommendations_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Binds whatever RecoHistoryList holds now. After a failed DoWork this is the
                // older list, or null on the first load.
                lstBoxRecoHistoryDetails.ItemsSource = RecoHistoryList;
                progressBarMW.Hide();
            }
            catch (Exception)
            {
                progressBarMW.Hide();
            }
        }

        void bgwRecommendations_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                GetRecommendationsCompletedEventArgs _e = e.Argument as GetRecommendationsCompletedEventArgs;
                // Reading _e.Result throws if the service call faulted. The catch below logs that,
                // and RecoHistoryList keeps its old value.
                CommonMethods.ValidateSession(_e.Result);
                // Rows are built only when the service reports success. Otherwise nothing changes
                // and RunWorkerCompleted rebinds the old list.
                if (_e.Result.ResponseStatus)
                {
                    // The "as" cast gives null for any other object type. ShowRecommendations then
                    // throws on it, and that error is logged by the catch.
                    SLDataSet objDataSet = SilverlightSerializer.Deserialize(_e.Result.ByteData) as SLDataSet;
                    ShowRecommendations(objDataSet);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("RecommendationHistory.xaml.cs", "bgwRecommendations_DoWork", ex);
            }
        }

        /// <summary>
        /// To show Recommendations
        /// </summary>
        /// <param name="dsRecommendations"></param>
        private void ShowRecommendations(SLDataSet dsRecommendations)
        {
            // Only the first table of the data set is read. An empty Tables collection throws
            // here.
            SLDataTable dtRecommendations = dsRecommendations.Tables.ElementAt(0).Value;
            ObservableCollection<RecoHistory> Reco_List = new ObservableCollection<RecoHistory>();
            // Rows are looked up by the row index in string form, "0", "1" and so on, not by
            // integer position.
            if(dtRecommendations.Rows != null)
            for (int i = 0; i < dtRecommendations.Rows.Count; i++)
            {


                // A row is kept only when its segment id, as a string, is a key in
                // User.ExchangeAllowed whose value is exactly "ON". Rows for missing or
                // other-valued segments are skipped without any message.
                if (User.ExchangeAllowed.ContainsKey(Convert.ToString(dtRecommendations.Rows[i.ToString()]["nMarketSegmentId"])))
                {
                    if (User.ExchangeAllowed[Convert.ToString(dtRecommendations.Rows[i.ToString()]["nMarketSegmentId"])] == "ON")
                    {
                        RecoHistory _recoHistory = new RecoHistory();
                        _recoHistory.RecommendationID = Convert.ToString(dtRecommendations.Rows[i.ToString()]["sRecoId"]);
                        _recoHistory.ScripDescription = Convert.ToString(dtRecommendations.Rows[i.ToString()]["sScripDesc"]);
                        _recoHistory.nMarketSegmentId = Convert.ToInt32(dtRecommendations.Rows[i.ToString()]["nMarketSegmentId"]);
                        _recoHistory.Token = Convert.ToInt32(dtRecommendations.Rows[i.ToString()]["nToken"]);
                        _recoHistory.RecoType = Convert.ToString(dtRecommendations.Rows[i.ToString()]["nRecoType"]);
                        // Bad XML or a bad attribute throws while AddRange enumerates the parsed
                        // details. That ends the whole load: the partly built list is discarded
                        // and the error is logged in DoWork.
                        _recoHistory.RecoDetails.AddRange(ParseRecoDetails(_recoHistory, Convert.ToString(dtRecommendations.Rows[i.ToString()]["sRecoDetails"])));
                        // LastRecoDetails is the collapsed view and starts with just the first
                        // detail. btnExpandCollapse_Click swaps it between this and the full list.
                        if (_recoHistory.RecoDetails.Count > 0)
                            _recoHistory.LastRecoDetails.Add(_recoHistory.RecoDetails[0]);
                        // The expand button shows only when there is more than one detail to
                        // reveal.
                        _recoHistory.IsExpandable=_recoHistory.RecoDetails.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
                        Reco_List.Add(_recoHistory);
                    }
                }


            }
            // Assigned once after the loop, so a half-built list is never published to the
            // binding.
            RecoHistoryList = Reco_List;
        }
        /// <summary>
        /// To fetch RecommendationDetail from Xml type data 
        /// </summary>
        /// <param name="pRecoDetails">Xml Formatted string</param>
        /// <returns>IEnumerable<RecoData></RecoData></returns>
        private IEnumerable<RecoData> ParseRecoDetails(RecoHistory _parent, string pRecoDetails)
        {
            // Parsing throws on malformed XML. Every "RecoChild" element at any depth becomes one
            // RecoData.
            XDocument xmlDoc = XDocument.Parse(pRecoDetails);
            // This query is lazy and runs when AddRange enumerates it. A missing attribute makes
            // .Value throw, and a non-numeric SubTypeID, OrderCount or nBuySell, or a bad date,
            // throws at that point as well.
            var recoData = from x in xmlDoc.Descendants("RecoChild")
                           select
                               new RecoData
                               {
                                   Parent = _parent,
                                   RecoID = x.Attribute("sRecoId").Value,
                                   LongShort = x.Attribute("sLongShort").Value,
                                   SubType = x.Attribute("sSubTypes").Value,
                                   SubTypeID = Convert.ToInt32(x.Attribute("SubTypeID").Value),
                                   FormattedDescription = x.Attribute("sFormattedReco").Value,
                                   EnteredTime = Convert.ToDateTime(x.Attribute("dEnteredTime").Value),
                                   ReportURL = x.Attribute("sURL").Value,
                                   EnteredPrice = x.Attribute("EnteredPrice").Value,
                                   SLPrice = x.Attribute("SLPrice").Value,
                                   SQPrice = x.Attribute("SQPrice").Value,
                                   SQPercentage = x.Attribute("SQPerc").Value,
                                   OrderCount =Convert.ToInt32( x.Attribute("OrderCount").Value),
                                   BuySell = Convert.ToInt32( x.Attribute("nBuySell").Value)
                               };
            return recoData;
        }


        private void btn_Invoke_OrderEntry_Click(object sender, RoutedEventArgs e)
        {
            Button btnOEButton = sender as Button;
            RecoData _recodata = btnOEButton.DataContext as RecoData;
            // Only button text exactly "Buy" gives "BUY"; any other text becomes "SELL".
            String strOrderSide = (Convert.ToString(btnOEButton.Content) == "Buy") ? "BUY" : "SELL";
            ScripMaster _sm = new ScripMaster();
            // The Scrip is fetched from ScripMaster only on the first click for this RecoHistory.
            // GetScripObjectCompleted stores it in Parent.ScripObject for later clicks and for the
            // alert button.
            if (_recodata.Parent.ScripObject == null)
                _sm.GetScripDetails(_recodata.Parent.nMarketSegmentId, Convert.ToString(_recodata.Parent.Token),
                    _scripobj =>
                    {
                        GetScripObjectCompleted(strOrderSide, _recodata, _scripobj);

                    });
            else
                GetScripObjectCompleted(strOrderSide, _recodata, _recodata.Parent.ScripObject);
        }

        private void GetScripObjectCompleted(String strOrderSide, RecoData _recodata, Scrip objscrip)
        {
         
                String strProductType = "1";
                String strDisclosedVol = "1";
                String strRecoId = _recodata.RecoID;
                _recodata.Parent.ScripObject = objscrip;
                Double dEnteredPriceF = 0;
                Double dReco_SLprice = 0;
                Double dEnteredPrice;
                // Order price selection. A listed SubTypeID uses EnteredPrice. Any other subtype
                // uses EnteredPrice when it parses above zero. Otherwise, segments whose product
                // types include the MP text use SLPrice as the stop price, and all other segments
                // use EnteredPrice. For example, an unlisted subtype with EnteredPrice "0", MP
                // allowed and SLPrice "245.5" gives Price 0 and RecoSLPrice 245.5. When the
                // setting is not "ON", both prices stay 0.
                if (ConfigManager.RECO_PRICE_POPULATION_ALLOWED == "ON")
                {
                    //checking if Entry or Normal case
                    if (C_V_RECOIDS_NORMAL_OE.Contains(_recodata.SubTypeID))
                    {
                        // TryParse writes 0 when the text does not parse, so an empty EnteredPrice
                        // gives an order price of 0.
                        Double.TryParse(_recodata.EnteredPrice, out dEnteredPriceF);
                    }
                    else
                    {
                        //checking for Exit case(EnteredPrice will be zero)
                        if (Double.TryParse(_recodata.EnteredPrice, out dEnteredPrice) && dEnteredPrice > 0)
                        {
                            Double.TryParse(_recodata.EnteredPrice, out dEnteredPriceF);
                        }
                        else
                        {
                            //checking if MarketSegment is Commodities
                            if (User.ProductTypeMaster[objscrip.ScripDet.MktSegId.ToString()].Contains(Constants.C_S_PRODUCTTYPE_MP_TEXT))
                            {
                                Double.TryParse(_recodata.SLPrice, out dReco_SLprice);
                            }
                            else
                            {
                                //Exit case for other segments(NonCommodities)
                                Double.TryParse(_recodata.EnteredPrice, out dEnteredPriceF);
                            }
                        }
                    }
                }
                else
                {
                    dEnteredPriceF = 0;
                    dReco_SLprice = 0;
                }
                // An expiry longer than 9 characters is treated as a number and turned into a date
                // string. The result is written back to the cached Scrip, so it carries into later
                // orders and alerts for this scrip.
                if (objscrip.ExpiryDate.Length > 9)
                    objscrip.ExpiryDate = TradingMethods.ConvertToDate(Convert.ToDouble(objscrip.ExpiryDate)).ToUpper();
                OrderEntryRequest objOEReq = new OrderEntryRequest(objscrip, strOrderSide, "0", "0", strProductType, strDisclosedVol, string.Empty, string.Empty, false, string.Empty, 0, strRecoId);
                objOEReq.PageSource = ((Int32)PageSource.PS_RH).ToString();
                objOEReq.Price = dEnteredPriceF;
                objOEReq.RecoSLPrice = (dReco_SLprice == 0) ? Double.NaN : dReco_SLprice;
                // For segments traded in lots, the quantity is preset to 1.
                if (TradingMethods.GetMktSegmentsHavingLots().Contains(objscrip.ScripDet.MktSegId.ToString())) objOEReq.Quantity = 1;
                if (objOEReq.RecoSLPrice > 0) objOEReq.ProductType = "MP";
                InvokeOrderEntry(objOEReq, "BUY", objscrip.IsGlobal == "1");

      
        }

        /// <summary>
        /// The button text "+" or "-" is the only record of the expanded state. "+" shows all
        /// details, and "-" goes back to the first detail only.
        /// </summary>
        private void btnExpandCollapse_Click(object sender, RoutedEventArgs e)
        {
            Button btnExpand = sender as Button;
            RecoHistory recoParent = btnExpand.DataContext as RecoHistory;
            if (Convert.ToString(btnExpand.Content) == "+")
            {
                btnExpand.Content = "-";
                recoParent.LastRecoDetails.Clear();
                recoParent.LastRecoDetails.AddRange(recoParent.RecoDetails);
            }
            else
            {
                btnExpand.Content = "+";
                // With no details, collapsing leaves LastRecoDetails as it is.
                if (recoParent.RecoDetails.Count > 0)
                {
                    recoParent.LastRecoDetails.Clear();
                    recoParent.LastRecoDetails.Add(recoParent.RecoDetails[0]);
                }
            }
        }
        /// <summary>
        /// To Invoke OrderEntry Window
        /// </summary>
        /// <param name="objOEReq">OrderEntryRequest : Order details built from the recommendation</param>
        /// <param name="strOrderSide">Order Side : Buy/ Sell</param>
        /// <param name="IsGlobal">Whether the scrip is a global scrip</param>
        private void InvokeOrderEntry(OrderEntryRequest objOEReq, String strOrderSide, bool IsGlobal)
        {
            String strMenuId = String.Empty;
          // For these segment ids, and for global scrips in the branch below, a message is shown
          // and order entry is not opened.
          if (objOEReq.MarketSegID == 6 || objOEReq.MarketSegID == 8 || objOEReq.MarketSegID == 10 || objOEReq.MarketSegID == 12 || objOEReq.MarketSegID == 14 || objOEReq.MarketSegID == 39 || objOEReq.MarketSegID == 22 || objOEReq.MarketSegID == 26 || objOEReq.MarketSegID == 20 || objOEReq.MarketSegID == 28)
            {
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1MessageBoxButton.OK);
                return;
            }
          else if(IsGlobal)
             {
                 FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1MessageBoxButton.OK);
                 return;
             }
            else
             {
                 // The order entry menu is picked from the segment, the instrument and the spread
                 // flag. The side and the request are passed to it as menu arguments.
                 strMenuId = OrderManager.GetOEMenuId(objOEReq.MarketSegID, objOEReq.Instrument, objOEReq.IsSpread);
                 MenuManager.InvokeMenu(strMenuId, new Object[] { strOrderSide, objOEReq }, null); 
             }
            
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Reloads with the current filter, or all recommendations if no scrip is chosen.
            LoadRecommendations(SelectedScrip);
        }

        private void btnSetAlert_Click(object sender, RoutedEventArgs e)
        {
            Button btnSetAlert = sender as Button;
            RecoHistory _recoParent = btnSetAlert.DataContext as RecoHistory;
            // Uses the same lazy fetch and ScripObject cache as the order buttons, so the first
            // click for a row makes the round trip and later clicks open the alert window at once.
            if (_recoParent.ScripObject == null)
            {
                ScripMaster objScripMaster = new ScripMaster();
                objScripMaster.GetScripDetails(_recoParent.nMarketSegmentId,Convert.ToString(_recoParent.Token),
                     _scripobj =>
                     {
                         _recoParent.ScripObject = _scripobj;
                         AlertWindowManager.InvokeAlertWindowForAdd(_scripobj);
                    
                });
            }
            else
            {
                AlertWindowManager.InvokeAlertWindowForAdd(_recoParent.ScripObject);
            }
            
        }

        private void hylViewAll_Click(object sender, RoutedEventArgs e)
        {
            // Clears the filter so later refreshes also stay unfiltered.
            SelectedScrip = null;
            LoadRecommendations(null);
        }

        private void btnViewReport_Click(object sender, RoutedEventArgs e)
        {
            // A well-formed absolute URI is left as it is. Otherwise NavigateUri is cleared and a
            // message says whether the URL is missing or invalid.
            Uri uri = (sender as HyperlinkButton).NavigateUri;
            if (uri != null && Uri.IsWellFormedUriString(uri.OriginalString, UriKind.Absolute))
            {
            }
            else
            {
                (sender as HyperlinkButton).NavigateUri = null;
                if (uri == null)
                    FTSLMessageBox.Show("No Report Url has been provided.", "No Url", C1MessageBoxButton.OK);
                else if (!Uri.IsWellFormedUriString(uri.OriginalString, UriKind.Absolute))
                    FTSLMessageBox.Show("Invalid Url", "Invalid Url", C1MessageBoxButton.OK);
            }
        }

        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors from the lookup control are logged and not rethrown, so the toggle may
                // stay checked.
                ctlLookUp.ShowHide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("RecommendationHistory.xaml.cs", "btnLookUp_Checked", ex);
            }

        }

      
      
    }  
}
