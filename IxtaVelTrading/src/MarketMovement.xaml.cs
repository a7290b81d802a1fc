/*
 * Shows the market movement history of one scrip chosen in a lookup control. When the lookup
 * raises its add-scrip event, the scrip is stored. If its token is neither "-1" nor "0", a request
 * goes to Reports with a fixed value of 30; otherwise a configured message is shown. The
 * completion handler binds the grid, hides two helper columns, and reads the decimal locator from
 * the first row. It then sets number formats on six price columns according to the scrip's segment
 * id. The Refresh button is wired only while the control is loaded and repeats the request for the
 * stored scrip.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight.DataGrid;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class MarketMovement : FTUserControl
    {
        string strScripDesc;
        private Reports reports = null;
        /// <summary>
        /// Holds the last scrip received from the lookup and stays null until the first selection.
        /// It is stored even when its token is rejected.
        /// </summary>
        Scrip objScrip = null;

        public string ScripDescription
        {
            get
            {
                return strScripDesc;
            }
            set
            {
                strScripDesc = value;
            }

        }

        public MarketMovement()
        {
            try
            {
                InitializeComponent();
                reports = new Reports();
                reports.GetMarketMovementCompleted += new EventHandler<ReportEventArgs>(reports_GetMarketMovementCompleted);
                ctlLookup.evtAddScripHandler += new LookUp.AddScripHandler(ctlLookup_evtAddScripHandler);
                Loaded += new RoutedEventHandler(MarketMovement_Loaded);
                Unloaded += new RoutedEventHandler(MarketMovement_Unloaded);
                DefaultFocusElement = ftrgucMarketMovement;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketMovement.cs", "MarketMovement", ex);
            }
        }

        void MarketMovement_Unloaded(object sender, RoutedEventArgs e)
        {
            ftrgucMarketMovement.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        void MarketMovement_Loaded(object sender, RoutedEventArgs e)
        {
            ftrgucMarketMovement.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            // Refresh checks only that a scrip has been chosen; it does not repeat the token test
            // done in the lookup handler.
            if (objScrip != null)
            {
                lblScripDesc.Content = objScrip.MWSecurityDesc;
                progressBarSubmit.Show();
                // The token is held as a string and converted to int for the request.
                reports.GetMarketMovement(Convert.ToInt32(objScrip.ScripDet.Token), objScrip.ScripDet.MapMktSegId, 30, User.SITemplateId);
            }
        }

        void ctlLookup_evtAddScripHandler(Scrip obj)
        {
            try
            {
                objScrip = obj;
                // Tokens "-1" and "0" are rejected before any request is sent.
                if (objScrip.ScripDet.Token != "-1" && objScrip.ScripDet.Token != "0")
                {
                    lblScripDesc.Content = obj.MWSecurityDesc;
                    progressBarSubmit.Show();
                    reports.GetMarketMovement(Convert.ToInt32(obj.ScripDet.Token), obj.ScripDet.MapMktSegId,
                                              30, User.SITemplateId);
                }
                else
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL119"], "Market Movement",
                                        C1.Silverlight.C1MessageBoxButton.OK, C1.Silverlight.C1MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketMovement.cs", "ctlLookup_evtAddScripHandler", ex);
            }
        }
        /// <summary>
        /// Picks the format from the stored scrip's segment id. Ids 1024, 2048 and 268435456 give
        /// four decimals, except for the _TotalTradedValue column. Ids 4096 and 2097152 use a
        /// formatter built from strDeclLoc, which must parse as an int. Any other id gives two
        /// decimals. Example: with segment 1024, _High gets "0.0000", but _TotalTradedValue fails
        /// the 4096 test and ends up with "0.00".
        /// </summary>
        private void FormatPriceColumns(DataGridNumericColumn dgnc, string strDeclLoc)
        {
            if ((objScrip.ScripDet.MapMktSegId == 1024 || objScrip.ScripDet.MapMktSegId == 2048 || objScrip.ScripDet.MapMktSegId == 268435456) && dgnc.Name != "_TotalTradedValue")
                dgnc.Format = "0.0000";
            else if (objScrip.ScripDet.MapMktSegId == 4096 || objScrip.ScripDet.MapMktSegId == 2097152)
                dgnc.Format = CommonMethods.GetPriceFormatter(Convert.ToInt32(strDeclLoc));
            else
                dgnc.Format = "0.00";
        }

        /// <summary>
        /// Collapses the first grid column whose Name matches; a name with no matching column is
        /// ignored.
        /// </summary>
        private void HidColumn(string strName)
        {
            DataGridColumn objDGC;
            objDGC = ftrgucMarketMovement.c1DGReports.Columns.FirstOrDefault<DataGridColumn>(c => c.Name.ToString() == strName);
            if (objDGC != null)
                objDGC.Visibility = Visibility.Collapsed;
        }


        private void reports_GetMarketMovementCompleted(object sender, ReportEventArgs e)
        {
            try
            {
                // This default is kept when the grid has no rows, and it only matters for the 4096
                // and 2097152 branch.
                string strDecimalLocator = "100";
                ftrgucMarketMovement.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
                // These columns can only be hidden after SetDataGridProperties has created them.
                HidColumn("_nSegmentId");
                HidColumn("_DecimalLocator");
                // The locator comes from the first row alone and is applied to the whole of each
                // column.
                if (ftrgucMarketMovement.c1DGReports.Rows.Count > 0)
                    strDecimalLocator = ftrgucMarketMovement.c1DGReports.Columns.Where(c => c.Name.ToString() == "_DecimalLocator").FirstOrDefault().GetCellText(ftrgucMarketMovement.c1DGReports.Rows[0]);
                DataGridNumericColumn dgnc = new DataGridNumericColumn();
                // Each column is looked up by name and cast, reusing one variable for all six
                // format calls.
                dgnc = (ftrgucMarketMovement.c1DGReports.Columns["_High"] as DataGridNumericColumn);
                FormatPriceColumns(dgnc, strDecimalLocator);
                dgnc = (ftrgucMarketMovement.c1DGReports.Columns["_Low"] as DataGridNumericColumn);
                FormatPriceColumns(dgnc, strDecimalLocator);
                dgnc = (ftrgucMarketMovement.c1DGReports.Columns["_Open"] as DataGridNumericColumn);
                FormatPriceColumns(dgnc, strDecimalLocator);
                dgnc = (ftrgucMarketMovement.c1DGReports.Columns["_Close"] as DataGridNumericColumn);
                FormatPriceColumns(dgnc, strDecimalLocator);
                dgnc = (ftrgucMarketMovement.c1DGReports.Columns["_ATP"] as DataGridNumericColumn);
                FormatPriceColumns(dgnc, strDecimalLocator);
                dgnc = (ftrgucMarketMovement.c1DGReports.Columns["_TotalTradedValue"] as DataGridNumericColumn);
                FormatPriceColumns(dgnc, strDecimalLocator);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketMovement.cs", "reports_GetMarketMovementCompleted", ex);
            }
            finally
            {
                // Runs on success and on failure, so the progress bar shown before the request is
                // always hidden here.
                progressBarSubmit.Hide();
            }
        }
    }
}
