/*
 * Lists the market status entries held in ResponseStore.OnlineMktStatus. On construction it fills
 * the list from that store and subscribes to MktStatusResponse messages. When User.LoginMode is 1
 * it also sends a MarketStatusRequest. Each later message makes ShowMktStatus rebuild the list
 * from the store, not from the message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using GalaSoft.MvvmLight.Messaging;
namespace IxtaVel.Trading
{
    public partial class MarketStatus : FTUserControl
    {
        #region private variables
        private MktStatusResponse objMktStat;
        #endregion
        #region Constructor

        public MarketStatus()
        {
            try
            {
                InitializeComponent();
                objMktStat = new MktStatusResponse();
                // The data context is a fresh, empty response object; the list items come from the
                // store, not from it.
                DataContext = objMktStat;
                Messenger.Default.Register<MktStatusResponse>(this, ShowMktStatus);

                foreach (MktStatusResponse item in ResponseStore.OnlineMktStatus)
                {
                    lstMsgs.Items.Add(item);

                }

                if (User.LoginMode == 1)
                    Messenger.Default.Send<MarketStatusRequest>(new MarketStatusRequest());
                DefaultFocusElement = lstMsgs;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketStatus.cs", "MarketStatus", ex);
            }

        }

        #endregion

        #region Methods

        /// <summary>
        /// Display Status according to the response received from server .
        /// </summary>
        /// <param name="objMktResp"></param>
        public void ShowMktStatus(MktStatusResponse objMktResp)
        {
            try
            {
                // Items are removed from the end backwards so the remaining indices stay valid.
                // The incoming objMktResp only triggers the rebuild and is not itself added.
                for (int i = lstMsgs.Items.Count - 1; i >= 0; i--)
                {
                    lstMsgs.Items.RemoveAt(i);
                }
                foreach (MktStatusResponse item in ResponseStore.OnlineMktStatus)
                {
                    lstMsgs.Items.Add(item);

                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketStatus.cs", "ShowMktStatus", ex);
            }
        }
        #endregion
    }
}
