/*
 * Builds a what-if portfolio from imagined orders and works out how many shares an amount buys.
 * The exchange, instrument and product boxes are chained: picking an exchange fills the
 * instruments and selects the first, which fills the products. A scrip picked in the look-up is
 * kept in objSelectedScrip and steers those boxes. Calculate and Add both go through
 * ProcessRequest, and every portfolio change refreshes the total and the funds summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;
using IxtaVel.Trading.BL;

namespace IxtaVel.Trading
{
    /// <summary>
    /// What-if analysis: orders that are only imagined are gathered in a virtual portfolio, each
    /// at the amount it would take (quantity times price), with the portfolio's total below. An
    /// amount and a price give the quantity it buys. The scrip is chosen in the look-up, and the
    /// funds summary below shows what the portfolio would use of each exchange's funds.
    /// </summary>
    public partial class WhatIfAnalysis : FTUserControl
    {
        private VirtualPortfolio objPortfolio = new VirtualPortfolio();
        private Scrip objSelectedScrip = null;

        /// <summary>
        /// The selection handlers are attached before the first exchange is selected, so that
        /// selection runs the whole exchange, instrument and product chain.
        /// </summary>
        public WhatIfAnalysis()
        {
            InitializeComponent();
            cbExchange.ItemsSource = User.AllowedExchangeList;
            cbExchange.SelectionChanged += cbExchange_SelectionChanged;
            cbInstrument.SelectionChanged += cbInstrument_SelectionChanged;
            cbOrderType.ItemsSource = new List<string> { "BUY", "SELL" };
            cbOrderType.SelectedIndex = 0;
            // With no allowed exchange nothing is selected, so the instrument and product boxes
            // stay empty.
            if (User.AllowedExchangeList.Count > 0)
                cbExchange.SelectedIndex = 0;
            // The grid shows the portfolio's own list, and the funds summary gets the same
            // portfolio now and again on each change.
            dgPortfolio.ItemsSource = objPortfolio.VirtualTradedScrips;
            objPortfolio.VirtualPortfolioChanged += objPortfolio_VirtualPortfolioChanged;
            fsvFundsSummary.SetVirtualPortfolio(objPortfolio);
            ctlLookUp.evtAddScripHandler += new LookUp.AddScripHandler(ctlLookUp_evtAddScripHandler);
            btnLookUp.IsChecked = ConfigManager.SYMBOLLOOKUP_STATUS == "ON";
            DefaultFocusElement = btnLookUp;
        }

        void cbExchange_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string strExch = cbExchange.SelectedItem as string;
            // Keys are "exchange|…", and the "|" keeps exchange "AB" from matching keys of an
            // exchange "ABC". Distinct drops an instrument listed under more than one key.
            cbInstrument.ItemsSource = User.InstrumentMaster.Where(x => x.Key.StartsWith(strExch + "|")).SelectMany(x => x.Value).Distinct().ToList();
            // Selecting the first instrument raises cbInstrument_SelectionChanged, which fills the
            // products.
            cbInstrument.SelectedIndex = 0;
        }

        void cbInstrument_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string strMktSegId = TradingMethods.GetMarketSegmentID(cbExchange.SelectedItem as string, cbInstrument.SelectedItem as string);
            // A segment missing from the product master gives an empty product list rather than an
            // error.
            cbProduct.ItemsSource = User.ProductTypeMaster.ContainsKey(strMktSegId) ? User.ProductTypeMaster[strMktSegId] : new List<string>();
            cbProduct.SelectedIndex = 0;
        }

        void objPortfolio_VirtualPortfolioChanged(bool singleItemRemoved)
        {
            // The total is shown with two decimals, e.g. 1234.5 shows as "1234.50". The
            // singleItemRemoved flag is not used here.
            tbTotalAmount.Text = objPortfolio.TotalAmount.ToString("0.00");
            fsvFundsSummary.SetVirtualPortfolio(objPortfolio);
        }

        void ctlLookUp_evtAddScripHandler(Scrip objScrip)
        {
            try
            {
                objSelectedScrip = objScrip;
                // A null scrip clears the text and leaves the boxes as they are.
                txtScrip.Text = objScrip == null ? string.Empty : objScrip.Symbol + " " + objScrip.InstrumentName;
                if (objScrip != null)
                {
                    // The exchange is set before the instrument, because the exchange handler
                    // resets the instrument to the first one. Setting it afterwards restores the
                    // scrip's instrument and refreshes its products.
                    cbExchange.SelectedItem = objScrip.ExchangeName;
                    cbInstrument.SelectedItem = objScrip.InstrumentName;
                }
                // Unchecking lets the next press check the toggle again and raise Checked, which
                // calls ShowHide.
                btnLookUp.IsChecked = false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("WhatIfAnalysis.xaml.cs", "ctlLookUp_evtAddScripHandler", ex);
            }
        }

        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            ctlLookUp.ShowHide();
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            ProcessRequest(WIARequestType.CalculateQuantity);
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ProcessRequest(WIARequestType.AddToPortfolio);
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            VirtualPortfolioItem objItem = dgPortfolio.SelectedItem as VirtualPortfolioItem;
            // Without a selected row nothing is removed.
            if (objItem != null)
                objPortfolio.RemovePortfolioItem(objItem);
        }

        private void btnRemoveAll_Click(object sender, RoutedEventArgs e)
        {
            objPortfolio.RemoveAll();
        }

        /// <summary>
        /// CalculateQuantity: the whole number of shares the amount buys at the price.
        /// AddToPortfolio: the entered order joins the portfolio at quantity times price.
        /// </summary>
        private void ProcessRequest(WIARequestType enmRequest)
        {
            try
            {
                double dblPrice = numPrice.Value;
                // NaN <= 0 is false, so a blank price needs the IsNaN test to be rejected. The
                // price is checked before either request is handled.
                if (double.IsNaN(dblPrice) || dblPrice <= 0)
                {
                    MELBERENMessageBox.Show("Price should be greater than 0", "What If Analysis");
                    return;
                }
                switch (enmRequest)
                {
                    case WIARequestType.CalculateQuantity:
                        if (double.IsNaN(numAmount.Value) || numAmount.Value <= 0)
                            MELBERENMessageBox.Show("Amount should be greater than 0", "What If Analysis");
                        else
                            numQuantity.Value = Math.Floor(numAmount.Value / dblPrice);
                        break;
                    case WIARequestType.AddToPortfolio:
                        if (objSelectedScrip == null)
                            MELBERENMessageBox.Show("Choose a scrip in the look-up", "What If Analysis");
                        else if (double.IsNaN(numQuantity.Value) || numQuantity.Value <= 0)
                            MELBERENMessageBox.Show("Quantity should be greater than 0", "What If Analysis");
                        else
                        {
                            // Exchange, instrument and scrip details come from the looked-up
                            // scrip, not from the combo boxes. Only order type and product are
                            // read from the boxes.
                            VirtualPortfolioItem objItem = new VirtualPortfolioItem();
                            objItem.SelectedScrip = objSelectedScrip;
                            objItem.Exchange = objSelectedScrip.ExchangeName;
                            objItem.InstrumentName = objSelectedScrip.InstrumentName;
                            objItem.ScripName = objSelectedScrip.Symbol;
                            objItem.Series = objSelectedScrip.Series;
                            objItem.ExpiryDate = objSelectedScrip.ExpiryDate;
                            objItem.StrikePrice = objSelectedScrip.StrikePrice;
                            objItem.OptType = objSelectedScrip.OptionType;
                            objItem.OrderType = cbOrderType.SelectedItem as string;
                            objItem.Product = cbProduct.SelectedItem as string;
                            objItem.Quantity = numQuantity.Value;
                            objItem.Price = dblPrice;
                            // The amount is the quantity as it stands in the box times the price:
                            // 3 at 300 gives 900.
                            objItem.MarginAmount = numQuantity.Value * dblPrice;
                            objPortfolio.AddPortfolioItem(objItem);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the user gets no message.
                LogManager.WriteErrorLog("WhatIfAnalysis.xaml.cs", "ProcessRequest", ex);
            }
        }
    }
}
