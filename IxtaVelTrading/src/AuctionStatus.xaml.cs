/*
 * Shows auction status messages for the exchange picked in the combo box, drawn from the responses
 * cached in ResponseStore.OnlineAuctionStatus. The constructor loads the XAML, binds an
 * AuctionStatusInfo as DataContext and registers with the MVVM Light Messenger for
 * AuctionStatusResponse messages. Each received response and each exchange change rebuilds the
 * list the same way. Super users also get a refresh button that sends an AuctionStatusRequest.
 */
#pragma warning disable 1591                    

namespace IxtaVel.Trading {
    
    
    public class AuctionStatus : IxtaVel.Common.FTUserControl {
        
        #pragma warning disable 1591
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Label lblExch;
        
        internal C1.Silverlight.C1ComboBox c1Exch;
        
        internal System.Windows.Controls.TextBlock tbkExchID;
        
        internal System.Windows.Controls.TextBlock tbkSessionType;
        
        internal System.Windows.Controls.TextBlock tblSessionNumber;
        
        internal System.Windows.Controls.TextBlock tbkStatus;
        
        internal System.Windows.Controls.Grid grdData;
        
        internal System.Windows.Controls.ListBox lstMsgs;
        
        internal System.Windows.Controls.Button btnRefresh;
        
        #pragma warning restore 1591
        
        /// <summary>
        /// Makes InitializeComponent run only once, so the XAML loads once and no handler is
        /// attached twice.
        /// </summary>
        private bool _contentLoaded;
        
        private AuctionStatusInfo objAuc;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/TradingXAP;component/AuctionStatus.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.lblExch = ((System.Windows.Controls.Label)(this.FindName("lblExch")));
            this.c1Exch = ((C1.Silverlight.C1ComboBox)(this.FindName("c1Exch")));
            this.tbkExchID = ((System.Windows.Controls.TextBlock)(this.FindName("tbkExchID")));
            this.tbkSessionType = ((System.Windows.Controls.TextBlock)(this.FindName("tbkSessionType")));
            this.tblSessionNumber = ((System.Windows.Controls.TextBlock)(this.FindName("tblSessionNumber")));
            this.tbkStatus = ((System.Windows.Controls.TextBlock)(this.FindName("tbkStatus")));
            this.grdData = ((System.Windows.Controls.Grid)(this.FindName("grdData")));
            this.lstMsgs = ((System.Windows.Controls.ListBox)(this.FindName("lstMsgs")));
            this.btnRefresh = ((System.Windows.Controls.Button)(this.FindName("btnRefresh")));
            this.c1Exch.SelectedItemChanged += this.c1Exch_SelectedItemChanged;
            this.lstMsgs.SelectionChanged += this.lstMsgs_SelectionChanged;
            this.btnRefresh.Click += this.btnRefresh_Click;
        }

        /// <summary>
        /// InitializeComponent must run first, because c1Exch, lstMsgs and btnRefresh stay null
        /// until FindName assigns them.
        /// </summary>
        public AuctionStatus() {
            this.InitializeComponent();

            objAuc = new AuctionStatusInfo();
            this.DataContext = objAuc;
          
            // Ties this instance to every AuctionStatusResponse sent through Messenger.Default.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<AuctionStatusResponse>(this, ShowMktStatus);

            // Only super users see the refresh button and send a first request. Others see only
            // what the store already holds.
            if (IxtaVel.Common.User.LoginMode == (int)IxtaVel.Common.LoginModes.SuperUser)
            {
                btnRefresh.Visibility = System.Windows.Visibility.Visible;
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<AuctionStatusRequest>(new AuctionStatusRequest());
            }

            // Clear out previous items.
            for (int i = lstMsgs.Items.Count - 1; i >= 0; i--)
            {
                // Removing from the last index down keeps the lower indices valid while items go.
                lstMsgs.Items.RemoveAt(i);
            }


            // Show messages cached in memory - online mode 
            foreach (AuctionStatusResponse objMsg in ResponseStore.OnlineAuctionStatus)
            {
                // With no exchange switched on the combo box has no selected item and no message shows.
                if (System.Convert.ToString(c1Exch.SelectedItem) == objMsg.ExchName)
                    lstMsgs.Items.Add(objMsg);
            }
        }

        private void lstMsgs_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }


        /// <summary>
        /// The received response is never read. The list is rebuilt from the store, so a response
        /// shows only if it is already in ResponseStore.OnlineAuctionStatus.
        /// </summary>
        public void ShowMktStatus(AuctionStatusResponse objAuctionResp)
        {
            try
            {
                // Clear out previous items.
                for (int i = lstMsgs.Items.Count - 1; i >= 0; i--)
                {
                    lstMsgs.Items.RemoveAt(i);
                }

                // Show messages cached in memory - online mode 
                foreach (AuctionStatusResponse objMsg in ResponseStore.OnlineAuctionStatus)
                {
                    // The match uses ordinal string equality, so an exchange shown as "NSE"
                    // matches ExchName "NSE" but not "nse".
                    if (System.Convert.ToString(c1Exch.SelectedItem) == objMsg.ExchName)
                        lstMsgs.Items.Add(objMsg);
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and swallowed, so it does not reach the code that sent the
                // message.
                IxtaVel.Common.LogManager.WriteErrorLog("MarketStatus.cs", "ShowMktStatus", ex);
            }

        }

        /// <summary>
        /// Uses the same clear-and-filter rebuild as ShowMktStatus, run when the chosen exchange
        /// changes.
        /// </summary>
        private void c1Exch_SelectedItemChanged(object sender, C1.Silverlight.PropertyChangedEventArgs<object> e)
        {
            // Clear out previous items.
            for (int i = lstMsgs.Items.Count - 1; i >= 0; i--)
            {
                lstMsgs.Items.RemoveAt(i);
            }

            // Show messages cached in memory - online mode 
            foreach (AuctionStatusResponse objMsg in ResponseStore.OnlineAuctionStatus)
            {
                if (System.Convert.ToString(c1Exch.SelectedItem) == objMsg.ExchName)
                {
                    lstMsgs.Items.Add(objMsg);
                }
            }
        }

        private void btnRefresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each click sends a new request. The list changes only when a response arrives or the
            // exchange changes.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<AuctionStatusRequest>(new AuctionStatusRequest());
        }

    }
}
