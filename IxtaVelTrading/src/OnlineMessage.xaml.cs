/*
 * Shows the session's online messages in a grid with fixed Time, Category and Message columns
 * bound to MsgTime, MsgCategory and MsgData. The rows are ResponseStore.OnlineList itself. Each
 * refresh click and each OnlineResponse received through Messenger rebinds the grid to that list.
 * The Messenger registration and the refresh handler exist only between Loaded and Unloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The online messages of the session, newest first, as ResponseStore keeps them; a new
    /// message shows as it arrives.
    /// </summary>
    public partial class OnlineMessage : FTUserControl
    {
        /// <summary>
        /// Built once per control and passed on every rebind, so the columns stay the same between
        /// refreshes.
        /// </summary>
        private List<GridDataColumn> lstColumns = new List<GridDataColumn>
        {
            new GridDataColumn("MsgTime", "Time", "MsgTime", true, Visibility.Visible, true),
            new GridDataColumn("MsgCategory", "Category", "MsgCategory", true, Visibility.Visible, true),
            new GridDataColumn("MsgData", "Message", "MsgData", true, Visibility.Visible, true)
        };

        public OnlineMessage()
        {
            try
            {
                InitializeComponent();
                // The grid is filled before the control loads, so it has rows before any
                // OnlineResponse arrives.
                ShowOnlineMessages();
                Loaded += new RoutedEventHandler(OnlineMessage_Loaded);
                Unloaded += new RoutedEventHandler(OnlineMessage_Unloaded);
                DefaultFocusElement = ftrgucOnlineMessage;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OnlineMessage.cs", "OnlineMessage", ex);
            }
        }

        private void OnlineMessage_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucOnlineMessage.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
            // Unregistering on Unloaded stops messages from reaching a control that is off screen,
            // and Loaded registers again.
            Messenger.Default.Unregister<OnlineResponse>(this, HandleOnlineResponse);
        }

        private void OnlineMessage_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucOnlineMessage.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
            Messenger.Default.Register<OnlineResponse>(this, HandleOnlineResponse);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            ShowOnlineMessages();
        }

        private void HandleOnlineResponse(OnlineResponse objResponse)
        {
            // The message's content is not read. Its arrival only triggers a rebind to the stored
            // list.
            ShowOnlineMessages();
        }

        private void ShowOnlineMessages()
        {
            try
            {
                Dictionary<string, IEnumerable> dictSources = new Dictionary<string, IEnumerable>();
                // The dictionary holds a reference to the store's list under the "TBData" key, not
                // a copy of it.
                dictSources["TBData"] = ResponseStore.OnlineList;
                ftrgucOnlineMessage.SetDataGridProperties(lstColumns, dictSources);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OnlineMessage.cs", "ShowOnlineMessages", ex);
            }
        }
    }
}
