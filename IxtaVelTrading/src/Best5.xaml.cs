/*
 * Drives one BestFive model, set as the data context, through messenger traffic. Loaded registers
 * for BestFiveResponse and sends a request of operation type 1 for the current scrip; Unloaded
 * sends type 2 and drops both its registrations. Changing scrip sends type 2 for the old scrip
 * before the model takes the new one, then type 1 only if the control is already loaded. A scrip
 * set before loading is therefore asked for once, by Loaded, and replies reach the model on the UI
 * thread.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Market depth of one scrip (menus 1003, 1012): its five best bids and asks and its day's
    /// figures (BestFive), subscribed by BestFiveRequest while the scrip is shown and filled from
    /// each BestFiveResponse of that scrip; the lookup picks another scrip, Buy and Sell open the
    /// order entry with the depth's price.
    /// </summary>
    public partial class Best5 : FTUserControl
    {
        /// <summary>
        /// Shared by every handler here: its Scrip is what SendRequest asks about and what replies
        /// are matched against.
        /// </summary>
        private BestFive objBestFive;

        public Best5(bool isDefault)
        {
            InitializeComponent();
            objBestFive = new BestFive(isDefault);
            DataContext = objBestFive;
            DefaultFocusElement = dgBest5;
            ctlLookup.evtAddScripHandler += new LookUp.AddScripHandler(PopulateScripDetails);
            // Requests and registrations follow these two events, so a control taken out of the
            // tree stops receiving depth.
            Loaded += new RoutedEventHandler(Best5_Loaded);
            Unloaded += new RoutedEventHandler(Best5_Unloaded);
        }

        /// <summary>A scrip as the shared library hands it over.</summary>
        public void PopulateScripDetails(IxtaVel.Common.Scrip objScrip)
        {
            PopulateScripDetails((Scrip)objScrip);
        }

        /// <summary>Shows a scrip: the old one's depth is given up and the new one's asked for.</summary>
        public void PopulateScripDetails(Scrip objScrip)
        {
            try
            {
                if (objScrip == null)
                    return;
                // Must come before the model's Scrip is replaced, because SendRequest reads that
                // property; on the first scrip it is null and nothing is sent.
                SendRequest(2);
                objBestFive.Clear();
                objBestFive.Scrip = objScrip;
                // A missing or non-numeric locator becomes 0 through ParseInt.
                objBestFive.DecimalLocator = ParseInt(objScrip.DecimalLocator);
                objBestFive.ScripDescription = string.IsNullOrEmpty(objScrip.SecurityDesc) ? TradingMethods.FormatScripDescForMW(objScrip) : objScrip.SecurityDesc;
                // Before loading, Best5_Loaded sends this request, so sending here too would ask
                // twice.
                if (IsLoaded)
                    SendRequest(1);
                // Same token guard as SendRequest: a scrip without a token gets no lifetime high
                // and low either.
                if (objScrip.ScripDet != null && !string.IsNullOrEmpty(objScrip.ScripDet.Token))
                    objBestFive.GetLifeTimeHighLow(objScrip);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Best5.xaml.cs", "PopulateScripDetails", ex);
            }
        }

        public void SetSynchButtonVisiblity(Visibility visibility)
        {
            btnSynch.Visibility = visibility;
        }

        public void SetHeaderVisibility(Visibility visibility)
        {
            spHeader.Visibility = visibility;
        }

        private void Best5_Loaded(object sender, RoutedEventArgs e)
        {
            // Registration precedes the request so any reply sent back through the messenger finds
            // a receiver.
            Messenger.Default.Register<BestFiveResponse>(this, ReceiveBestFiveResponse);
            SendRequest(1);
            // Calling the toggle handler applies its current state, registering for market watch
            // selections again after an earlier Unloaded removed them.
            btnSynch_Checked(btnSynch, e);
        }

        private void Best5_Unloaded(object sender, RoutedEventArgs e)
        {
            SendRequest(2);
            Messenger.Default.Unregister<BestFiveResponse>(this, ReceiveBestFiveResponse);
            Messenger.Default.Unregister<MWSynchRequest>(this);
        }

        private void SendRequest(int iOperationType)
        {
            Scrip objScrip = objBestFive.Scrip;
            // Without a scrip or token nothing is sent, as before the first scrip is chosen.
            if (objScrip == null || objScrip.ScripDet == null || string.IsNullOrEmpty(objScrip.ScripDet.Token))
                return;
            Messenger.Default.Send(new BestFiveRequest { Scrip = objScrip, OperationType = iOperationType });
        }

        private void ReceiveBestFiveResponse(BestFiveResponse objResp)
        {
            Scrip objScrip = objBestFive.Scrip;
            // Every scrip's depth arrives as the same message type; a reply is taken only when
            // both token and market segment id equal those of the shown scrip.
            if (objResp == null || objResp.Scrip == null || objScrip == null || objScrip.ScripDet == null
                || objResp.Scrip.ScripDet.Token != objScrip.ScripDet.Token || objResp.Scrip.ScripDet.MktSegId != objScrip.ScripDet.MktSegId)
                return;
            // Model properties drive bindings, so they change on the UI thread; the helper runs
            // the block at once when already there, otherwise queues it.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                objBestFive.LTP = objResp.LTP;
                objBestFive.LTQ = objResp.LTQ;
                objBestFive.Volume = objResp.Volume;
                objBestFive.LTT = objResp.LTT;
                objBestFive.LUT = objResp.LUT;
                objBestFive.OpenPrice = objResp.OpenPrice;
                objBestFive.HighPrice = objResp.HighPrice;
                objBestFive.LowPrice = objResp.LowPrice;
                objBestFive.ClosePrice = objResp.ClosePrice;
                objBestFive.PercNetChange = objResp.PercNetChange;
                objBestFive.ATP = objResp.ATP;
                objBestFive.TotalBuyQty = objResp.TotalBuyQty;
                objBestFive.TotalSellQty = objResp.TotalSellQty;
                objBestFive.TER = objResp.TER;
                // An empty DPR or a null book keeps the previous value instead of blanking it.
                if (!string.IsNullOrEmpty(objResp.DPR))
                    objBestFive.DPR = objResp.DPR;
                if (objResp.BestFiveData != null)
                    objBestFive.BestFiveData = objResp.BestFiveData;
            });
        }

        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            ctlLookup.Visibility = btnLookUp.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>While Synch is down, the depth follows the scrip selected in a market watch.</summary>
        private void btnSynch_Checked(object sender, RoutedEventArgs e)
        {
            // Unregistering first means repeated calls, such as the one from Loaded, never leave
            // two handlers; when unchecked, this is all that happens.
            Messenger.Default.Unregister<MWSynchRequest>(this);
            if (btnSynch.IsChecked == true)
                Messenger.Default.Register<MWSynchRequest>(this, objReq => PopulateScripDetails(objReq.ScripDetail));
        }

        private void btnBuy_Click(object sender, RoutedEventArgs e)
        {
            InvokeOrderEntry("BUY", "1010");
        }

        private void btnSell_Click(object sender, RoutedEventArgs e)
        {
            InvokeOrderEntry("SELL", "1011");
        }

        private void InvokeOrderEntry(string strOrderSide, string strMenuId)
        {
            // The order side goes both to the model and as the first menu argument; nothing opens
            // when no request comes back.
            OrderEntryRequest objOERequest = objBestFive.GetOrderEntryRequest(strOrderSide);
            if (objOERequest != null)
                MenuManager.InvokeMenu(strMenuId, new object[] { strOrderSide, objOERequest }, null);
        }

        private static int ParseInt(string strValue)
        {
            int i;
            // TryParse leaves i at 0 when the text is null, empty or not an integer, so that is
            // the result then.
            int.TryParse(strValue, out i);
            return i;
        }
    }
}
