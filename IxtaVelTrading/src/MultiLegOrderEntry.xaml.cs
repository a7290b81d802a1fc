/*
 * Code-behind of a multi-leg order ticket that keeps all of its state in one MultiLegOrder view
 * model, which is bound as the DataContext. Submit validates the legs, copies the view model field
 * by field into a new MultiLegOERequest and broadcasts it. For a new order it then swaps in a
 * blank view model that keeps only the exchange. The request passed to the constructor is held for
 * the life of the control and is read again only when a modify is submitted.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The multi-leg order entry (spread, 2L, 3L) over the MultiLegOrder view model. Submit
    /// checks that each leg of the order type names a contract with a quantity and a price, then
    /// sends the MultiLegOERequest through Messenger to the order channel.
    /// </summary>
    public partial class MultiLegOrderEntry : FTUserControl
    {
        /// <summary>
        /// The bound view model. btnClear_Click replaces it, so anything still holding the old
        /// instance no longer sees the form.
        /// </summary>
        private MultiLegOrder objMultiLeg;
        /// <summary>
        /// The request the ticket was opened with. For a modify, FillFinalOrder copies
        /// ParticipantID and SPOSType from here rather than from the view model.
        /// </summary>
        private MultiLegOERequest objOldRequest;

        public MultiLegOrderEntry(string strSymbol, string strOrderSide, double dblPrice, bool IsModify, MultiLegOERequest objOE, string strExchange)
        {
            InitializeComponent();
            objOldRequest = objOE;
            objMultiLeg = new MultiLegOrder(strSymbol, strOrderSide, dblPrice, IsModify, objOE, strExchange);
            // XAML bindings resolve against this instance, so any later replacement must set
            // DataContext again, as btnClear_Click does.
            this.DataContext = objMultiLeg;
            DefaultFocusElement = cbExchange;
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The first failed check comes back as a message, and an empty string means every
                // leg passed.
                string strError = GetValidationError();
                if (strError.Length > 0)
                {
                    MELBERENMessageBox.Show(strError, "Multi Leg Order");
                    return;
                }
                // The request goes through the default Messenger to the recipients registered for
                // MultiLegOERequest. Nothing here waits for or reads a reply.
                Messenger.Default.Send<MultiLegOERequest>(FillFinalOrder());
                // A new order clears the ticket for the next one, while a modify keeps its values
                // on screen. btnClear_Click also returns early for a modify.
                if (!objMultiLeg.ModifyFlag)
                    btnClear_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Any exception from validating, building or sending is only logged, and no
                // message box is shown.
                LogManager.WriteErrorLog("MultiLegOrderEntry.xaml.cs", "btnSubmit_Click", ex);
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // A modify ticket is never cleared, so the order being changed stays on screen.
            if (objMultiLeg.ModifyFlag)
                return;
            // The fresh view model has no symbol or side, a NaN price, a new empty request and
            // modify off. It keeps the chosen exchange, so the next order starts on the same one.
            objMultiLeg = new MultiLegOrder(string.Empty, string.Empty, double.NaN, false, new MultiLegOERequest(), objMultiLeg.Exchange);
            this.DataContext = objMultiLeg;
        }

        /// <summary>
        /// Legs 1 and 2 are always sent, leg 3 for 3L only. A spread price may be negative.
        /// </summary>
        private string GetValidationError()
        {
            // Every type other than "3L", including "Spread" and "2L", checks two legs.
            int intLegs = objMultiLeg.OrderType == "3L" ? 3 : 2;
            for (int i = 1; i <= intLegs; i++)
            {
                // The chained conditionals pick leg i's fields. For i = 2 this reads TokenNo2,
                // Quantity2 and Price2.
                string strToken = i == 1 ? objMultiLeg.TokenNo1 : i == 2 ? objMultiLeg.TokenNo2 : objMultiLeg.TokenNo3;
                double dblQty = i == 1 ? objMultiLeg.Quantity1 : i == 2 ? objMultiLeg.Quantity2 : objMultiLeg.Quantity3;
                double dblPrice = i == 1 ? objMultiLeg.Price1 : i == 2 ? objMultiLeg.Price2 : objMultiLeg.Price3;
                // A token of "0" counts as no contract chosen, the same as null or empty.
                if (string.IsNullOrEmpty(strToken) || strToken == "0")
                    return "Select the contract of leg " + i;
                // NaN stands for an empty quantity box, and zero or negative quantities fail too.
                if (double.IsNaN(dblQty) || dblQty <= 0)
                    return "Enter the quantity of leg " + i;
                // Only a spread may have a zero or negative price: -2.5 passes for "Spread" but
                // fails for "2L". NaN fails for every type.
                if (double.IsNaN(dblPrice) || (objMultiLeg.OrderType != "Spread" && dblPrice <= 0))
                    return "Enter the price of leg " + i;
            }
            // This runs only after both legs passed, so both quantities are known to be positive.
            // The comparison is exact, so 10 and 10.0001 count as different.
            if (objMultiLeg.OrderType == "Spread" && objMultiLeg.Quantity1 != objMultiLeg.Quantity2)
                return "Both legs of a spread must have the same quantity";
            return string.Empty;
        }

        /// <summary>
        /// The request carries the price tick scaled by the leg's decimal locator, as the
        /// view model reads it back when an order is modified.
        /// </summary>
        private MultiLegOERequest FillFinalOrder()
        {
            // A new request is built on each submit, so nothing carries over from an earlier one
            // except the two modify fields taken from objOldRequest.
            MultiLegOERequest objRequest = new MultiLegOERequest();
            objRequest.Exchange = objMultiLeg.Exchange;
            objRequest.BookType = objMultiLeg.BookType;
            objRequest.OrderType = objMultiLeg.OrderType;
            objRequest.Validity = objMultiLeg.Validity;
            // The checkbox state is sent as the text "ON" or "OFF".
            objRequest.COL = objMultiLeg.IsCOLChecked ? "ON" : "OFF";
            objRequest.ModifyFlag = objMultiLeg.ModifyFlag;
            objRequest.ClientOrderNumber = objMultiLeg.ClientOrderNumber;
            objRequest.GatewayOrderNo = objMultiLeg.GatewayOrderNo;
            objRequest.OrderTime = objMultiLeg.OrderTime;
            objRequest.SpreadPrice1 = objMultiLeg.SpreadPrice1;
            objRequest.SpreadPrice2 = objMultiLeg.SpreadPrice2;
            if (objMultiLeg.ModifyFlag)
            {
                objRequest.ParticipantID = objOldRequest.ParticipantID;
                objRequest.SPOSType = objOldRequest.SPOSType;
            }

            objRequest.BuySell1 = objMultiLeg.BuySell1;
            objRequest.Instrument1 = objMultiLeg.Instrument1;
            objRequest.Symbol1 = objMultiLeg.Symbol1;
            objRequest.ExpiryDate1 = objMultiLeg.ExpiryDate1;
            objRequest.StrikePrice1 = objMultiLeg.StrikePrice1;
            objRequest.OptionType1 = objMultiLeg.OptionType1;
            objRequest.ProductType1 = objMultiLeg.ProductType1;
            objRequest.Quantity1 = objMultiLeg.Quantity1;
            objRequest.Price1 = objMultiLeg.Price1;
            objRequest.ExOrdNo1 = objMultiLeg.ExOrdNo1;
            objRequest.TokenNo1 = objMultiLeg.TokenNo1;
            objRequest.MarketLot1 = objMultiLeg.MarketLot1;
            objRequest.PriceTick1 = objMultiLeg.PriceTick1;
            objRequest.DecimalLocator1 = objMultiLeg.DecimalLocator1;
            objRequest.IncrementLot1 = objMultiLeg.IncrementLot1;
            // The increment tick is scaled by the leg's decimal locator, so a tick of 0.05 with a
            // locator of 100 is sent as 5. PriceTick1 itself goes unscaled.
            objRequest.IncrementPriceTick1 = objMultiLeg.IncrementPriceTick1 * objMultiLeg.DecimalLocator1;
            objRequest.MarketSegID1 = objMultiLeg.MarketSegID1;
            objRequest.MapMktSegID1 = objMultiLeg.MapMktSegID1;

            objRequest.BuySell2 = objMultiLeg.BuySell2;
            objRequest.Instrument2 = objMultiLeg.Instrument2;
            objRequest.Symbol2 = objMultiLeg.Symbol2;
            objRequest.ExpiryDate2 = objMultiLeg.ExpiryDate2;
            objRequest.StrikePrice2 = objMultiLeg.StrikePrice2;
            objRequest.OptionType2 = objMultiLeg.OptionType2;
            objRequest.ProductType2 = objMultiLeg.ProductType2;
            objRequest.Quantity2 = objMultiLeg.Quantity2;
            objRequest.Price2 = objMultiLeg.Price2;
            objRequest.ExOrdNo2 = objMultiLeg.ExOrdNo2;
            objRequest.TokenNo2 = objMultiLeg.TokenNo2;
            objRequest.MarketLot2 = objMultiLeg.MarketLot2;
            objRequest.PriceTick2 = objMultiLeg.PriceTick2;
            objRequest.DecimalLocator2 = objMultiLeg.DecimalLocator2;
            objRequest.IncrementLot2 = objMultiLeg.IncrementLot2;
            objRequest.IncrementPriceTick2 = objMultiLeg.IncrementPriceTick2 * objMultiLeg.DecimalLocator2;
            objRequest.MarketSegID2 = objMultiLeg.MarketSegID2;
            objRequest.MapMktSegID2 = objMultiLeg.MapMktSegID2;

            // "2L" and "Spread" requests leave every leg-3 field at the default of a new
            // MultiLegOERequest.
            if (objMultiLeg.OrderType == "3L")
            {
                objRequest.BuySell3 = objMultiLeg.BuySell3;
                objRequest.Instrument3 = objMultiLeg.Instrument3;
                objRequest.Symbol3 = objMultiLeg.Symbol3;
                objRequest.ExpiryDate3 = objMultiLeg.ExpiryDate3;
                objRequest.StrikePrice3 = objMultiLeg.StrikePrice3;
                objRequest.OptionType3 = objMultiLeg.OptionType3;
                objRequest.ProductType3 = objMultiLeg.ProductType3;
                objRequest.Quantity3 = objMultiLeg.Quantity3;
                objRequest.Price3 = objMultiLeg.Price3;
                objRequest.ExOrdNo3 = objMultiLeg.ExOrdNo3;
                objRequest.TokenNo3 = objMultiLeg.TokenNo3;
                objRequest.MarketLot3 = objMultiLeg.MarketLot3;
                objRequest.PriceTick3 = objMultiLeg.PriceTick3;
                objRequest.DecimalLocator3 = objMultiLeg.DecimalLocator3;
                objRequest.IncrementLot3 = objMultiLeg.IncrementLot3;
                objRequest.IncrementPriceTick3 = objMultiLeg.IncrementPriceTick3 * objMultiLeg.DecimalLocator3;
                objRequest.MarketSegID3 = objMultiLeg.MarketSegID3;
                objRequest.MapMktSegID3 = objMultiLeg.MapMktSegID3;
            }
            return objRequest;
        }
    }
}
