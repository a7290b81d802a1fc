/*
 * Shows the top gainers or losers in the grid, from one of two sources. In streaming modes, Loaded
 * registers for TopGainerResponse and sends a TopGainerRequest built from the filter. A reply that
 * matches the last request is rebuilt row by row from the scrip master and bound. In login mode 1,
 * the Reports call is made instead, and its completion handler binds the report's own columns and
 * rows. Refresh repeats whichever path applies.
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
    /// The top gainers or losers of the segment chosen in the filter, as the streaming server sends
    /// them (TopGainerRequest / TopGainerResponse), named and priced from the downloaded scrip
    /// master; SetControls picks the losers. In login mode 1,
    /// which has no streaming, the day's report (GetTopGainersLosers) is shown.
    /// </summary>
    public partial class TopGainersLosers : FTUserControl
    {
        private Reports reports = null;
        /// <summary>
        /// Set only by SetControls and read when a streaming request is built, so a change takes
        /// effect at the next Loaded or refresh.
        /// </summary>
        private bool bIsLosers = false;
        /// <summary>
        /// The last request sent. Until the first streaming request it is null, and every reply is
        /// ignored.
        /// </summary>
        private TopGainerRequest objTopGainerRequest = null;
        /// <summary>
        /// Shared by all instances. The third argument is the binding path on TopGainerScrip, so
        /// ScripDetail.Symbol reads the symbol of the scrip put in by ReceiveTopGainerResponse.
        /// </summary>
        private static readonly List<GridDataColumn> lstTopGainerColumns = new List<GridDataColumn>
        {
            new GridDataColumn("1", "Symbol", "ScripDetail.Symbol", false, Visibility.Visible, true),
            new GridDataColumn("2", "Traded Price", "TradedPrice", false, Visibility.Visible, true),
            new GridDataColumn("3", "Prev. Close", "PrevClosePrice", false, Visibility.Visible, true),
            new GridDataColumn("4", "% Change", "PercentChanged", false, Visibility.Visible, true)
        };

        public TopGainersLosers()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetTopGainersLosersCompleted += new EventHandler<ReportEventArgs>(reports_GetTopGainersLosersCompleted);
                fsucTGL.rbByVolume.Visibility = Visibility.Collapsed;
                fsucTGL.rbByValue.Visibility = Visibility.Collapsed;
                fsucTGL.c1Periodicity.Visibility = Visibility.Collapsed;
                fsucTGL.button.Visibility = Visibility.Collapsed;
                // The report takes no filter, so the filter is hidden and the report is asked for
                // once here. Loaded sends nothing in this mode.
                if (User.LoginMode == 1)
                {
                    fsucTGL.Visibility = Visibility.Collapsed;
                    GetTopGainersLosers();
                }
                Loaded += new RoutedEventHandler(TopGainersLosers_Loaded);
                Unloaded += new RoutedEventHandler(TopGainersLosers_Unloaded);
                DefaultFocusElement = ftrgucTopGainersLosers;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "TopGainersLosers", ex);
            }
        }

        private void TopGainersLosers_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a new delegate works because delegates compare by target and method. With
            // the unregister below, an unloaded view ignores refresh and replies, and Loaded
            // restores both.
            ftrgucTopGainersLosers.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
            Messenger.Default.Unregister<TopGainerResponse>(this, ReceiveTopGainerResponse);
        }

        private void TopGainersLosers_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucTopGainersLosers.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
            if (User.LoginMode != 1)
            {
                // Registering before sending means the reply to this request finds a handler.
                Messenger.Default.Register<TopGainerResponse>(this, ReceiveTopGainerResponse);
                GetTopGainersLosers();
            }
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetTopGainersLosers();
        }

        public void SetControls(bool bIsLosers)
        {
            this.bIsLosers = bIsLosers;
            txtTitle.Text = bIsLosers ? "Top Losers" : "Top Gainers";
        }

        /// <summary>
        /// Asks for the gainers ("1") or losers ("2") of the filter's segment and market type, as
        /// the most active pane asks for its list.
        /// </summary>
        private void GetTopGainersLosers()
        {
            try
            {
                if (User.LoginMode == 1)
                {
                    ftrgucTopGainersLosers.progressBarSubmit.Show();
                    reports.GetTopGainersLosers();
                    return;
                }
                // A null selection makes the unboxing cast throw. The catch logs it and no request
                // is sent.
                string strInstrument = ((KeyValuePair<string, string>)fsucTGL.c1Inst.SelectedItem).Value;
                // A new object replaces the previous request, so replies to an earlier request
                // fail the check in ReceiveTopGainerResponse.
                objTopGainerRequest = new TopGainerRequest();
                objTopGainerRequest.SegmentId = fsucTGL.SelectedSegmentId;
                // GetMktType maps the instrument to a string that is parsed to a short. For
                // example, "EQUITIES" gives "1", an instrument starting with OPT gives "3", and
                // SPOT on NCDEX gives "2".
                objTopGainerRequest.MarketType = Convert.ToInt16(TradingMethods.GetMktType(((Exchange)fsucTGL.c1Exch.SelectedItem).ExchangeName, strInstrument));
                objTopGainerRequest.Series = string.Empty;
                objTopGainerRequest.NoOfRecords = "10";
                objTopGainerRequest.MinValue = "0";
                objTopGainerRequest.MaxValue = "9999999999999";
                // Losers are asked for with "2" and gainers with "1", following the flag
                // SetControls last set.
                objTopGainerRequest.BroadcastReqType = bIsLosers ? "2" : "1";
                Messenger.Default.Send<TopGainerRequest>(objTopGainerRequest);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "GetTopGainersLosers", ex);
            }
        }

        /// <summary>
        /// Every view receives every reply: only the one that answers this view's last request is
        /// shown, so the losers view keeps the losers.
        /// </summary>
        private void ReceiveTopGainerResponse(TopGainerResponse objResponse)
        {
            try
            {
                if (objTopGainerRequest == null || !objTopGainerRequest.IsAnsweredBy(objResponse))
                    return;
                // Each row shows the symbol and the prices in rupees of its scrip in the downloaded
                // scrip master; the reply itself, which other views share, stays as it came.
                List<TopGainerScrip> lstRows = new List<TopGainerScrip>();
                ScripMaster objScripMaster = new ScripMaster();
                foreach (TopGainerScrip objRow in objResponse.TopGainerData)
                    objScripMaster.GetScripDetails(objRow.ScripDetail.ScripDet.MktSegId, objRow.ScripDetail.ScripDet.Token, objFound =>
                    {
                        Scrip objScrip = objFound;
                        // A scrip missing from the master leaves the row as received, with
                        // unconverted prices. A found scrip gets a new row whose prices
                        // ConvertToRe scales by its mapped segment and decimal locator.
                        lstRows.Add(objScrip == null ? objRow : new TopGainerScrip
                        {
                            ScripDetail = objScrip,
                            ChangeMarketIndicator = objRow.ChangeMarketIndicator,
                            PercentChanged = objRow.PercentChanged,
                            TradedPrice = TradingMethods.ConvertToRe(objRow.TradedPrice, objScrip.ScripDet.MapMktSegId, objScrip.DecimalLocator),
                            PrevClosePrice = TradingMethods.ConvertToRe(objRow.PrevClosePrice, objScrip.ScripDet.MapMktSegId, objScrip.DecimalLocator)
                        });
                    });
                Dictionary<string, IEnumerable> dictSources = new Dictionary<string, IEnumerable>();
                dictSources["TBData"] = lstRows;
                ftrgucTopGainersLosers.SetDataGridProperties(lstTopGainerColumns, dictSources);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "ReceiveTopGainerResponse", ex);
            }
        }

        private void reports_GetTopGainersLosersCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // Login mode 1 path: the report supplies its own columns and rows, and the
                // progress bar shown in GetTopGainersLosers is hidden after binding.
                ftrgucTopGainersLosers.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                ftrgucTopGainersLosers.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("TopGainersLosers.cs", "reports_GetTopGainersLosersCompleted", ex);
            }
        }
    }
}
