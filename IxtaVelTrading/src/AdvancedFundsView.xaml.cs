/*
 * Shows the user's funds report for one chosen periodicity in a shared report control. The
 * constructor asks Reports for the periodicity list. Its reply fills the combo box and selects the
 * default entry, and that selection sends the funds request for the selected value through
 * GetFundsView. The Refresh button does the same, and it is wired only while the view is loaded.
 * The funds reply's rows are made into a source under the key "TBData" and handed with its columns
 * to the grid. The progress bar shows before each request and hides once a reply is bound or no
 * default can be selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The user's funds for one periodicity: the periodicities are asked for first, the default
    /// one is selected, and each selection asks for the advanced funds view of that periodicity.
    /// </summary>
    public partial class AdvancedFundsView : FTUserControl
    {
        /// <summary>
        /// A single Reports instance serves both requests, and its two completion handlers are
        /// attached once in the constructor.
        /// </summary>
        private Reports reports = null;

        public AdvancedFundsView()
        {
            try
            {
                InitializeComponent();
                ftrgucFundsView.progressBarSubmit.Show();
                reports = new Reports();
                reports.GetPeriodicityListCompleted += new EventHandler<ReportEventArgs>(reports_GetPeriodicityListCompleted);
                reports.GetAdvanceFundViewCompleted += new EventHandler<ReportEventArgs>(reports_GetAdvanceFundViewCompleted);
                // Sent once per instance at construction, not on Loaded, so loading the view again
                // does not ask for the list again.
                reports.GetPeriodicies(User.UserId, User.GroupId, User.SITemplateId);
                // Loaded can fire more than once. Unloaded removes the Refresh handler, which
                // keeps it from being attached twice and stops the shared button from reaching
                // this view while it is out of the tree.
                Loaded += new RoutedEventHandler(AdvancedFundsView_Loaded);
                Unloaded += new RoutedEventHandler(AdvancedFundsView_Unloaded);
                DefaultFocusElement = cmbPeriodicity;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AdvancedFundsView.cs", "AdvancedFundsView", ex);
            }
        }

        /// <summary>
        /// Lists the periodicity rows in the combo box: the value is the first column whose id ends
        /// in "id", the text the first other column (the id itself when there is none).
        /// </summary>
        internal static void BindPeriodicities(ComboBox cmbPeriodicity, ReportEventArgs e)
        {
            IEnumerable rows;
            if (!e.BindableDataSources.TryGetValue("TBData", out rows) || e.BindableDataColumns.Count == 0)
                return;
            // The match ignores case. For the columns PeriodicityId and PeriodicityName, the value
            // comes from PeriodicityId and the text from PeriodicityName. With the single column
            // Name, no id matches, so both fall back to Name.
            GridDataColumn gdcId = e.BindableDataColumns.FirstOrDefault(c => c.ID.EndsWith("id", StringComparison.OrdinalIgnoreCase)) ?? e.BindableDataColumns[0];
            GridDataColumn gdcName = e.BindableDataColumns.FirstOrDefault(c => c != gdcId) ?? gdcId;
            cmbPeriodicity.SelectedValuePath = gdcId.ModifiedName;
            cmbPeriodicity.DisplayMemberPath = gdcName.ModifiedName;
            // The items source is set after both paths, so the items show with the paths already
            // in place.
            cmbPeriodicity.ItemsSource = rows;
        }

        /// <summary>
        /// The default index is used only when it is below the item count. With
        /// DefaultPeriodicityIndex 2 and three items, item 2 is selected and its funds are
        /// requested. With two items, nothing is selected, no request goes out, and the
        /// constructor's progress bar is hidden.
        /// </summary>
        private void reports_GetPeriodicityListCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                BindPeriodicities(cmbPeriodicity, e);
                // Selecting the default asks for its funds view.
                if (cmbPeriodicity.Items.Count > e.DefaultPeriodicityIndex)
                    cmbPeriodicity.SelectedIndex = e.DefaultPeriodicityIndex;
                else
                    ftrgucFundsView.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AdvancedFundsView.cs", "reports_GetPeriodicityListCompleted", ex);
            }
        }

        private void AdvancedFundsView_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucFundsView.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        private void AdvancedFundsView_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucFundsView.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            GetFundsView();
        }

        private void cmbPeriodicity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GetFundsView();
        }

        private void GetFundsView()
        {
            try
            {
                // The value is null while nothing is selected. The method then returns before
                // showing the progress bar, so no bar is left showing.
                if (cmbPeriodicity.SelectedValue == null)
                    return;
                ftrgucFundsView.progressBarSubmit.Show();
                // The periodicity value is sent as text. The reply arrives at
                // reports_GetAdvanceFundViewCompleted.
                reports.GetAdvanceFundView(User.UserId, User.GroupId, Convert.ToString(cmbPeriodicity.SelectedValue), User.SITemplateId, User.UserCode, User.GroupCode, User.ManagerVersion);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AdvancedFundsView.cs", "GetFundsView", ex);
            }
        }

        /// <summary>
        /// The advanced funds view comes as a table only, so its rows are made bindable here.
        /// </summary>
        private void reports_GetAdvanceFundViewCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // The rows go under the same "TBData" key that the periodicity reply's rows use.
                Dictionary<string, IEnumerable> dictSources = new Dictionary<string, IEnumerable>();
                dictSources["TBData"] = DataSourceCreator.ToDataSource(e.BindableGridDataTable.lstGridDataRows);
                ftrgucFundsView.SetDataGridProperties(e.BindableDataColumns, dictSources);
                // Hidden only after the grid has taken the data. An exception while binding is
                // logged instead.
                ftrgucFundsView.progressBarSubmit.Hide();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AdvancedFundsView.cs", "reports_GetAdvanceFundViewCompleted", ex);
            }
        }
    }
}
