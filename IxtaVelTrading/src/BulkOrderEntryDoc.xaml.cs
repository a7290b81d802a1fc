/*
 * Moves orders between the basket and CSV files. Export writes every basket order, or the rejected
 * import rows with an Error column, all in the same 20-column layout. Import skips the header,
 * maps each line into a `BL.BulkOrderEntry`, runs `VerifyFields`, looks up the scrip to get token,
 * tick, lot and decimal locator, and calls `validate`. Its callback sends the order request, whose
 * callback adds the order to `Items` within the limit or counts it as discarded. Rows failing at
 * any step go into one of two error collections, and the import counters are recomputed after the
 * read loop and after each callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using System.IO;
using C1.Silverlight;
using IxtaVel.Trading.BL;
using C1.Silverlight.DataGrid;

namespace IxtaVel.Trading
{
    public partial class BulkOrderEntry : FTUserControl
    {
        #region Export and Import Buttons

        /// <summary>
        /// Writes every basket order, selected or not, after the header. Cancelling the dialog does
        /// nothing. Any exception is shown in an Export Failed message.
        /// </summary>
        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dlg.ShowDialog() == true)
                {
                    using (var fileStream = dlg.OpenFile())
                    {
                        if (fileStream.CanWrite)
                        {
                            using (var textWriter = new StreamWriter(fileStream))
                            {
                                textWriter.Write(GetCSVData(Items.Select(a => a.Order)));
                                textWriter.Close();
                            }
                        }
                        fileStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                FTSLMessageBox.Show(ex.Message, "Export Failed", C1MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// The column order matches the indexes `buttonImport_Click` reads, so an exported file can
        /// be imported again; with `IsErrorData` an extra Error column is added, which import
        /// ignores. NaN numbers become empty cells. Days is written only for GTD or GTT, since
        /// import recomputes GTW and GTM and reads nothing useful otherwise. Private is written
        /// only for the two exchanges named in the test. The Error cell holds the first message for
        /// the first field in error, or the "OrderEntry" errors when no field is listed.
        /// </summary>
        string GetCSVData(IEnumerable<Order> Orders, bool IsErrorData = false)
        {
            string separator = ",";
            string strErrorHeader = IsErrorData ? ",Error" : "";
            string strHeader = "MarketSegment,InstrumentName,Symbol,Series,ExpiryDate,StrikePrice,OptionType,ProductType,BuySell,OrderType,TotalQuantity,Price,DisclosedQuantity,TriggerPrice,Validity,Days/Time,FillType,Private,OFSMargin,OEType" + strErrorHeader;
            return strHeader + Environment.NewLine + string.Join(Environment.NewLine, Orders.Select(a =>
              {
                  Order order = a;
                  string error = IsErrorData ? (order.GetErrors(order.GetErrorFieldList("OrderEntry").FirstOrDefault() ?? "OrderEntry") as IEnumerable<string>).FirstOrDefault() : "";
                  return order.Exchange + separator +
                      order.Instrument + separator +
                      order.Symbol + separator +
                      order.Series + separator +
                      order.ExpiryDate + separator +
                      order.StrikePrice + separator +
                      order.OptionType + separator +
                      order.ProductType + separator +
                      order.OrderSide + separator +
                      order.OrderType + separator +
                      (double.IsNaN(order.Quantity) ? "" : order.Quantity.ToString()) + separator + 
                      (double.IsNaN(order.Price) ? "" : order.Price.ToString()) + separator +
                      (double.IsNaN(order.DiscQty) ? "" : order.DiscQty.ToString()) + separator +
                      (double.IsNaN(order.TriggerPrice) ? "" : order.TriggerPrice.ToString()) + separator +
                      order.Validity + separator +
                      ((order.Validity == "GTD" || order.Validity == "GTT") ? order.Days : string.Empty) + separator +
                      order.FillType + separator +
                      ((order.Exchange == "DFM" || order.Exchange == "ADX") ? order.IsPrivateOrder.ToString() : "") + separator +
                      order.OFSMargin + separator +
                      order.OrderPanelType + separator +           
                      error;
              }));
        }

        /// <summary>
        /// Same layout for import rows that were rejected. These hold the raw strings read from the
        /// file, so values are written back as read, including Days for every validity.
        /// </summary>
        string GetCSVData(IEnumerable<IxtaVel.Trading.BL.BulkOrderEntry> Orders, bool IsErrorData = false)
        {
            string separator = ",";
            string strErrorHeader = IsErrorData ? ",Error" : "";
            string strHeader = "MarketSegment,InstrumentName,Symbol,Series,ExpiryDate,StrikePrice,OptionType,ProductType,BuySell,OrderType,TotalQuantity,Price,DisclosedQuantity,TriggerPrice,Validity,Days/Time,FillType,Private,OFSMargin,OEType" + strErrorHeader;
            return strHeader + Environment.NewLine + string.Join(Environment.NewLine, Orders.Select(a =>
              {
                  IxtaVel.Trading.BL.BulkOrderEntry order = a;
                  string error = IsErrorData ? (order.GetErrors(order.GetErrorFieldList("OrderEntry").FirstOrDefault() ?? "OrderEntry") as IEnumerable<string>).FirstOrDefault() : "";
                  return order.MktSegmentID + separator +
                      order.Instrument + separator +
                      order.Symbol + separator +
                      order.Series + separator +
                      order.ExpiryDate + separator +

                      (order.StrikePrice) + separator +
                      order.OptionType + separator +
                      order.Product + separator +
                      order.BuySell + separator +
                      order.OrderType + separator +
                      (order.TotalQty) + separator +
                      (order.Price) + separator +
                      (order.DisclosedQty) + separator +
                      (order.TriggerPrice) + separator +
                      order.Validity + separator +
                      (order.Days) + separator +
                      order.FillType + separator +
                      ((order.MktSegmentID == "DFM" || order.MktSegmentID == "ADX") ? order.IsPrivateOrder.ToString() : "") + separator +
                      order.OFSMargin + separator +
                      order.OrderPanelType + separator +
                      error;
              }));
        }

        /// <summary>
        /// Stops listening for submit results, shows progress and opens the file dialog; an
        /// exception from the dialog itself is caught at that step. After a confirmed choice, the
        /// import counters and both error collections are reset, while rows already in `Items` stay
        /// and count against the limit. Progress is hidden on every exit path.
        /// </summary>
        private void buttonImport_Click(object sender, RoutedEventArgs e)
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<OrderEntryRequest>(this, HandleOrderEntryRequest);
            try
            {
                bool? ForImport = true;
                discardedaslimitexceeded = 0;
                string line = string.Empty;
                string[] values = null;
                bool isFirst = true;
                this.progressBarMW.Show();
                try
                {
                    ForImport = opendlg.ShowDialog();

                }
                catch (Exception ex)
                {
                }
                buttonExportErrors.Visibility = Visibility.Collapsed;
                if (ForImport == true)
                {
                    importedOrders = 0;
                    OrdersWithErrors.Clear();
                    OrdersWithErrorsInOrderEntry.Clear();
                    tboxentriesremaining.Text = (ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID - Items.Count).ToString();
                    using (StreamReader r = opendlg.File.OpenText())
                    {
                        while ((line = r.ReadLine()) != null)
                        {
                            // The first line is the header and is always skipped.
                            if (isFirst)
                            {
                                isFirst = false;
                                continue;
                            }
                            if (line.Length > 0)
                            {
                                // Values are split on every comma with no quoting. A line with
                                // fewer than 20 fields throws, and the outer catch ends the whole
                                // import with the generic failure message.
                                values = line.Split(','); //Data is seperated with ','

                                IxtaVel.Trading.BL.BulkOrderEntry orderdetails = new IxtaVel.Trading.BL.BulkOrderEntry();
                                orderdetails.MktSegmentID = values[0];
                                orderdetails.Instrument = values[1].ToUpper();
                                orderdetails.Symbol = values[2].ToUpper();
                                orderdetails.Series = values[3].ToUpper();
                                orderdetails.ExpiryDate = values[4];
                                if (orderdetails.ExpiryDate.Length > 0)
                                {
                                    // Expiry text is upper-cased with dashes removed, so "ab-cd"
                                    // becomes "ABCD".
                                    orderdetails.ExpiryDate = orderdetails.ExpiryDate.ToUpper().Replace("-", "");
                                }

                                orderdetails.StrikePrice = values[5];
                                orderdetails.OptionType = values[6].ToUpper();
                                orderdetails.Product = values[7].ToUpper();
                                orderdetails.BuySell = values[8].ToUpper();
                                orderdetails.OrderType = values[9].ToUpper();
                                orderdetails.TotalQty = values[10];
                                orderdetails.Price = values[11];
                                orderdetails.DisclosedQty = values[12];
                                orderdetails.TriggerPrice = values[13];
                                orderdetails.Validity = values[14].ToUpper();
                                // GTW counts the days up to the next Thursday from the local
                                // clock: Monday gives 4 - 1 = 3, Friday gives 4 - 5 = -1, then +7
                                // = 6, and Thursday gives 0. The Days column is ignored for GTW
                                // and GTM.
                                if (orderdetails.Validity == "GTW")
                                {
                                    int iTemp = Convert.ToInt32(DayOfWeek.Thursday - DateTime.Now.DayOfWeek);
                                    if (iTemp < 0) iTemp += 7;
                                    orderdetails.Days = iTemp.ToString();
                                }
                                else if (orderdetails.Validity == "GTM")
                                {
                                    // GTM counts the days left in the current month, for example
                                    // 30 - 12 = 18 on the 12th of a 30-day month.
                                    int iTemp = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) - DateTime.Now.Day;
                                    orderdetails.Days = iTemp.ToString();
                                }
                                else
                                {
                                    orderdetails.Days = values[15].ToUpper();
                                }
                                orderdetails.FillType = values[16].ToString();
                                // An empty cell leaves privacy unset (null). Other text must parse
                                // with `Convert.ToBoolean`, for example "True" or "false";
                                // anything else throws and ends the import.
                                if (string.IsNullOrEmpty(values[17].ToString()))
                                    orderdetails.IsPrivateOrder = null;
                                else
                                    orderdetails.IsPrivateOrder = Convert.ToBoolean(values[17]);
                                orderdetails.OFSMargin = values[18].ToUpper();
                                orderdetails.OrderPanelType = values[19].ToUpper();
                                orderdetails.VerifyFields();
                                if (orderdetails.HasErrors)
                                {
                                    buttonExportErrors.Visibility = Visibility.Visible;
                                    OrdersWithErrors.Add(orderdetails);
                                }
                                else
                                {
                                    // The row is turned into an `Order` so the scrip lookup can
                                    // use its instrument, series, expiry and strike. Only the
                                    // first match is used.
                                    var order = orderdetails.CreateOrder();
                                    var text = BuildList(orderdetails.Symbol, order).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        string[] scripinfoarray = text.Split("|".ToCharArray());
                                        // The lookup result is "token|tick|lot|decimal", with
                                        // three more fields for segment 536870912. A decimal
                                        // locator that is empty or "0" becomes "100".
                                        orderdetails.DecimalLocator = scripinfoarray[3];
                                        if (orderdetails.DecimalLocator.Length == 0 || orderdetails.DecimalLocator == "0")
                                            orderdetails.DecimalLocator = "100";

                                        order.TokenNo = scripinfoarray[0];
                                        order.PriceTick = scripinfoarray[1];
                                        order.MarketLot = scripinfoarray[2];

                                        order.DecimalLocator = Convert.ToInt32(orderdetails.DecimalLocator);
                                        // For the exchange named in the test, the fifth and sixth
                                        // result fields are divided by 100 into `FloorPrice` and
                                        // `CapPrice` (for example 12550 becomes 125.5). A cut-off
                                        // flag of 1 with a zero price marks the order as a cut-off
                                        // order.
                                        if (orderdetails.MktSegmentID == "NSE-OTS")
                                        {
                                            order.FloorPrice = Convert.ToDouble(scripinfoarray[4]) / 100.0;
                                            order.CapPrice = Convert.ToDouble(scripinfoarray[5]) / 100.0;
                                            order.IsCutOffAllowed = Convert.ToInt32(scripinfoarray[6]);
                                            if (order.IsCutOffAllowed == 1 && order.Price == 0)
                                            {
                                                order.IsNSEOTSCutOff = true;
                                            }
                                        }
                                        
                                        // Verification reports back through
                                        // `order_evVerifyOrderRequest`. The totals written after
                                        // the loop are written again in `order_evOrderRequest`, so
                                        // orders completing later are still counted.
                                        orderdetails.evVerifyOrderRequest += new IxtaVel.Trading.BL.BulkOrderEntry.VerifyOrderRequest(order_evVerifyOrderRequest);
                                        orderdetails.validate(order);
                                    }
                                    else
                                    {
                                        // scrip not found: record the row as an error
                                        orderdetails.AddNoRecordsFoundError();
                                        buttonExportErrors.Visibility = Visibility.Visible;
                                        OrdersWithErrors.Add(orderdetails);
                                    }


                                }
                            }
                        }
                        r.Close();
                        stackPanelImportStatus.Visibility = Visibility.Visible;
                        stackPanelOrderStatus.Visibility = Visibility.Collapsed;
                        // Example: 10 data lines with 2 verification errors, 1 order error, 6
                        // added and 1 over the limit show a total of 10, 6 successful, 3 failed
                        // and 1 discarded.
                        tboxtotalcount.Text = (OrdersWithErrors.Count + OrdersWithErrorsInOrderEntry.Count + importedOrders + discardedaslimitexceeded).ToString();
                        tboxsuccesfulordercount.Text = importedOrders.ToString();
                        tboxfailureordercount.Text = (OrdersWithErrors.Count + OrdersWithErrorsInOrderEntry.Count).ToString();
                        tboxdiscardlimitexceed.Text = discardedaslimitexceeded.ToString();
                        progressBarMW.Hide();
                    }

                }
                else
                {
                    progressBarMW.Hide();
                }
            }
            catch (Exception ex)
            {
                // A file-in-use error is shown with its own text. A dialog that was not
                // user-initiated only hides the progress bar. Any other failure shows the
                // configured import-failed message.
                if (ex.Message.Contains("The process cannot access the file"))
                    FTSLMessageBox.Show(ex.Message, "Import Failed", C1MessageBoxButton.OK);
                else
                {
                    if (ex.Message.Contains("Dialogs must be user-initiated."))
                    {
                        progressBarMW.Hide();
                        return;
                    }
                    else
                        FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL265"], ConfigManager.dMsgMaster["NNSL266"], C1MessageBoxButton.OK);
                }
                progressBarMW.Hide();
            }
        }

        /// <summary>
        /// Detaches itself so each row is handled once. A row that still has errors is stored for
        /// error export; otherwise its order request is sent and finishes in
        /// `order_evOrderRequest`.
        /// </summary>
        void order_evVerifyOrderRequest(IxtaVel.Trading.BL.BulkOrderEntry order, Order validOrder)
        {
            order.evVerifyOrderRequest -= new IxtaVel.Trading.BL.BulkOrderEntry.VerifyOrderRequest(order_evVerifyOrderRequest);
            if (order.HasErrors)
            {
                buttonExportErrors.Visibility = Visibility.Visible;
                OrdersWithErrors.Add(order);
            }
            else
            {
                validOrder.evOrderRequest += new Order.OrderRequest(order_evOrderRequest);
                validOrder.SendOrderRequest();
            }
        }

        /// <summary>
        /// Applies the same price and `OFSMargin` normalisation as a manual add, then checks for
        /// errors. Valid orders are appended unselected while under the limit and otherwise counted
        /// as discarded. All four import counters are rewritten after every order.
        /// </summary>
        void order_evOrderRequest(Order checkedorder)
        {
            checkedorder.evOrderRequest -= new Order.OrderRequest(order_evOrderRequest);
            try
            {
                if (double.IsNaN(checkedorder.Price))
                    checkedorder.Price = 0;
                if (!(User.OdinCategory == 5))
                {
                    checkedorder.OFSMargin = "";
                }
                else
                {
                    if (checkedorder.Exchange != "NSE-OTS")
                        checkedorder.OFSMargin = "";
                }
                if (checkedorder.HasErrors)
                {
                    buttonExportErrors.Visibility = Visibility.Visible;
                    OrdersWithErrorsInOrderEntry.Add(checkedorder);
                }
                else
                {

                    // Example with a limit of 50 and 48 rows already in the basket: the next two
                    // orders are added and any later ones increase `discardedaslimitexceeded`.
                    if (Items.Count < ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID)
                    {
                        Items.Add(new ScripItem() { Order = checkedorder, IsSelected = false });
                        importedOrders++;
                        tboxentriesremaining.Text = (ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID - Items.Count()).ToString();
                    }
                    else
                    {
                        discardedaslimitexceeded++;
                    }
                }
                tboxtotalcount.Text = (OrdersWithErrors.Count + OrdersWithErrorsInOrderEntry.Count + importedOrders + discardedaslimitexceeded).ToString();
                tboxfailureordercount.Text = (OrdersWithErrors.Count + OrdersWithErrorsInOrderEntry.Count).ToString();
                tboxsuccesfulordercount.Text = importedOrders.ToString();
                tboxdiscardlimitexceed.Text = discardedaslimitexceeded.ToString();
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "objOE_evOrderRequest", ex);
            }
        }
        /// <summary>
        /// Finds scrips for an imported order and returns "token|tick|lot|decimal" for each. Row
        /// fields are 0 token, 1 symbol, 2 option type, 3 strike, 4 expiry, 5 series, 6 instrument,
        /// 7 name, 8 lot, 9 tick and 10 decimal locator. The branch depends on instrument, exchange
        /// or segment id, and every branch requires a symbol prefix match. An empty symbol returns
        /// an empty list, which the caller records as a row with no matching scrip.
        /// </summary>
        private List<string> BuildList(string text, Order objScripInfo)
        {
            List<string> strContain = new List<string>();

            if (text.Length > 0)
            {
                // Equities, auction and commodity instruments match on instrument, where an empty
                // row instrument passes. Equities must also match the series.
                if ((objScripInfo.Instrument == "EQUITIES" || objScripInfo.Exchange == "NSEL" || objScripInfo.Instrument == "AUCBI" || objScripInfo.Instrument == "AUCSO" || objScripInfo.Instrument == "AUCTBI" || objScripInfo.Instrument == "AUCTSO" || objScripInfo.Instrument == "COMDTY") && objScripInfo.MapMktSegID != 536870912)
                {
                    var qrySymbols = from scripdetail in objScripInfo.ScripList
                                     let scriparr = scripdetail.Split('|')
                                     select new ScripDetails()
                                     {
                                         Symbol = scriparr[1],
                                         SecurityName = scriparr[7].Trim(),
                                         InstrumentName = scriparr[6].Trim(),
                                         ExpiryDate = scriparr[4].Trim(),
                                         StrikePrice = scriparr[3].Trim(),
                                         OptionType = scriparr[2].Trim(),
                                         TokenNo = scriparr[0].Trim(),
                                         PriceTick = scriparr[9].Trim(),
                                         MarketLot = scriparr[8].Trim(),
                                         Series = scriparr[5].Trim(),
                                         DecimalLocator = scriparr[10].Trim()
                                     } into tblSymbols
                                     where (((tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : objScripInfo.Instrument) && (tblSymbols.Series == objScripInfo.Series || objScripInfo.Instrument !="EQUITIES"))))
                                     select tblSymbols.TokenNo + "|" + tblSymbols.PriceTick + "|" + tblSymbols.MarketLot + "|" + tblSymbols.DecimalLocator;

                    strContain.AddRange(qrySymbols.Distinct().Take(_maxItems).ToList());
                }
                else if (objScripInfo.MapMktSegID == 536870912)
                {
                    // Segment 536870912 also returns fields 23, 24 and 25. Here the row instrument
                    // must be empty for equities and equal to the order's instrument otherwise.
                    var qrySymbols = from scripdetail in objScripInfo.ScripList
                                     let scriparr = scripdetail.Split('|')
                                     select new ScripDetails()
                                     {
                                         Symbol = scriparr[1],
                                         SecurityName = scriparr[7].Trim(),
                                         InstrumentName = scriparr[6].Trim(),
                                         ExpiryDate = scriparr[4].Trim(),
                                         StrikePrice = scriparr[3].Trim(),
                                         OptionType = scriparr[2].Trim(),
                                         TokenNo = scriparr[0].Trim(),
                                         PriceTick = scriparr[9].Trim(),
                                         MarketLot = scriparr[8].Trim(),
                                         Series = scriparr[5].Trim(),
                                         DecimalLocator = scriparr[10].Trim(),
                                         AVMBuyMargin = scriparr[23].Trim(),
                                         AVMSellMargin = scriparr[24].Trim(),
                                         CutOffAllowed = scriparr[25].Trim()
                                     } into tblSymbols
                                     where (((tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == (objScripInfo.Instrument == "EQUITIES" ? string.Empty : objScripInfo.Instrument) && (tblSymbols.Series == objScripInfo.Series || objScripInfo.Instrument != "EQUITIES"))))
                                     select tblSymbols.TokenNo + "|" + tblSymbols.PriceTick + "|" + tblSymbols.MarketLot + "|" + tblSymbols.DecimalLocator + "|" + tblSymbols.AVMBuyMargin + "|" + tblSymbols.AVMSellMargin + "|" + tblSymbols.CutOffAllowed;

                    strContain.AddRange(qrySymbols.Distinct().Take(_maxItems).ToList());
                }
                else
                {
                    if (objScripInfo.Instrument == "FUTIDX" || objScripInfo.Instrument == "FUTSTK" || objScripInfo.Instrument == "FUTIVX" || objScripInfo.Instrument == "FUTCOM" || objScripInfo.Instrument == "FUTCUR" || objScripInfo.Instrument == "FUTINT" || objScripInfo.Instrument == "FUTIRD" || objScripInfo.Instrument == "FUTIRT" || objScripInfo.Instrument == "COMCFD" || objScripInfo.Instrument == "CURCFD" || objScripInfo.Instrument == "FUTIRC" || objScripInfo.Instrument == "FUTIRF")
                    {
                        // Futures also match expiry: the row's raw expiry must equal the key in
                        // `ExpiryDatesList` whose value is the order's displayed expiry.
                        var qrySymbols = from scripdetail in objScripInfo.ScripList
                                         let scriparr = scripdetail.Split('|')
                                         select new ScripDetails()
                                         {
                                             Symbol = scriparr[1],
                                             SecurityName = scriparr[7].Trim(),
                                             InstrumentName = scriparr[6].Trim(),
                                             ExpiryDate = scriparr[4].Trim(),
                                             StrikePrice = scriparr[3].Trim(),
                                             OptionType = scriparr[2].Trim(),
                                             TokenNo = scriparr[0].Trim(),
                                             PriceTick = scriparr[9].Trim(),
                                             MarketLot = scriparr[8].Trim(),
                                             DecimalLocator = scriparr[10].Trim()
                                         } into tblSymbols
                                         where (((tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == (objScripInfo.Instrument == "EQUITIES" ? string.Empty : objScripInfo.Instrument) && tblSymbols.ExpiryDate == objScripInfo.ExpiryDatesList.Where(x => x.Value == objScripInfo.ExpiryDate).FirstOrDefault().Key)))
                                         select tblSymbols.TokenNo + "|" + tblSymbols.PriceTick + "|" + tblSymbols.MarketLot + "|" + tblSymbols.DecimalLocator;

                        strContain.AddRange(qrySymbols.Distinct().Take(_maxItems).ToList());
                    }
                    else
                    {
                        // Options match expiry as futures do, plus option type and strike. The row
                        // strike is divided by its decimal locator, or by 100 when that is not
                        // positive, before comparing. For example "1050000" with locator 100 gives
                        // 10500, which matches an order strike of "10500".
                        var qrySymbols = from scripdetail in objScripInfo.ScripList
                                         let scriparr = scripdetail.Split('|')
                                         select new ScripDetails()
                                         {
                                             Symbol = scriparr[1],
                                             SecurityName = scriparr[7].Trim(),
                                             InstrumentName = scriparr[6].Trim(),
                                             ExpiryDate = scriparr[4].Trim(),
                                             StrikePrice = scriparr[3].Trim(),
                                             OptionType = scriparr[2].Trim(),
                                             TokenNo = scriparr[0].Trim(),
                                             PriceTick = scriparr[9].Trim(),
                                             MarketLot = scriparr[8].Trim(),
                                             DecimalLocator = scriparr[10].Trim()
                                         } into tblSymbols
                                         where (((tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == (objScripInfo.Instrument == "EQUITIES" ? string.Empty : objScripInfo.Instrument) && tblSymbols.ExpiryDate == objScripInfo.ExpiryDatesList.Where(x => x.Value == objScripInfo.ExpiryDate).FirstOrDefault().Key && Convert.ToDouble(string.IsNullOrEmpty(tblSymbols.StrikePrice) ? "0" : (Convert.ToDouble(tblSymbols.StrikePrice) / (Convert.ToInt32(tblSymbols.DecimalLocator) > 0 ? Convert.ToInt32(tblSymbols.DecimalLocator) : 100)).ToString()) == Convert.ToDouble(string.IsNullOrEmpty(objScripInfo.StrikePrice) ? "0" : objScripInfo.StrikePrice) && tblSymbols.OptionType == objScripInfo.OptionType)))
                                         select tblSymbols.TokenNo + "|" + tblSymbols.PriceTick + "|" + tblSymbols.MarketLot + "|" + tblSymbols.DecimalLocator;

                        strContain.AddRange(qrySymbols.Distinct().Take(_maxItems).ToList());
                    }
                }
            }

            return strContain;
        }

        /// <summary>
        /// Writes the verification errors first, then the order-level errors. Each block has its
        /// own header row, joined by a newline only when both exist. Exceptions are shown in an
        /// Export Failed message.
        /// </summary>
        private void buttonExportErrors_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dlg.ShowDialog() == true)
                {
                    using (var fileStream = dlg.OpenFile())
                    {
                        if (fileStream.CanWrite)
                        {
                            using (var textWriter = new StreamWriter(fileStream))
                            {
                                string str = string.Empty;
                                if (OrdersWithErrors.Count > 0)
                                    str += GetCSVData(OrdersWithErrors,true);
                                if (OrdersWithErrorsInOrderEntry.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(str))
                                        str += Environment.NewLine;
                                    str += GetCSVData(OrdersWithErrorsInOrderEntry, true);
                                }
                                textWriter.Write(str);
                                textWriter.Close();
                            }
                        }
                        fileStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                FTSLMessageBox.Show(ex.Message, "Export Failed", C1MessageBoxButton.OK);
            }
        }

        #endregion

    }
}
