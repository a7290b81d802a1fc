/*
 * Holds the market-depth view model for one scrip: quote values kept as strings that raise change
 * notifications, five depth rows, and the user's row selections. Constructing with isDefault
 * builds five placeholder rows, and Clear later restores that same list. GetLifeTimeHighLow sends
 * an asynchronous service request; its completion is handed to a BackgroundWorker, which validates
 * the session, finds the reply row for the current scrip and queues the DPR and lifetime high/low
 * update onto the UI thread. GetOrderEntryRequest turns the depth rows and selection into a
 * prefilled order request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using System.Linq;
using GalaSoft.MvvmLight.Threading;
using System.Windows;

namespace IxtaVel.Trading
{
    public class BestFive : BaseViewModel
    {
        private Scrip objScrip;
        private string strScripDesc;
        private string strLTP;
        private string strPercNetChg;
        private string strClosePrc;
        private string strOpenPrc;
        private string strLowPrc;
        private string strHighPrc;
        private string strLTQ;
        private string strLUT;
        private string strLTT;
        private string strVolume;
        private string strTotBuyQty;
        private string strTotSellQty;
        private string strATPPrc;
        private string strYrLowPrc;
        private string strYrHighPrc;
        private string strDPR;
        /// <summary>
        /// Stays null unless the constructor runs with isDefault true or the property is assigned;
        /// GetOrderEntryRequest reads its Count, so a null list there ends in the catch block and a
        /// null result.
        /// </summary>
        private List<B5Data> lstB5Data = null;
        private int intDecimalLocator = 0;

        private string str52WHCaption;
        private string str52WLCaption;
        private string strScripVisibility;
        /// <summary>
        /// Holds a visibility string, "Visible" or "Collapsed", chosen in the constructor from
        /// User.FullControl.
        /// </summary>
        private string bFullControl;
        private string strTER;
        /// <summary>
        /// Overwritten by GetOrderEntryRequest for BUY and SELL and copied into the request's
        /// Quantity; for any other side, or an empty depth list, it keeps the value from the
        /// previous call.
        /// </summary>
        public int dCummulativeQty = 0;

        public string FullControl
        {
            get { return bFullControl; }
            set
            {
                bFullControl = value;
                RaisePropertyChanged("FullControl");
            }
        }

        /// <summary>
        /// No change notification is raised here; bgwDPRLifeTimeHighLow_DoWork matches reply rows
        /// against whatever scrip this holds when the reply arrives.
        /// </summary>
        public Scrip Scrip
        {
            get { return this.objScrip; }
            set
            {
                this.objScrip = value;
            }
        }

        public string ScripVisibility
        {
            get { return strScripVisibility; }
            set
            {
                strScripVisibility = value;
                RaisePropertyChanged("ScripVisibility");
            }
        }

        public string ScripDescription
        {
            get { return strScripDesc; }
            set
            {
                this.strScripDesc = value;
                RaisePropertyChanged("ScripDescription");
            }
        }

        public string LTP
        {
            get { return strLTP; }
            set
            {
                this.strLTP = value;
                RaisePropertyChanged("LTP");
            }
        }

        public string LTQ
        {
            get { return strLTQ; }
            set
            {
                this.strLTQ = value;
                RaisePropertyChanged("LTQ");
            }
        }

        public string Volume
        {
            get { return strVolume; }
            set
            {
                this.strVolume = value;
                RaisePropertyChanged("Volume");
            }
        }

        public string LTT
        {
            get { return strLTT; }
            set
            {
                this.strLTT = value;
                RaisePropertyChanged("LTT");
            }
        }

        public string LUT
        {
            get { return strLUT; }
            set
            {
                this.strLUT = value;
                RaisePropertyChanged("LUT");
            }
        }

        public string DPR
        {
            get { return strDPR; }
            set
            {
                this.strDPR = value;
                RaisePropertyChanged("DPR");
            }
        }

        public string OpenPrice
        {
            get { return strOpenPrc; }
            set
            {
                this.strOpenPrc = value;
                RaisePropertyChanged("OpenPrice");
            }
        }

        public string HighPrice
        {
            get { return strHighPrc; }
            set
            {
                this.strHighPrc = value;
                RaisePropertyChanged("HighPrice");
            }
        }

        public string LowPrice
        {
            get { return strLowPrc; }
            set
            {
                this.strLowPrc = value;
                RaisePropertyChanged("LowPrice");
            }
        }

        public string YearHighPrice
        {
            get { return strYrHighPrc; }
            set
            {
                this.strYrHighPrc = value;
                RaisePropertyChanged("YearHighPrice");
            }
        }

        public string YearLowPrice
        {
            get { return strYrLowPrc; }
            set
            {
                this.strYrLowPrc = value;
                RaisePropertyChanged("YearLowPrice");
            }
        }

        public string ClosePrice
        {
            get { return strClosePrc; }
            set
            {
                this.strClosePrc = value;
                RaisePropertyChanged("ClosePrice");
            }
        }

        public string PercNetChange
        {
            get { return strPercNetChg; }
            set
            {
                this.strPercNetChg = value;
                RaisePropertyChanged("PercNetChange");
            }
        }

        public string ATP
        {
            get { return strATPPrc; }
            set
            {
                this.strATPPrc = value;
                RaisePropertyChanged("ATP");
            }
        }

        public string TotalBuyQty
        {
            get { return strTotBuyQty; }
            set
            {
                this.strTotBuyQty = value;
                RaisePropertyChanged("TotalBuyQty");
            }
        }

        public string TotalSellQty
        {
            get { return strTotSellQty; }
            set
            {
                this.strTotSellQty = value;
                RaisePropertyChanged("TotalSellQty");
            }
        }

        public List<B5Data> BestFiveData
        {
            get { return lstB5Data; }
            set
            {
                this.lstB5Data = value;
                RaisePropertyChanged("BestFiveData");
            }
        }

        /// <summary>
        /// Built once in the constructor; Clear assigns this same list instance back to
        /// BestFiveData, so the placeholder rows are shared rather than rebuilt.
        /// </summary>
        private List<B5Data> _EmptyBestFiveData;
        public List<B5Data> EmptyBestFiveData
        {
            get { return _EmptyBestFiveData; }
            set { _EmptyBestFiveData = value; }
        }

        /// <summary>
        /// Decides whether GetOrderEntryRequest uses the selected row and a cumulative quantity, or
        /// only the top row.
        /// </summary>
        private bool _AdvancedOrderEntryEnabled = false;
        public bool AdvancedOrderEntryEnabled
        {
            get { return _AdvancedOrderEntryEnabled; }
            set { _AdvancedOrderEntryEnabled = value; }
        }

        private B5Data _SelectedBestBuyItem;
        public B5Data SelectedBestBuyItem
        {
            get { return _SelectedBestBuyItem; }
            set
            {
                _SelectedBestBuyItem = value;
                RaisePropertyChanged("SelectedBestBuyItem");
            }
        }

        private B5Data _SelectedBestSellItem;
        public B5Data SelectedBestSellItem
        {
            get { return _SelectedBestSellItem; }
            set
            {
                _SelectedBestSellItem = value;
                RaisePropertyChanged("SelectedBestSellItem");
            }
        }

        /// <summary>
        /// Notifies only on a real change; GetOrderEntryRequest treats -1 as the first row.
        /// </summary>
        private int _SelectedItemIndex;
        public int SelectedItemIndex
        {
            get { return _SelectedItemIndex; }
            set
            {
                if (value != _SelectedItemIndex)
                {
                    _SelectedItemIndex = value;
                    RaisePropertyChanged("SelectedItemIndex");
                }
            }
        }


        public int DecimalLocator
        {
            get
            {
                return intDecimalLocator;
            }
            set
            {
                this.intDecimalLocator = value;
            }
        }

        public string LifeTimeHighCaption
        {
            get { return str52WHCaption; }
            set
            {
                // The stored caption is the result of the culture lookup, so reading it back may
                // not return the assigned text; Clear also passes an empty string through this
                // lookup.
                this.str52WHCaption = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("LifeTimeHighCaption");
            }
        }

        public string LifeTimeLowCaption
        {
            get { return str52WLCaption; }
            set
            {
                this.str52WLCaption = ResourceManager.GetCultureSpecificValues(value);
                RaisePropertyChanged("LifeTimeLowCaption");
            }
        }

        public string TER
        {
            get { return strTER; }
            set
            {
                this.strTER = value;
                RaisePropertyChanged("TER");
            }
        }

        /// <summary>
        /// With isDefault false nothing is initialised here, so BestFiveData, EmptyBestFiveData and
        /// FullControl stay null until assigned.
        /// </summary>
        public BestFive(bool isDefault)
        {
            if (isDefault)
            {
                B5Data objB5Data1 = new B5Data(true);
                B5Data objB5Data2 = new B5Data(true);
                B5Data objB5Data3 = new B5Data(true);
                B5Data objB5Data4 = new B5Data(true);
                B5Data objB5Data5 = new B5Data(true);
                EmptyBestFiveData = new List<B5Data>();

                EmptyBestFiveData.Add(objB5Data1);
                EmptyBestFiveData.Add(objB5Data2);
                EmptyBestFiveData.Add(objB5Data3);
                EmptyBestFiveData.Add(objB5Data4);
                EmptyBestFiveData.Add(objB5Data5);

                // Written to the field directly, so no FullControl notification is raised during
                // construction.
                if (User.FullControl) bFullControl = "Visible";
                else bFullControl = "Collapsed";

                BestFiveData = EmptyBestFiveData;
            }
        }

        /// <summary>
        /// Restores the placeholder rows and blanks the quote fields; Scrip, FullControl, the
        /// selections, SelectedItemIndex and AdvancedOrderEntryEnabled keep their values.
        /// </summary>
        public void Clear()
        {
            BestFiveData = EmptyBestFiveData;

            ScripDescription = "";
            LTP = "";
            LTQ = "";
            Volume = "";
            LTT = "";
            LUT = "";
            DPR = "";
            OpenPrice = "";
            HighPrice = "";
            LowPrice = "";
            YearHighPrice = "";
            YearLowPrice = "";
            ClosePrice = "";
            PercNetChange = "";
            ATP = "";
            TotalBuyQty = "";
            TotalSellQty = "";
            DecimalLocator = 0;
            LifeTimeHighCaption = "";
            LifeTimeLowCaption = "";
            TER = "";
        }

        /// <summary>
        /// The request string has the form "1=&lt;segment&gt;$7=&lt;token&gt;|&lt;SITemplate tag
        /// number&gt;=&lt;template id&gt;"; for segment 1 and token "22" it starts "1=1$7=22|".
        /// </summary>
        public void GetLifeTimeHighLow(Scrip objScrip)
        {
            StringBuilder sbParams = new StringBuilder();
            sbParams.Append("1=" + objScrip.ScripDet.MktSegId);
            sbParams.Append("$");
            sbParams.Append("7=" + objScrip.ScripDet.Token);
            sbParams.Append("|");
            sbParams.Append((int)SpecialTags.SITemplate + "=" + User.SITemplateId);

            // A new client is created per call, with its completion handler attached before the
            // asynchronous call starts.
            TradingWCFClient objClient = new TradingWCFClient();
            objClient.GetDPRLifeTimeHighLowCompleted += new EventHandler<GetDPRLifeTimeHighLowCompletedEventArgs>(objClient_GetDPRLifeTimeHighLowCompleted);
            objClient.GetDPRLifeTimeHighLowAsync(sbParams.ToString(), User.OCToken);
        }

        /// <summary>
        /// Passes the event arguments to a new BackgroundWorker, so parsing the reply happens off
        /// the thread that raised the completion event.
        /// </summary>
        void objClient_GetDPRLifeTimeHighLowCompleted(object sender, GetDPRLifeTimeHighLowCompletedEventArgs e)
        {
            System.ComponentModel.BackgroundWorker bgwDPRLifeTimeHighLow = new System.ComponentModel.BackgroundWorker();
            bgwDPRLifeTimeHighLow.DoWork += new DoWorkEventHandler(bgwDPRLifeTimeHighLow_DoWork);
            bgwDPRLifeTimeHighLow.RunWorkerAsync(e);
        }

        void bgwDPRLifeTimeHighLow_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            GetDPRLifeTimeHighLowCompletedEventArgs objCompleteEvent = e.Argument as GetDPRLifeTimeHighLowCompletedEventArgs;
            // Session validation runs before the status check, on every reply without an error.
            if (objCompleteEvent.Error == null) CommonMethods.ValidateSession(objCompleteEvent.Result);
            // The update needs no error, a non-null data set and ResponseStatus true; otherwise
            // DPR and the lifetime values keep their previous contents.
            if (objCompleteEvent.Error == null && objCompleteEvent.Result.ResponseSLDataSet != null && objCompleteEvent.Result.ResponseStatus)
            {
                SLDataSet objData = objCompleteEvent.Result.ResponseSLDataSet;
                GridDataTable objGridDataTable = GridDataTable.GenerateGridDataTable(objData, false);
                List<GridDataRow> lstData = objGridDataTable.lstGridDataRows;

                string strToken = "";
                string strExchange = "";
                // Every row matching both token and segment queues its own update; if several
                // match, they are applied in order and the last one's values remain.
                foreach (GridDataRow item in lstData)
                {
                    // The lambda below captures this local, so the queued update reads the row it
                    // was created for.
                    GridDataRow row = item;
                    strToken = row["nToken"].ToString();
                    strExchange = row["nMarketSegmentId"].ToString();
                    // Compares against the scrip held now, not the one passed to
                    // GetLifeTimeHighLow, so a reply for a scrip no longer shown updates nothing.
                    if (this.Scrip.ScripDet.Token == strToken && this.Scrip.ScripDet.MktSegId == Convert.ToInt32(strExchange))
                    {
                        // The setters raise bound property notifications, so the update is queued
                        // onto the UI dispatcher instead of running on the worker thread.
                        GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(() =>
                              UpdateDPRLifeTimeHighLow(row["pDPR"].ToString(), row["nLifeTimeHigh"].ToString(), row["nLifeTimeLow"].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Blank or whitespace values leave the current field untouched, and each caption is set
        /// only when its value is present, which keeps earlier data through partial replies.
        /// </summary>
        private void UpdateDPRLifeTimeHighLow(string sDPR, string sLifeTimeHigh, string sLifeTimeLow)
        {
            if (sDPR.Trim().Length > 0) DPR = sDPR;
            if (sLifeTimeHigh.Trim().Length > 0) { YearHighPrice = sLifeTimeHigh; LifeTimeHighCaption = "LifeTime High"; }
            if (sLifeTimeLow.Trim().Length > 0) { YearLowPrice = sLifeTimeLow; LifeTimeLowCaption = "LifeTime Low"; }
        }

        /// <summary>
        /// BUY prefills from the ask side and SELL from the bid side; any other side string leaves
        /// all prices and quantities empty and reuses the last dCummulativeQty.
        /// </summary>
        public OrderEntryRequest GetOrderEntryRequest(string strOrderSide)
        {
            try
            {
                string strBidPrice = string.Empty;
                string strAskPrice = string.Empty;
                string strBidQty = string.Empty;
                string strAskQty = string.Empty;
                string strLTP = this.LTP;
                // No selection, -1, is treated as the first row when summing quantities.
                int index = this.SelectedItemIndex == -1 ? 0 : this.SelectedItemIndex;
                if (BestFiveData.Count > 0)
                {
                    B5Data selectedItem = null;
                    if (strOrderSide == "BUY")
                    {
                        if (this.AdvancedOrderEntryEnabled)
                        {
                            // Price comes from the selected sell row, or the top row when none is
                            // selected, while the quantity below is summed up to
                            // SelectedItemIndex, a separate property.
                            selectedItem = this.SelectedBestSellItem == null ? BestFiveData[0] : this.SelectedBestSellItem;
                            strAskPrice = Convert.ToString(selectedItem.SAsk).Trim();
                            // Sums ask quantities from the top down to the selected index
                            // inclusive, counting empty as zero; for index 2 with "100", "50" and
                            // "" the quantity is 150. A non-numeric entry throws and the method
                            // returns null.
                            dCummulativeQty = BestFiveData.Take(index + 1).Sum(x => string.IsNullOrEmpty(x.AskQnty) ? 0 : Convert.ToInt32(x.AskQnty));
                            strAskQty = Convert.ToString(dCummulativeQty);
                        }
                        else
                        {
                            // Only the top row is used; when its quantity does not parse, TryParse
                            // sets dCummulativeQty to 0.
                            strAskPrice = Convert.ToString(BestFiveData[0].SAsk);
                            strAskQty = Convert.ToString(BestFiveData[0].AskQnty);
                            int.TryParse(strAskQty, out dCummulativeQty);
                        }
                    }
                    else if (strOrderSide == "SELL")
                    {
                        if (this.AdvancedOrderEntryEnabled)
                        {
                            // Mirrors the BUY branch on the bid side: selected buy row for the
                            // price, or the top row when none is selected.
                            selectedItem = this.SelectedBestBuyItem == null ? BestFiveData[0] : this.SelectedBestBuyItem;
                            strBidPrice = Convert.ToString(selectedItem.BBid).Trim();
                            // Bid quantities from the top to the selected index are summed the
                            // same way; for index 1 with "200" and "300" the quantity is 500.
                            dCummulativeQty = BestFiveData.Take(index + 1).Sum(x => string.IsNullOrEmpty(x.BQnty) ? 0 : Convert.ToInt32(x.BQnty));
                            strBidQty = Convert.ToString(dCummulativeQty);
                        }
                        else
                        {
                            // Only the top bid row is used, and an unparsable quantity leaves
                            // dCummulativeQty at 0.
                            strBidPrice = Convert.ToString(BestFiveData[0].BBid);
                            strBidQty = Convert.ToString(BestFiveData[0].BQnty);
                            int.TryParse(strBidQty, out dCummulativeQty);
                        }
                    }

                }

                // Only the side being ordered has its price and quantity filled, and the other
                // side's strings stay empty; PageSource records the best-five screen as the
                // order's origin.
                return new OrderEntryRequest(this.Scrip, strOrderSide, strBidPrice, strAskPrice, strBidQty, strAskQty, strLTP, string.Empty, false, "", 0, "")
                {
                    PageSource = ((int)OrderSource.BESTFIVE).ToString(),
                    Quantity = dCummulativeQty
                };
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a null result, so callers must check for
                // null before using the request.
                LogManager.WriteErrorLog("Best5.cs", "btnSell_Click", ex);
                return null;
            }
        }
    }




}
