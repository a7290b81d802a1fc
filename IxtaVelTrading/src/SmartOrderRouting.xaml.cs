/*
 * Keeps one equity's NSE and BSE cash scrips side by side: a scrip chosen in the constructor or
 * the look-up fills its own exchange's slot, and the same security is searched for in the other
 * segment's stored scrip list. Once the control is loaded, each slot's best-five depth is asked
 * for through Messenger. Each BestFiveResponse for one of the two scrips replaces that exchange's
 * depth and LUT, and both merged grids are then rebuilt on the UI thread. Estimate walks the
 * merged opposite side to split a target between the exchanges, and Submit adds session, id and
 * scrip details before sending it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.Common;
using IxtaVelTrading;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Smart order routing of an equity traded on both NSE and BSE cash: the five best levels of
    /// both exchanges are merged into one depth per side, a target quantity (or WAP) is spread
    /// over the best levels, and the split goes out as a SmartOrderRequest through Messenger.
    /// </summary>
    public partial class SmartOrderRouting : FTUserControl
    {
        /// <summary>
        /// The number of placeholder rows the grids show before any depth arrives, matching the
        /// five levels of a best-five depth.
        /// </summary>
        private const int C_I_DEPTH_ROWS = 5;
        /// <summary>
        /// One slot per exchange. SetScrip fills them by market segment, and requests and responses
        /// are both matched against them.
        /// </summary>
        private Scrip objNSEScrip, objBSEScrip;
        /// <summary>
        /// The last BestFiveData per exchange, keyed "NSE" or "BSE". A missing key means no
        /// response has come yet for that exchange, and GetLevels then skips it.
        /// </summary>
        private readonly Dictionary<string, List<B5Data>> dcDepth = new Dictionary<string, List<B5Data>>();
        /// <summary>
        /// The last LUT string per exchange, under the same keys. Submit sends an empty string for
        /// an exchange with no entry.
        /// </summary>
        private readonly Dictionary<string, string> dcLUT = new Dictionary<string, string>();

        /// <summary>
        /// bIsDefault: the depth grids start with five placeholder rows, as the depth does.
        /// </summary>
        public SmartOrderRouting(IxtaVel.Common.Scrip objScrip, bool bIsDefault)
        {
            InitializeComponent();
            if (bIsDefault)
            {
                lstBuy.ItemsSource = PlaceholderRows();
                lstSell.ItemsSource = PlaceholderRows();
            }
            // Depth requests wait for Loaded, where the response handler is registered. SetScrip
            // checks IsLoaded, so scrips set below in the constructor are asked for only once, by
            // SendRequests(1) in the Loaded handler.
            Loaded += new RoutedEventHandler(SmartOrderRouting_Loaded);
            Unloaded += new RoutedEventHandler(SmartOrderRouting_Unloaded);
            DefaultFocusElement = numTarget;
            ctlLookup.evtAddScripHandler += new LookUp.AddScripHandler(PopulateScripDetails);
            if (objScrip != null)
            {
                PopulateCurrentScripDetails(objScrip);
                PopulateUnderlyingScripDetails(objScrip);
            }
        }

        /// <summary>A scrip picked in the look-up, shown with the same security on the other exchange.</summary>
        private void PopulateScripDetails(Scrip objScrip)
        {
            // Operation type 2 goes out for the old scrips, and both slots and caches are emptied
            // first. A response still arriving for the old tokens then finds no slot and is
            // dropped.
            StopPreviousScripRequest(objScrip);
            PopulateCurrentScripDetails(objScrip);
            PopulateUnderlyingScripDetails(objScrip);
        }

        /// <summary>The depth of the shown scrips is given up before another scrip is shown.</summary>
        public void StopPreviousScripRequest(IxtaVel.Common.Scrip objScrip)
        {
            SendRequests(2);
            objNSEScrip = objBSEScrip = null;
            dcDepth.Clear();
            dcLUT.Clear();
        }

        /// <summary>The chosen scrip, on its own exchange's side.</summary>
        public void PopulateCurrentScripDetails(IxtaVel.Common.Scrip objScrip)
        {
            try
            {
                if (objScrip == null || objScrip.ScripDet == null)
                    return;
                // The cast goes through Scrip's implicit conversion: a wrapped module scrip comes
                // back as itself, and any other is copied into a new module scrip.
                SetScrip((Scrip)objScrip);
                tbSymbol.Text = objScrip.Symbol;
                // The ISIN is what is shown as the description.
                tbScripDesc.Text = objScrip.ISIN;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SmartOrderRouting.xaml.cs", "PopulateCurrentScripDetails", ex);
            }
        }

        /// <summary>
        /// The same security on the other cash segment, found in that segment's stored scrips
        /// by ISIN, or by symbol and series when it has none.
        /// </summary>
        public void PopulateUnderlyingScripDetails(IxtaVel.Common.Scrip objScrip)
        {
            try
            {
                if (objScrip == null || objScrip.ScripDet == null)
                    return;
                // Any segment other than NSE cash maps to NSE cash, so a BSE cash scrip gets its
                // NSE twin and an NSE one gets its BSE twin.
                int iOtherSeg = objScrip.ScripDet.MktSegId == C_S_EXCHMKTSEG.NSECM_VALUE ? C_S_EXCHMKTSEG.BSECM_VALUE : C_S_EXCHMKTSEG.NSECM_VALUE;
                // The other segment's stored scrips, one pipe-separated line per scrip. If nothing
                // is stored there is no twin, and only one exchange's depth is shown.
                List<string> lstRows = ISManager<List<string>>.RetrieveScripList(ScripMaster.GetSegmentFileName(iOtherSeg.ToString()));
                if (lstRows == null)
                    return;
                // The first matching row wins. ISIN is compared when the chosen scrip has one;
                // otherwise both symbol and series must match, e.g. a scrip with empty ISIN,
                // symbol ABC and series EQ matches only rows carrying ABC and EQ.
                string[] arrRow = lstRows.Select(x => x.Split('|')).FirstOrDefault(x =>
                    !string.IsNullOrEmpty(objScrip.ISIN) ? ScripRow.Field(x, ScripRow.ISIN) == objScrip.ISIN
                    : ScripRow.Field(x, ScripRow.Symbol) == objScrip.Symbol && ScripRow.Field(x, ScripRow.Series) == objScrip.Series);
                // The row becomes a module scrip on iOtherSeg, so SetScrip puts it into the other
                // exchange's slot.
                if (arrRow != null)
                    SetScrip((Scrip)ScripRow.ToScrip(typeof(Scrip), arrRow, iOtherSeg));
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SmartOrderRouting.xaml.cs", "PopulateUnderlyingScripDetails", ex);
            }
        }

        private void SetScrip(Scrip objScrip)
        {
            // Only NSE cash goes to the NSE slot. Every other segment lands in the BSE slot,
            // replacing whatever was there.
            if (objScrip.ScripDet.MktSegId == C_S_EXCHMKTSEG.NSECM_VALUE)
                objNSEScrip = objScrip;
            else
                objBSEScrip = objScrip;
            // Before Loaded, the request is left to the Loaded handler.
            if (IsLoaded)
                SendRequest(objScrip, 1);
        }

        void SmartOrderRouting_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is registered before the requests go out, so their responses are
            // received.
            Messenger.Default.Register<BestFiveResponse>(this, ReceiveBestFiveResponse);
            SendRequests(1);
        }

        void SmartOrderRouting_Unloaded(object sender, RoutedEventArgs e)
        {
            // Type 2 goes out for both scrips before unregistering, the reverse of the order in
            // Loaded.
            SendRequests(2);
            Messenger.Default.Unregister<BestFiveResponse>(this, ReceiveBestFiveResponse);
        }

        private void SendRequests(int iOperationType)
        {
            SendRequest(objNSEScrip, iOperationType);
            SendRequest(objBSEScrip, iOperationType);
        }

        private void SendRequest(Scrip objScrip, int iOperationType)
        {
            // A scrip without a token is never requested, so an empty slot or a twin with no token
            // is skipped silently.
            if (objScrip == null || objScrip.ScripDet == null || string.IsNullOrEmpty(objScrip.ScripDet.Token))
                return;
            Messenger.Default.Send(new BestFiveRequest { Scrip = objScrip, OperationType = iOperationType });
        }

        private void ReceiveBestFiveResponse(BestFiveResponse objResp)
        {
            if (objResp == null || objResp.Scrip == null || objResp.Scrip.ScripDet == null || objResp.BestFiveData == null)
                return;
            // A response is kept only when both token and segment match one of the slots.
            // Responses for any other scrip sent through the same Messenger are dropped.
            string strExch = IsScrip(objNSEScrip, objResp.Scrip) ? "NSE" : IsScrip(objBSEScrip, objResp.Scrip) ? "BSE" : null;
            if (strExch == null)
                return;
            // The caches are written and both grids rebuilt on the UI thread, where Estimate and
            // Submit also read them from their button clicks.
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // A response replaces the exchange's whole depth, and both grids are rebuilt from
                // the latest pair.
                dcDepth[strExch] = objResp.BestFiveData;
                dcLUT[strExch] = objResp.LUT;
                lstBuy.ItemsSource = BuildDepth(true);
                lstSell.ItemsSource = BuildDepth(false);
            });
        }

        private static bool IsScrip(Scrip objScrip, Scrip objOther)
        {
            return objScrip != null && objScrip.ScripDet.Token == objOther.ScripDet.Token && objScrip.ScripDet.MktSegId == objOther.ScripDet.MktSegId;
        }

        /// <summary>
        /// The levels of both exchanges on one side, best first: bids highest first, asks lowest
        /// first, an exchange's level before the other's at the same price (NSE first).
        /// </summary>
        private List<Tuple<string, double, double>> GetLevels(bool bBids)
        {
            List<Tuple<string, double, double>> lstLevels = new List<Tuple<string, double, double>>();
            foreach (string strExch in new[] { "NSE", "BSE" })
            {
                if (!dcDepth.ContainsKey(strExch))
                    continue;
                foreach (B5Data objLevel in dcDepth[strExch])
                {
                    double dblPrice, dblQty;
                    // Levels with an unreadable, zero or negative price or quantity are left out.
                    // A blank level of a thin depth therefore adds nothing, and later divisions by
                    // cumulative quantity never see zero.
                    if (double.TryParse(bBids ? objLevel.BBid : objLevel.SAsk, out dblPrice) && double.TryParse(bBids ? objLevel.BQnty : objLevel.AskQnty, out dblQty) && dblPrice > 0 && dblQty > 0)
                        lstLevels.Add(Tuple.Create(strExch, dblPrice, dblQty));
                }
            }
            // LINQ's ordering is stable, which keeps NSE levels ahead of BSE ones at equal prices
            // because NSE is added first. For example, bids NSE 100.05x200, BSE 100.10x50 and NSE
            // 100.00x300 come out as BSE 100.10, NSE 100.05, NSE 100.00.
            return (bBids ? lstLevels.OrderByDescending(x => x.Item2) : lstLevels.OrderBy(x => x.Item2)).ToList();
        }

        private ObservableCollection<SORData> BuildDepth(bool bBids)
        {
            ObservableCollection<SORData> lstRows = new ObservableCollection<SORData>();
            double dblCumQty = 0, dblCumValue = 0;
            foreach (Tuple<string, double, double> objLevel in GetLevels(bBids))
            {
                // Each row carries running totals down to itself. With bids BSE 100.10x50 then NSE
                // 100.05x200, row one has value 5005.00 and WAP 100.10. Row two has value
                // 20010.00, cumulative quantity 250, cumulative value 25015.00 and WAP 100.06.
                double dblValue = objLevel.Item2 * objLevel.Item3;
                dblCumQty += objLevel.Item3;
                dblCumValue += dblValue;
                SORData objRow = new SORData { Exch = objLevel.Item1 };
                // NSE rows and BSE rows get different foreground brushes from the application
                // resources.
                SolidColorBrush objBrush = Application.Current.Resources[objLevel.Item1 == "NSE" ? "TxtblkFrgrnd" : "ForeOrg"] as SolidColorBrush;
                if (bBids)
                {
                    objRow.BuyPrice = objLevel.Item2.ToString("0.00");
                    objRow.BuyQuantity = objLevel.Item3.ToString();
                    objRow.BuyValue = dblValue.ToString("0.00");
                    objRow.BuyCumQty = dblCumQty.ToString();
                    objRow.BuyCumValue = dblCumValue.ToString("0.00");
                    // dblCumQty is above zero here because GetLevels drops levels without
                    // quantity.
                    objRow.BuyWap = (dblCumValue / dblCumQty).ToString("0.00");
                    objRow.BuyForeground = objBrush;
                }
                else
                {
                    objRow.SellPrice = objLevel.Item2.ToString("0.00");
                    objRow.SellQuantity = objLevel.Item3.ToString();
                    objRow.SellValue = dblValue.ToString("0.00");
                    objRow.SellCumQty = dblCumQty.ToString();
                    objRow.SellCumValue = dblCumValue.ToString("0.00");
                    objRow.SellWap = (dblCumValue / dblCumQty).ToString("0.00");
                    objRow.SellForeground = objBrush;
                }
                lstRows.Add(objRow);
            }
            return lstRows;
        }

        private static ObservableCollection<SORData> PlaceholderRows()
        {
            ObservableCollection<SORData> lstRows = new ObservableCollection<SORData>();
            // Rows with Exch "-" and no prices hold the grids until the first response replaces
            // them.
            for (int i = 0; i < C_I_DEPTH_ROWS; i++)
                lstRows.Add(new SORData { Exch = "-" });
            return lstRows;
        }

        private void btnEstimate_Click(object sender, RoutedEventArgs e)
        {
            // The result is dropped here, since Estimate fills the split text boxes itself.
            Estimate();
        }

        /// <summary>
        /// A buy takes the asks, a sell the bids, best level first: by quantity until the target
        /// is filled, by WAP while the average stays within the target. The last level taken is
        /// the order price.
        /// </summary>
        private SmartOrderRequest Estimate()
        {
            double dblTarget = numTarget.Value;
            // NaN from an empty box, or a value not above zero, stops with a message and a null
            // result. Submit treats a null result as nothing to send.
            if (double.IsNaN(dblTarget) || dblTarget <= 0)
            {
                MELBERENMessageBox.Show(rbQty.IsChecked == true ? "Enter the quantity" : "Enter the WAP", "Smart Order Routing");
                return null;
            }
            bool bBuy = rbBuy.IsChecked == true;
            bool bQty = rbQty.IsChecked == true;
            // A buy walks the asks, so GetLevels is asked for the sell side (bBids false); a sell
            // walks the bids.
            List<Tuple<string, double, double>> lstLevels = GetLevels(!bBuy);
            double dblNSEQty = 0, dblBSEQty = 0, dblNSEPrice = 0, dblBSEPrice = 0, dblCumQty = 0, dblCumValue = 0, dblLast = 0;
            foreach (Tuple<string, double, double> objLevel in lstLevels)
            {
                double dblTake;
                if (bQty)
                {
                    // Quantity mode may take part of a level. With target 300 and asks NSE
                    // 100.00x200, BSE 100.05x150, it takes 200 on NSE, then 100 of the 150 on BSE;
                    // the next level gets 0, which ends the walk.
                    dblTake = Math.Min(objLevel.Item3, dblTarget - dblCumQty);
                    if (dblTake <= 0)
                        break;
                }
                else
                {
                    // WAP mode takes whole levels only and stops at the first level whose
                    // inclusion moves the average past the target. With the same asks and target
                    // 100.02, the first level gives 100.00 and is taken. The second gives 35007.5
                    // / 350 = 100.0214 and ends the walk, so 200 are estimated.
                    double dblWap = (dblCumValue + objLevel.Item2 * objLevel.Item3) / (dblCumQty + objLevel.Item3);
                    if (bBuy ? dblWap > dblTarget : dblWap < dblTarget)
                        break;
                    dblTake = objLevel.Item3;
                }
                // For each exchange, the price kept is that of the last level taken there, its
                // worst price on that exchange.
                if (objLevel.Item1 == "NSE") { dblNSEQty += dblTake; dblNSEPrice = objLevel.Item2; }
                else { dblBSEQty += dblTake; dblBSEPrice = objLevel.Item2; }
                dblCumQty += dblTake;
                dblCumValue += dblTake * objLevel.Item2;
                // The last level taken overall becomes the order price. If no level is taken it
                // stays 0 and shows as 0.00.
                dblLast = objLevel.Item2;
            }

            SmartOrderRequest objRequest = new SmartOrderRequest();
            objRequest.orderType = bBuy ? "BUY" : "SELL";
            objRequest.isQty = bQty;
            objRequest.isWap = !bQty;
            objRequest.enteredQuantity = bQty ? dblTarget.ToString() : string.Empty;
            objRequest.enteredWAP = bQty ? string.Empty : dblTarget.ToString("0.00");
            objRequest.estQuantity = dblCumQty.ToString();
            // In the quantity example, 20000 + 10005 = 30005 over 300 shows as 100.02. If nothing
            // is taken, the price is left empty.
            objRequest.estPrice = dblCumQty > 0 ? (dblCumValue / dblCumQty).ToString("0.00") : string.Empty;
            objRequest.sOrderPrice = dblLast.ToString("0.00");
            objRequest.sNSEQty = dblNSEQty.ToString();
            objRequest.sNSEPrice = dblNSEPrice.ToString("0.00");
            objRequest.sBSEQty = dblBSEQty.ToString();
            objRequest.sBSEPrice = dblBSEPrice.ToString("0.00");
            // The depth the split was made on, as the smart order log shows it: E=exchange,
            // Q=quantity, P=price per level, levels joined by ','.
            objRequest.GDepthData = string.Join(",", lstLevels.Select(x => "E=" + x.Item1 + "$Q=" + x.Item3 + "$P=" + x.Item2.ToString("0.00")));
            // The grids' current rows, or empty collections while a grid holds some other type.
            objRequest.lstBuy = lstBuy.ItemsSource as ObservableCollection<SORData> ?? new ObservableCollection<SORData>();
            objRequest.lstSell = lstSell.ItemsSource as ObservableCollection<SORData> ?? new ObservableCollection<SORData>();

            // The text boxes are filled on every call, whether from Estimate or from Submit.
            tbNSEQty.Text = objRequest.sNSEQty;
            tbBSEQty.Text = objRequest.sBSEQty;
            tbEstQty.Text = objRequest.estQuantity;
            tbEstPrice.Text = objRequest.estPrice;
            tbOrderPrice.Text = objRequest.sOrderPrice;
            return objRequest;
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SmartOrderRequest objRequest = Estimate();
                if (objRequest == null)
                    return;
                // estQuantity is dblCumQty as text, so "0" means no level was taken: either the
                // depth is empty or even the best level breaks the WAP target.
                if (objRequest.estQuantity == "0")
                {
                    MELBERENMessageBox.Show("No depth to route the order to", "Smart Order Routing");
                    return;
                }
                objRequest.SESSION = User.OCToken;
                // The id is the user code followed by the local time to the millisecond.
                objRequest.GSORID = User.UserCode + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                objRequest.sDateTime = DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss");
                objRequest.sSORUserPreference = objRequest.isQty ? "QTY" : "WAP";
                if (objNSEScrip != null)
                {
                    objRequest.NSE_C = objNSEScrip.Symbol;
                    objRequest.NSEToken = objNSEScrip.ScripDet.Token;
                    // An exchange with no response yet sends an empty LUT.
                    objRequest.sNSELUT = dcLUT.ContainsKey("NSE") ? dcLUT["NSE"] : string.Empty;
                }
                if (objBSEScrip != null)
                {
                    objRequest.BSE_C = objBSEScrip.Symbol;
                    objRequest.BSEToken = objBSEScrip.ScripDet.Token;
                    objRequest.sBSELUT = dcLUT.ContainsKey("BSE") ? dcLUT["BSE"] : string.Empty;
                }
                // The request goes to every Messenger recipient registered for SmartOrderRequest.
                Messenger.Default.Send<SmartOrderRequest>(objRequest);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SmartOrderRouting.xaml.cs", "btnSubmit_Click", ex);
            }
        }
    }
}
