/*
 * Shows fund limits per exchange for a chosen periodicity: the constructor asks Reports for the
 * periodicities, the reply fills the combo and selects the default, and each selection asks for
 * that periodicity's summary. The summary reply rebuilds the bound collection, one
 * FundsSummaryItem per row, then reapplies any virtual portfolio so the new rows carry its
 * utilization. The portfolio can also be set from outside at any time, which updates the rows
 * already shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using IxtaVel.Common;
using IxtaVel.Trading.BL;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The funds summary of a periodicity (the default one first), one FundsSummaryItem a row;
    /// with a virtual portfolio set, each row's VirtualUtilization is what that portfolio's orders
    /// on its exchange would take.
    /// </summary>
    public partial class FundsSummaryView : UserControl
    {
        private Reports reports = null;
        private VirtualPortfolio objVirtualPortfolio = null;
        /// <summary>
        /// Bound to the grid once in the constructor, then only cleared and refilled, so the grid
        /// always shows this same collection.
        /// </summary>
        private ObservableCollection<FundsSummaryItem> lstFundsSummary = new ObservableCollection<FundsSummaryItem>();

        public FundsSummaryView()
        {
            try
            {
                InitializeComponent();
                dgFundsSummary.ItemsSource = lstFundsSummary;
                reports = new Reports();
                reports.GetPeriodicityListCompleted += new EventHandler<ReportEventArgs>(reports_GetPeriodicityListCompleted);
                reports.evtFundsSummaryCompleted += new Reports.GetFundsSummaryCompleted(reports_evtFundsSummaryCompleted);
                reports.GetPeriodicies(User.UserId, User.GroupId, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsSummaryView.cs", "FundsSummaryView", ex);
            }
        }

        public void SetVirtualPortfolio(VirtualPortfolio objPortfolio)
        {
            objVirtualPortfolio = objPortfolio;
            // Null sets every row's virtual utilization to 0; otherwise each row gets the
            // portfolio's total for that row's exchange.
            foreach (FundsSummaryItem objItem in lstFundsSummary)
                objItem.VirtualUtilization = objVirtualPortfolio == null ? 0 : objVirtualPortfolio.GetTotalAmount(objItem.Exchange);
        }

        private void reports_GetPeriodicityListCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                AdvancedFundsView.BindPeriodicities(cmbPeriodicity, e);
                // The default index is applied only when the combo has that many items; otherwise
                // nothing is selected, and no summary is asked for until the user picks one.
                if (cmbPeriodicity.Items.Count > e.DefaultPeriodicityIndex)
                    cmbPeriodicity.SelectedIndex = e.DefaultPeriodicityIndex;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsSummaryView.cs", "reports_GetPeriodicityListCompleted", ex);
            }
        }

        private void cmbPeriodicity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With nothing selected SelectedValue is null and no request goes out.
            if (cmbPeriodicity.SelectedValue != null)
                reports.GetFundsSummary(Convert.ToString(cmbPeriodicity.SelectedValue));
        }

        /// <summary>
        /// NetAvailable is the available limit less the utilized one, and less the virtual
        /// utilization once that is set.
        /// </summary>
        private void reports_evtFundsSummaryCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                lstFundsSummary.Clear();
                foreach (GridDataRow objRow in e.BindableGridDataTable.lstGridDataRows)
                {
                    FundsSummaryItem objItem = new FundsSummaryItem();
                    // The id is parsed as a double and cast to long, so "12" gives 12 and a blank
                    // gives 0.
                    objItem.PeriodicityID = (long)GetAmount(objRow, "PeriodicityID");
                    objItem.PeriodicityName = TradingMethods.GetRowText(objRow, "PeriodicityName");
                    objItem.Exchange = TradingMethods.GetRowText(objRow, "Exchange");
                    objItem.ProductType = TradingMethods.GetRowText(objRow, "ProductType");
                    objItem.AvailableLimit = GetAmount(objRow, "AvailableLimit");
                    objItem.UtilizedLimit = GetAmount(objRow, "UtilizedLimit");
                    // Example: an available limit of 5000 with 1200 utilized gives 3800; both come
                    // through GetAmount, so a missing or unparsable amount counts as 0.
                    objItem.NetAvailableLimit = objItem.AvailableLimit - objItem.UtilizedLimit;
                    objItem.NetAvailable = objItem.NetAvailableLimit;
                    lstFundsSummary.Add(objItem);
                }
                // The stored portfolio is applied again because the rows were just rebuilt without
                // virtual utilization.
                SetVirtualPortfolio(objVirtualPortfolio);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsSummaryView.cs", "reports_evtFundsSummaryCompleted", ex);
            }
        }

        // The reply's column ids are taken to be FundsSummaryItem's property names.
        private static double GetAmount(GridDataRow objRow, string strColumnId)
        {
            double dblAmount;
            // TryParse's return value is ignored, so text that does not parse, such as "n/a",
            // leaves the amount at 0.
            double.TryParse(TradingMethods.GetRowText(objRow, strColumnId), out dblAmount);
            return dblAmount;
        }
    }
}
