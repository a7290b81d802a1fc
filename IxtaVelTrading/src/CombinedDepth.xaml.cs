/*
 * Holds the scrip on show in a field and asks the trading service for its combined depth with a
 * pipe-separated key=value string built from that field and the user's details. Every scrip
 * change, from the constructor, PopulateScripDetails or the lookup, goes through ShowScrip, which
 * stores the scrip, sets the caption and sends a request; Refresh resends for the same scrip. The
 * completion handler replaces the grid's rows on success and otherwise logs the reply string.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The combined order book of one scrip (menu 1009), as GetCombinedDepth returns it: one grid
    /// row per price level of the reply's first table. The lookup or Refresh asks again.
    /// </summary>
    public partial class CombinedDepth : FTUserControl
    {
        /// <summary>
        /// Null until a scrip with details is shown; GetCombinedDepth sends nothing while it is
        /// null.
        /// </summary>
        private Scrip objScrip;

        public CombinedDepth(IxtaVel.Common.Scrip objScripDetails)
        {
            InitializeComponent();
            DefaultFocusElement = dgDepth;
            ctlLookup.evtAddScripHandler += new LookUp.AddScripHandler(ShowScrip);
            if (objScripDetails != null)
                PopulateScripDetails(objScripDetails);
        }

        public void PopulateScripDetails(IxtaVel.Common.Scrip objScripDetails)
        {
            ShowScrip(objScripDetails);
        }

        private void ShowScrip(Scrip scrip)
        {
            // A scrip without details is ignored and the previous one stays on show.
            if (scrip == null || scrip.ScripDet == null)
                return;
            objScrip = scrip;
            tbScrip.Text = string.IsNullOrEmpty(scrip.SecurityDesc) ? TradingMethods.FormatScripDescForMW(scrip) : scrip.SecurityDesc;
            GetCombinedDepth();
        }

        private void GetCombinedDepth()
        {
            try
            {
                if (objScrip == null)
                    return;
                // Each pair is the QTInputs value as an integer, '=', the value, then '|', so the
                // string ends with a separator; the segment sent is MapMktSegId, not MktSegId.
                StringBuilder sb = new StringBuilder();
                sb.Append((int)CommonConstants.QTInputs.UserID + "=" + User.UserId + "|");
                sb.Append((int)CommonConstants.QTInputs.MarketSegmentId + "=" + objScrip.ScripDet.MapMktSegId + "|");
                sb.Append((int)CommonConstants.QTInputs.Token + "=" + objScrip.ScripDet.Token + "|");
                sb.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetCombinedDepthCompleted += new EventHandler<GetCombinedDepthCompletedEventArgs>(objClient_GetCombinedDepthCompleted);
                objClient.GetCombinedDepthAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("CombinedDepth.xaml.cs", "GetCombinedDepth", ex);
            }
        }

        private void objClient_GetCombinedDepthCompleted(object sender, GetCombinedDepthCompletedEventArgs e)
        {
            try
            {
                // With a failed call e.Result throws on access, so the session check runs only
                // when Error is null.
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);
                if (e.Error == null && e.Result.ResponseStatus && e.Result.ResponseSLDataSet != null)
                {
                    GridDataTable objTable = GridDataTable.GenerateGridDataTable(e.Result.ResponseSLDataSet, true);
                    // The rows are cast to IDictionary for DataSourceCreator, and the result
                    // replaces the grid's items outright.
                    dgDepth.ItemsSource = DataSourceCreator.ToDataSource(objTable.lstGridDataRows.Cast<IDictionary>());
                }
                else
                    LogManager.WriteErrorLog("CombinedDepth.xaml.cs", "objClient_GetCombinedDepthCompleted", e.Result.ResponseString);
            }
            catch (Exception ex)
            {
                // Also reached when the call itself failed, because the else branch reads e.Result
                // then.
                LogManager.WriteErrorLog("CombinedDepth.xaml.cs", "objClient_GetCombinedDepthCompleted", ex);
            }
        }

        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            ctlLookup.Visibility = btnLookUp.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            GetCombinedDepth();
        }
    }
}
