using System;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;

namespace IxtaVel.Trading.BL
{
    /// <summary>
    /// One row of an imported basket file, kept as the text it was read as. VerifyFields checks
    /// the row on its own; CreateOrder builds the order the scrip look-up runs on; validate puts
    /// the row's values on that order and hands both back through evVerifyOrderRequest.
    /// </summary>
    public class BulkOrderEntry : BaseViewModel
    {
        public delegate void VerifyOrderRequest(BulkOrderEntry order, Order validOrder);
        public event VerifyOrderRequest evVerifyOrderRequest;

        const string C_S_FORM_NAME = "OrderEntry";

        #region Properties
        /// <summary>The exchange name, as in the file's MarketSegment column.</summary>
        public string MktSegmentID { get; set; }
        public string Instrument { get; set; }
        public string Symbol { get; set; }
        public string Series { get; set; }
        public string ExpiryDate { get; set; }
        public string StrikePrice { get; set; }
        public string OptionType { get; set; }
        public string Product { get; set; }
        public string BuySell { get; set; }
        public string OrderType { get; set; }
        public string TotalQty { get; set; }
        public string Price { get; set; }
        public string DisclosedQty { get; set; }
        public string TriggerPrice { get; set; }
        public string Validity { get; set; }
        public string Days { get; set; }
        public string FillType { get; set; }
        public bool? IsPrivateOrder { get; set; }
        public string OFSMargin { get; set; }
        /// <summary>SPOT or DERIVATIVES: the order entry panel the row belongs to.</summary>
        public string OrderPanelType { get; set; }
        public string DecimalLocator { get; set; }
        #endregion

        /// <summary>
        /// Checks each column against the user's masters for the row's exchange and instrument;
        /// every failing column keeps its own error.
        /// </summary>
        public void VerifyFields()
        {
            RemoveAllErrors();
            string strMktSegId = string.Empty;
            if (string.IsNullOrEmpty(MktSegmentID) || !User.AllowedExchangeList.Contains(MktSegmentID))
                AddError("MktSegmentID", "Invalid Market Segment");
            if (OrderPanelType != "SPOT" && OrderPanelType != "DERIVATIVES")
                AddError("OrderPanelType", "OE Type should be SPOT or DERIVATIVES");
            else if (!User.InstrumentMaster.ContainsKey(MktSegmentID + "|" + OrderPanelType) || !User.InstrumentMaster[MktSegmentID + "|" + OrderPanelType].Contains(Instrument))
                AddError("Instrument", "Invalid Instrument Name");
            else
                strMktSegId = TradingMethods.GetMarketSegmentID(MktSegmentID, Instrument);

            if (string.IsNullOrEmpty(Symbol) || Symbol.Trim().Length == 0)
                AddError("Symbol", "Symbol cannot be empty");
            if (BuySell != "BUY" && BuySell != "SELL")
                AddError("BuySell", "Buy/Sell should be BUY or SELL");

            if (strMktSegId.Length > 0)
            {
                if (!InMaster(User.ProductTypeMaster, strMktSegId, Product))
                    AddError("Product", "Invalid Product Type");
                if (!InMaster(User.OrderTypeMaster, strMktSegId, OrderType))
                    AddError("OrderType", "Invalid Order Type");
                if (!InMaster(User.ValidityMaster, strMktSegId, Validity))
                    AddError("Validity", "Invalid Validity");
                if ((MktSegmentID == "DFM" || MktSegmentID == "ADX") && !string.IsNullOrEmpty(FillType) && !InMaster(User.FillTypeMaster, strMktSegId, FillType))
                    AddError("FillType", "Invalid Fill Type");
            }

            // Derivatives name their contract by expiry; options also by strike and option type.
            if (!string.IsNullOrEmpty(Instrument) && (Instrument.StartsWith("FUT") || Instrument.StartsWith("OPT")))
            {
                if (string.IsNullOrEmpty(ExpiryDate))
                    AddError("ExpiryDate", "Expiry Date cannot be empty");
                if (Instrument.StartsWith("OPT"))
                {
                    double dblStrike;
                    if (!double.TryParse(StrikePrice, out dblStrike))
                        AddError("StrikePrice", "Invalid Strike Price");
                    if (string.IsNullOrEmpty(OptionType))
                        AddError("OptionType", "Option Type cannot be empty");
                }
            }

            double dblQty = ParseNumber(TotalQty);
            if (double.IsNaN(dblQty) || dblQty <= 0)
                AddError("TotalQty", "Invalid Total Quantity");
            if (!IsEmptyOrNumber(Price))
                AddError("Price", "Invalid Price");
            if (!IsEmptyOrNumber(DisclosedQty))
                AddError("DisclosedQty", "Invalid Disclosed Quantity");
            if (!IsEmptyOrNumber(TriggerPrice))
                AddError("TriggerPrice", "Invalid Trigger Price");
            int intDays;
            if (Validity == "GTD" && !int.TryParse(Days, out intDays))
                AddError("Days", "Invalid Days");
        }

        /// <summary>
        /// The order of the row's panel and side with its contract set, in the order the order
        /// entry's setters need (exchange, instrument, symbol, then the contract fields).
        /// </summary>
        public Order CreateOrder()
        {
            Order order = (Order)OrderManager.CreateBulkOrder(OrderPanelType, BuySell);
            order.Exchange = MktSegmentID;
            order.Instrument = Instrument;
            order.Symbol = Symbol;
            if (!string.IsNullOrEmpty(Series))
                order.Series = Series;
            if (!string.IsNullOrEmpty(ExpiryDate))
            {
                // The look-up matches the row's stored expiry with the key of ExpiryDatesList.
                if (!order.ExpiryDatesList.ContainsValue(ExpiryDate))
                    order.ExpiryDatesList[order.ExpiryKey(ExpiryDate)] = ExpiryDate;
                order.ExpiryDate = ExpiryDate;
            }
            if (!string.IsNullOrEmpty(StrikePrice))
                order.StrikePrice = StrikePrice;
            if (!string.IsNullOrEmpty(OptionType))
                order.OptionType = OptionType;
            return order;
        }

        /// <summary>
        /// Puts the row's order details on the found order; a value the order's lists do not
        /// offer is an error of the row. Raises evVerifyOrderRequest either way.
        /// </summary>
        public void validate(Order order)
        {
            try
            {
                if (order.ProductTypeList != null && order.ProductTypeList.Contains(Product))
                    order.ProductType = Product;
                else
                    AddError("Product", "Invalid Product Type");
                if (order.OrderTypeList != null && order.OrderTypeList.Contains(OrderType))
                    order.OrderType = OrderType;
                else
                    AddError("OrderType", "Invalid Order Type");
                if (order.ValidityList != null && order.ValidityList.Contains(Validity))
                    order.Validity = Validity;
                else
                    AddError("Validity", "Invalid Validity");
                if (!string.IsNullOrEmpty(Days))
                    order.Days = Days;
                if (!string.IsNullOrEmpty(FillType))
                    order.FillType = FillType;
                if (IsPrivateOrder.HasValue)
                    order.IsPrivateOrder = IsPrivateOrder.Value;
                if (!string.IsNullOrEmpty(OFSMargin))
                    order.OFSMargin = OFSMargin;
                order.Quantity = ParseNumber(TotalQty);
                order.DiscQty = ParseNumber(DisclosedQty);
                order.TriggerPrice = ParseNumber(TriggerPrice);
                order.Price = ParseNumber(Price);
            }
            catch (Exception ex)
            {
                AddError(C_S_FORM_NAME, ex.Message);
                LogManager.WriteErrorLog("BulkOrderEntry.cs", "validate", ex);
            }
            if (evVerifyOrderRequest != null)
                evVerifyOrderRequest(this, order);
        }

        /// <summary>The row's scrip is not among the exchange's scrips.</summary>
        public void AddNoRecordsFoundError()
        {
            AddError(C_S_FORM_NAME, "No records found for " + Symbol);
        }

        static bool InMaster(Dictionary<string, List<string>> dcMaster, string strMktSegId, string strValue)
        {
            return dcMaster.ContainsKey(strMktSegId) && dcMaster[strMktSegId].Contains(strValue);
        }

        static double ParseNumber(string strValue)
        {
            double dblValue;
            if (!string.IsNullOrEmpty(strValue) && double.TryParse(strValue, out dblValue))
                return dblValue;
            return double.NaN;
        }

        static bool IsEmptyOrNumber(string strValue)
        {
            return string.IsNullOrEmpty(strValue) || !double.IsNaN(ParseNumber(strValue));
        }
    }
}
