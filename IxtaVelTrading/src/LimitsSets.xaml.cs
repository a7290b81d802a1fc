/*
 * Shows a user's limit sets in two report grids, a summary grid and a details grid, each filled
 * from an asynchronous Reports call keyed by user, group, template and allowed exchanges. Each
 * completion stores its own column list and binds its grid. That grid's LoadingRow handler then
 * walks the list and uses reflection to rewrite the row's numeric limit values as display strings,
 * turning -1 into "NOT SET" and -9 into "NA". The refresh buttons are hooked up on Loaded and
 * unhooked on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using IxtaVel.API;
using System.Collections;
using System.Linq;
using C1.Silverlight.DataGrid;

namespace IxtaVel.Trading
{
    // PR2.4 (BEGIN)
    public partial class LimitsSets : FTUserControl
    {
        /// <summary>
        /// Each completion handler is attached before its request is sent, so no response arrives
        /// unobserved; both requests go out from the constructor, and they may complete in either
        /// order. Any exception is logged and swallowed, which can leave the control only partly
        /// set up.
        /// </summary>
        public LimitsSets()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetLimitsSetCompleted += new EventHandler<ReportEventArgs>(reports_GetLimitsSetsCompleted);
                ftrgucLimitsSetsDetails.c1DGReports.LoadingRow += new EventHandler<DataGridRowEventArgs>(c1DGReports_LoadingRow);
                ftrgucLimitsSets.c1DGReports.LoadingRow += new EventHandler<DataGridRowEventArgs>(c1DGReports_LoadingRowUpperGrid);
                reports.GetLimitsSet(User.UserId, User.GroupId, User.SITemplateId, User.ExchangeAllowed);
                ftrgucLimitsSets.c1DGReports.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                reports.GetLimitsSetDetailsCompleted += new EventHandler<ReportEventArgs>(reports_GetLimitsSetsDetailsCompleted);
                reports.GetLimitsSetDetails(User.UserId, User.GroupId, User.SITemplateId, User.ExchangeAllowed);

                Loaded += new RoutedEventHandler(LimitsSets_Loaded);
                this.Unloaded += new RoutedEventHandler(LimitsSets_Unloaded);                
                DefaultFocusElement = ftrgucLimitsSets;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LimitsSets.cs", "LimitsSets", ex);

            }
        }

        /// <summary>
        /// Removes the handlers added in LimitsSets_Loaded; a new delegate for the same method and
        /// instance compares equal, so -= removes the earlier subscription. Pairing the two keeps
        /// repeated load/unload cycles from stacking duplicate click handlers.
        /// </summary>
        void LimitsSets_Unloaded(object sender, RoutedEventArgs e)
        {
            this.ftrgucLimitsSets.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
            this.ftrgucLimitsSetsDetails.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Details_Click);
        }

        void LimitsSets_Loaded(object sender, RoutedEventArgs e)
        {
            this.ftrgucLimitsSets.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
            this.ftrgucLimitsSetsDetails.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Details_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {         
            // Refreshing the upper grid also reloads the details. Each completion assigns its
            // own column list, which only its own grid's row formatter reads.
            reports.GetLimitsSet(User.UserId, User.GroupId, User.SITemplateId, User.ExchangeAllowed);
            reports.GetLimitsSetDetails(User.UserId, User.GroupId, User.SITemplateId, User.ExchangeAllowed);            
        }

        /// <summary>
        /// Reloads only the details grid; the summary grid keeps its data.
        /// </summary>
        private void RefreshButton_Details_Click(object sender, RoutedEventArgs e)
        {
            reports.GetLimitsSetDetails(User.UserId, User.GroupId, User.SITemplateId, User.ExchangeAllowed);
        }

        /// <summary>
        /// Formats details grid rows. For each column in dataColumnList, it reads the row item's
        /// property through the get_ accessor named by ModifiedName. For the limit columns named
        /// here, it writes a display string back through the set_ accessor, which therefore must
        /// accept a string. Other columns are left untouched, and an empty value is not rewritten.
        /// </summary>
        private void c1DGReports_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                if (e.Row.DataItem != null)
                {
                    System.Type type = e.Row.DataItem.GetType();
                    object ob;
                    string sValue = string.Empty;
                    foreach (GridDataColumn gridDataColumn in dataColumnList)
                    {
                        ob = type.GetMethod("get_" + gridDataColumn.ModifiedName).Invoke(e.Row.DataItem, null);
                        if (gridDataColumn.ID == "Deposit" || gridDataColumn.ID == "Gross Exposure" || gridDataColumn.ID == "Max Gross Exposure" ||
                             gridDataColumn.ID == "Net Purchase" || gridDataColumn.ID == "Max Net Exposure" || gridDataColumn.ID == "Net Sale Exposure" ||
                             gridDataColumn.ID == "Max Net Sale Exposure" || gridDataColumn.ID == "Net Position" || gridDataColumn.ID == "Max Net Position" ||
                             gridDataColumn.ID == "Turnover" || gridDataColumn.ID == "Max Turn Over" || gridDataColumn.ID == "Margin" ||
                             gridDataColumn.ID == "MaxIM" || gridDataColumn.ID == "MTM" || gridDataColumn.ID == "Net Qty" ||
                             gridDataColumn.ID == "Single Tran. Qty" || gridDataColumn.ID == "Net Premium Exposure" || gridDataColumn.ID == "Net Write Exposure" ||
                             gridDataColumn.ID == "Maximum Collateral Limit" || gridDataColumn.ID == "Maximum CFS Limit" || gridDataColumn.ID == "Option CFS" || gridDataColumn.ID == "Maximum Option CFS Limit"
                            || gridDataColumn.ID == "Manual Collateral" || gridDataColumn.ID == "DP Pledged Collateral" || gridDataColumn.ID == "Pool Pledged Collateral")
                        {
                            if (ob.ToString().Length > 0)
                            {
                                if (Convert.ToDouble(ob) == -1)
                                    sValue = "NOT SET";
                                else if (Convert.ToDouble(ob) == -9)
                                    sValue = "NA";
                                else
                                {
                                    if (gridDataColumn.ID == "Net Qty" || gridDataColumn.ID == "Single Tran. Qty")
                                        sValue = Convert.ToString(ob);
                                    else
                                        sValue = String.Format("{0:0.00}", Convert.ToDouble(ob));
                                }
                                type.GetMethod("set_" + gridDataColumn.ModifiedName).Invoke(e.Row.DataItem, new string[] { sValue });

                            }
                        }
                        else if (gridDataColumn.ID == "Single Tran. Val")
                        {
                            // Single Tran. Val is divided by 100 before formatting, so 12345 shows
                            // as "123.45"; -1 and -9 are mapped before any division.
                            if (ob.ToString().Length > 0)
                            {
                                //Single Trade Value in Millions.
                                if (Convert.ToDouble(ob) == -1)
                                    sValue = "NOT SET";
                                else if (Convert.ToDouble(ob) == -9)
                                    sValue = "NA";
                                else
                                    sValue = String.Format("{0:0.00}", (Convert.ToDouble(ob) / 100));
                                type.GetMethod("set_" + gridDataColumn.ModifiedName).Invoke(e.Row.DataItem, new string[] { sValue });
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LimitsSets.cs", "c1DGReports_LoadingRow", ex);
            }
        }

        /// <summary>
        /// Formats summary grid rows the same way, but over upperDataColumnList and the
        /// per-exchange column IDs below. Any ID beginning with "BSE" qualifies, and the
        /// C_S_GBOT_EXCHANGE_TEXT future column is matched case-insensitively.
        /// </summary>
        private void c1DGReports_LoadingRowUpperGrid(object sender, DataGridRowEventArgs e)
        {
            try
            {
                if (e.Row.DataItem != null)
                {
                    System.Type type = e.Row.DataItem.GetType();
                    object ob;
                    string sValue = string.Empty;
                    foreach (GridDataColumn gridDataColumn in upperDataColumnList)
                    {
                        ob = type.GetMethod("get_" + gridDataColumn.ModifiedName).Invoke(e.Row.DataItem, null);

                        if (gridDataColumn.ID == "NSE EQ" ||
                            gridDataColumn.ID == "NSE DERV" ||
                            gridDataColumn.ID == "BSE EQ" ||
                            gridDataColumn.ID == "BSE DERV" ||
                            gridDataColumn.ID.StartsWith("BSE") ||
                            gridDataColumn.ID == "MCX FUTURES" ||
                            gridDataColumn.ID == "NCDEX FUTURES" ||
                            gridDataColumn.ID == "NSEL EQ" ||
                            gridDataColumn.ID == "MCXSX CURR" ||
                            gridDataColumn.ID == "NMCE FUTURES" ||
                            gridDataColumn.ID == "NMCEFUTURES" ||
                            // PR2.6 (BEGIN)
                            gridDataColumn.ID == "DFM EQ" ||
                            gridDataColumn.ID == "ADX EQ" ||
                            gridDataColumn.ID == Constants.C_S_GBOT_EXCHANGE_TEXT + " DERV" ||
                            gridDataColumn.ID.ToUpper() == (Constants.C_S_GBOT_EXCHANGE_TEXT + "-Future").ToUpper())
                            // PR2.6 (END)
                        {
                            // Unlike the details formatter, values already reading "NOT SET" or
                            // "NA" pass through unchanged and an empty value shows as "0.00", so
                            // these cells do not fail on the formatter's own output. Example:
                            // "1500" becomes "1500.00".
                            if (ob.ToString() != "NOT SET" && ob.ToString() != "NA" && ob.ToString().Length>0 )
                            {
                                if (Convert.ToDouble(ob) == -1)
                                    sValue = "NOT SET";
                                else if (Convert.ToDouble(ob) == -9)
                                    sValue = "NA";
                                else
                                    sValue = String.Format("{0:0.00}", Convert.ToDouble(ob));
                            }
                            else if (ob.ToString().Length == 0)
                                sValue = "0.00";
                            else
                                sValue = ob.ToString();


                            // The setter runs for every matched column, including the pass-through
                            // and empty cases.
                            type.GetMethod("set_" + gridDataColumn.ModifiedName).Invoke(e.Row.DataItem, new string[] { sValue });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LimitsSets.cs", "c1DGReports_LoadingRowUpperGrid", ex);
            }
        }      

        /// <summary>
        /// One Reports instance serves both requests; its two completion events route each response
        /// to its own grid.
        /// </summary>
        private Reports reports = null;
        /// <summary>
        /// Columns of the details grid, read by c1DGReports_LoadingRow and set by
        /// reports_GetLimitsSetsDetailsCompleted before that grid is bound.
        /// </summary>
        IEnumerable dataColumnList;
        /// <summary>
        /// Columns of the summary grid, read only by c1DGReports_LoadingRowUpperGrid.
        /// </summary>
        IEnumerable upperDataColumnList;
        private void reports_GetLimitsSetsCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // This list is kept apart from the details list, so the upper row formatter
                // walks only the upper grid's columns.
                upperDataColumnList = e.BindableDataColumns;
                // The list is assigned before binding, so any rows the binding loads are formatted
                // against this response's columns.
                ftrgucLimitsSets.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LimitsSets.cs", "reports_GetLimitsSetsCompleted", ex);
            }
        }
        //Hide the Columns "Max Gross Exposure","Max Net Exposure","Max Net Sale Exposure","Max Net Position","Max Turn Over"
        private void HideColumn(string strName)
        {
            // Matches the column Name exactly and hides the first match; a name not present in the
            // grid is ignored rather than raising an error.
            DataGridColumn column = ftrgucLimitsSetsDetails.c1DGReports.Columns.Where(c => c.Name.ToString() == strName).FirstOrDefault();
            if ( column != null)
                column.Visibility = Visibility.Collapsed;
        }

        private void reports_GetLimitsSetsDetailsCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                dataColumnList = e.BindableDataColumns;
                ftrgucLimitsSetsDetails.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);

                // These calls follow SetDataGridProperties so the lookup sees the columns bound
                // from this response, and they run again on every details response.
                HideColumn("_MaxGrossExposure");
                HideColumn("_MaxNetExposure");
                HideColumn("_MaxNetSaleExposure");
                HideColumn("_MaxNetPosition");
                HideColumn("_MaxTurnOver");
                HideColumn("_MaxIM");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LimitsSets.cs", "reports_GetLimitsSetsDetailsCompleted", ex);
            }
        }
    }
    //PR2.4 (END)
}
