/*
 * Maps numeric column ids to grid column names and to binding paths on the row objects, and uses
 * those two maps to drive the grid's column layout, sort and frozen columns. GetMWColumnList fills
 * both maps, with the base entries first and the screen's extra entries laid over them. It has to
 * run before SetMWColumnLayout, MWSortData or MWFreezeData, which only look ids up.
 * SetMWColumnLayout and MWFreezeData both read a '#'-separated layout through LayoutIds, so the
 * shown columns and the frozen count line up. A selection change records the row index and
 * broadcasts the selected row's scrip through the default messenger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The market watch grid of the watch screens. Columns are known by id: the base columns plus
    /// the screen's extra ones (MWExtraColList: id to column name, MWExtraColProps: id to binding
    /// path, MWExtraColLayout: their ids). A column layout is a '#'-separated list of ids.
    /// </summary>
    public partial class MarketWatchUC : UserControl
    {
        /// <summary>
        /// Id to column name here and id to binding path below; both stay empty until
        /// GetMWColumnList runs, so before that every id counts as unknown.
        /// </summary>
        private Dictionary<string, string> dcMWColList = new Dictionary<string, string>();
        private Dictionary<string, string> dcMWColProps = new Dictionary<string, string>();

        /// <summary>
        /// The extra names and paths are read only by GetMWColumnList, so changing them later takes
        /// effect on its next call; MWExtraColLayout is read afresh by each SetMWColumnLayout.
        /// </summary>
        public Dictionary<string, string> MWExtraColList { get; set; }
        public Dictionary<string, string> MWExtraColProps { get; set; }
        public string MWExtraColLayout { get; set; }

        /// <summary>
        /// The last row selected, kept so that a reloaded grid can scroll back to it.
        /// </summary>
        public int prevIndex;

        public MarketWatchUC()
        {
            InitializeComponent();
            mwGrid.CellFactory = new MWCell(new C1.Silverlight.C1DragDropManager());
        }

        /// <summary>
        /// Creating the MarketWatch Column List, with the screen's extra columns.
        /// </summary>
        public void GetMWColumnList()
        {
            // Both maps are replaced rather than cleared, so a repeat call starts from the base
            // set and drops extras that are no longer configured.
            dcMWColList = new Dictionary<string, string>();
            dcMWColProps = new Dictionary<string, string>();
            try
            {
                // Add throws on a repeated id, and every base id here is distinct; a failure would
                // leave the maps partly filled, and it is only logged.
                dcMWColList.Add("1", "Exch.");
                dcMWColList.Add("43", "Instru.");
                dcMWColList.Add("32", "Series");
                dcMWColList.Add("31", "Symbol");
                dcMWColList.Add("35", "Opt.Type");
                dcMWColList.Add("2", "Buy.Qty");
                dcMWColList.Add("3", "Buy Prc");
                dcMWColList.Add("5", "Sell.Qty");
                dcMWColList.Add("6", "Sell Prc");
                dcMWColList.Add("8", "LTP");
                dcMWColList.Add("9", "LTQ");
                dcMWColList.Add("73", "LTT");
                dcMWColList.Add("74", "LUT");
                dcMWColList.Add("75", "Open Prc");
                dcMWColList.Add("77", "High Prc");
                dcMWColList.Add("78", "Low Prc");
                dcMWColList.Add("76", "Close Prc");
                dcMWColList.Add("88", "OI");
                dcMWColList.Add("99", "%Change");
                dcMWColList.Add("79", "Volume");
                dcMWColList.Add("80", "ATP");
                dcMWColList.Add("81", "Tot.Buy Qty");
                dcMWColList.Add("82", "Tot.Sell Qty");
                dcMWColList.Add("380", "DPR");
                dcMWColList.Add("393", "Net Chg(Rs.)");
                dcMWColList.Add("1001", "Scrip Desc");
                dcMWColList.Add("1003", "Alert");
                dcMWColList.Add("601", "ImpliedVolatility");
                dcMWColList.Add("602", "BuyVolatility");
                dcMWColList.Add("603", "SellVolatility");
                dcMWColList.Add("605", "Delta");
                dcMWColList.Add("607", "Theta");
                dcMWColList.Add("608", "Vega");
                dcMWColList.Add("609", "Rho");
                dcMWColList.Add("604", "TheoreticalPrice");
                dcMWColList.Add("606", "Gamma");
                dcMWColList.Add("610", "InTheMoney");
                dcMWColList.Add("499", "TER");

                // A name without a matching path still appears in the layout but cannot be sorted
                // on; a dotted path binds through a nested object, e.g. id 605 sorts on
                // OCData.Delta.
                dcMWColProps.Add("1", "ScripDetail.ExchangeName");
                dcMWColProps.Add("43", "ScripDetail.InstrumentName");
                dcMWColProps.Add("32", "ScripDetail.Series");
                dcMWColProps.Add("31", "ScripDetail.Symbol");
                dcMWColProps.Add("35", "ScripDetail.OptionType");
                dcMWColProps.Add("2", "BuyQty");
                dcMWColProps.Add("3", "BuyPrice");
                dcMWColProps.Add("5", "SellQty");
                dcMWColProps.Add("6", "SellPrice");
                dcMWColProps.Add("8", "LTP");
                dcMWColProps.Add("9", "LTQ");
                dcMWColProps.Add("73", "LTT");
                dcMWColProps.Add("74", "LUT");
                dcMWColProps.Add("75", "OpenPrice");
                dcMWColProps.Add("77", "HighPrice");
                dcMWColProps.Add("78", "LowPrice");
                dcMWColProps.Add("76", "ClosePrice");
                dcMWColProps.Add("88", "OpenInt");
                dcMWColProps.Add("99", "PercNetChange");
                dcMWColProps.Add("79", "Volume");
                dcMWColProps.Add("80", "ATP");
                dcMWColProps.Add("81", "TotalBuyQty");
                dcMWColProps.Add("82", "TotalSellQty");
                dcMWColProps.Add("380", "DPR");
                dcMWColProps.Add("393", "NetChangeInRs");
                dcMWColProps.Add("1001", "ScripDetail.MWSecurityDesc");
                dcMWColProps.Add("1003", "Alert");
                dcMWColProps.Add("601", "OCData.ImpliedVolatility");
                dcMWColProps.Add("602", "OCData.BuyVolatility");
                dcMWColProps.Add("603", "OCData.SellVolatility");
                dcMWColProps.Add("605", "OCData.Delta");
                dcMWColProps.Add("607", "OCData.Theta");
                dcMWColProps.Add("608", "OCData.Vega");
                dcMWColProps.Add("609", "OCData.Rho");
                dcMWColProps.Add("604", "OCData.TheoreticalPrice");
                dcMWColProps.Add("606", "OCData.Gamma");
                dcMWColProps.Add("610", "OCData.InTheMoney");
                dcMWColProps.Add("499", "TER");

                // Extras are written with the indexer, so an extra id equal to a base id replaces
                // that entry instead of throwing, e.g. an extra "8" would rename the LTP column.
                if (MWExtraColList != null)
                    foreach (KeyValuePair<string, string> kvp in MWExtraColList)
                        dcMWColList[kvp.Key] = kvp.Value;
                if (MWExtraColProps != null)
                    foreach (KeyValuePair<string, string> kvp in MWExtraColProps)
                        dcMWColProps[kvp.Key] = kvp.Value;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUC.cs", "GetMWColumnList", ex);
            }
        }

        /// <summary>
        /// Builds the grid's column layout: the ids of ColumnLayout shown in that order, then every
        /// other known column hidden.
        /// </summary>
        public string SetMWColumnLayout(string ColumnLayout)
        {
            string strColumnLayout = string.Empty;
            try
            {
                // These are the chosen ids in order, possibly without 1003; a dropped Alert column
                // still lands among the hidden ones below, since the default list holds it.
                string[] lstColumn = LayoutIds(ColumnLayout);

                // This list sets the order of the hidden columns; it holds the base map's ids, and
                // the extra layout string is appended as it stands before the split on '|'.
                string defaultArray = "1|43|32|31|35|2|3|5|6|8|9|73|74|75|77|78|76|88|99|79|80|81|82|380|393|1001|1003|601|602|603|605|607|608|609|604|606|610|499";
                if (!string.IsNullOrEmpty(MWExtraColLayout))
                    defaultArray += MWExtraColLayout;

                StringBuilder cNewColumn = new StringBuilder();
                cNewColumn.Append("<Columns>");
                // Only the keys matter: they stop an id from being written twice, whether it is
                // repeated in the layout or already shown when the default list is walked.
                Dictionary<string, string> dictColumnsLayout = new Dictionary<string, string>();
                // For the layout "31#8#31#999", Symbol and LTP are written visible, the second 31
                // is skipped as placed and 999 as unknown; the default pass then hides Exch.,
                // Instru. and the rest, skipping 31 and 8.
                foreach (string strId in lstColumn)
                {
                    if (dcMWColList.ContainsKey(strId) && !dictColumnsLayout.ContainsKey(strId))
                    {
                        dictColumnsLayout.Add(strId, dcMWColList[strId]);
                        cNewColumn.Append("<Column ColumnName=\"" + dcMWColList[strId] + "\" Visible=\"True\" />");
                    }
                }
                foreach (string strId in defaultArray.Split('|'))
                {
                    if (dcMWColList.ContainsKey(strId) && !dictColumnsLayout.ContainsKey(strId))
                    {
                        dictColumnsLayout.Add(strId, dcMWColList[strId]);
                        cNewColumn.Append("<Column ColumnName=\"" + dcMWColList[strId] + "\" Visible=\"False\" />");
                    }
                }
                cNewColumn.Append("</Columns>");
                // The result is assigned only after the closing tag, so a failure above returns an
                // empty string rather than a partial layout.
                strColumnLayout = cNewColumn.ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUC.cs", "SetMWColumnLayout", ex);
            }
            return strColumnLayout;
        }

        /// <summary>
        /// Sorts the rows ascending on the column with the given id; an unknown or empty id
        /// leaves them unsorted.
        /// </summary>
        public void MWSortData(string strSortColumnOn)
        {
            try
            {
                // With nothing bound there is nothing to sort, so callers must set ItemsSource
                // first.
                if (mwGrid.ItemsSource == null)
                    return;
                ICollectionView view = CollectionViewSource.GetDefaultView(mwGrid.ItemsSource);
                if (view == null)
                    return;
                string strPath;
                // Deferring makes the clear and the add cause one re-sort when the block ends,
                // instead of a refresh for each change.
                using (view.DeferRefresh())
                {
                    view.SortDescriptions.Clear();
                    // The sort path comes from the props map, e.g. id 99 sorts on PercNetChange;
                    // an id with no path leaves the descriptions cleared, so the view's own order
                    // shows.
                    if (!string.IsNullOrEmpty(strSortColumnOn) && dcMWColProps.TryGetValue(strSortColumnOn, out strPath))
                        view.SortDescriptions.Add(new SortDescription(strPath, ListSortDirection.Ascending));
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUC.cs", "MWSortData", ex);
            }
        }

        /// <summary>
        /// Freezes the shown columns of ColumnLayout up to and including the one with the given
        /// id; an id not shown unfreezes them all.
        /// </summary>
        public void MWFreezeData(string strColumnFreezeTill, string ColumnLayout)
        {
            try
            {
                // These are the ids SetMWColumnLayout writes visible: same alert filter, unknown
                // ids dropped, and only the first of repeated ids kept.
                string[] lstShown = LayoutIds(ColumnLayout).Where(id => dcMWColList.ContainsKey(id)).Distinct().ToArray();
                // Visible columns come first in the layout, so a position here is also a column
                // count: for the layout "31#8#99" and id "8", IndexOf gives 1 and two columns
                // freeze; an empty or unshown id gives -1, so none freeze.
                int intIndex = string.IsNullOrEmpty(strColumnFreezeTill) ? -1 : Array.IndexOf(lstShown, strColumnFreezeTill);
                mwGrid.FrozenColumns = intIndex + 1;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUC.cs", "MWFreezeData", ex);
            }
        }

        /// <summary>
        /// Selects the row of the first of the elements (those under the pointer) that shows a row
        /// of the grid.
        /// </summary>
        public void RowSelectionOnRightClick(IEnumerable<UIElement> elements)
        {
            try
            {
                // Elements are tried in the order given; the first whose DataContext matches a row
                // decides, and later ones are ignored.
                foreach (FrameworkElement element in elements.OfType<FrameworkElement>())
                {
                    if (element.DataContext == null)
                        continue;
                    // The counter runs alongside the rows, so it is the row's position in Rows,
                    // which is what SelectedIndex takes.
                    int intRow = 0;
                    foreach (C1.Silverlight.FlexGrid.Row row in mwGrid.Rows)
                    {
                        // Static Equals matches the same reference or an overridden Equals on the
                        // row type; with no match at all the selection stays as it was.
                        if (Equals(row.DataItem, element.DataContext))
                        {
                            mwGrid.SelectedIndex = intRow;
                            return;
                        }
                        intRow++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUC.cs", "RowSelectionOnRightClick", ex);
            }
        }

        private void mwGrid_SelectedItemChanged(object sender, EventArgs e)
        {
            // A cleared selection reports -1 and is not recorded, so prevIndex keeps the last real
            // row.
            if (mwGrid.SelectedIndex >= 0)
                prevIndex = mwGrid.SelectedIndex;
            // Only an MWData row with scrip details is broadcast, to whatever recipients are
            // registered for MWSynchRequest.
            MWData objRow = mwGrid.SelectedItem as MWData;
            if (objRow != null && objRow.ScripDetail != null)
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new MWSynchRequest(objRow.ScripDetail));
        }

        /// <summary>
        /// The ids of a layout, leaving out the Alert column (1003) unless alerts or the event
        /// scanner are on, the login mode is not 1 and the client has the ALERT or ADVCHARTS
        /// facility.
        /// </summary>
        private static string[] LayoutIds(string ColumnLayout)
        {
            // A null layout becomes one empty id, which no map contains, so every column is hidden
            // and nothing freezes.
            string[] lstColumn = (ColumnLayout ?? string.Empty).Split('#');
            // For example, alerts ON, login mode 2 and only ADVCHARTS allowed keep 1003, while
            // alerts and scanner both off, or login mode 1, drop it whatever the facilities are.
            if ((ConfigManager.CONST_ALERT_ALLOWED != "ON" && ConfigManager.CONST_EVENT_SCANNER_ALLOWED != "ON") || User.LoginMode == 1
                || (!CommonMethods.IsAllowedClientFacility("ALERT") && !CommonMethods.IsAllowedClientFacility("ADVCHARTS")))
                lstColumn = lstColumn.Where(val => val != "1003").ToArray();
            return lstColumn;
        }
    }
}
