/*
 * Shows a consolidated net position report in a grid and adds a frozen totals row below it. On
 * load, the control subscribes to the report's completion event and the refresh button, then sends
 * the request using the current user's identifiers. Refresh sends the same request again. Each
 * completion applies the returned columns and data sources to the grid, hides the progress bar,
 * and rebuilds the summary row when rows exist. Unloading removes both subscriptions.
 */
#region ----------Namespaces----------
using System;
using System.Collections;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using IxtaVel.Common;
#endregion

namespace IxtaVel.Trading
{
    public partial class ConsolidatedNetPosition : IxtaVel.Common.FTUserControl
    {
        #region Properties

        C1.Silverlight.DataGrid.C1DataGrid dgrdcNetPosition;
        private GridDataTable dataTable;       
        private Dictionary<string, IEnumerable> BindableDataSources;
        private List<GridDataColumn> lstGridDataColumn;
        private DataGridSummaryRow rowSummary;
       
        private Reports reports = null;
        #endregion

        #region Constructor

        public ConsolidatedNetPosition()
        {
            InitializeComponent();
            // The field points at the report control's inner grid, so the summary row is added to
            // the same grid that SetDataGridProperties fills.
            dgrdcNetPosition = ftrgucCNetPosition.c1DGReports;
            reports = new Reports();
            this.DefaultFocusElement = ftrgucCNetPosition;
            this.Loaded += new RoutedEventHandler(ConsolidatedNetPosition_Loaded);
            this.Unloaded += new RoutedEventHandler(ConsolidatedNetPosition_Unloaded);
        }

        #endregion

        #region Events Registration

        private void ConsolidatedNetPosition_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucCNetPosition.FilterChecked.Visibility = Visibility.Collapsed;
            ftrgucCNetPosition.c1DGReports.CanUserGroup = false;
            // Handlers are attached on Loaded and detached on Unloaded, so a control taken out of
            // the visual tree stops reacting to report results and refresh clicks.
            reports.GetConsolidatedNetPositionCompleted += new EventHandler<ReportEventArgs>(reports_GetConsolidatedNetPositionCompleted);
            ftrgucCNetPosition.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
            GetConsolidatedNetPosition();
        }

        private void ConsolidatedNetPosition_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing with a new delegate instance works because C# delegate equality compares
            // the target and the method.
            reports.GetConsolidatedNetPositionCompleted -= new EventHandler<ReportEventArgs>(reports_GetConsolidatedNetPositionCompleted);
            ftrgucCNetPosition.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        #endregion

        #region Methods

        private void GetConsolidatedNetPosition()
        {
            // No data is returned here; the result arrives through
            // GetConsolidatedNetPositionCompleted, which was subscribed on load.
            reports.GetConsolidatedNetPosition(User.UserId, User.GroupId, User.UserCode, User.GroupCode, User.ManagerVersion, User.SITemplateId);
        }
               
        #endregion

        #region Event registered methods

        void reports_GetConsolidatedNetPositionCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                lstGridDataColumn = e.BindableDataColumns;
                BindableDataSources = e.BindableDataSources;
                // The columns and sources come from the event arguments, so which columns the grid
                // shows depends on each response.
                ftrgucCNetPosition.SetDataGridProperties(lstGridDataColumn, BindableDataSources);
                dataTable = reports.ReportsDataTable;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ConsolidatedNetPosition.cs", "reports_GetNetPositionCompleted", ex);
            }
            finally
            {
                // Placed in finally so the progress bar is hidden even when binding throws. With
                // zero rows, no summary row is built.
                ftrgucCNetPosition.progressBarSubmit.Hide();
                if (dgrdcNetPosition.Rows.Count > 0)
                    BindSummaryRow();
            }
        }

        private void AddSummaryRow()
        {
            rowSummary = new DataGridSummaryRow();
            // Clearing BottomRows before adding keeps exactly one summary row after repeated
            // refreshes, and FrozenBottomRowsCount of 1 pins it to the bottom.
            dgrdcNetPosition.BottomRows.Clear();
            dgrdcNetPosition.BottomRows.Add(rowSummary);
            dgrdcNetPosition.FrozenBottomRowsCount = 1;
            rowSummary.UpdateWhenFilters = true;
        }

        private void BindSummaryRow()
        {
            this.AddSummaryRow();
            if (rowSummary.Summaries.Count > 0)
                rowSummary.Summaries.Clear();
            // Each column is checked with Contains because the response may leave some of them
            // out; only the columns that are present get a ComputeValue summary.
            if (dgrdcNetPosition.Columns.Contains("_nFreeORSettledHolding"))
                rowSummary.Summaries.Add(dgrdcNetPosition.Columns["_nFreeORSettledHolding"], new ComputeValue());
            if (dgrdcNetPosition.Columns.Contains("_nObligationHolding"))
                rowSummary.Summaries.Add(dgrdcNetPosition.Columns["_nObligationHolding"], new ComputeValue());
            if (dgrdcNetPosition.Columns.Contains("_nTodayBuying"))
                rowSummary.Summaries.Add(dgrdcNetPosition.Columns["_nTodayBuying"], new ComputeValue());
            if (dgrdcNetPosition.Columns.Contains("_nTodaySelling"))
                rowSummary.Summaries.Add(dgrdcNetPosition.Columns["_nTodaySelling"], new ComputeValue());
            if (dgrdcNetPosition.Columns.Contains("_nNetAvailable"))
                rowSummary.Summaries.Add(dgrdcNetPosition.Columns["_nNetAvailable"], new ComputeValue());
            if (dgrdcNetPosition.Columns.Contains("_nCurrentValue"))
                rowSummary.Summaries.Add(dgrdcNetPosition.Columns["_nCurrentValue"], new ComputeValue());
        }

        #endregion

        #region Event handled methods

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            // Rebinding runs through the same completion handler, which also rebuilds the summary
            // row.
            this.GetConsolidatedNetPosition();
        }
        #endregion
    }
}
