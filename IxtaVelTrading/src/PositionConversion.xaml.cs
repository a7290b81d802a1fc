/*
 * A dialog that converts part or all of a net position to another product type. The constructor
 * fills in the symbol, the current product and a choice of the segment's other product types, and
 * preloads the whole position size as the quantity. OK checks the entry, sends a
 * PositionConversionRequest through the default messenger to whatever has registered for that
 * type, and closes with OK. Cancel closes without sending anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IxtaVel.Common;
using C1.Silverlight;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Converts a net position row to another product type of its segment: the quantity (at most
    /// the position's) goes out as a PositionConversionRequest; strPosType is "1" buy, "2" sell.
    /// </summary>
    public partial class PositionConversion : C1Window
    {
        /// <summary>
        /// The position's order request; segment, token, symbol, series and source product are read
        /// from it when the request is sent.
        /// </summary>
        OrderEntryRequest objOrderRequest;
        string strPositionType;
        /// <summary>
        /// Unsigned size of the position, the largest quantity OK accepts.
        /// </summary>
        int intPositionQty;

        public PositionConversion(OrderEntryRequest orderRequest, string strQty, string strColumnName, string strPosType)
        {
            try
            {
                InitializeComponent();
                objOrderRequest = orderRequest;
                strPositionType = strPosType;
                // The quantity may come signed, as in "-50" for a short position, and its absolute
                // value 50 becomes the limit. A non-numeric string throws here, is logged, and
                // leaves the rest of the form unset.
                intPositionQty = Math.Abs(Convert.ToInt32(strQty));
                txtSymbol.Text = orderRequest.Symbol + " " + orderRequest.Series;
                txtFromProduct.Text = TradingMethods.GetProductType(orderRequest.ProductType, orderRequest.MarketSegID, User.ManagerVersion, string.Empty);
                List<string> lstProducts;
                // Lists the products of the position's segment minus the one it already has. A
                // segment missing from the master leaves the choice empty, so OK always refuses.
                if (User.ProductTypeMaster.TryGetValue(orderRequest.MarketSegID.ToString(), out lstProducts))
                    cbToProduct.ItemsSource = lstProducts.Where(p => TradingMethods.GetProductTypeValue(p) != orderRequest.ProductType).ToList();
                cbToProduct.SelectedIndex = 0;
                txtQty.Text = intPositionQty.ToString();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionConversion.cs", "PositionConversion", ex);
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int intQty;
                // Accepts only 1 up to the position size. With a position of 50, the entries 0, 51
                // or "abc" show the message and keep the dialog open.
                if (cbToProduct.SelectedItem == null || !int.TryParse(txtQty.Text, out intQty) || intQty <= 0 || intQty > intPositionQty)
                {
                    FTSLMessageBox.Show("Enter a product type and a quantity up to " + intPositionQty, "Position Conversion", C1MessageBoxButton.OK);
                    return;
                }
                // BuySell carries the position type given to the constructor unchanged, and the
                // product type goes as the value behind the chosen product name.
                Messenger.Default.Send(new PositionConversionRequest
                {
                    MktSegID = objOrderRequest.MarketSegID.ToString(),
                    Token = objOrderRequest.TokenNo,
                    Symbol = objOrderRequest.Symbol,
                    Series = objOrderRequest.Series,
                    BuySell = strPositionType,
                    Quantity = intQty,
                    ProductType = TradingMethods.GetProductTypeValue(cbToProduct.SelectedItem.ToString()),
                    SourceProductType = objOrderRequest.ProductType
                });
                // Setting DialogResult closes the window once the request has been sent.
                this.DialogResult = MessageBoxResult.OK;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PositionConversion.cs", "OKButton_Click", ex);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = MessageBoxResult.Cancel;
        }
    }
}
