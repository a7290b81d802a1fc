using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IxtaVelTrading;

namespace IxtaVel.Common
{
    /// <summary>
    /// Creates the order entry tickets' orders and keeps the one of each ticket (SPOT, menu 1001;
    /// DERIVATIVES, menu 1002) so that a menu can reset it or fill it from an order request. The
    /// order class is the module's IxtaVel.Trading.Order, which this library knows by name only.
    /// </summary>
    public static class OrderManager
    {
        public const string C_S_OE_SPOT_MENUID = "1001";
        public const string C_S_OE_DERIVATIVES_MENUID = "1002";
        const string C_S_PANEL_SPOT = "SPOT";
        const string C_S_PANEL_DERIVATIVES = "DERIVATIVES";
        const string C_S_ORDER_TYPE_NAME = "IxtaVel.Trading.Order, TradingXAP";

        static readonly Dictionary<string, object> dcOrders = new Dictionary<string, object>();

        /// <summary>Request values copied into the ticket, in this order (each setter fills the lists the next one needs).</summary>
        static readonly string[] arrPopulatedFields =
        {
            "Exchange", "Instrument", "Symbol", "Series", "ExpiryDate", "StrikePrice", "OptionType", "OrderSide", "ProductType",
            "OrderType", "Validity", "Quantity", "DiscQty", "Price", "TriggerPrice", "IsHoldingPortfolio", "OldOrderType", "OldValidity", "ModifyFlag",
            "CancelFlag", "ExchangeOrderNo", "GatewayOrderNo", "OrderTime", "OrigQty", "PageSource", "LTP", "MARGINFLAG", "IsSpread"
        };

        /// <summary>The order entry menu of a request: derivatives and spreads on 1002, the rest on 1001.</summary>
        public static string GetOEMenuId(int iMarketSegId, string strInstrument, bool bIsSpread)
        {
            string strInst = strInstrument ?? string.Empty;
            if (bIsSpread || strInst.StartsWith("FUT") || strInst.StartsWith(C_S_INSTRUMNETS_NAME.OPT))
                return C_S_OE_DERIVATIVES_MENUID;
            return C_S_OE_SPOT_MENUID;
        }

        /// <summary>
        /// A ticket is offered when the user has an instrument list for its panel on some exchange
        /// (User.InstrumentMaster is keyed "exchange|panel"); other menus are always offered.
        /// </summary>
        public static bool IsOETypeAvailable(string strMenuId)
        {
            string strPanel = GetPanelType(strMenuId);
            if (strPanel == null)
                return true;
            return User.InstrumentMaster != null && User.InstrumentMaster.Keys.Any(x => x.EndsWith("|" + strPanel));
        }

        /// <summary>A new order for a ticket of the panel type and side; it becomes that ticket's order.</summary>
        public static dynamic CreateOrder(string strType, string strSide)
        {
            dynamic objOrder = NewOrder(strType, strSide);
            dcOrders[strType] = objOrder;
            return objOrder;
        }

        /// <summary>A new order for one row of the bulk order entry (not kept as a ticket's order).</summary>
        public static dynamic CreateBulkOrder(string strType, string strSide)
        {
            return NewOrder(strType, strSide);
        }

        /// <summary>
        /// Puts an open ticket on the given side. A hidden ticket (bIsHidden) also starts from an
        /// empty order, a visible one keeps what is entered.
        /// </summary>
        public static void ResetOE(bool bIsHidden, string strMenuId, string strOrderSide)
        {
            object objOrder;
            string strPanel = GetPanelType(strMenuId);
            if (strPanel == null || !dcOrders.TryGetValue(strPanel, out objOrder))
                return;
            dynamic objTicket = objOrder;
            if (bIsHidden)
                objTicket.ClearOrder();
            if (!string.IsNullOrEmpty(strOrderSide))
                objTicket.OrderSide = strOrderSide;
        }

        /// <summary>Fills the ticket the request belongs to with the request's values; no request, no change.</summary>
        public static void PopulateOE(object objRequest)
        {
            if (objRequest == null)
                return;
            dynamic objReq = objRequest;
            string strPanel = GetPanelType(GetOEMenuId((int)objReq.MarketSegID, (string)objReq.Instrument, (bool)objReq.IsSpread));
            object objOrder;
            if (!dcOrders.TryGetValue(strPanel, out objOrder))
                return;
            foreach (string strField in arrPopulatedFields)
            {
                PropertyInfo piSource = objRequest.GetType().GetProperty(strField);
                PropertyInfo piTarget = objOrder.GetType().GetProperty(strField);
                if (piSource == null || piTarget == null || !piSource.CanRead || !piTarget.CanWrite || piTarget.PropertyType != piSource.PropertyType)
                    continue;
                piTarget.SetValue(objOrder, piSource.GetValue(objRequest, null), null);
            }
        }

        static string GetPanelType(string strMenuId)
        {
            if (strMenuId == C_S_OE_SPOT_MENUID)
                return C_S_PANEL_SPOT;
            if (strMenuId == C_S_OE_DERIVATIVES_MENUID)
                return C_S_PANEL_DERIVATIVES;
            return null;
        }

        static object NewOrder(string strType, string strSide)
        {
            Type tOrder = Type.GetType(C_S_ORDER_TYPE_NAME, true);
            dynamic objOrder = Activator.CreateInstance(tOrder);
            objOrder.OrderPanelType = strType;
            objOrder.OrderSide = strSide;
            return objOrder;
        }
    }
}
