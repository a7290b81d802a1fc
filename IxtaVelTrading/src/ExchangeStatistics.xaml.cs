/*
 * Shows live statistics for one exchange chosen from the user's allowed list, through the MVVM
 * Light messenger instead of a service call. A request with operation type 1 subscribes the
 * current exchange and 2 unsubscribes it; Loaded, Unloaded and a change of choice pair these, so
 * only the chosen exchange stays subscribed. Replies for other exchanges are dropped, and a
 * matching one becomes the DataContext on the UI thread.
 */
using System;
using System.Linq;
using System.Windows;
using C1.Silverlight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Statistics of one of the user's exchanges (menu 289): ExchnageStatisticsRequest subscribes
    /// the chosen exchange while the screen is loaded, and its ExchnageStatisticsResponse is shown.
    /// </summary>
    public partial class ExchangeStatistics : FTUserControl
    {
        private string strExchange = string.Empty;

        public ExchangeStatistics()
        {
            InitializeComponent();
            DefaultFocusElement = cbExchange;
            cbExchange.ItemsSource = User.AllowedExchangeList.ToList();
            Loaded += new RoutedEventHandler(ExchangeStatistics_Loaded);
            Unloaded += new RoutedEventHandler(ExchangeStatistics_Unloaded);
        }

        private void ExchangeStatistics_Loaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Register<ExchnageStatisticsResponse>(this, ReceiveExchStatisticsResponse);
            // On the first load no exchange is chosen, so selecting index 0 raises the selection
            // handler, which subscribes; on later loads the remembered exchange is subscribed
            // again.
            if (strExchange.Length == 0 && User.AllowedExchangeList.Count > 0)
                cbExchange.SelectedIndex = 0;
            else
                SendRequest(1);
        }

        private void ExchangeStatistics_Unloaded(object sender, RoutedEventArgs e)
        {
            SendRequest(2);
            Messenger.Default.Unregister<ExchnageStatisticsResponse>(this, ReceiveExchStatisticsResponse);
        }

        private void cbExchange_SelectedItemChanged(object sender, PropertyChangedEventArgs<object> e)
        {
            // Unsubscribes the old exchange before strExchange changes, and the shown figures are
            // cleared until a reply for the new one arrives.
            SendRequest(2);
            strExchange = Convert.ToString(cbExchange.SelectedItem);
            DataContext = null;
            SendRequest(1);
        }

        private void SendRequest(int iOperationType)
        {
            // With no exchange chosen, for example when the allowed list is empty, nothing is
            // sent.
            if (strExchange.Length > 0)
                Messenger.Default.Send(new ExchnageStatisticsRequest { Exchange = strExchange, OperationType = iOperationType });
        }

        private void ReceiveExchStatisticsResponse(ExchnageStatisticsResponse objResp)
        {
            if (objResp != null && objResp.Exchange == strExchange)
                DispatcherHelper.CheckBeginInvokeOnUI(() => DataContext = objResp);
        }
    }
}
