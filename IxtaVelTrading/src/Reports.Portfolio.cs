/*
 * Turns report data sets from the trading service into grid tables, and runs the service calls for
 * scrip lists, scrip decimal locators and three portfolio reports. GenerateFormattedGridDataSet
 * reads table "0" for columns and rows and table "1" for per-column metadata. When table "2" is
 * present, it also supplies the list of visible columns, and each cell is converted through
 * TradingMethods.GetConvertedObject. Each service call creates its own client, attaches a
 * completion handler and passes the user's token and transaction id. Scrip replies reach the
 * public events as raw strings. Portfolio replies are decoded on a BackgroundWorker into
 * ReportsDataTable and rptMyPortfolioArgs, which all three portfolio reports share, and then the
 * matching completion event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SLDataContracts;
using System.Text;
using System.IO.IsolatedStorage;
using System.Windows;
using System.ComponentModel;
using System.Windows.Browser;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    public partial class Reports
    {
        #region ...Members...

        private ReportEventArgs rptTradeBookArgs = new ReportEventArgs();

        private ReportEventArgs objrptFundsReportargs = null;
        private ReportEventArgs objrptFundAllocReportargs = null;
        private ReportEventArgs objrptCollBenefitReportargs = null;
        private ReportEventArgs objrptCreditForSaleReportargs = null;
        private ReportEventArgs objrptMarginReportargs = null;

        private ReportEventArgs rptMultiLegOrderBookArgs = new ReportEventArgs();

        private ReportEventArgs rpAlertLogArgs = new ReportEventArgs();
        private ReportEventArgs rpAlertViewArgs = new ReportEventArgs();
        private ReportEventArgs rpAlertConditionArgs = new ReportEventArgs();

        private ReportEventArgs rptOrderBookArgs = new ReportEventArgs();

        private ReportEventArgs rptNetPositionArgs = new ReportEventArgs();

        private ReportEventArgs rptCNetPositionArgs = new ReportEventArgs();

        private ReportEventArgs rpSORLogArgs = new ReportEventArgs();

        /// <summary>
        /// Holding, today's and combined portfolio reports all write into this one instance and
        /// pass it to their completion events, so a reply that arrives later overwrites the data
        /// source and columns of an earlier one.
        /// </summary>
        private ReportEventArgs rptMyPortfolioArgs = new ReportEventArgs();

        /// <summary>
        /// The accessors only forward subscriptions to the getScripsCompleted delegate, which
        /// client_LoadScripsCompleted invokes with the raw response string.
        /// </summary>
        public event GetScripsEvent GetScripsCompleted
        {
            add { getScripsCompleted += value; }
            remove { getScripsCompleted -= value; }
        }

        /// <summary>
        /// Forwards subscriptions to getScripDecimalLocatorCompleted, which
        /// client_GetScripDecimalLocatorCompleted invokes with the raw response string.
        /// </summary>
        public event GetScripDecimalLocatorEvent GetScripDecimalLocatorCompleted
        {
            add { getScripDecimalLocatorCompleted += value; }
            remove { getScripDecimalLocatorCompleted -= value; }
        }

        #endregion

        #region ...Constructor...

        public Reports()
        {
        }

        #endregion ...Methods...

        #region ...Public Functions...

        /// <summary>
        /// Returns null for a null data set. Otherwise it first builds one GridDataColumn per
        /// column of table "0", then one GridDataRow per row. Each cell is keyed by the column's
        /// ModifiedName and converted to the column's DataType. ToBeDividedByDecimalLocator is
        /// passed unchanged to GetConvertedObject for every cell.
        /// </summary>
        public static GridDataTable GenerateFormattedGridDataSet(SLDataSet slds, bool ToBeDividedByDecimalLocator)
        {
            if (slds != null)
            {
                GridDataTable gridDataTable = new GridDataTable();
                String columnName;

                Object probableFilterType;
                Object probableFullTypeName;
                // Metadata errors in this column loop are not caught, so a bad type or filter name
                // in table "1" makes the whole method throw rather than skip one column.
                foreach (SLDataColumn sldataColumn in slds.Tables["0"].Columns.Values)
                {
                    String columnID = sldataColumn.ColumnName.ToString();

                    // Only in this branch is Visible set. It follows table "2"'s first row, so a
                    // data set with the assigned-column list shows only those columns.
                    if (slds.Tables.Count >= 3 && slds.Tables["2"] != null && slds.Tables["2"].Rows.Count > 0)
                    {
                        columnName = String.Empty;
                        String assignedColumns = slds.Tables["2"].Rows["0"]["AssignedColumns"].ToString();
                        GridDataColumn gridDataColumn = new GridDataColumn();
                        gridDataColumn.ID = columnID;
                        gridDataColumn.Filterable = true;
                        gridDataColumn.Sortable = true;

                        IEnumerable<SLDataRow> LastColumns =
                            from slRow in slds.Tables["1"].Rows.Values
                            where slRow["sColumnId"].ToString() == columnID
                            select slRow;

                        // When table "1" has several rows for the same sColumnId, the first one
                        // supplies type, filter type and display name. Enum.Parse ignores case but
                        // throws on an unknown name.
                        if (LastColumns.Count() > 0)
                        {
                            gridDataColumn.DataType =
                                Type.GetType(
                                (from slRow in slds.Tables["1"].Rows.Values
                                 where slRow["sColumnId"].ToString() == columnID
                                 select slRow)
                                .First()["cFullTypeName"].ToString());


                            gridDataColumn.FilterType =
                                (FilterType)Enum.Parse(typeof(FilterType), (from slRow in slds.Tables["1"].Rows.Values
                                                                            where slRow["sColumnId"].ToString() == columnID
                                                                            select slRow)
                                .First()["cFilterType"].ToString(), true);

                            columnName =
                                (from slRow in slds.Tables["1"].Rows.Values
                                 where slRow["sColumnId"].ToString() == columnID
                                 select slRow)
                                .First()["sColumnName"].ToString();
                        }
                        else
                        {
                            // Without metadata the column falls back to its id as display name, a
                            // string type and a string filter.
                            columnName = columnID;
                            gridDataColumn.DataType = Type.GetType("System.String");
                            gridDataColumn.FilterType = FilterType.String;
                        }

                        gridDataColumn.ActualName = columnName;
                        gridDataColumn.ModifiedName = CommonMethods.CreateModifiedName(CommonMethods.RemoveSpecialChars(columnID));
                        // Matching is exact on each '|'-separated piece. With AssignedColumns
                        // "16|513", column "16" is visible while column "1" is collapsed, even
                        // though "1" is a substring of "16".
                        if (assignedColumns.Split('|').Contains(columnID))
                            gridDataColumn.Visible = Visibility.Visible;
                        else
                            gridDataColumn.Visible = Visibility.Collapsed;
                        gridDataTable.lstGridDataColumns.Add(gridDataColumn);
                    }
                    else
                    {
                        // Without table "2" no column's Visible is set here, and type and filter
                        // come from table "1" or from the column itself.
                        columnName = String.Empty;

                        GridDataColumn gridDataColumn = new GridDataColumn();
                        gridDataColumn.ID = columnID;
                        gridDataColumn.Filterable = true;
                        gridDataColumn.Sortable = true;

                        IEnumerable<SLDataRow> LastColumns =
                            from slRow in slds.Tables["1"].Rows.Values
                            where slRow["sColumnId"].ToString() == columnID
                            select slRow;

                        if (LastColumns.Count() > 0)
                        {
                            // In this branch, the type and filter come from the column's own
                            // metadata row in table "1". If that row lacks either key, the out
                            // value is null and the ToString call below throws. That exception is
                            // not caught here, so it leaves the whole method.
                            LastColumns.First().TryGetValue("cFilterType", out probableFilterType);
                            LastColumns.First().TryGetValue("cFullTypeName", out probableFullTypeName);

                            gridDataColumn.DataType =
                                Type.GetType(probableFullTypeName.ToString());


                            gridDataColumn.FilterType =
                                (FilterType)Enum.Parse(typeof(FilterType), probableFilterType.ToString(), true);

                            columnName = (from slRow in slds.Tables["1"].Rows.Values
                                          where slRow["sColumnId"].ToString() == columnID
                                          select slRow)
                                .First()["sColumnName"].ToString();
                        }
                        else
                        {
                            // Columns named like the metadata keys are dropped when they have no
                            // metadata row of their own, so they never reach the grid.
                            if (columnID.Equals("cFilterType") || columnID.Equals("cFullTypeName"))
                            {
                                continue;
                            }

                            // The lookup matches the column being processed by name. So when
                            // FullTypeName is set, the display name equals the column id and only
                            // the data type differs from the plain fallback.
                            SLDataColumn AColumn = slds.Tables["0"].Columns.Values.Where(x => x.ColumnName == columnID).FirstOrDefault();
                            if (AColumn != null && !String.IsNullOrEmpty(AColumn.FullTypeName))
                            {
                                gridDataColumn.DataType = Type.GetType(AColumn.FullTypeName);
                                columnName = AColumn.ColumnName;
                            }
                            else
                            {
                                columnName = columnID;
                                gridDataColumn.DataType = Type.GetType("System.String");
                            }


                            // Every column without metadata is filtered as a string, even when its
                            // data type came from FullTypeName.
                            gridDataColumn.FilterType =
                                FilterType.String;
                        }

                        gridDataColumn.ActualName = columnName;
                        gridDataColumn.ModifiedName = CommonMethods.CreateModifiedName(CommonMethods.RemoveSpecialChars(columnID));
                        gridDataTable.lstGridDataColumns.Add(gridDataColumn);
                    }
                }

                // Each row gets fresh per-row values. So a locator or date that was replaced while
                // converting one row never carries over to the next row.
                if (slds.Tables["0"].Rows != null)
                {
                    foreach (Dictionary<string, object> row in slds.Tables["0"].Rows.Values)
                    {
                        //Initialize at the beginning of evry row
                        GridDataRow gridDataRow = new GridDataRow();

                        // Key "1" wins over "nSegmentId". When the text is not a number, TryParse
                        // leaves the segment id at 0.
                        int iSegmentId = 0;
                        if (row.ContainsKey("1"))
                            Int32.TryParse(row["1"].ToString(), out iSegmentId);
                        else if (row.ContainsKey("nSegmentId"))
                            Int32.TryParse(row["nSegmentId"].ToString(), out iSegmentId);

                        // Value Date
                        string strValDate = string.Empty;
                        if (row.ContainsKey("43"))
                            strValDate = row["43"].ToString();

                        string sExchangeID = string.Empty;
                        double dPriceNum = 0;
                        double dPriceDen = 0;

                        // Stays 1 when the row has no "11" key.
                        int iPriceMULT = 1;

                        // These reads sit outside the per-cell try. A value in "11", "12" or "14"
                        // that Convert.ToInt32 cannot parse, such as "2.5", makes the whole method
                        // throw.
                        if (row.ContainsKey("16"))
                        {
                            sExchangeID = row["16"].ToString();
                        }
                        if (row.ContainsKey("11"))
                        {
                            iPriceMULT = Convert.ToInt32(row["11"].ToString());
                        }
                        if (row.ContainsKey("12"))
                        {
                            dPriceNum = Convert.ToInt32(row["12"].ToString());
                        }
                        if (row.ContainsKey("14"))
                        {
                            dPriceDen = Convert.ToInt32(row["14"].ToString());
                        }

                        string sPriceNum = string.Empty;
                        if (row.ContainsKey("nPriceNum"))
                        {
                            sPriceNum = row["nPriceNum"].ToString();
                        }

                        string sPriceDen = string.Empty;
                        if (row.ContainsKey("nPriceDen"))
                        {
                            sPriceDen = row["nPriceDen"].ToString();
                        }

                        String sDecimalLocator = String.Empty;
                        string strPriceDecLoc_Bulk = string.Empty;
                        string strNetPriceDecLoc_Bulk = string.Empty;
                        string strIntPrice = string.Empty;
                        string strIntNetPrice = string.Empty;
                        string strPriceDecLoc_Combined = string.Empty;
                        string strIntPriceDecLoc_Combined = string.Empty;

                        // The first of these three keys found in the row supplies the starting
                        // decimal locator.
                        if (row.ContainsKey("nDecimalLocator"))
                        {
                            sDecimalLocator = row["nDecimalLocator"].ToString();
                        }
                        else if (row.ContainsKey("DecimalLocator"))
                        {
                            sDecimalLocator = row["DecimalLocator"].ToString();
                        }
                        else if (row.ContainsKey("399"))
                        {
                            sDecimalLocator = row["399"].ToString();
                        }

                        // These values are held apart and only swapped in by the column-range
                        // checks below.
                        if (row.ContainsKey("6050"))
                            strIntNetPrice = row["6050"].ToString();
                        if (row.ContainsKey("6051"))
                            strIntPrice = row["6051"].ToString();
                        if (row.ContainsKey("6052"))
                            strIntPriceDecLoc_Combined = row["6052"].ToString();
                        if (row.ContainsKey("6004"))
                            strNetPriceDecLoc_Bulk = row["6004"].ToString();
                        if (row.ContainsKey("6016"))
                            strPriceDecLoc_Bulk = row["6016"].ToString();
                        if (row.ContainsKey("6028"))
                            strPriceDecLoc_Combined = row["6028"].ToString();

                        string sSYMBOL = string.Empty;
                        if (row.ContainsKey("513"))
                        {
                            sSYMBOL = row["513"].ToString();
                        }
                        // When a row has both keys, "6002" overrides "513".
                        if (row.ContainsKey("6002"))
                        {
                            sSYMBOL = row["6002"].ToString();
                        }

                        // The columns are walked in the order they were built above, and that
                        // order decides which locator and date each cell sees.
                        foreach (GridDataColumn gdRow in gridDataTable.lstGridDataColumns)
                        {
                            try
                            {
                                int ID = 0;
                                string sColumnID = string.Empty;
                                // A numeric id such as "6005" sets ID and leaves sColumnID empty.
                                // A name such as "sSymbol" leaves ID at 0 and sets sColumnID, so
                                // it never falls in the ranges below.
                                bool IsNumeric = Int32.TryParse(gdRow.ID, out ID);
                                if (!IsNumeric)
                                    sColumnID = gdRow.ID.ToString();

                                // A column missing from this row throws KeyNotFoundException here.
                                // The catch then leaves that cell unset, and the rest of the row
                                // is still filled.
                                Object value = row[gdRow.ID];

                                // These assignments overwrite the row's date and locator and are
                                // not reset per column. If "6004" is "2" and "6050" is "100",
                                // column 6005 passes "2" and "100", and so does any later column
                                // in the same row outside these ranges.
                                if (ID >= 6003 && ID <= 6014)
                                {
                                    strValDate = strNetPriceDecLoc_Bulk;
                                    sDecimalLocator = strIntNetPrice;
                                }
                                else if (ID >= 6015 && ID <= 6026)
                                {
                                    strValDate = strPriceDecLoc_Bulk;
                                    sDecimalLocator = strIntPrice;
                                }
                                else if (ID >= 6027 && ID <= 6038)
                                {
                                    strValDate = strPriceDecLoc_Combined;
                                    sDecimalLocator = strIntPriceDecLoc_Combined;
                                }

                                // Stored under ModifiedName, not the raw id. If GetConvertedObject
                                // or ChangeType fails, the exception is swallowed and that key is
                                // simply missing from the row.
                                gridDataRow[gdRow.ModifiedName] = Convert.ChangeType(

                                    TradingMethods.GetConvertedObject(IsNumeric,
                                        ToBeDividedByDecimalLocator,    // ConvertPrice?                                        
                                        ID, // Column ID
                                        sColumnID,
                                        strValDate,
                                        iSegmentId, // SegmentID
                                        value,
                                        sExchangeID,    // ExchangeID
                                        sPriceNum, // PR
                                        sPriceDen, // PR
                                        sSYMBOL,
                                        sDecimalLocator,    // Tricky loop - DecimalLocator will get assigned from this row value and will get used for rest of the columns
                                        iPriceMULT, // Price Mult
                                        dPriceNum,  // Price Num
                                        dPriceDen   // Price Den
                                        ), gdRow.DataType, null);
                            }
                            catch (Exception ex)
                            {
                                // should not stop here
                            }
                        }
                        gridDataTable.lstGridDataRows.Add(gridDataRow);
                    }
                }

                // Every row of table "0" is added, even one whose cells all failed to convert.
                return gridDataTable;
            }
            else
                return null;
        }

        #region ...Scrip List...
        /// <summary>
        /// function to call api to get scrip details
        /// </summary>
        /// <param name="strMktSegId">Market Segment String with '|' saperator eg. value1|value2</param>
        public void GetScrips(string strMktSegId)
        {
            // Each call uses a new client with one handler attached, so handlers never pile up on
            // a shared client.
            TradingWCFClient client = new TradingWCFClient();
            client.LoadScripsCompleted += new EventHandler<TradingWCF.LoadScripsCompletedEventArgs>(client_LoadScripsCompleted);
            // The request joins the user's SITemplateId and the caller's segment string with '|',
            // for example SITemplateId 7 and "1|2" give "7|1|2".
            client.LoadScripsAsync(User.SITemplateId + "|" + strMktSegId, User.OCToken, User.OCTransactionId);
        }

        void client_LoadScripsCompleted(object sender, TradingWCF.LoadScripsCompletedEventArgs e)
        {
            try
            {
                // The session is validated only when the call reported no error.
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);

                // Subscribers are called only on a true ResponseStatus. Any exception thrown here,
                // including one from reading Result, is logged and not rethrown, so subscribers
                // are then not called.
                if (e.Result.ResponseStatus == true)
                {
                    string rsp = e.Result.ResponseString;

                    if (getScripsCompleted != null)
                    {
                        getScripsCompleted(rsp);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "client_LoadScripsCompleted", ex);
            }
        }
        #endregion

        #region ...Scrip decimal locator...
        /// <summary>
        /// function to call api to get scrip decimal locator details
        /// </summary>
        /// <param name="sbFinalRequest">Request string sent to the service</param>
        public void LoadScripDecimalLocatorAsync(string sbFinalRequest)
        {
            TradingWCFClient client = new TradingWCFClient();
            client.GetScripDecimalLocatorCompleted += new EventHandler<TradingWCF.GetScripDecimalLocatorCompletedEventArgs>(client_GetScripDecimalLocatorCompleted);
            // The request string is sent as given, without encryption, unlike the portfolio
            // requests.
            client.GetScripDecimalLocatorAsync(sbFinalRequest, User.OCToken, User.OCTransactionId);
        }

        void client_GetScripDecimalLocatorCompleted(object sender, TradingWCF.GetScripDecimalLocatorCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null) CommonMethods.ValidateSession(e.Result);

                // On a false status nothing is raised, so subscribers get no callback at all.
                if (e.Result.ResponseStatus == true)
                {
                    string rsp = e.Result.ResponseString;

                    if (getScripDecimalLocatorCompleted != null)
                    {
                        getScripDecimalLocatorCompleted(rsp);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "client_GetScripDecimalLocatorCompleted", ex);
            }
        }
        #endregion Scrip list
        #region Holding Portfolio Report

        public void GetHoldingPortfolio()
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                // The pipe-separated request from CreateMyPortfolioRequest is encrypted before
                // sending.
                string strMyPortfolioRequest = TradingMethods.Encrypt(CreateMyPortfolioRequest());
                objWCFClient.GetHoldingPortfolioCompleted += new EventHandler<TradingWCF.GetHoldingPortfolioCompletedEventArgs>(objWCFClient_GetHoldingPortfolioCompleted);
                objWCFClient.GetHoldingPortfolioAsync(strMyPortfolioRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetHoldingPortfolio", ex);
            }
        }

        /// <summary>
        /// The reply is handed to a new BackgroundWorker, so deserialization and grid building run
        /// off the thread that received the reply.
        /// </summary>
        void objWCFClient_GetHoldingPortfolioCompleted(object sender, TradingWCF.GetHoldingPortfolioCompletedEventArgs e)
        {
            BackgroundWorker bgwHoldingPortfolio = new BackgroundWorker();
            bgwHoldingPortfolio.DoWork += new DoWorkEventHandler(bgwHoldingPortfolio_DoWork);
            bgwHoldingPortfolio.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwHoldingPortfolio_RunWorkerCompleted);
            bgwHoldingPortfolio.RunWorkerAsync(e);
        }

        private void bgwHoldingPortfolio_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                TradingWCF.GetHoldingPortfolioCompletedEventArgs objGetHoldingPortfolioCompletedEventArgs = e.Argument as TradingWCF.GetHoldingPortfolioCompletedEventArgs;
                if (objGetHoldingPortfolioCompletedEventArgs.Error == null) CommonMethods.ValidateSession(objGetHoldingPortfolioCompletedEventArgs.Result);

                // The data is replaced only on a clean, successful reply. Otherwise
                // rptMyPortfolioArgs keeps whatever an earlier portfolio call left in it.
                if (objGetHoldingPortfolioCompletedEventArgs.Error == null && objGetHoldingPortfolioCompletedEventArgs.Result != null && objGetHoldingPortfolioCompletedEventArgs.Result.ResponseStatus)
                {
                    SLDataSet replyDataSet = DeserializeResponse(objGetHoldingPortfolioCompletedEventArgs.Result.ByteData);
                    // This uses GridDataTable.GenerateGridDataTable, not
                    // GenerateFormattedGridDataSet above, with false passed as its second
                    // argument.
                    ReportsDataTable = GridDataTable.GenerateGridDataTable(replyDataSet, false);

                    // The rows are exposed under the "TBData" key, and the columns are stored next
                    // to them for binding.
                    rptMyPortfolioArgs.BindableDataSources["TBData"] = ReportsDataTable.lstGridDataRows.ToDataSource();
                    rptMyPortfolioArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwHoldingPortfolio_DoWork", ex);
            }
        }

        /// <summary>
        /// Raised after DoWork however it ended, including after a failure it logged, so
        /// subscribers must not assume fresh data.
        /// </summary>
        private void bgwHoldingPortfolio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (getHoldingPortfolioCompleted != null)
                getHoldingPortfolioCompleted(this, rptMyPortfolioArgs);
        }
        #endregion
        #region Today's Portfolio Report

        /// <summary>
        /// Same request as the holding report, sent to the today's-portfolio service call.
        /// </summary>
        public void GetTodayPortfolio()
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strMyPortfolioRequest = TradingMethods.Encrypt(CreateMyPortfolioRequest());
                objWCFClient.GetTodaysPortfolioCompleted += new EventHandler<TradingWCF.GetTodaysPortfolioCompletedEventArgs>(objWCFClient_GetTodaysPortfolioCompleted);
                objWCFClient.GetTodaysPortfolioAsync(strMyPortfolioRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetHoldingPortfolio", ex);
            }
        }

        /// <summary>
        /// Hands the reply to a new BackgroundWorker, as the holding report does.
        /// </summary>
        void objWCFClient_GetTodaysPortfolioCompleted(object sender, TradingWCF.GetTodaysPortfolioCompletedEventArgs e)
        {
            BackgroundWorker bgwTodayPortfolio = new BackgroundWorker();
            bgwTodayPortfolio.DoWork += new DoWorkEventHandler(bgwTodayPortfolio_DoWork);
            bgwTodayPortfolio.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwTodayPortfolio_RunWorkerCompleted);
            bgwTodayPortfolio.RunWorkerAsync(e);
        }

        /// <summary>
        /// Fills the same ReportsDataTable and rptMyPortfolioArgs as the holding report, so
        /// whichever reply finishes last wins.
        /// </summary>
        private void bgwTodayPortfolio_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                TradingWCF.GetTodaysPortfolioCompletedEventArgs objGetHoldingPortfolioCompletedEventArgs = e.Argument as TradingWCF.GetTodaysPortfolioCompletedEventArgs;
                if (objGetHoldingPortfolioCompletedEventArgs.Error == null) CommonMethods.ValidateSession(objGetHoldingPortfolioCompletedEventArgs.Result);

                if (objGetHoldingPortfolioCompletedEventArgs.Error == null && objGetHoldingPortfolioCompletedEventArgs.Result != null && objGetHoldingPortfolioCompletedEventArgs.Result.ResponseStatus)
                {
                    SLDataSet replyDataSet = DeserializeResponse(objGetHoldingPortfolioCompletedEventArgs.Result.ByteData);
                    ReportsDataTable = GridDataTable.GenerateGridDataTable(replyDataSet, false);

                    rptMyPortfolioArgs.BindableDataSources["TBData"] = ReportsDataTable.lstGridDataRows.ToDataSource();
                    rptMyPortfolioArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwTodayPortfolio_DoWork", ex);
            }
        }

        /// <summary>
        /// Raised whether or not DoWork replaced the data.
        /// </summary>
        private void bgwTodayPortfolio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (getTodayPortfolioCompleted != null)
                getTodayPortfolioCompleted(this, rptMyPortfolioArgs);
        }
        #endregion
        #region Combined Portfolio Report

        /// <summary>
        /// Same request as the other two portfolio reports, sent to the combined-portfolio service
        /// call.
        /// </summary>
        public void GetCombinedPortfolio()
        {
            TradingWCFClient objWCFClient = new TradingWCFClient();
            try
            {
                string strMyPortfolioRequest = TradingMethods.Encrypt(CreateMyPortfolioRequest());
                objWCFClient.GetCombinedPortfolioCompleted += new EventHandler<TradingWCF.GetCombinedPortfolioCompletedEventArgs>(objWCFClient_GetCombinedPortfolioCompleted);
                objWCFClient.GetCombinedPortfolioAsync(strMyPortfolioRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetCombinedPortfolio", ex);
            }
        }

        /// <summary>
        /// Processing moves to a new BackgroundWorker, as in the other portfolio reports.
        /// </summary>
        void objWCFClient_GetCombinedPortfolioCompleted(object sender, TradingWCF.GetCombinedPortfolioCompletedEventArgs e)
        {
            BackgroundWorker bgwCombinedPortfolio = new BackgroundWorker();
            bgwCombinedPortfolio.DoWork += new DoWorkEventHandler(bgwCombinedPortfolio_DoWork);
            bgwCombinedPortfolio.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwCombinedPortfolio_RunWorkerCompleted);
            bgwCombinedPortfolio.RunWorkerAsync(e);
        }

        /// <summary>
        /// Writes to the same shared ReportsDataTable and rptMyPortfolioArgs as the holding and
        /// today's reports.
        /// </summary>
        private void bgwCombinedPortfolio_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                TradingWCF.GetCombinedPortfolioCompletedEventArgs objGetCombinedPortfolioCompletedEventArgs = e.Argument as TradingWCF.GetCombinedPortfolioCompletedEventArgs;
                if (objGetCombinedPortfolioCompletedEventArgs.Error == null) CommonMethods.ValidateSession(objGetCombinedPortfolioCompletedEventArgs.Result);

                if (objGetCombinedPortfolioCompletedEventArgs.Error == null && objGetCombinedPortfolioCompletedEventArgs.Result != null && objGetCombinedPortfolioCompletedEventArgs.Result.ResponseStatus)
                {
                    SLDataSet replyDataSet = DeserializeResponse(objGetCombinedPortfolioCompletedEventArgs.Result.ByteData);
                    ReportsDataTable = GridDataTable.GenerateGridDataTable(replyDataSet, false);

                    rptMyPortfolioArgs.BindableDataSources["TBData"] = ReportsDataTable.lstGridDataRows.ToDataSource();
                    rptMyPortfolioArgs.BindableDataColumns = ReportsDataTable.lstGridDataColumns;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "bgwCombinedPortfolio_DoWork", ex);
            }
        }

        /// <summary>
        /// Raised even when DoWork logged a failure and left the earlier data in place.
        /// </summary>
        private void bgwCombinedPortfolio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (getCombinedPortfolioCompleted != null)
                getCombinedPortfolioCompleted(this, rptMyPortfolioArgs);
        }

        /// <summary>
        /// Builds tag=value pairs joined by '|' with no trailing separator. With UserId 5 the
        /// string starts "67=5|396=" followed by GroupId.
        /// </summary>
        public string CreateMyPortfolioRequest()
        {
            StringBuilder sbReq = new StringBuilder();
            try
            {
                sbReq.Append(67 + "=" + User.UserId);
                sbReq.Append("|");
                sbReq.Append(396 + "=" + User.GroupId);
                sbReq.Append("|");
                sbReq.Append(5004 + "=" + User.GroupCode);
                sbReq.Append("|");
                sbReq.Append(397 + "=" + User.UserCode);
                sbReq.Append("|");
                sbReq.Append(5016 + "=" + User.ManagerVersion);
                sbReq.Append("|");
                sbReq.Append(5015 + "=" + User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateMyPortfolioRequest", ex);
            }
            // If an exception is logged part way through, the pairs appended so far are still
            // returned.
            return sbReq.ToString();

        }

        #endregion
        #endregion ...Public Functions...

        #region Delegates
        /// <summary>
        /// Handlers receive the service's response string without any parsing.
        /// </summary>
        public delegate void GetScripsEvent(string strResponse);
        public delegate void GetScripDecimalLocatorEvent(string strResponse);
        #endregion
    }
}
