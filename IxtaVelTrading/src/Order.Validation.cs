/*
 * Checks an order in the Order view model against exchange, instrument, segment, session and
 * product rules, and records each failed rule with AddError under the property it concerns.
 * CheckSecondaryValidations clears old errors, then runs its checks in a fixed sequence: quantity,
 * disclosed quantity, limit price, trigger price, order-type and validity rules, session rules,
 * then exchange-specific blocks. Checks never stop early, so one order can collect several errors,
 * some on the same property. The rounded prices and their integer tick forms are computed once and
 * read again by the trigger-versus-price and NSE-OTS cap/floor checks, so the price steps must
 * stay ahead of them. For the MP product type the MP order type, price and trigger fields are
 * checked instead, and CheckMarginPlusValidations runs at the end of that block.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.ComponentModel.DataAnnotations;

using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using C1.Silverlight.DataGrid;
using System.ServiceModel.Security;
using System.Windows.Browser;
using System.Security;

namespace IxtaVel.Trading
{
    public partial class Order : BaseViewModel
    {
        /// <summary>
        /// Whether the order is valid can only be read from the recorded errors afterwards; the
        /// method returns nothing. Most rules compare exact strings such as "MCX", "RL MKT" or
        /// "IOC", so a value in different case or spelling takes whichever branch does not match
        /// it.
        /// </summary>
        private void CheckSecondaryValidations()
        {
            try
            {
                // Remove all previous secondary validations.
                RemoveAllErrors();

                // checkPrice1 and checkPrice2 keep the rounded limit and trigger prices, and
                // checkQty and checkQty1 keep their integer tick forms. Each stays 0 when its step
                // is skipped, and later checks rely on that 0. The trigger comparison skips a zero
                // checkPrice1, and the NSE-OTS block treats a zero checkQty as a market order.
                int checkDecimals = 100;
                double checkQty = 0;
                double checkPrice = 0;
                double checkQty1 = 0;
                double checkPrice1 = 0;
                double checkPrice2 = 0;

                // A NaN Quantity counts as not entered. It gets this error and skips every other
                // quantity rule in the next block.
                if (Double.IsNaN(this.Quantity))
                    AddError("Quantity", ConfigManager.dMsgMaster["NNSL44"] + QtyCaption);

                if (!Double.IsNaN(this.Quantity))
                {
                    // A zero quantity gets an error here, but the later rules in this block still
                    // run on it; 0 passes both the lot-multiple and decimal tests.
                    if (this.Quantity == 0)
                    {
                        AddError("Quantity", ConfigManager.dMsgMaster["NNSL44"] + QtyCaption + ConfigManager.dMsgMaster["NNSL45"]);
                    }

                    // These exchanges, MCXSX currency and interest-rate instruments, and segments
                    // 15, 16 and 27 skip the market-lot checks. The empty branch is what exempts
                    // them.
                    if (Exchange == "MCX" || Exchange == "NSEL" || Exchange == "NSECDS" || Exchange == "BSECDS" || Exchange == "NMCE" || (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF")) || (Exchange == "DGCX" || Exchange == "BFX" || Exchange == "UCX" || MarketSegID == 15 || MarketSegID == 16 || MarketSegID == 27))
                    {

                    }
                    else
                    {
                        if (this.MarketLot.Length == 0) AddError("MarketLot", "Market Lot cannot be empty");

                        // An empty MarketLot adds an error above and skips the lot-multiple
                        // check below.
                        // The value 999999999 skips the lot-multiple message, and so does an empty
                        // TokenNo.
                        if (this.MarketLot.Length != 0 && !(this.Quantity % (Convert.ToInt32(this.MarketLot)) == 0))
                        {
                            // The comparison is on the exact string, so a lot written any other
                            // way, such as with leading zeros, still gets the lot error.
                            if (this.MarketLot != "999999999")
                            {
                                if (this.TokenNo != "")
                                    AddError("Quantity", ConfigManager.dMsgMaster["NNSL46"] + this.MarketLot);
                            }
                        }
                    }
                    // Fractional quantities are found by searching the current-culture text of the
                    // number for '.', so 12.5 is flagged and 12 is not.
                    if (this.Quantity.ToString().IndexOf('.') != -1) AddError("Quantity", QtyCaption + ConfigManager.dMsgMaster["NNSL47"]);

                    if (this.Exchange == "DFM" || this.Exchange == "ADX")
                    {
                        // The cap is strict, so 99999999 itself passes and 100000000 fails.
                        if (this.Quantity > 99999999)
                            AddError("Quantity", "Quantity should be less than 99999999");
                    }

                }

                // DFM & ADX Validations

                if (Exchange == "DFM" || Exchange == "ADX" || Exchange == Constants.C_S_GBOT_EXCHANGE_TEXT)
                {
                    // The GBOT exchange enters this block only for the order-type modification
                    // check. It is left out of the zero-price rule.
                    if (Exchange != Constants.C_S_GBOT_EXCHANGE_TEXT)
                    { 
                        // A NaN or zero price is accepted here only for the market order types RL
                        // MKT and SL MKT. Any other order type on DFM or ADX needs a price.
                        if (Double.IsNaN(this.Price) || this.Price == 0)
                        {
                            if (OrderType != "RL MKT" && OrderType != "SL MKT")
                                AddError("Price", "Price cannot be 0 for Limit order");
                        }
                    }
                    // The scrip block applies only when both User.BSEPartType and FIIFlag are the
                    // string "1".
                    if ((Exchange == "DFM" || Exchange == "ADX") && User.BSEPartType == "1")
                    {
                        if (FIIFlag == "1")
                            AddError("Symbol", "Scrip is blocked");
                    }
                    // On modification only two starting types are restricted; any other
                    // OldOrderType falls through the switch with no check.
                    if (ModifyFlag)
                    {
                        switch (OldOrderType)
                        {
                            // An RL order may stay RL or change to RL MKT.
                            case "RL":
                                if (OrderType != "RL MKT" && OrderType != "RL")
                                    AddError("OrderType", string.Format("Invalid Order Type modification from {0}", OldOrderType));
                                break;
                            // An RL MKT order may only change to RL, so resubmitting it as RL MKT
                            // is also reported as invalid.
                            case "RL MKT":
                                if (OrderType != "RL")
                                    AddError("OrderType", string.Format("Invalid Order Type modification from {0}", OldOrderType));
                                break;
                        }
                    }
                }

                // checkOrderType and checkOrderTypeParam let the rest of the method test one
                // order-type value. Errors land on OrderTypeMP instead of OrderType when the MP
                // product type is chosen.
                string checkOrderType = OrderType;
                string checkOrderTypeParam = "OrderType";

                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    checkOrderType = OrderTypeMP;
                    checkOrderTypeParam = "OrderTypeMP";
                }
                else
                {
                    checkOrderType = OrderType;
                }



                // A NaN DiscQty skips every disclosed-quantity rule in this block, including the
                // IOC, FillOrKill, decimal and lot-multiple checks. A DiscQty of 0 still enters
                // it.
                if (!Double.IsNaN(this.DiscQty))
                {
                    if (!Double.IsNaN(this.Quantity))
                    {
                        // Disclosed quantity may equal the quantity but not exceed it.
                        if (this.DiscQty > this.Quantity)
                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL44"] + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL48"] + QtyCaption);

                        // Equities use per-exchange minimums for the disclosed quantity. Other
                        // instruments go to the else branch, which keys on exchange or segment.
                        if (Instrument == "EQUITIES")
                        {
                            if (this.Exchange != "BSE" && this.Exchange != "DFM" && this.Exchange != "ADX")
                            {
                                if (this.DiscQty != 0)
                                {
                                    if (this.Exchange != "MCXSX")
                                    {
                                        // The disclosed quantity must be at least a tenth of the
                                        // quantity. For example, Quantity 1000 and DiscQty 50 fail
                                        // because 100 > 50, while DiscQty 100 passes. A DiscQty of
                                        // 0 is exempt through the check above.
                                        if (this.Quantity / 10 > this.DiscQty)
                                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL49"]);
                                    }
                                    else
                                    {
                                        // The floor here is Quantity times User.MCXSXEQDQPerc
                                        // divided by dblOEHeightDiffMP, instead of the fixed tenth
                                        // used for the other equity exchanges.
                                        if (this.Quantity * User.MCXSXEQDQPerc / dblOEHeightDiffMP > this.DiscQty)
                                        {
                                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL51"] + DiscQtyCaption + " The " + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL306"] + User.MCXSXEQDQPerc + "% of " + QtyCaption);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (this.Exchange == "BSE")
                                {
                                    // A zero CONST_BSEDQ_ALLOWED means BSE uses the same one-tenth
                                    // rule as the other equity exchanges.
                                    if (ConfigManager.CONST_BSEDQ_ALLOWED == 0)
                                    {
                                        if (this.DiscQty != 0)
                                        {
                                            if (this.Quantity / 10 > DiscQty)
                                                AddError("DiscQty", ConfigManager.dMsgMaster["NNSL49"]);
                                        }
                                    }
                                    else
                                    {
                                        // The minimum is the smaller of the configured amount and
                                        // a tenth of the quantity, floored to a whole number. With
                                        // the setting at 50 and Quantity 300, min(50, 30) gives
                                        // 30, so DiscQty 20 fails and 30 passes. With Quantity
                                        // 1000 the minimum is 50.
                                        double mincqty1 = ConfigManager.CONST_BSEDQ_ALLOWED;
                                        double minqty2 = Convert.ToDouble((this.Quantity / 10));

                                        int mindiscqty = Convert.ToInt32(Math.Floor(Math.Min(mincqty1, minqty2)));

                                        // Only a positive DiscQty is tested against the minimum,
                                        // so 0 always passes on BSE.
                                        if (this.DiscQty > 0)
                                        {
                                            if (this.DiscQty < mindiscqty)
                                                AddError("DiscQty", ConfigManager.dMsgMaster["NNSL50"] + mindiscqty);
                                        }

                                    }
                                }
                                else if (this.Exchange == "DFM")
                                {
                                    // Any positive disclosed quantity is rejected for DFM
                                    // equities.
                                    if (this.DiscQty > 0)
                                    {
                                        AddError("DiscQty", "Discount Quantity not allowed");
                                    }
                                }
                                else if (this.Exchange == "ADX")
                                {
                                    int intADXQty = ConfigManager.CONST_ADXQTY_FORDQ;
                                    int intADXMinDQ = ConfigManager.CONST_ADX_MINDQ;
                                    int intADXMaxDQ = ConfigManager.CONST_ADX_MAXDQ;

                                    // Below the configured quantity, any positive DiscQty is an
                                    // error, and the min/max percentage rules are not reached.
                                    if (this.Quantity < intADXQty && this.DiscQty > 0)
                                    {
                                        AddError("DiscQty", "Minimum order quantity needs to be " + intADXQty.ToString() + " for Disclosed Quantity to be used");
                                    }
                                    else if (this.Quantity >= intADXQty)
                                    {
                                        // A minimum setting of 0 or less turns the lower bound
                                        // off.
                                        if (intADXMinDQ > 0)
                                        {
                                            if (this.Quantity * intADXMinDQ / dblOEHeightDiffMP > this.DiscQty)
                                            {
                                                AddError("DiscQty", "Disclosed quantity needs to be minimum " + intADXMinDQ.ToString() + "% of the Order Quantity specified");
                                            }
                                        }

                                        // Unlike the minimum, a maximum of 0 still applies. With a
                                        // nonzero dblOEHeightDiffMP the bound becomes 0, so any
                                        // positive DiscQty fails.
                                        if (intADXMaxDQ >= 0)
                                        {
                                            if (this.Quantity * intADXMaxDQ / dblOEHeightDiffMP < this.DiscQty)
                                            {
                                                AddError("DiscQty", "Disclosed quantity needs to be maximum " + intADXMaxDQ + "% of the Order Quantity specified");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.Exchange == "BSECDS")
                            {
                                if (this.DiscQty != 0)
                                {
                                    // The floor is Quantity divided by CONST_BSECDSDQ_ALLOWED.
                                    // With the setting 10 and Quantity 500, DiscQty must be at
                                    // least 50.
                                    if (this.Quantity / ConfigManager.CONST_BSECDSDQ_ALLOWED > this.DiscQty)
                                        AddError("DiscQty", ConfigManager.dMsgMaster["NNSL51"] + DiscQtyCaption + " The " + DiscQtyCaption + " cannot be less than " + ConfigManager.CONST_BSECDSDQ_ALLOWED + "% of " + QtyCaption);
                                }
                            }
                            else
                            {
                                if (this.Exchange == "NCDEX" || this.Exchange == "NSEL" || this.Exchange == "NSECDS")
                                {
                                    if (this.DiscQty != 0)
                                    {
                                        // These exchanges need a disclosed quantity of at least a
                                        // tenth of the quantity, the same arithmetic as the equity
                                        // rule.
                                        if (this.Quantity / 10 > this.DiscQty)
                                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL51"] + DiscQtyCaption + " The " + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL52"] + QtyCaption);
                                    }
                                }
                                else if (this.Exchange == "MCX" || this.Exchange == "NMCE" || this.Exchange == "DGCX" || (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF")) || Exchange == "BFX")
                                {
                                    if (this.DiscQty != 0)
                                    {
                                        // These exchanges need at least a quarter. For example,
                                        // Quantity 100 requires DiscQty 25 or more, so 20 fails.
                                        if (this.Quantity / 4 > this.DiscQty)
                                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL51"] + DiscQtyCaption + " The " + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL53"] + QtyCaption);
                                    }
                                }
                                else if (this.MarketSegID == 16)
                                {
                                    if (this.DiscQty != 0)
                                    {
                                        // Segment 16 uses User.MCXSXFAODQPerc scaled by
                                        // dblOEHeightDiffMP, like the MCXSX equity rule above.
                                        if (this.Quantity * User.MCXSXFAODQPerc / dblOEHeightDiffMP > this.DiscQty)
                                        {
                                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL51"] + DiscQtyCaption + " The " + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL306"] + User.MCXSXFAODQPerc + "% of " + QtyCaption);
                                        }
                                    }
                                }
                                else if (Exchange != Constants.C_S_GBOT_EXCHANGE_TEXT)
                                {
                                    // For every other exchange except GBOT and DGCX, a nonzero
                                    // disclosed quantity is accepted only when it equals the full
                                    // quantity.
                                    if (this.DiscQty != 0 && Exchange != "DGCX")
                                    {
                                        if (this.Quantity != this.DiscQty && this.DiscQty != 0)
                                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL51"] + DiscQtyCaption + "The " + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL54"] + QtyCaption);
                                    }
                                }
                            }
                        }
                    }
                    // This runs only when DiscQty is a number, so the test comes down to Validity
                    // being IOC. A DiscQty of 0 is reported as well.
                    if (Validity == "IOC" && !Double.IsNaN(this.DiscQty)) AddError("DiscQty", DiscQtyCaption + ConfigManager.dMsgMaster["NNSL55"]);

                    if (this.MarketSegID != 21)
                    {
                        // This SL-with-IOC rule exempts only segment 21 and runs whenever DiscQty
                        // is a number. Segments 2, 13 and 38, which the later SL/IOC check
                        // exempts, are still reported here.
                        if (checkOrderType == "SL" && Validity == "IOC") AddError("Validity", ConfigManager.dMsgMaster["OE27"]);
                    }                    

                    // As with IOC, any non-NaN disclosed quantity, including 0, is rejected with
                    // FillOrKill validity.
                    if (Validity == "FillOrKill" && !Double.IsNaN(this.DiscQty))
                        AddError("DiscQty", DiscQtyCaption + ConfigManager.dMsgMaster["NNSL353"]);

                    if (this.Exchange == "NCDEX" && checkOrderType == "SL" && !Double.IsNaN(this.DiscQty))
                        AddError("DiscQty", DiscQtyCaption + ConfigManager.dMsgMaster["NNSL56"]);

                    // This uses the same '.' search on the text form as the quantity check, so a
                    // fractional disclosed quantity is reported once here.
                    if (this.DiscQty.ToString().IndexOf('.') != -1) AddError("DiscQty", DiscQtyCaption + ConfigManager.dMsgMaster["NNSL47"]);

                    if (Exchange == "NSECDS" || Exchange == "BSECDS")
                    {
                        if (checkOrderType == "SL" && !Double.IsNaN(this.DiscQty))
                        {
                            // For SL orders on these currency segments, DiscQty must be 0 or the
                            // whole quantity.
                            if (DiscQty != 0 && DiscQty != Quantity)
                                AddError("DiscQty", "Disc Lot not allowed");
                        }
                    }

                    // This exemption list differs from the quantity one. It adds GBOT and leaves
                    // out UCX and segment 27, so those get the lot check on DiscQty but not on
                    // Quantity.
                    if (this.Exchange == "MCX" || this.Exchange == "DGCX" || this.Exchange == "BFX" || this.Exchange == "NSEL" || this.Exchange == Constants.C_S_GBOT_EXCHANGE_TEXT || this.MarketSegID == 15 || this.MarketSegID == 16 || Exchange == "NSECDS" || Exchange == "BSECDS" || Exchange == "NMCE" || (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF")))
                    {

                    }
                    else
                    {
                        if (this.MarketLot.Length == 0) AddError("MarketLot", "Market lot cannot be empty");

                        // A DiscQty of 0 passes because 0 is a multiple of any nonzero lot.
                        if (this.MarketLot.Length != 0 && !(this.DiscQty % (Convert.ToInt32(this.MarketLot)) == 0))
                        {
                            if (this.MarketLot != "999999999")
                            {
                                if (this.TokenNo != "")
                                    AddError("DiscQty", ConfigManager.dMsgMaster["NNSL57"] + DiscQtyCaption + ConfigManager.dMsgMaster["NNSL58"] + this.MarketLot);
                            }
                        }
                    }

                }

                // checkPrice and checkPriceName follow the same MP switch as the order type. Price
                // errors land on PriceMP for that product type.
                string checkPriceName = "Price";

                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    checkPrice = PriceMP;
                    checkPriceName = "PriceMP";
                }
                else
                {
                    checkPrice = Price;
                }


                // A NaN price skips the whole price block. checkPrice1 and checkQty then stay 0,
                // which later disables the trigger comparison and makes NSE-OTS treat the order as
                // a market order.
                if (!Double.IsNaN(checkPrice))
                {
                    // Negative prices are allowed only on spread orders.
                    if (checkPrice < 0 && !IsSpread)
                    {
                        AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL59"]);
                    }
                    // A zero price on a non-spread order counts as a market order and skips
                    // rounding and tick checks. Spreads check a zero price like any other.
                    if (checkPrice != 0 || (checkPrice == 0 && IsSpread))
                    {
                        if ((Exchange == "DFM" || Exchange == "ADX") && checkPrice > 99999999)
                            AddError(checkPriceName, "Price cannot be greater than 99999999");

                        if (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF") || Exchange == "NSECDS" || Exchange == "BSECDS")
                        {
                            // Currency segments allow four decimal places. The rounded value is
                            // kept in checkPrice1 for the trigger-versus-price comparison further
                            // down.
                            checkPrice1 = System.Math.Round(checkPrice, 4);

                            if (!TradingMethods.DecDigits(checkPrice1.ToString(), 4))
                                AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL60"]);
                        }
                        else
                        {
                            // All other exchanges allow two decimal places. The rounded value goes
                            // into checkPrice1 in the same way.
                            checkPrice1 = System.Math.Round(checkPrice, 2);

                            if (!TradingMethods.DecDigits(checkPrice1.ToString(), 2))
                                AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL61"]);
                        }


                        // The price is turned into an integer count of the smallest unit so it can
                        // be tested against PriceTick with %. MCXSX currency always scales by
                        // 10000, so 74.1225 becomes 741225.
                        if (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF"))
                        {
                            checkDecimals = DecimalLocator;
                            checkQty = Convert.ToInt32(Convert.ToDouble(checkPrice * 10000));
                            
                        }
                        else if (Exchange == "NSECDS" || Exchange == "BSECDS")
                        {
                            checkDecimals = DecimalLocator;

                            // Math.Round and a range check are used here, not Convert.ToInt32. A
                            // value past Int32.MaxValue is reported as an error; Convert.ToInt32
                            // would throw. The limit shown is 2147483647 / 10000000, formatted as
                            // 214.748365.
                            checkQty = Math.Round(Convert.ToDouble(checkPrice * DecimalLocator), 0);

                            if (checkQty > Convert.ToDouble(2147483647))
                                AddError(checkPriceName, "Price should be less than " + (2147483647 / 10000000d).ToString("0.000000"));
                        }
                        else if (this.MarketSegID == 16)
                        {
                            checkDecimals = DecimalLocator;

                            // checkDecimals was just set to DecimalLocator, so this scales by
                            // DecimalLocator like the other branches.
                            checkQty = Convert.ToInt32(Convert.ToDouble(checkPrice * checkDecimals));
                        }
                        else if (DecimalLocator != 0)
                        {
                            // For example, price 101.25 with DecimalLocator 100 gives 10125.
                            // Convert.ToInt32 rounds to the nearest whole number and throws
                            // OverflowException if the scaled price exceeds the Int32 range.
                            checkQty = Convert.ToInt32(Convert.ToDouble(checkPrice * DecimalLocator));
                        }
                        else
                            checkQty = Convert.ToInt32(Convert.ToDouble(checkPrice * dblOEHeightDiffMP));

                        // Off-tick prices fail. For example, 10125 % 5 is 0 and passes with
                        // PriceTick 5, but 10126 leaves 1 and is reported. An empty TokenNo
                        // suppresses the message.
                        if (!(checkQty % Convert.ToInt32(this.PriceTick) == 0))
                        {
                            if (this.TokenNo != "")
                            {
                                // The exchanges listed here get the tick as raw PriceTick. The
                                // others get it divided by DecimalLocator, so a tick of 25 with
                                // DecimalLocator 10000 is shown as 0.0025.
                                if (Exchange != "NSECDS" && Exchange != "BSECDS" && this.MarketSegID != 16 && Exchange != Constants.C_S_GBOT_EXCHANGE_TEXT && Exchange != "ADX" && Exchange != "DFM" && Exchange != "DGCX")
                                    AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL62"] + this.PriceTick + ConfigManager.dMsgMaster["NNSL63"]);
                                else
                                    AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL62"] + (Convert.ToDouble(this.PriceTick) / DecimalLocator).ToString(GetPriceFormatter(DecimalLocator)));
                            }
                        }
                    }

                    // These rules apply only to market orders, meaning a zero price. A NaN price
                    // never reaches this check.
                    if (checkPrice == 0)
                    {
                        // BSE SL market orders are blocked only while
                        // ConfigManager.STOPLOSS_ENHANCEMENT_FLAG is exactly "OFF".
                        if (ConfigManager.STOPLOSS_ENHANCEMENT_FLAG == "OFF")
                        {
                            if (this.Exchange == "BSE" && checkOrderType == "SL")
                            {
                                AddError(checkPriceName, "SL Market order not allowed for BSE exchange");
                            }
                        }

                        if (Exchange == "DGCX" && Validity == "FOK" && !IsSpread)
                            AddError(checkPriceName, "FOK with Market Order is not allowed for DGCX");
                    }
                }

                // The trigger price follows the same MP switch as price and order type. Its errors
                // go to TriggerPriceMP for that product type.
                double checkTriPrice;
                string checkTriPriceName = "TriggerPrice";

                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    checkTriPrice = TriggerPriceMP;
                    checkTriPriceName = "TriggerPriceMP";
                }
                else
                {
                    checkTriPrice = TriggerPrice;
                }

                // SL and SL MKT orders need a trigger price. The only exception is BSE during PCA
                // Open with SPOSType "2", where the empty branch lets a missing trigger through.
                if ((checkOrderType == "SL" || checkOrderType == "SL MKT") && Double.IsNaN(checkTriPrice))
                {
                    if (this.Exchange == "BSE" && MktStatusInfo.BSEPCAStatus.ToUpper() == "PCA Open".ToUpper() && SPOSType == "2")
                    {
                    }
                    else
                        AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL65"]);
                }
                // Any entered trigger is checked, even on non-SL order types.
                if (!Double.IsNaN(checkTriPrice))
                {
                    // A zero trigger is accepted only on spread orders.
                    if (checkTriPrice == 0 && !IsSpread)
                        AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL66"]);

                    if (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF") || Exchange == "NSECDS" || Exchange == "BSECDS")
                    {
                        // The trigger gets the same decimal rule as the price: four places on
                        // currency segments and two elsewhere. The rounded value is kept in
                        // checkPrice2 for the comparison below.
                        checkPrice2 = System.Math.Round(checkTriPrice, 4);

                        if (!TradingMethods.DecDigits(checkPrice2.ToString(), 4))
                            AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL67"]);
                    }
                    else
                    {
                        checkPrice2 = System.Math.Round(checkTriPrice, 2);

                        if (!TradingMethods.DecDigits(checkPrice2.ToString(), 2))
                            AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL68"]);
                    }

                    // This repeats the price scaling for the trigger into checkQty1, so a trigger
                    // is held to the same tick grid as the limit price.
                    if (Exchange == "MCXSX" && (Instrument == "FUTCUR" || Instrument == "CUR" || Instrument == "FUTINT" || Instrument == "OPTCUR" || Instrument == "FUTIRF"))
                    {
                        checkDecimals = DecimalLocator;
                        checkQty1 = Convert.ToInt32(Convert.ToDouble(checkTriPrice * 10000));
                    }
                    else if (Exchange == "NSECDS" || Exchange == "BSECDS")
                    {
                        checkDecimals = DecimalLocator;
                        checkQty1 = Math.Round(Convert.ToDouble(checkTriPrice * DecimalLocator), 0);

                        // As with the price, the range check here stands in for the overflow
                        // Convert.ToInt32 would raise.
                        if (checkQty1 > Convert.ToDouble(2147483647))
                            AddError(checkTriPriceName, "TriggerPrice should be less than " + (2147483647 / 10000000d).ToString("0.000000"));
                    }
                    else if (this.MarketSegID == 16)
                    {
                        checkDecimals = DecimalLocator;
                        checkQty1 = Convert.ToInt32(Convert.ToDouble(checkTriPrice * checkDecimals));
                    }
                    else if (DecimalLocator != 0)
                        checkQty1 = Convert.ToInt32(Convert.ToDouble(checkTriPrice * DecimalLocator));
                    else
                        checkQty1 = Convert.ToInt32(Convert.ToDouble(checkTriPrice * dblOEHeightDiffMP));

                    if (!(checkQty1 % Convert.ToInt32(PriceTick) == 0))
                    {
                        if (this.TokenNo != "")
                        {
                            // The divided tick display is used only for NSECDS, BSECDS and segment
                            // 16. That is a shorter list than in the price tick message, so GBOT,
                            // ADX, DFM and DGCX show the raw tick here.
                            if (Exchange != "NSECDS" && Exchange != "BSECDS" && this.MarketSegID != 16)
                                AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL69"] + PriceTick + ConfigManager.dMsgMaster["NNSL63"]);
                            else
                                AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL69"] + (Convert.ToDouble(PriceTick) / DecimalLocator).ToString(GetPriceFormatter(DecimalLocator)));
                        }
                    }

                    // The comparison uses the rounded checkPrice1 and checkPrice2. It is skipped
                    // when checkPrice1 is 0 on a non-spread order, which covers market orders and
                    // NaN prices.
                    if (!Double.IsNaN(checkPrice))
                    {
                        // Any OrderSide other than "BUY" is treated as a sell.
                        if (OrderSide == "BUY")
                        {
                            if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                            {
                                // For MP buys the trigger must not be below the limit. For
                                // example, limit 100 with trigger 99 fails.
                                if (checkPrice2 < checkPrice1 && (checkPrice1 != 0 || (checkPrice1 == 0 && IsSpread)))
                                    AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL70"]);
                            }
                            else
                            {
                                // For ordinary buys the trigger must not be above the limit. For
                                // example, limit 100 with trigger 101 fails and trigger 100
                                // passes.
                                if (checkPrice2 > checkPrice1 && (checkPrice1 != 0 || (checkPrice1 == 0 && IsSpread)))
                                    AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL71"]);
                            }
                        }
                        else
                        {
                            if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                            {
                                // For MP sells the trigger must not be above the limit.
                                if (checkPrice2 > checkPrice1 && (checkPrice1 != 0 || (checkPrice1 == 0 && IsSpread)))
                                    AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL72"]);
                            }
                            else
                            {
                                // For ordinary sells the trigger must not be below the limit. For
                                // example, limit 100 with trigger 99 fails.
                                if (checkPrice2 < checkPrice1 && (checkPrice1 != 0 || (checkPrice1 == 0 && IsSpread)))
                                    AddError(checkTriPriceName, ConfigManager.dMsgMaster["NNSL73"]);
                            }
                        }
                    }
                }



                // CA orders are accepted only on NSE with IOC validity. Both errors can be
                // recorded together.
                if (checkOrderType == "CA")
                {
                    if (this.Exchange != "NSE")
                    {
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL74"]);
                    }

                    if (this.Validity != "IOC")
                    {
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL75"]);
                    }
                }

                // An MP RL order must have DAY validity.
                if (checkOrderType == "RL" && this.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT && Validity != "DAY")
                {
                    AddError("Validity", ConfigManager.dMsgMaster["NNSL76"]);
                }

                if (Validity == "GTD")
                {
                    // GTD needs a day count. Days is converted with Convert.ToInt32, so
                    // non-numeric text throws out of the method instead of adding an error.
                    if (Days.Length == 0) AddError("Days",  ConfigManager.dMsgMaster["NNSL77"]);
                    if (Days.Length > 0)
                    {
                        // For derivatives, validate the no of days to expiry
                        if (MarketSegID == 5 || MarketSegID == 7 || MarketSegID == 18)
                        {
                            // On segments 5, 7 and 18 the count must be from 1 to OrigDays. With
                            // OrigDays 12, both "15" and "0" fail.
                            if (Convert.ToInt32(Days) > OrigDays || Convert.ToInt32(Days) == 0)
                            {
                                AddError("Days", "Number of days cannot be more than days remaining to expiry. Days entered should be from 1 to " + OrigDays);
                            }
                        }
                        else
                        {
                            // On other segments the count must be from 1 to 100 inclusive.
                            if (Convert.ToInt32(Days) < 1 || Convert.ToInt32(Days) > 100)
                                AddError("Days", ConfigManager.dMsgMaster["NNSL78"]);
                        }
                    }
                }

                if (Exchange == "NSEL" && Instrument == "COM")
                    AddError("Instrument", ConfigManager.dMsgMaster["NNSL79"]);

                // This SL-with-IOC rule runs whether or not DiscQty is set, and exempts segments
                // 2, 13, 38 and 21.
                if (checkOrderType == "SL" && Validity == "IOC")
                {
                    if (this.MarketSegID != 2 && this.MarketSegID != 13 && this.MarketSegID != 38 && this.MarketSegID != 21)
                        AddError("Validity", ConfigManager.dMsgMaster["NNSL80"]);
                }

                if (checkOrderType == "SL" && Validity == "FillOrKill") 
                    AddError("Validity", ConfigManager.dMsgMaster["NNSL81"]);

                // The four auction instruments share the SL and EOS-validity rules. Only AUCBI and
                // AUCSO also restrict the order side.
                if (Instrument == "AUCBI" || Instrument == "AUCSO" || Instrument == "AUCTBI" || Instrument == "AUCTSO")
                {
                    if (checkOrderType == "SL") 
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL82"]);

                    if (Validity != "EOS") 
                        AddError("Validity", ConfigManager.dMsgMaster["NNSL83"]);

                    if (Instrument == "AUCBI")
                    {
                        // AUCBI rejects BUY, so only sells pass.
                        if (OrderSide == "BUY") 
                            AddError("OrderSideList", ConfigManager.dMsgMaster["NNSL84"]);
                    }

                    if (Instrument == "AUCSO")
                    {
                        // AUCSO rejects SELL, so only buys pass.
                        if (OrderSide == "SELL") 
                            AddError("OrderSideList", ConfigManager.dMsgMaster["NNSL85"]);
                    }

                    // A zero auction price is an error. A NaN price is not equal to 0 and is not
                    // caught by this check.
                    if (checkPrice == 0) 
                        AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL86"]);

                }

                // A CA order with a non-empty series must be on series SM, compared without regard
                // to case.
                if (checkOrderType == "CA")
                {
                    if (Series.Length > 0)
                    {
                        if (Series.ToUpper() != "SM") 
                            AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL87"]);
                    }
                }


                if (ProductType != Constants.C_S_PRODUCTTYPE_DELIVERY_TEXT)
                {
                    // On segments 31 and 32, any non-delivery product needs MARGINFLAG "1". The
                    // rule is skipped for modifications and when PageSource is "5" or "6".
                    if ((MarketSegID == 31 || MarketSegID == 32) && MARGINFLAG != "1" && !ModifyFlag && PageSource != 5.ToString() && PageSource != 6.ToString())
                    {
                        AddError("ProductType", "Margin Product type is not allowed for this Scrip");
                    }
                }                

                // Series SM on segment 1 works the other way round from the CA check above: such
                // orders must be CA and may not use the MP product type.
                if (Series.ToUpper() == "SM" && MarketSegID == 1)
                {
                    if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                    {
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL88"]);
                    }

                    if (checkOrderType != "CA")
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL87"]);
                }

                // While TradingMethods.GetMktStatus reports "AMO" for the segment, the MTF, PTST
                // and MP product types are each rejected.
                if (TradingMethods.GetMktStatus(MarketSegID) == "AMO")
                {
                    if (ProductType == Constants.C_S_PRODUCTTYPE_MTF_TEXT)
                    {
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL91"]);
                    }

                    if (ProductType == Constants.C_S_PRODUCTTYPE_PTST_TEXT)
                    {
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL92"]);
                    }

                    if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                    {
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL93"]);
                    }
                }

                if (Exchange == "NCDEX" && Instrument == "COMDTY" && ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    AddError("ProductType", ConfigManager.dMsgMaster["NNSL220"]);
                }

                // PageSource values "5", "6" and "14" cap Quantity at OrigQty. For "14" the cap
                // applies only to SELL orders from a holding portfolio.
                if (PageSource == 5.ToString() || PageSource == 6.ToString() || PageSource == 14.ToString())
                {
                    if (Quantity > OrigQty)
                    {
                        if (PageSource == 5.ToString())
                            AddError("Quantity", ConfigManager.dMsgMaster["NNSL178"]);
                        if (PageSource == 6.ToString())
                            AddError("Quantity", ConfigManager.dMsgMaster["NNSL179"] + " " + OrigQty);
                        if (PageSource == 14.ToString() && IsHoldingPortfolio && OrderSide == "SELL")
                            AddError("Quantity", ConfigManager.dMsgMaster["NNSL179"] + " " + OrigQty);
                    }
                }

                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    // A false MPSuccessFailure flag is reported under the OrderEntry key.
                    if (!MPSuccessFailure)
                        AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL220"]);

                    // A zero MP price is exempt from the range check. The bounds themselves are
                    // inclusive.
                    if ((checkPrice < MPLimitPriceLowRange || checkPrice > MPLimitPriceHighRange) && checkPrice != 0)
                        AddError("PriceMP", ConfigManager.dMsgMaster["NNSL216"]);

                    // TriggerPriceMP is read directly. A NaN trigger makes both comparisons false
                    // and passes.
                    if (this.TriggerPriceMP < MPTriggerPriceLowRange || this.TriggerPriceMP > MPTriggerPriceHighRange)
                        AddError("TriggerPriceMP", ConfigManager.dMsgMaster["NNSL217"]);

                    if (Validity != "DAY" && Validity != "EOSESS" && Validity != "EOTODY")
                        AddError("Validity", ConfigManager.dMsgMaster["NNSL218"]);

                    if (Exchange == "NSE" && Instrument == "EQUITIES" && (MktStatusInfo.NSEEQStatus == "Pre Open"))
                        AddError("ProductType", "Order not allowed in this session");

                    if (Exchange == "BSE" && Instrument == "EQUITIES" && (MktStatusInfo.BSEEQStatus == "Pre Open"))
                        AddError("ProductType", "Order not allowed in this session");

                    if (Exchange == "DFM" && Instrument == "EQUITIES" && (MktStatusInfo.DFMEQStatus == "Pre Open"))
                        AddError("ProductType", "Order not allowed in this session");

                    if (Exchange == "ADX" && Instrument == "EQUITIES" && (MktStatusInfo.ADXEQStatus == "Pre Open"))
                        AddError("ProductType", "Order not allowed in this session");

                    // MP RL orders must be market orders; any nonzero price is rejected.
                    if (checkOrderType == "RL" && checkPrice != 0)
                        AddError("PriceMP", "RL Limit order not allowed for Margin Plus");

                    // This is called after the MP checks above, so its results add to theirs and
                    // do not replace them.
                    CheckMarginPlusValidations();

                }

                // During DFM equity Pre Closing, market order types and FOK or FAK fill types are
                // rejected.
                if (Exchange == "DFM" && Instrument == "EQUITIES" && (MktStatusInfo.DFMEQStatus == "Pre Closing"))
                {
                    if (checkOrderType == "RL MKT" || checkOrderType == "SL MKT")
                        AddError("ProductType", "Market Order not allowed in this session");

                    if (FillType == "FOK" || FillType == "FAK")
                        AddError("FillType", string.Format("{0} FillType not allowed in this session", FillType));
                }

                // Validations for Special Pre-Open session starts
                if (Exchange == "BSE" && ((MktStatusInfo.BSESPOSStatus.ToUpper() == "SPOS OPEN")) && SPOSType == "1")
                {
                    // In BSE SPOS with SPOSType "1", only priced RL orders are accepted, with IOC,
                    // EOSESS or EOTODY validity.
                    if (checkOrderType != "RL")
                    {
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL318"]);
                    }

                    if (checkPrice == 0)
                    {
                        AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL317"]);
                    }

                    if (Validity != "IOC" && Validity != "EOSESS" && Validity != "EOTODY")
                    {
                        AddError("Validity", ConfigManager.dMsgMaster["NNSL316"]);
                    }

                    // Across the session blocks, a disclosed quantity is accepted only when it is
                    // NaN, 0 or the full quantity. The empty branch is the accepting case.
                    if (Double.IsNaN(this.DiscQty) || this.DiscQty == 0 || this.DiscQty == Quantity)
                    {
                    }
                    else
                        AddError("DiscQty", ConfigManager.dMsgMaster["NNSL312"]);

                    if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL308"]);


                }

                // During BSE PCA Open with SPOSType "2", only RL or RL MKT is accepted, with IOC
                // or EOSESS validity. Unlike SPOS, no price check is made.
                if (Exchange == "BSE" && ( MktStatusInfo.BSEPCAStatus.ToUpper() == "PCA Open".ToUpper()) && SPOSType == "2")
                {
                    // Only RL or RLMKT allowed
                    if ((checkOrderType != "RL") && (checkOrderType != "RL MKT"))
                    {
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL343"]);
                    }

                    // Only IOC or EOSESS allowed
                    if (Validity != "IOC" && Validity != "EOSESS")
                    {
                        AddError("Validity", ConfigManager.dMsgMaster["NNSL344"]);
                    }

                    if (Double.IsNaN(this.DiscQty) || this.DiscQty == 0 || this.DiscQty == Quantity)
                    {
                    }
                    else
                        AddError("DiscQty", ConfigManager.dMsgMaster["NNSL345"]);

                    if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL308"]);
                }

                // In NSE special pre-open, only priced RL orders with DAY validity are accepted.
                if (Exchange == "NSE" && ((MktStatusInfo.NSESPOSStatus.ToUpper() == "OPEN")) && SPOSType == "1")
                {
                    if (checkOrderType != "RL")
                        AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL315"]);

                    if (Validity != "DAY")
                        AddError("Validity", ConfigManager.dMsgMaster["NNSL314"]);

                    if (checkPrice == 0)
                        AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL313"]);

                    if (Double.IsNaN(this.DiscQty) || this.DiscQty == 0 || this.DiscQty == Quantity)
                    {
                    }
                    else
                        AddError("DiscQty", ConfigManager.dMsgMaster["NNSL312"]);


                    if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                        AddError("ProductType", ConfigManager.dMsgMaster["NNSL308"]);

                }

                // Segment 15 has two separate session checks, keyed on POSType and SPOSType. If
                // both statuses match, errors from both blocks add up.
                if (this.MarketSegID == 15)
                {
                    if ((MktStatusInfo.MCXSXEQStatus.ToUpper() == "PRE OPEN") && POSType == "1")
                    {
                        if (checkOrderType == "SL")
                            AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL307"]);

                        if (Double.IsNaN(this.DiscQty) || this.DiscQty == 0 || this.DiscQty == Quantity)
                        {
                        }
                        else
                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL311"]);

                        if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                            AddError("ProductType", ConfigManager.dMsgMaster["NNSL308"]);

                        if (Validity != "DAY" && Validity != "EOS")
                            AddError("Validity", ConfigManager.dMsgMaster["NNSL309"]);
                    }
                    if ((MktStatusInfo.MCXSXEQSPOSStatus.ToUpper() == "SPOS OPEN") && SPOSType == "1")
                    {
                        if (checkOrderType == "SL")
                            AddError(checkOrderTypeParam, ConfigManager.dMsgMaster["NNSL307"]);

                        if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                            AddError("ProductType", ConfigManager.dMsgMaster["NNSL308"]);

                        if (Double.IsNaN(this.DiscQty) || this.DiscQty == 0 || this.DiscQty == Quantity)
                        {
                        }
                        else
                            AddError("DiscQty", ConfigManager.dMsgMaster["NNSL311"]);

                        if (Validity != "DAY" && Validity != "EOS")
                            AddError("Validity", ConfigManager.dMsgMaster["NNSL309"]);

                        // Only the SPOS branch needs a price. The pre-open branch above lets a
                        // zero price through.
                        if (checkPrice == 0)
                            AddError(checkPriceName, ConfigManager.dMsgMaster["NNSL310"]);
                    }
                }
                
                // Validations for Special Pre-Open session ends


                if (Validity == "GTT")
                {
                    // A new client is created for each GTT check. The handler is attached before
                    // the Async call so the completion event is not missed. Whatever
                    // client_GetCurrentServerDateTimeCompleted checks happens after this method
                    // returns.
                    TradingWCFClient objTradingWCF = new TradingWCFClient();

                    objTradingWCF.GetCurrentServerDateTimeCompleted += new EventHandler<TradingWCF.GetCurrentServerDateTimeCompletedEventArgs>(client_GetCurrentServerDateTimeCompleted);
                    objTradingWCF.GetCurrentServerDateTimeAsync(CreateServerDateTimeRequest(), User.OCToken, User.OCTransactionId);
                }


                // Market protection is checked only for market orders on mapped segments 16, 512
                // and 4096 that have an entry in User.MarketProtectionPercentage. A NaN price is
                // not equal to 0 and skips the check.
                if (checkPrice == 0)
                {
                    if(MapMktSegID == 16 || MapMktSegID == 512 || MapMktSegID == 4096)
                    {
                        if (User.MarketProtectionPercentage.ContainsKey(MapMktSegID))
                        {
                            // The stored value is divided by 100 with integer division. For
                            // example, a stored 250 gives 2, so a ProtPerc of 3 fails and 2
                            // passes.
                            int intMPPerc = User.MarketProtectionPercentage[MapMktSegID] / 100;

                            if (this.ProtPerc > intMPPerc)
                                AddError("ProtPerc", ConfigManager.dMsgMaster["NNSL352"] + intMPPerc + " %");
                        }
                    }
                }

                // These spread rules read OrderType and Price directly, not the MP-aware
                // checkOrderType and checkPrice.
                if (IsSpread && MapMktSegID != 65536)
                {
                    if (OrderType == "SL")
                        AddError("OrderType", "Order Type SL not allowed");
                }

                if (IsSpread && MapMktSegID == 65536)
                {
                    // DGCX spread orders (mapped segment 65536) may only use DAY, IOC or FOK.
                    if (this.Validity != "DAY" && this.Validity != "IOC" && this.Validity != "FOK")
                    {
                        AddError("Validity", "Only DAY,IOC and FOK allowed as validity for DGCX Spread order");
                    }

                    if (this.Validity == "FOK" && Double.IsNaN(this.Price))
                    {
                        AddError(checkPriceName, "FOK with Market Order is not allowed for DGCX");
                    }
                }

                if (MapMktSegID == 65536)
                {
                    if (ModifyFlag == true)
                    {
                        // When modifying on mapped segment 65536, moving to IOC or FOK is allowed
                        // only if OldValidity is "4" or "6".
                        if ((Validity == "IOC" || Validity == "FOK") && (OldValidity != 4.ToString() && OldValidity != 6.ToString()))
                        {
                            AddError("Validity", "Validity cannot be changed from  DAY/GTD/GTC/GTT to FOK/IOC for DGCX Order");
                        }
                    }

                    // FOK on this segment rejects SL orders, spread or not.
                    if (Validity == "FOK")
                    {
                        if (OrderType == "SL")
                        {
                            AddError("OrderType", "SL Order not allowed for Validity FOK");
                        }
                    }
                }

                if (this.Exchange == "NSE-OTS")
                {
                    // Series IS rejects a zero price.
                    if (Series == "IS" && this.Price == 0)
                    {
                        AddError("Price", "Market order not allowed for this series");
                    }

                    // RS series is blocked when User.OdinCategory is 5 or User.NSEEQParticipantID
                    // is non-empty.
                    if ((User.OdinCategory == 5 || User.NSEEQParticipantID.Length > 0))
                    {
                        if (Series == "RS")
                        {
                            AddError("Series", "RS series not allowed for this client");
                        }
                    }

                    // Cap and floor are scaled by DecimalLocator into the same integer units as
                    // checkQty from the price tick check. A zero cap or floor leaves that side of
                    // the range open.
                    int intCapPrice = Convert.ToInt32(Convert.ToDouble(CapPrice * DecimalLocator));
                    int intFloorPrice = Convert.ToInt32(Convert.ToDouble(FloorPrice * DecimalLocator));

                    // With cut-off allowed and shown but not chosen, a missing or zero price is an
                    // error. A zero price also triggers the market-order error below, so both
                    // messages can appear.
                    if (IsCutOffAllowed == 1)
                    {
                        if (!IsNSEOTSCutOff && IsCutOffVisible)
                        {
                            if (Double.IsNaN(this.Price) || this.Price == 0)
                            {
                                AddError("Price", "Kindly enter a valid Price or select cut Off option for Market/Cut-Off Order");
                            }
                        }
                    }

                    if (!IsNSEOTSCutOff)
                    {
                        // checkQty is still 0 when the price was NaN or zero, so this is the
                        // market-order test. Any order without cut-off needs a real price.
                        if (Convert.ToInt32(checkQty) == 0)
                        {
                            AddError("Price", "Market orders allowed only for CutOff");
                        }

                        else
                        {
                            if (Convert.ToInt32(intCapPrice) != 0 && Convert.ToInt32(intFloorPrice) != 0)
                            {
                                // Both bounds are inclusive. For example, with DecimalLocator 100,
                                // floor 95.50 (9550) and cap 105.00 (10500), a price of 110 gives
                                // 11000 and fails, while 105.00 passes.
                                if (Convert.ToInt32(checkQty) < Convert.ToInt32(intFloorPrice) || Convert.ToInt32(checkQty) > Convert.ToInt32(intCapPrice))
                                {
                                    AddError("Price", "Kindly enter price between " + Convert.ToDouble(FloorPrice).ToString("F2") + " and " + Convert.ToDouble(CapPrice).ToString("F2"));
                                }
                            }
                            if (Convert.ToInt32(intCapPrice) == 0 && Convert.ToInt32(intFloorPrice) != 0)
                            {
                                if (Convert.ToInt32(checkQty) < Convert.ToInt32(intFloorPrice))
                                {
                                    AddError("Price", "Kindly enter price above " + Convert.ToDouble(FloorPrice).ToString("F2"));
                                }
                            }
                            if (Convert.ToInt32(intCapPrice) != 0 && Convert.ToInt32(intFloorPrice) == 0)
                            {
                                if (Convert.ToInt32(checkQty) > Convert.ToInt32(intCapPrice))
                                {
                                    AddError("Price", "Kindly enter price below " + Convert.ToDouble(CapPrice).ToString("F2"));
                                }
                            }
                        }
                    }

                    // For PageSource "3", when User.OdinCategory is 5 and OFSMargin is "FIXED",
                    // Quantity and Price may not go below dblTempQty and dblTempPrice.
                    if (PageSource == 3.ToString())
                    {
                        if(User.OdinCategory == 5 && this.OFSMargin == "FIXED")
                        {
                            if (this.Quantity < dblTempQty)
                                AddError("Quantity", "Entered quantity is less than the original quantity");
                            if (this.Price < dblTempPrice)
                                AddError("Price", "Entered price is less than the original price");
                        }
                    }


                }

            }
            catch (Exception)
            {
                // The rethrow keeps the original stack trace. A conversion failure, such as a
                // non-numeric MarketLot or Days or a scaled price beyond the Int32 range, reaches
                // the caller as the original exception.
                throw;
            }
        }


        
    }
}
