/*
 * Requests the user's SOR log through Reports and shows it in the ftrgSORLog grid. When a row is
 * selected, it splits that row's SORLogDepth text into per-exchange entries shown in two small
 * lists. GetSORLog sends the request and resets both lists to placeholder rows.
 * reports_GetSORLogCompleted renames columns, hides the raw depth column and binds the data. The
 * completion handler is attached when the inner grid loads and detached when it unloads, so
 * responses arriving while it is unloaded are not handled here.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using C1.Silverlight.DataGrid;
using System;
using System.Reflection;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class SmartOrderLogs : FTUserControl
    {

        /// <summary>
        /// objLstBuy and objLstSell hold the selected order's depth rows; either may point at
        /// clearList itself rather than at a copy.
        /// </summary>
        private ObservableCollection<TempList> _objLstBuy = new ObservableCollection<TempList>();
        public ObservableCollection<TempList> objLstBuy
        {
            set
            {
                _objLstBuy = value;
            }
            get
            {
                return _objLstBuy;
            }
        }

        private ObservableCollection<TempList> _objLstSell = new ObservableCollection<TempList>();
        public ObservableCollection<TempList> objLstSell
        {
            set
            {
                _objLstSell = value;
            }
            get
            {
                return _objLstSell;
            }
        }

        /// <summary>
        /// Placeholder rows shown whenever no depth applies; all ten entries are the same clearItem
        /// instance.
        /// </summary>
        private ObservableCollection<TempList> _clearList = new ObservableCollection<TempList>();
        public ObservableCollection<TempList> clearList
        {
            set
            {
                _clearList = value;
            }
            get
            {
                return _clearList;
            }
        }

        /// <summary>
        /// Shared placeholder whose Exch, Price and Quantity are "-". Because every clearList slot
        /// refers to it, a brush set on one placeholder applies to all of them.
        /// </summary>
        public TempList clearItem;

        private Reports reports = null;

        #region Constructor

        public SmartOrderLogs()
        {
            InitializeComponent();
            // The inner grid's Loaded and Unloaded events govern the Reports subscription, so the
            // request at the end of the constructor is handled only if the grid has loaded when
            // the reply arrives.
            ftrgSORLog.c1DGReports.Loaded += dgrdSORLog_Loaded;
            ftrgSORLog.c1DGReports.Unloaded += dgrdSORLog_Unloaded;
            reports = new Reports();
            Loaded += SmartOrderLogs_Loaded;
            ftrgSORLog.progressBarSubmit.Show();
            ftrgSORLog.c1DGReports.SelectionChanged += c1DGReports_SelectionChanged;

            clearItem = new TempList();
            clearItem.Exch = "-";
            clearItem.Price = "-";
            clearItem.Quantity = "-";
            // Ten placeholder rows fill each list before any log row is chosen.
            for (int i = 0; i < 10; i++)
            {
                clearList.Add(clearItem);
            }

            lstBuy.ItemsSource = clearList;
            lstSell.ItemsSource = clearList;

            GetSORLog();
        }

        #endregion

        #region Events

        void SmartOrderLogs_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgSORLog.RefreshButton.Click += RefreshButton_Click;
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetSORLog();
        }

        /// <summary>
        /// Builds the SOR depth lists of the selected row and shows them
        /// in the buy and sell grids
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void c1DGReports_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            try
            {

                #region SOR Depth

                // The selected row's type is known only at run time, so SORLogDepth and BuySell
                // are read by invoking their getters through reflection. A null selection or a
                // null value throws and is caught below.
                Type type = ftrgSORLog.c1DGReports.SelectedItem.GetType();
                string sorLogDepth = string.Empty;
                sorLogDepth = type.GetMethod("get_SORLogDepth").Invoke(ftrgSORLog.c1DGReports.SelectedItem, null).ToString();
                string buySell = string.Empty;
                buySell = type.GetMethod("get_BuySell").Invoke(ftrgSORLog.c1DGReports.SelectedItem, null).ToString();
                var result = sorLogDepth;
                // The depth text is split into entries on ',' and each entry into fields on '$'.
                // For example, "Exch=NSE$Qty=10$Price=5.5,Exch=BSE$Qty=5$Price=5.6" gives two
                // arrays of three fields each.
                List<string[]> prefDepthArr = result.Split(',').Select(x => x.Split('$')).ToList();

                ObservableCollection<TempList> toAdd = new ObservableCollection<TempList>();
                int count = 0;
                foreach (var item in prefDepthArr)
                {
                    TempList dummy = new TempList();
                    foreach (var item1 in item)
                    {
                        // Fields are placed by position, not by key: the first goes to Exch, the
                        // second to Quantity and the third to Price, and any further fields are
                        // ignored. Each value is the text after the first '=', so "Exch=NSE" gives
                        // "NSE"; a field with no '=' throws.
                        count++;
                        switch (count)
                        {
                            case 1:
                                dummy.Exch = item1.Split('=')[1];

                                break;
                            case 2:
                                dummy.Quantity = item1.Split('=')[1];

                                break;
                            case 3:
                                dummy.Price = item1.Split('=')[1];

                                break;
                        }
                    }
                    // The position counter restarts for each entry. Every entry yields one
                    // TempList, and any field an entry lacks stays null.
                    count = 0;
                    toAdd.Add(dummy);
                }

                // BuySell must be exactly "BUY" or "SELL"; any other value, including a different
                // case, shows placeholders in both lists.
                if (buySell == "BUY")
                {
                    objLstBuy = toAdd;
                    objLstSell = clearList;

                }
                else if (buySell == "SELL")
                {
                    objLstSell = toAdd;
                    objLstBuy = clearList;

                }
                else
                {
                    objLstBuy = clearList;
                    objLstSell = clearList;

                }


                // NSE and BSE rows get exchange-specific brushes from the application resources.
                // Any other exchange, including the "-" placeholders, gets a transparent brush.
                foreach (var tempListItem in objLstBuy)
                {
                    if (tempListItem.Exch == "NSE")
                        tempListItem.SellForeground = Application.Current.Resources["TxtblkFrgrnd"] as SolidColorBrush;
                    else if (tempListItem.Exch == "BSE")
                        tempListItem.SellForeground = Application.Current.Resources["ForeOrg"] as SolidColorBrush;
                    else
                        tempListItem.BuyForeground = new SolidColorBrush(Colors.Transparent);
                }
                foreach (var tempListItem in objLstSell)
                {
                    if (tempListItem.Exch == "NSE")
                        tempListItem.BuyForeground = Application.Current.Resources["TxtBlkFore02"] as SolidColorBrush;
                    else if (tempListItem.Exch == "BSE")
                        tempListItem.BuyForeground = Application.Current.Resources["TxtBlkFore01"] as SolidColorBrush;
                    else
                        tempListItem.BuyForeground = new SolidColorBrush(Colors.Transparent);
                }

                // The lists are assigned crosswise: for a BUY row the parsed depth appears in
                // lstSell, and lstBuy shows the placeholders.
                lstBuy.ItemsSource = objLstSell;
                lstSell.ItemsSource = objLstBuy;
                #endregion

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Unregister Reports Response Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgrdSORLog_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method still removes the handler added on load, because
            // delegate equality compares target and method.
            reports.GetSORLogCompleted -= new EventHandler<ReportEventArgs>(reports_GetSORLogCompleted);
        }

        /// <summary>
        /// Set Selection Type after DataGrid has be laoded in windows.
        /// Register Reports Response Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgrdSORLog_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgSORLog.c1DGReports.SelectionMode = DataGridSelectionMode.SingleRow;
            reports.GetSORLogCompleted += new EventHandler<ReportEventArgs>(reports_GetSORLogCompleted);
        }

        /// <summary>
        /// Set DataGrids Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void reports_GetSORLogCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // With no data sources the columns are left untouched, but the progress bar is
                // still hidden below.
                if (e.BindableDataSources.Count > 0)
                {
                    List<GridDataColumn> BindableColumns = e.BindableDataColumns;
                    foreach (GridDataColumn gridColumn in BindableColumns)
                    {
                        // Raw report column names are mapped to display captions, and names not
                        // listed keep their raw text. SORLogDepth is hidden rather than removed;
                        // the selection handler still reads it from each row.
                        switch (gridColumn.ActualName)
                        {
                            case "SORID":
                                gridColumn.ActualName = "SOR ID";
                                break;
                            case "NSEToken":
                                gridColumn.ActualName = "NSE Token";
                                break;
                            case "NSEOrderNumber":
                                gridColumn.ActualName = "NSE Order Number";
                                break;
                            case "NSEOrderQty":
                                gridColumn.ActualName = "NSE Order Qty";
                                break;
                            case "NSEOrderPrice":
                                gridColumn.ActualName = "NSE Order Price";
                                break;
                            case "NSELUT":
                                gridColumn.ActualName = "NSE LUT";
                                break;
                            case "BSEToken":
                                gridColumn.ActualName = "BSE Token";
                                break;
                            case "BSEOrderNumber":
                                gridColumn.ActualName = "BSE Order Number";
                                break;
                            case "BSEOrderQty":
                                gridColumn.ActualName = "BSE Order Qty";
                                break;
                            case "BSEOrderPrice":
                                gridColumn.ActualName = "BSE Order Price";
                                break;
                            case "BSELUT":
                                gridColumn.ActualName = "BSE LUT";
                                break;

                            case "OrderEntryTime":
                                gridColumn.ActualName = "Order Entry Time";
                                break;
                            case "BuySell":
                                gridColumn.ActualName = "Buy/Sell";
                                break;
                            case "OrderQuantity":
                                gridColumn.ActualName = "Order Quantity";
                                break;
                            case "OrderPrice":
                                gridColumn.ActualName = "Order Price";
                                break;
                            case "CombinedQty":
                                gridColumn.ActualName = "Combined Qty";
                                break;
                            case "CombinedWAP":
                                gridColumn.ActualName = "Combined WAP";
                                break;
                            case "PreferredExch":
                                gridColumn.ActualName = "Preferred Exchange";
                                break;
                            case "SORLogDepth":
                                gridColumn.Visible = Visibility.Collapsed;
                                break;
                        }
                    }

                    System.Collections.IEnumerable datasource = e.BindableDataSources["TBData"];
                    ftrgSORLog.SetDataGridProperties(BindableColumns, e.BindableDataSources);
                }
                // The bar is hidden after success or an empty result. If anything above throws,
                // the catch only logs and the bar stays visible.
                ftrgSORLog.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SmartOrderLogs.cs", "reports_GetSORLogCompleted", ex);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Request Reports to get the SOR log for the user .
        /// </summary>
        private void GetSORLog()
        {
            try
            {
                // The progress bar is shown and both lists are reset to placeholders, so a refresh
                // clears the previous row's depth.
                ftrgSORLog.progressBarSubmit.Show();
                reports.GetSORLog(User.OCToken);
                lstBuy.ItemsSource = clearList;
                lstSell.ItemsSource = clearList;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SmartOrderLogs.cs", "GetSORLog", ex);
            }
        }
        #endregion
    }
}
