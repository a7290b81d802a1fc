/*
 * Shows the signed-in user's holdings and keeps their price columns current. The constructor asks
 * Reports for holdings, filtered by the given order's segment and token when it has them, and
 * fills the exchange combo. The completed event stores the returned rows, moves the live-price
 * subscription from the old rows to the new ones and binds the grid. Price replies arrive as
 * MultiTouchLineResponse messages and are passed to the UI thread, where matching rows get their
 * LTP, value and gain/loss columns rewritten through reflection. The submit and refresh buttons
 * repeat the holdings request for the segment picked in the combo.
 */
using System;
using System.Collections.Generic;

using System.Windows;

using GalaSoft.MvvmLight.Threading;
using System.Linq;
using System.Reflection;
using System.Collections;

namespace IxtaVel.Trading {
    public partial class ViewHoldings : IxtaVel.Common.FTUserControl {        
        Reports reports = null;
        IxtaVel.Common.GridDataTable grdDT = null;

        public ViewHoldings(Order order) {
            InitializeComponent();
            try {
                reports = new Reports();
                objSync = new object();
                // The handler is attached before the first request goes out below.
                reports.GetUserHoldingsCompleted += new EventHandler<ReportEventArgs>(reports_GetUserHoldingsCompleted);
                // With a segment and a token the request names one scrip; with only a segment it
                // names the segment. A null order or a segment of 0 sends "0", the key
                // FillExchange gives to "All".
                if (order != null && order.MarketSegID != 0) {
                    if (!string.IsNullOrEmpty(order.TokenNo)) {
                        SubmitHoldingRequest(order.MarketSegID.ToString(), order.TokenNo);
                    } else {
                        SubmitHoldingRequest(order.MarketSegID.ToString());
                    }
                } else
                    SubmitHoldingRequest("0");
                btnSubmit.Click += new RoutedEventHandler(btnSubmit_Click);
                              
                // Loaded and Unloaded add and remove the refresh-button handler in pairs.
                this.Loaded += new RoutedEventHandler(ViewHoldings_Loaded);
                this.Unloaded += new RoutedEventHandler(ViewHoldings_Unloaded);
                FillExchange(order);

                // MVVM Light's Messenger calls the handler on the thread that sends the message,
                // which is why ProcessTouchLineResponse dispatches to the UI.
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<MultiTouchLineResponse>(this, ProcessTouchLineResponse);
            } catch (Exception ex) {
                IxtaVel.Common.LogManager.WriteErrorLog("PurchasePower.cs", "PurchasePower", ex);
            }
        }

        void ViewHoldings_Unloaded(object sender, RoutedEventArgs e) {
            // Removing with a new delegate works because delegates compare equal by target and
            // method, so this undoes the subscription made in ViewHoldings_Loaded.
            ftrgucViewHoldings.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void ViewHoldings_Loaded(object sender, RoutedEventArgs e) {
            ftrgucViewHoldings.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void SubmitHoldingRequest(String nMarketSegID, string token = null) {
            // User, group, SI template and token come from the shared IxtaVel.Common.User state;
            // the token argument stays null when only a segment is chosen.
            reports.GetUserHoldings(IxtaVel.Common.User.UserId, IxtaVel.Common.User.GroupId, nMarketSegID, token, IxtaVel.Common.User.SITemplateId,IxtaVel.Common.User.OCToken);
        }

        /// <summary>
        /// Serializes calls to UpdateUserHoldings.
        /// </summary>
        object objSync;
        private void ProcessTouchLineResponse(MultiTouchLineResponse objResponse) {
            // CheckBeginInvokeOnUI runs the update at once when it is already on the UI thread,
            // and otherwise queues it on the dispatcher, because the setters change bound grid
            // rows.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                UpdateUserHoldings(objResponse);
            });
        }
        private void UpdateUserHoldings(MultiTouchLineResponse objResponse) {
            try {
                lock (objSync) {
                    // Stays null until the first holdings reply, so prices that arrive before then
                    // are dropped.
                    if (BindableDataSources != null) {
                        int i, nOrderQty;
                        String DecimalPrec;
                        double BuyValue, dblFreebalance, dblCurrValue, Holding;
                        String gainloss;
                        BuyValue = 0;
                        Holding = 0;
                        i = 0;
                        DecimalPrec = "F2";

                        IEnumerable ienumerable = BindableDataSources["TBData"];
                        // The row type is known only at run time, so its property accessors are
                        // looked up by their compiled names. If a property is missing, GetMethod
                        // returns null, Invoke throws, and the empty catch ends the update
                        // silently.
                        Type t = IxtaVel.Common.DataSourceCreator.GetTypeFromList(ienumerable);

                        MethodInfo setLTP = t.GetMethod("set_LTP");
                        MethodInfo setBuyValue = t.GetMethod("set_BuyValue");
                        MethodInfo setCurrValue = t.GetMethod("set_CurrValue");
                        MethodInfo setGainLoss = t.GetMethod("set_GainLoss");

                        MethodInfo MarketSegmentIDMI = t.GetMethod("get_MarketSegmentID");
                        MethodInfo TokenNoMI = t.GetMethod("get_TokenNo");
                        MethodInfo HoldingValueMI = t.GetMethod("get_HoldingValue");
                        MethodInfo HoldingQtyMI = t.GetMethod("get_HoldingQty");
                        MethodInfo FreebalanceMI = t.GetMethod("get_Freebalance");
                      
                        foreach (var data in ienumerable) {
                            i = Convert.ToInt32(MarketSegmentIDMI.Invoke(data, null));
                            String token = (String)TokenNoMI.Invoke(data, null);
                            // A row matches only when both the mapped segment id and the token are
                            // equal; every row with that pair is updated.
                            if (objResponse.Scrip.MapMktSegId == i && objResponse.Scrip.Token == token) {
                                DecimalPrec = IxtaVel.Common.CommonMethods.GetPriceFormatter(objResponse.DecimalLocator);
                                setLTP.Invoke(data, new object[] { Convert.ToDouble(objResponse.LTP).ToString(DecimalPrec) });

                                dblFreebalance = Convert.ToDouble(FreebalanceMI.Invoke(data, null));

                                // Example: Freebalance 10, HoldingQty 10, HoldingValue 1000, LTP
                                // 105.5. The BuyValue column gets Freebalance × LTP = 1055 through
                                // FormatNumber, CurrValue gets "1055.00" from HoldingQty × LTP,
                                // and GainLoss gets 1055 − 1000 = 55 in the price format.
                                dblCurrValue = dblFreebalance * Convert.ToDouble(objResponse.LTP);
                                setBuyValue.Invoke(data, new object[] { TradingMethods.FormatNumber(dblCurrValue,2) });

                                Holding = Convert.ToDouble(HoldingValueMI.Invoke(data, null));

                                nOrderQty = Convert.ToInt32(HoldingQtyMI.Invoke(data, null));

                                BuyValue = nOrderQty * Convert.ToDouble(objResponse.LTP);
                                setCurrValue.Invoke(data, new object[] { BuyValue.ToString("F2") });

                                gainloss = Convert.ToDouble((nOrderQty * Convert.ToDouble(objResponse.LTP)) - Holding).ToString(DecimalPrec);
                                setGainLoss.Invoke(data, new object[] { gainloss });
                               
                            }
                        }
                    }
                }
            } catch (Exception) {
            }
        }


        /// <summary>
        /// Sends a caller-supplied scrip list through the Messenger; a null or empty list sends
        /// nothing.
        /// </summary>
        public void SendMultiTouchLineRequest(List<ScripKey> mwScripList, Int32 intOperationType) {
            try {
                if (mwScripList != null && mwScripList.Count > 0) {
                    MultiTouchLineRequest objReq = new MultiTouchLineRequest();
                    objReq.OperationType = intOperationType;
                    objReq.ScripList = mwScripList;
                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(objReq);
                }
            } catch (Exception) {
                throw;
            }
        }


        void btnSubmit_Click(object sender, RoutedEventArgs e) {
            // Reloads the holdings for the selected segment without a token.
            if (cbExchange.SelectedValue != null) {
                string exchageMarketID = Convert.ToString(cbExchange.SelectedValue);
                SubmitHoldingRequest(exchageMarketID);
            }

        }

        /// <summary>
        /// Filling Exchange
        /// </summary>
        /// <param name="order"></param>
        private void FillExchange(Order order) {
            // "0"/"All" is put first. ToDictionary throws ArgumentException if AllowedExchanges
            // also holds key "0", and the constructor's catch then logs it. The OCBond segment is
            // always left out of the list.
            Dictionary<string, string> _exchangesegments = new Dictionary<string, string>() { { "0", "All" } };
            Dictionary<string, string> exchangeMarkets = _exchangesegments.Concat(IxtaVel.Common.User.AllowedExchanges).ToDictionary(x => x.Key, y => y.Value);
            if (exchangeMarkets.ContainsKey(((int)ExchangeSegment.OCBond).ToString())) {
                exchangeMarkets.Remove(((int)ExchangeSegment.OCBond).ToString());
            }
            cbExchange.ItemsSource = exchangeMarkets;
            // When no key matches the order's segment, FirstOrDefault yields a default pair with a
            // null Key, so no real exchange is selected.
            if (order != null)
                cbExchange.SelectedItem = exchangeMarkets.FirstOrDefault(b => b.Key == order.MarketSegID.ToString());
            else
                cbExchange.SelectedItem = exchangeMarkets.FirstOrDefault();
        }

        /// <summary>
        /// Holds the latest holdings data keyed by source name; UpdateUserHoldings reads the
        /// "TBData" entry.
        /// </summary>
        private Dictionary<string, System.Collections.IEnumerable> BindableDataSources;


        void reports_GetUserHoldingsCompleted(object sender, ReportEventArgs e) {
            // The order matters: the old rows are sent with type 2 before grdDT is replaced, then
            // the new rows with type 1. Swapping first would send the new rows twice and never
            // send the old ones. On the first load grdDT is null, so the type 2 call sends
            // nothing.
            SendTouchLineRequest(2);
            BindableDataSources = e.BindableDataSources;
            grdDT = e.BindableGridDataTable;
            SendTouchLineRequest(1);

            ftrgucViewHoldings.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
        }

        private void SendTouchLineRequest(Int32 intOperationType)
        {
            // Nothing is sent before any holdings have loaded, and nothing is sent when the grid
            // has no rows.
            if (grdDT == null)
                return;

            MultiTouchLineRequest objReq = new MultiTouchLineRequest();
            objReq.OperationType = intOperationType;
            List<ScripKey> mwScripList = new List<ScripKey>();

            string isGlobal = "0";

            for (int i = 0; i < grdDT.lstGridDataRows.Count; i++)
            {

                // Only segment-2 rows are sent as global.
                isGlobal = "0";
                if (Convert.ToInt32(grdDT.lstGridDataRows[i]["MarketSegmentID"]) == 2)
                        isGlobal = "1";

                mwScripList.Add(new ScripKey(){ 
                    MktSegId = Convert.ToInt32(grdDT.lstGridDataRows[i]["MarketSegmentID"]),
                    Token= Convert.ToString(grdDT.lstGridDataRows[i]["TokenNo"]),
                    IsGlobal= isGlobal });
                
            }

            if (mwScripList.Count() > 0)
            {
                objReq.ScripList = mwScripList;
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(objReq);
            }
        }


        void RefreshButton_Click(object sender, RoutedEventArgs e) {
            // Does the same as btnSubmit_Click; it is attached only while the control is loaded.
            if (cbExchange.SelectedValue != null) {
                string exchageMarketID = Convert.ToString(cbExchange.SelectedValue);
                SubmitHoldingRequest(exchageMarketID);
            }
        }


        private void tglFilterSettings_Checked(object sender, RoutedEventArgs e) {
            cbExchange.Focus();
        }
    }
}
