/*
 * Shows a net position report in a C1DataGrid and keeps its prices and MTM values current from
 * streamed touch-line quotes. Reports.GetNetPosition supplies column metadata and row objects. The
 * completion handler builds the columns, collects a segment/token key for each row, subscribes
 * those keys and binds a summary row. Each MultiTouchLineResponse recomputes LTP and MTM for the
 * matching rows, and the cell writes are marshalled to the UI thread. Trade responses set a
 * refresh flag; CheckAndUpdateNetPosition, mostly called under the objTS lock, sends at most one
 * automatic report request at a time and only while the control is loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Reflection;
using System.Windows.Controls.Primitives;
using C1.Silverlight;
using IxtaVel.Common;
using C1.Silverlight.DataGrid;
using IxtaVel.Trading.CustomControls;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;

namespace IxtaVel.Trading
{
    public partial class NetPosition : FTUserControl
    {
        /// <summary>
        /// Column metadata from the last completed report; QtyLinkButton_Click scans it for the
        /// columns with IDs "368" and "32".
        /// </summary>
        private List<GridDataColumn> lstGridDataColumn;
        /// <summary>
        /// Data sources from the last completed report, keyed by name; "TBData" holds the row
        /// objects whose properties are read by reflection. It stays null until the first
        /// completion, and HandleMultiTouchResp ignores quotes until then.
        /// </summary>
        private Dictionary<string, System.Collections.IEnumerable> BindableDataSources;
        private Reports reports = null;
        private C1DataGrid dgrdNetPosition;
        private GridDataTable dataTable;
        /// <summary>
        /// Every scrip key subscribed so far, used to skip duplicates and to resend the whole
        /// subscription. RefreshLinkButton_Click replaces it with a one-item list.
        /// </summary>
        private List<ScripKey> scripList;
        /// <summary>
        /// Keys that are new in the latest completion. When its count equals scripList's count,
        /// this completion added the first keys, and that is when the quote handler gets
        /// registered.
        /// </summary>
        private List<ScripKey> tempScripList;
        /// <summary>
        /// ToBeRefreshed means a trade response has asked for a reload; InProgress means an
        /// automatic report request is still outstanding. The trade and completion paths change
        /// both flags under objTS.
        /// </summary>
        private bool ToBeRefreshed = false, InProgress = false;
        private bool IsLoaded = false;
        /// <summary>
        /// Lock object that serialises the refresh flags between trade messages and report
        /// completions.
        /// </summary>
        private object objTS;
        /// <summary>
        /// Created by AddSummaryRow on the first BindSummaryRow. Until then the summary update in
        /// UpdateMultiTouchResp throws, and its empty catch swallows the exception.
        /// </summary>
        private DataGridSummaryRow rowSummary;

        public NetPosition()
        {
            try
            {
                InitializeComponent();
                this.txtConversionNote.Text = ConfigManager.Position_Conversion_Note;
                objTS = new object();

                dgrdNetPosition = this.ftrgucNetPosition.c1DGReports;
                reports = new Reports();
                scripList = new List<ScripKey>();
                tempScripList = new List<ScripKey>();
                this.btnSubmit.Visibility = Visibility.Visible;

                this.Loaded += new System.Windows.RoutedEventHandler(NetPosition_Loaded);
                this.Unloaded += new RoutedEventHandler(NetPosition_Unloaded);
                // The completion handler's finally block hides this bar, so it also hides when the
                // report fails to bind.
                this.ftrgucNetPosition.progressBarSubmit.Show();
                // The handler is attached before the request so that the completion cannot be
                // missed.
                this.reports.GetNetPositionCompleted += new EventHandler<ReportEventArgs>(reports_GetNetPositionCompleted);
                // The first load always uses position type "0", the same arguments as
                // CheckAndUpdateNetPosition. Only GetNetPositionData passes the combo box
                // selection.
                reports.GetNetPosition(User.UserId, User.GroupId.Trim(), User.UserCode, User.GroupCode.Trim(), "0", "A", "0", "0"
                                        , User.ManagerVersion, User.SITemplateId);

                this.btnSubmit.Click += new RoutedEventHandler(btnNetPosition_Click);
                // Unloaded does not remove this registration. Trade responses that arrive while
                // the control is unloaded still set ToBeRefreshed, and the request is sent on the
                // next Loaded.
                Messenger.Default.Register<OnlineResponse>(this, ProcessTradeResp);
                this.DefaultFocusElement = this.cbPosition;
                // Any value other than "N" leaves the filter toggle checked.
                if (ConfigManager.DEFAULT_TOGGLE_FILTER == "N")
                    this.tglFilterSettings.IsChecked = false;
                else
                    this.tglFilterSettings.IsChecked = true;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "NetPosition", ex);
            }
        }

        void NetPosition_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag is set before CheckAndUpdateNetPosition below so that a refresh queued
            // while unloaded can go out now.
            this.IsLoaded = true;

            // The handler is attached on every load and detached on unload, which keeps it from
            // being added twice.
            this.ftrgucNetPosition.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);

            // On a reload, the quote handler is registered again and every known scrip is resent,
            // because Unloaded unregistered it and sent operation type 2.
            if (scripList.Count > 0)
            {
                Messenger.Default.Register<MultiTouchLineResponse>(this, HandleMultiTouchResp);
                SendMultiTouchLineRequest(scripList, 1);
            }
            // Sends a report request only if a trade response queued one and no automatic request
            // is outstanding.
            CheckAndUpdateNetPosition();
        }

        void NetPosition_Unloaded(object sender, RoutedEventArgs e)
        {
            this.IsLoaded = false;

            // A new delegate instance removes the earlier one because delegates compare equal by
            // target and method.
            this.ftrgucNetPosition.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);

            if (scripList.Count > 0)
            {
                // Sends the same list with operation type 2 (Loaded sends 1) before the quote
                // handler is unregistered.
                SendMultiTouchLineRequest(scripList, 2);
                Messenger.Default.Unregister<MultiTouchLineResponse>(this, HandleMultiTouchResp);
            }
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetNetPositionData();
        }

        void reports_GetNetPositionCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                lstGridDataColumn = e.BindableDataColumns;
                BindableDataSources = e.BindableDataSources;

                // The columns are built from the server's metadata first, because
                // AddResourceToTemplateColumns walks the grid's columns to swap in the link
                // templates.
                ftrgucNetPosition.SetDataGridProperties(lstGridDataColumn, BindableDataSources);
                AddResourceToTemplateColumns();

                // The link handlers later search this table for the clicked row by its
                // RowIndentifier value.
                dataTable = reports.ReportsDataTable;

                IEnumerable tbData = BindableDataSources["TBData"];
                // The row type is known only at run time, so each field is read by invoking its
                // generated getter, such as get__SegmentId.
                var t = DataSourceCreator.GetTypeFromList(tbData);
                var e1 = tbData.GetEnumerator();
                tempScripList.Clear();

                while (e1.MoveNext())
                {
                    // The segment id is converted back to the normal id so it matches the keys
                    // already stored in scripList.
                    var iMktSegId = TradingMethods.ConvertFromMappedSegmentIdToNormal(Convert.ToInt32(t.GetMethod("get__SegmentId").Invoke(e1.Current, null)));
                    var sToken = Convert.ToString(t.GetMethod("get__Token").Invoke(e1.Current, null)).TrimEnd();

                    // Adds one key per distinct segment/token pair. Two rows with the same pair,
                    // for example under different product types, give one key.
                    if (scripList.Where(scrip => scrip.MktSegId == iMktSegId && scrip.Token == sToken).Count() == 0)
                    {
                        var scripKey = new ScripKey();
                        scripKey.MktSegId = iMktSegId;
                        scripKey.Token = sToken;

                        scripList.Add(scripKey);
                        tempScripList.Add(scripKey);
                    }
                }
                // Example: the first completion finds 3 new scrips, so scripList goes from 0 to 3
                // and tempScripList is 3, and the handler is registered. A later completion adding
                // 1 scrip gives 4 against 1, so the handler is not registered again.
                if (tempScripList.Count > 0 && scripList.Count == tempScripList.Count) /* one time registration for MT */
                    Messenger.Default.Register<MultiTouchLineResponse>(this, HandleMultiTouchResp);

                // The full list is sent on every completion, including scrips that were already
                // subscribed.
                SendMultiTouchLineRequest(scripList, 1);

                // Clearing InProgress and checking for a queued refresh happen under one lock, so
                // a trade response that arrived during this request triggers exactly one follow-up
                // request here.
                lock (objTS)
                {
                    InProgress = false;
                    CheckAndUpdateNetPosition();
                }

                // The Refresh column stays visible only when LoginMode is 1.
                if (User.LoginMode != 1)
                {
                    if (ftrgucNetPosition.c1DGReports.Columns.Contains("Refresh"))
                        ftrgucNetPosition.c1DGReports.Columns["Refresh"].Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "reports_GetNetPositionCompleted", ex);
            }
            finally
            {
                this.ftrgucNetPosition.progressBarSubmit.Hide();
                // The summary row is bound only when the grid has rows, and it is bound even if an
                // exception occurred above.
                if (this.dgrdNetPosition.Rows.Count > 0)
                    BindSummaryRow();
            }
        }

        void btnNetPosition_Click(object sender, RoutedEventArgs e)
        {
            GetNetPositionData();
        }

        void QtyLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Conversion is offered only to clients with the "POSCONV" facility; everyone else
                // gets the message from dMsgMaster.
                if (CommonMethods.IsAllowedClientFacility("POSCONV"))
                {
                    var hlnkBtn = sender as System.Windows.Controls.HyperlinkButton;
                    var cell = dgrdNetPosition.GetCellFromFrameworkElement(hlnkBtn) as DataGridCell;
                    var row = cell.Row;
                    string qty = hlnkBtn.Content.ToString();
                    var column = cell.Column;
                    string stPosType = string.Empty;
                    string stNetQtyType = string.Empty;
                    string stProductType = string.Empty;

                    // For example, a quantity of "-50" in any column, or any quantity in column
                    // "_5", gives "2", while "30" in column "_2" gives "1". Text that is not an
                    // integer throws here, and the exception is logged.
                    if ((Convert.ToInt32(qty) < 0) || (column.Name == "_5"))
                        stPosType = "2";
                    else
                        stPosType = "1";

                    // The button's Tag carries the row's RowIndentifier. First throws if no row
                    // matches, and that exception is caught and logged below.
                    GridDataRow clickedRow = this.dataTable.lstGridDataRows.Where((x) => x["RowIndentifier"].ToString() == hlnkBtn.Tag.ToString()).First();

                    // If neither ID is among the columns, both values stay empty and pass the
                    // product-type checks below.
                    foreach (GridDataColumn gdc in lstGridDataColumn)
                    {
                        if (gdc.ID == "368")
                        {
                            stProductType = clickedRow[gdc.ModifiedName].ToString();
                        }
                        if (gdc.ID == "32")
                        {
                            stNetQtyType = clickedRow[gdc.ModifiedName].ToString();
                        }
                    }

                    // Builds the order request from the clicked row; its mapped segment and
                    // instrument decide whether conversion is allowed.
                    OrderEntryRequest orderRequest = TradingMethods.CreateOrderEntryRequest(clickedRow, false, false, (int)PageSourceType.NetPosition);

                    // The user's login switch for the row's mapped segment must be "ON" before any
                    // conversion check runs.
                    if (User.LoginAllowed[orderRequest.MapMktSegID.ToString()] == "ON")
                    {
                        // Conversion is refused for the listed currency, bullion and commodity
                        // segments, and for equity instruments whose name starts with "AUC".
                        if ((orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.FuturesCurrency).ToString()
                            || orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.OptionsCurrency).ToString()
                            || orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.FuturesBullion).ToString()
                            || orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.OptionsBullion).ToString()
                            || orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.FuturesCommodity).ToString()
                            || orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.OptionsCommodity).ToString()
                            || ((orderRequest.MapMktSegID.ToString() == ((int)MarketSegment.Equity).ToString())
                               && orderRequest.Instrument.StartsWith("AUC"))
                           ))
                        {
                            FTSLMessageBox.Show("Position conversion not allowed", "Net Position", C1MessageBoxButton.OK);
                        }
                        else
                        {
                            // The dialog opens only when the product type is not MF, MP or
                            // bracket, the net quantity type is not "SM" and the quantity text is
                            // not "0". The column name and position type tell the dialog which
                            // side is being converted.
                            if ((stProductType != "MF") && (stProductType != Constants.C_S_PRODUCTTYPE_MP_TEXT)
                            && (stProductType != Constants.BRACKET_ORDER_TEXT) && (stNetQtyType != "SM") && (qty != "0"))
                            {

                                PositionConversion posConv = new PositionConversion(orderRequest, qty, column.Name, stPosType);
                                posConv.Position(Anchor.Center, this.LayoutRoot, Anchor.Center);
                                posConv.ShowModal();
                            }
                            else
                            {
                                // The message tells a zero quantity apart from a product that
                                // cannot be converted.
                                if (Convert.ToInt32(qty) == 0)
                                    FTSLMessageBox.Show("No position available for conversion", "Net Position", C1MessageBoxButton.OK);
                                else
                                    FTSLMessageBox.Show("Position conversion not allowed", "Net Position", C1MessageBoxButton.OK);
                            }
                        }
                    }
                    else
                    {
                        FTSLMessageBox.Show("You are currently not allowed to convert the position for this Segment", "Net Position", C1MessageBoxButton.OK);
                    }
                }
                else
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL272"], "Net Position", C1MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "QtyLinkButton_Click", ex);
            }
        }

        void SquareOffLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btnSquareOff = sender as System.Windows.Controls.Button;
                var cell = dgrdNetPosition.GetCellFromFrameworkElement(btnSquareOff) as DataGridCell;
                var row = cell.Row;
                string stSide = string.Empty;
                GridDataRow clickedRow = this.dataTable.lstGridDataRows.Where((x) => x["RowIndentifier"].ToString() == btnSquareOff.Tag.ToString()).First();
                OrderEntryRequest orderRequest = TradingMethods.CreateOrderEntryRequest(clickedRow, false, false, (int)PageSourceType.NetPosition);
                // The menu id picks the order entry screen that fits the segment, instrument and
                // spread flag.
                string stMenuId = OrderManager.GetOEMenuId(orderRequest.MarketSegID, orderRequest.Instrument, orderRequest.IsSpread);

                // The side opposes the net quantity: 100 gives SELL and -100 gives BUY. Zero also
                // gives BUY, but the check below blocks it.
                stSide = orderRequest.Quantity > 0
                                                ? "SELL"
                                                : "BUY";

                // Square off needs a non-zero quantity, an instrument not starting with "AUC", and
                // a product type other than "MP" or "B".
                if (orderRequest.Quantity != 0
                    && !orderRequest.Instrument.StartsWith("AUC")
                    && orderRequest.ProductType != "MP"
                    && orderRequest.ProductType != "B")
                {
                    // Opens order entry with the side and the prefilled request as arguments.
                    MenuManager.InvokeMenu(stMenuId, new object[] { stSide, orderRequest }, null);
                }
                else
                {
                    // Blocked products get "not allowed"; otherwise the quantity must have been
                    // zero.
                    if (orderRequest.Instrument.StartsWith("AUC")
                    || orderRequest.ProductType == "MP"
                    || orderRequest.ProductType == "B")
                      FTSLMessageBox.Show("Square off not allowed", "Net Position", C1MessageBoxButton.OK);
                    else
                        FTSLMessageBox.Show("No quantity available to square off", "Net Position", C1MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "SquareOffLinkButton_Click", ex);
            }
        }

        /// <summary>
        /// This handler has no try/catch, so a failed row lookup or conversion propagates to the
        /// caller.
        /// </summary>
        void RefreshLinkButton_Click(object sender, RoutedEventArgs e)
        {
            var hlnkBtn = sender as System.Windows.Controls.HyperlinkButton;
            var cell = dgrdNetPosition.GetCellFromFrameworkElement(hlnkBtn) as DataGridCell;
            var row = cell.Row;
            GridDataRow clickedRow = this.dataTable.lstGridDataRows.Where((x) => x["RowIndentifier"].ToString() == hlnkBtn.Tag.ToString()).First();
            // Replaces the whole subscription list with just this row's scrip. Later duplicate
            // checks and the Unloaded resend then work from this list.
            this.scripList = new List<ScripKey>();
            ScripKey scripKey = null;

            scripKey = new ScripKey();
            // The stored segment id is mapped back to the normal id, as in the completion handler.
            scripKey.MktSegId = TradingMethods.ConvertFromMappedSegmentIdToNormal(Convert.ToInt32(clickedRow["_SegmentId"]));
            scripKey.Token = Convert.ToString(clickedRow["_Token"]);
            this.scripList.Add(scripKey);

            // Sends operation type 1 for this one scrip so that its quote is pushed again.
            SendMultiTouchLineRequest(this.scripList, 1);
        }

        private void AddSummaryRow()
        {
            rowSummary = new DataGridSummaryRow();
            dgrdNetPosition.BottomRows.Add(rowSummary);
            // Freezes the one bottom row so that the totals stay visible while the grid scrolls.
            dgrdNetPosition.FrozenBottomRowsCount = 1;
            // Totals are recomputed when filters change, so they cover only the visible rows.
            rowSummary.UpdateWhenFilters = true;
        }

        private void AddResourceToTemplateColumns()
        {
            try
            {
                // Only template columns are changed. The named ones get their cell template from
                // the control's Resources and lose sorting; the square-off and refresh columns
                // also lose filtering.
                for (int intCount = 0; intCount < dgrdNetPosition.Columns.Count; intCount++)
                {
                    var dgrdTempCol = dgrdNetPosition.Columns[intCount] as DataGridTemplateColumn;
                    if (dgrdTempCol != null)
                    {
                        dgrdTempCol.HorizontalAlignment = HorizontalAlignment.Right;

                        if (dgrdTempCol.Name == "_2")
                        {
                            dgrdTempCol.CellTemplate = this.Resources["BuyQtyLinkTemplate"] as DataTemplate;
                            dgrdTempCol.CanUserSort = false;
                        }
                        else if (dgrdTempCol.Name == "_5")
                        {
                            dgrdTempCol.CellTemplate = this.Resources["SellQtyLinkTemplate"] as DataTemplate;
                            dgrdTempCol.CanUserSort = false;
                        }
                        else if (dgrdTempCol.Name == "_999")
                        {
                            dgrdTempCol.CellTemplate = this.Resources["NetQtyLinkTemplate"] as DataTemplate;
                            dgrdTempCol.CanUserSort = false;
                        }
                        else if (dgrdTempCol.Name == "_900900")
                        {
                            dgrdTempCol.CellTemplate = this.Resources["SquareOffLinkTemplate"] as DataTemplate;
                            dgrdTempCol.CanUserSort = false;
                            dgrdTempCol.CanUserFilter = false;
                        }
                        else if (dgrdTempCol.Name == "_992")
                        {
                            dgrdTempCol.CellTemplate = this.Resources["RefreshLinkTemplate"] as DataTemplate;
                            dgrdTempCol.CanUserSort = false;
                            dgrdTempCol.CanUserFilter = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "AddResourceToTemplateColumns", ex);
            }
        }

        private void GetNetPositionData()
        {
            try
            {
                // The cast in the second test throws if the selected item is not a C1ComboBoxItem,
                // and the exception is logged below.
                if (this.cbPosition.SelectedItem != null && (C1ComboBoxItem)this.cbPosition.SelectedItem != null)
                {
                    // The selected item's Tag becomes the position-type argument. Unlike
                    // CheckAndUpdateNetPosition, this path leaves ToBeRefreshed and InProgress
                    // unchanged.
                    string cPType = ((C1ComboBoxItem)this.cbPosition.SelectedItem).Tag.ToString();
                    reports.GetNetPosition(User.UserId, User.GroupId.Trim(), User.UserCode, User.GroupCode.Trim(), cPType, "A", "0", "0"
                                            , User.ManagerVersion, User.SITemplateId);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "GetNetPositionData", ex);
            }
        }

        void ProcessTradeResp(OnlineResponse objOnlineResp)
        {
            try
            {
                // Only message codes "124" and "252" queue a reload; all other online responses
                // are ignored.
                if (objOnlineResp.MsgCode == "124" || objOnlineResp.MsgCode == "252")
                {
                    lock (objTS)
                    {
                        // Several trade responses during one outstanding request collapse into a
                        // single follow-up request, which the completion handler sends.
                        ToBeRefreshed = true;
                        CheckAndUpdateNetPosition();
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "ProcessTradeResp", ex);
            }
        }

        void CheckAndUpdateNetPosition()
        {
            // All three conditions must hold. Without InProgress, a burst of trades would send
            // overlapping requests; without IsLoaded, a hidden control would keep reloading.
            if (ToBeRefreshed && !InProgress && this.IsLoaded)
            {
                // Automatic reloads always use position type "0", not the combo box selection.
                reports.GetNetPosition(User.UserId, User.GroupId.Trim(), User.UserCode, User.GroupCode.Trim(), "0", "A", "0", "0"
                                        , User.ManagerVersion, User.SITemplateId);
                ToBeRefreshed = false;
                InProgress = true;
            }
        }

        /// <summary>
        /// Builds the order request from the row's column names ("_" + column id). Any field that fails to read
        /// is logged, and the partly filled request is still returned.
        /// </summary>
        internal static OrderEntryRequest CreateOrderEntryRequestObject(GridDataRow clickedRow)
        {
            OrderEntryRequest orderRequest = new OrderEntryRequest();
            try
            {
                orderRequest.Symbol = clickedRow["_Symbol"].ToString();
                orderRequest.Series = clickedRow["_Series"].ToString();
                orderRequest.ExpiryDate = clickedRow["_ExpDate"].ToString();

                double dStrPrice = 0;
                // TryParse leaves 0 when the text does not parse, so an unparsable, zero or
                // negative strike becomes an empty string below.
                double.TryParse(clickedRow["_StrPrice"].ToString(), out dStrPrice);

                if (dStrPrice > 0)
                {
                    orderRequest.StrikePrice = dStrPrice.ToString();
                }
                else
                {
                    orderRequest.StrikePrice = "";
                }

                orderRequest.OptionType = clickedRow["_OptType"].ToString();
                // OrderType and Instrument are both filled from the _Instru column.
                orderRequest.OrderType = clickedRow["_Instru"].ToString();
                orderRequest.ProductType = TradingMethods.GetProductTypeValue(clickedRow["_ProductType"].ToString());
                orderRequest.DecimalLocator = Convert.ToInt32(clickedRow["_nDecimalLocator"]);
                orderRequest.Quantity = Convert.ToDouble(clickedRow["_NetQty"]);
                orderRequest.Instrument = clickedRow["_Instru"].ToString();
                orderRequest.MapMktSegID = Convert.ToInt32(clickedRow["_SegmentId"]);
                // The normal segment id is derived from the mapped id read just above, so the two
                // stay consistent.
                orderRequest.MarketSegID = TradingMethods.GetMarketSegmentID(orderRequest.MapMktSegID);
                orderRequest.MarketLot = clickedRow["_RegularLot"].ToString();
                orderRequest.TokenNo = clickedRow["_Token"].ToString();
                orderRequest.PriceTick = clickedRow["_PriceTick"].ToString();
                orderRequest.PageSource = ((int)PageSourceType.NetPosition).ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "CreateOrderEntryRequestObject", ex);
            }
            return orderRequest;
        }

        /// <summary> Function to Assign the Data sent by Dispatcher to Data grid </summary>
        /// <param name="objMultiTouchResp"> MultiTouchLineResponse object </param>
        private void HandleMultiTouchResp(MultiTouchLineResponse objMultiTouchResp)
        {
            try
            {
                // Quotes that arrive before the first report has completed are ignored.
                if (BindableDataSources != null)
                {
                    IEnumerable tbData = BindableDataSources["TBData"];
                    var t = DataSourceCreator.GetTypeFromList(tbData);
                    var e = tbData.GetEnumerator();

                    // Every row is scanned, so all rows sharing the quote's segment and token are
                    // updated, for example one per product type.
                    while (e.MoveNext())
                    {
                        // Here the row's stored (mapped) segment id is compared with the quote's
                        // MapMktSegId as text, without the conversion the completion handler uses.
                        string SegmentId = (string)t.GetMethod("get__SegmentId").Invoke(e.Current, null);
                        string Token = (string)t.GetMethod("get__Token").Invoke(e.Current, null);

                        if (SegmentId == objMultiTouchResp.Scrip.MapMktSegId.ToString() && Token == objMultiTouchResp.Scrip.Token)
                        {
                            // When the exchange switch is not "ON", LTP stays NaN and its text
                            // stays empty, and those values go into CalculateMTM and the cell.
                            double ldblLTP = double.NaN;
                            string strLTP = string.Empty;

                            double dblMTM = double.NaN;
                            // The MTM inputs are read from the row's own columns: _995, _999, the
                            // regular lot, the generator and price numerators and denominators,
                            // and _993.
                            double OTPOfMpNet = Convert.ToDouble(t.GetMethod("get__995").Invoke(e.Current, null));
                            double SqOfAmountMpNet = Convert.ToDouble(t.GetMethod("get__999").Invoke(e.Current, null));
                            double regularLotNet = Convert.ToDouble(t.GetMethod("get__RegularLot").Invoke(e.Current, null));

                            double nGenNum = Convert.ToDouble(t.GetMethod("get__nGenNum").Invoke(e.Current, null));
                            double nGenDen = Convert.ToDouble(t.GetMethod("get__nGenDen").Invoke(e.Current, null));
                            double nPriceNum = Convert.ToDouble(t.GetMethod("get__nPriceNum").Invoke(e.Current, null));
                            double nPriceDen = Convert.ToDouble(t.GetMethod("get__nPriceDen").Invoke(e.Current, null));

                            double nNetRate = Convert.ToDouble(t.GetMethod("get__993").Invoke(e.Current, null));

                            if (User.ExchangeAllowed[SegmentId] == "ON")
                            {
                                // The LTP is formatted with the scrip's decimal locator and
                                // segment and then parsed back, so MTM is computed from the same
                                // rounded value that is displayed.
                                strLTP = ((decimal)objMultiTouchResp.LTP).ToString(
                                    TradingMethods.GetPriceFormatter(
                                    objMultiTouchResp.DecimalLocator.ToString(),
                                    TradingMethods.GetMappedMarketSegmentId(objMultiTouchResp.Scrip.MktSegId)));

                                ldblLTP = Convert.ToDouble(strLTP);
                            }
                            dblMTM = TradingMethods.CalculateMTM(OTPOfMpNet, SqOfAmountMpNet, ldblLTP, regularLotNet
                                                                , nGenNum, nGenDen, nPriceNum, nPriceDen
                                                                , nNetRate, Convert.ToInt32(SegmentId));

                            // e.Current is copied to a local before the closure is built, because
                            // the enumerator moves on before the UI call runs.
                            object parameter = e.Current;
                            // The cell writes and grid access run on the UI dispatcher, since
                            // quotes can arrive on another thread.
                            DispatcherHelper.CheckBeginInvokeOnUI(() =>
                            {
                                UpdateMultiTouchResp(t, strLTP, dblMTM, parameter);
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "ProcessMultiTouchResp", ex);
            }
        }

        private void UpdateMultiTouchResp(Type t, string strLTP, double dblMTM, object e)
        {
            try
            {
                MethodInfo miSetLTP = t.GetMethod("set__8");
                MethodInfo miSetMTM = t.GetMethod("set__991");

                miSetLTP.Invoke(e, new object[] { strLTP });
                // The old MTM is read before the setter runs so that only the difference is
                // applied to the summary.
                string strPrevMTM = (string)t.GetMethod("get__991").Invoke(e, null);

                // A NaN MTM shows as an empty cell; any other value shows with two decimals.
                if (!double.IsNaN(dblMTM))
                    miSetMTM.Invoke(e, new object[] { dblMTM.ToString("0.00") });
                else
                    miSetMTM.Invoke(e, new object[] { string.Empty });

                // Only rows with a realised presenter are recoloured. NaN fails both comparisons
                // below, so it gets the same color as zero.
                if (dgrdNetPosition.Rows[e].Presenter != null)
                {
                    if (dblMTM < 0)
                    {
                        ((C1.Silverlight.DataGrid.DataGridRowPresenter)dgrdNetPosition.Rows[e].Presenter).Foreground = CommonMethods.ConvertColorCodeToColorBrush("#ffff0000");
                    }
                    else if (dblMTM > 0)
                    {
                        ((C1.Silverlight.DataGrid.DataGridRowPresenter)dgrdNetPosition.Rows[e].Presenter).Foreground = CommonMethods.ConvertColorCodeToColorBrush("#ffb8ee02");
                    }
                    else
                    {
                        ((C1.Silverlight.DataGrid.DataGridRowPresenter)dgrdNetPosition.Rows[e].Presenter).Foreground = CommonMethods.ConvertColorCodeToColorBrush("#ffffffff");
                    }
                }

                // Example: old "120.50" and new 100 give -20.5 for the summary. An empty old value
                // adds the whole new MTM, and a NaN new MTM against an old "50" gives -50.
                var dblMTMChange = double.IsNaN(dblMTM) ? 0 : dblMTM;
                if (strPrevMTM != "")
                    dblMTMChange = dblMTMChange - Convert.ToDouble(strPrevMTM);
                // The summary keeps a running MTM total through these deltas instead of summing
                // every row again.
                rowSummary.UpdateSummaryMTM(dgrdNetPosition.Columns["_991"], dblMTMChange);
            }
            catch (Exception) { }
        }

        private void BindSummaryRow()
        {
            // The summary row is added once and then reused on later completions.
            if (dgrdNetPosition.BottomRows.Count == 0)
                AddSummaryRow();

            // Completions rebuild the columns, so the summaries are cleared and added again for
            // whichever of _998, _993, _995 and _991 now exist.
            if (rowSummary.Summaries.Count > 0)
                rowSummary.Summaries.Clear();

            if (dgrdNetPosition.Columns.Contains("_998"))
                rowSummary.Summaries.Add(dgrdNetPosition.Columns["_998"], new ComputeValue());

            if (dgrdNetPosition.Columns.Contains("_993"))
                rowSummary.Summaries.Add(dgrdNetPosition.Columns["_993"], new ComputeValue());

            if (dgrdNetPosition.Columns.Contains("_995"))
                rowSummary.Summaries.Add(dgrdNetPosition.Columns["_995"], new ComputeValue());

            if (dgrdNetPosition.Columns.Contains("_991"))
                rowSummary.Summaries.Add(dgrdNetPosition.Columns["_991"], new ComputeValue());
        }

        public void SendMultiTouchLineRequest(List<ScripKey> mwScripList, int intOperationType)
        {
            try
            {
                // A null or empty list sends nothing. Otherwise the list and operation type go out
                // through the default Messenger.
                if (mwScripList != null && mwScripList.Count > 0)
                {
                    MultiTouchLineRequest objMultiTouchRequest = new MultiTouchLineRequest();
                    objMultiTouchRequest.OperationType = intOperationType;
                    objMultiTouchRequest.ScripList = mwScripList;
                    Messenger.Default.Send(objMultiTouchRequest);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        void ContextMenu_ItemClick(object sender, SourcedEventArgs e)
        {
            try
            {
                string strContextMenuHeader = ((C1MenuItem)e.Source).Header.ToString();

                // Only the "Column View" header is handled; any other menu item does nothing.
                switch (strContextMenuHeader)
                {
                    case "Column View":
                        HandleColumnView();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "ContextMenu_ItemClick", ex);
            }
        }

        private void HandleColumnView()
        {
            try
            {
                // Opens the column layout editor for the net position template.
                ColumnView objColumnView = new ColumnView((int)TemplateSource.NetPosition, string.Empty, string.Empty);
                objColumnView.Position(Anchor.Center, this.LayoutRoot, Anchor.Center);
                // The close handler refetches the report, because the server supplies the column
                // layout with the data.
                objColumnView.evtColumnViewClose += new IxtaVel.Trading.ColumnView.ColumnViewClose(objColumnView_evtColumnViewClose);
                objColumnView.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "HandleColumnView", ex);
            }
        }

        private void objColumnView_evtColumnViewClose(bool bResult, string strTemplateName, string strColumnLayout, string strColumnSortOn, string strColumnFreezeOn, bool bIsDefaultTemplate)
        {
            try
            {
                // The report is refetched only when the editor reports success.
                if (bResult)
                {
                    this.GetNetPositionData();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("NetPosition.cs", "objColumnView_evtColumnViewClose", ex);
            }
        }

        private void tglFilterSettings_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the filter toggle moves focus to the position-type combo box.
            this.cbPosition.Focus();
        }
    }
}
