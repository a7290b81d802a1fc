/*
 * Keeps an order-entry form's values and field states consistent as the user edits it. It covers
 * margin-plus price checks, conversion between quantity and a brokerage-inclusive order value, a
 * server-time check on the entered order time, parsing of a contract reply into order fields, and
 * enable/disable/visibility rules keyed on MarketSegID, Exchange, Instrument, OrderType and
 * Validity. All methods read and write the same Order properties, so a later rule can override an
 * earlier one, and ClearOrder depends on calling them in a set order. The server-time path runs
 * from the completed handler to a BackgroundWorker and ends by raising evOrderRequest; problems
 * are recorded through AddError under a field key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{    
    public partial class Order : BaseViewModel
    {
        /// <summary>
        /// Treats a PriceMP of zero as a market price and any other value as a limit price.
        /// MPTradingAllowed 1 rejects market, 3 rejects limit, and 4 rejects every entry whatever
        /// the price. Any other value, such as 2, adds no error.
        /// </summary>
        private void CheckMarginPlusValidations()
        {
            switch (MPTradingAllowed)
            {              
                case 1:
                    if (PriceMP == 0)
                        AddError("PriceMP", "Market order not allowed");
                    break;
                case 3:
                    if (PriceMP != 0)
                        AddError("PriceMP", "Limit order not allowed");
                    break;
                case 4:
                    AddError("PriceMP", "Not allowed to place order entry");
                    break;
            }
        }



        //Calculates the OrderValue when ValueBased order is checked
        public string CalculateOrderValue(double dPrice)
        {
            // Uses the first brokerage record for the current side. When there is none, the caller
            // gets an empty string instead of a value.
            BrokerageDetails objBrokStrct = User.BrokerageDetailsCollection.FirstOrDefault(X => X.OrderSide == OrderSide);

            if (objBrokStrct != null)
            {
                double Brokerage = 0;
                double dblBrokAmount = 0;
                // F2 gives two decimals, such as 1010.00; N2 also adds group separators, such as
                // 1,010.00, following the current culture.
                string FieldLocator = "F2";
                if (UserPreference.General.UseThousandSep)
                    FieldLocator = "N2";
                // Fee is a percentage of the gross value plus a flat part. For example, Quantity
                // 100, price 10, BrokeragePercent 0.5 and FlatValue 2 give 100*10*0.005+2 = 7.
                double CalculateOV = Quantity * dPrice * (objBrokStrct.BrokeragePercent / 100) + objBrokStrct.FlatValue;
                // The fee never drops below MinFlatValue. With a minimum of 10, the 7 above
                // becomes 10; a fee exactly equal to the minimum takes the else branch with the
                // same result.
                if (CalculateOV > objBrokStrct.MinFlatValue)
                {
                    dblBrokAmount = CalculateOV;
                }
                else
                {
                    dblBrokAmount = objBrokStrct.MinFlatValue;
                }
                // The variable holds the total value, not the fee. BUY adds the fee to the gross
                // value (1000+10 = 1010) and any other side subtracts it (1000-10 = 990).
                if (OrderSide == "BUY")
                    Brokerage = Quantity * dPrice + dblBrokAmount;
                else
                    Brokerage = Quantity * dPrice - dblBrokAmount;
                return  Brokerage.ToString(FieldLocator) + " AED";
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Inverse of CalculateOrderValue: finds the largest whole quantity whose value plus
        /// brokerage fits into OV at the current Price. In modify mode the OV argument is discarded
        /// and rebuilt from OrigQty and OrigPrice.
        /// </summary>
        public void CalculateQuantity(double OV)
        {
            BrokerageDetails objBrokStrct = User.BrokerageDetailsCollection.FirstOrDefault(X => X.OrderSide == OrderSide);
            double dblBrok = 0;
            double dblOldBrok = 0;
            // For a modification, OV becomes the original order's value plus its fee (or plus the
            // minimum fee). Without a brokerage record, OV is 0, so Quantity ends as 0.
            if (ModifyFlag)
            {
                if (objBrokStrct != null)
                {
                    dblBrok = OrigQty * OrigPrice * objBrokStrct.BrokeragePercent / 100;
                    // The value of the already traded part (OrigPrice*TradedQty) is taken out of
                    // OV below, so the result covers only what remains.
                    dblOldBrok = OrigPrice * TradedQty;
                    if (dblBrok + objBrokStrct.FlatValue < objBrokStrct.MinFlatValue)
                        OV = OrigQty * OrigPrice + objBrokStrct.MinFlatValue;
                    else
                        OV = OrigQty * OrigPrice + dblBrok + objBrokStrct.FlatValue;
                }
                else
                    OV = 0;
            }
            else
            {
                // For a new order the fee is estimated from OV itself, and nothing has been traded
                // yet.
                if (objBrokStrct != null)
                    dblBrok = OV * objBrokStrct.BrokeragePercent / 100;
                dblOldBrok = 0;
            }
            // A missing record, or a zero or NaN Price or OV, sets Quantity to 0; this also keeps
            // Price out of the divisor when it is zero.
            if (objBrokStrct != null && !Double.IsNaN(Price) && Price != 0 && !Double.IsNaN(OV) && OV != 0)
            {
                double quantity = 0;
                // If the fee is below the minimum, the whole minimum comes off first. For example,
                // OV 1000, 0.5% and flat 2 give a fee of 5+2 = 7 < 10, so Quantity =
                // floor((1000-10)/10) = 99 at price 10.
                if (dblBrok + objBrokStrct.FlatValue < objBrokStrct.MinFlatValue)
                {
                    quantity = Math.Floor((OV - dblOldBrok - objBrokStrct.MinFlatValue) / (Price));
                }
                else
                {
                    // In modify mode the full computed fee is subtracted before dividing by Price.
                    // A new order instead divides by Price scaled through BrokeragePercent and
                    // dblOEHeightDiffMP as they stand.
                    if (ModifyFlag)
                        quantity = Math.Floor((OV - dblOldBrok - (dblBrok + objBrokStrct.FlatValue))/ (Price));
                    else
                        quantity = Math.Floor((OV - dblOldBrok - objBrokStrct.FlatValue) / ((1 + objBrokStrct.BrokeragePercent / dblOEHeightDiffMP) * Price));
                }
                // A negative result, for example when OV is smaller than the minimum fee, is
                // clamped to 0.
                Quantity = quantity > 0 ? quantity : 0;
            }
            else
                Quantity = 0;
        }

        /// <summary>
        /// The completed handler checks the session first, then moves the reply to a worker only
        /// when the response string is not empty. Any exception, including a failed call, is
        /// logged and reported as an error before evOrderRequest is raised.
        /// </summary>
        private void client_GetCurrentServerDateTimeCompleted(object sender, GetCurrentServerDateTimeCompletedEventArgs e)
        {
            try
            {
                // Session validation runs on the raw reply before its content is used, so a
                // session failure lands in the catch below.
                CommonMethods.ValidateSession(e.Result);

                // An empty response string starts no worker and does not raise evOrderRequest, so
                // listeners get no callback in that case.
                if (!string.IsNullOrEmpty(e.Result.ResponseString))
                {
                    // A new worker is created for each reply. Both handlers are attached before
                    // RunWorkerAsync, and the whole completed-event args object is passed as the
                    // worker argument.
                    BackgroundWorker bgServerTimeWorker = new BackgroundWorker();
                    bgServerTimeWorker.DoWork += new DoWorkEventHandler(bgServerTimeWorker_DoWork);
                    bgServerTimeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgServerTimeWorker_RunWorkerCompleted);
                    bgServerTimeWorker.RunWorkerAsync(e);
                }
            }
            catch (Exception ex)
            {
                // Unlike the empty-reply case, every failure here still raises evOrderRequest
                // after adding the NNSL90 error.
                LogManager.WriteErrorLog("Order.cs", "client_GetCurrentServerDateTimeCompleted", ex);
                AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL90"]);
                if (evOrderRequest != null)
                    evOrderRequest(this);
            }
        }



        /// <summary>
        /// When a synchronization context is present, BackgroundWorker runs this handler on the
        /// thread that started the worker. It compares the entered time of day against the server's
        /// and then always raises evOrderRequest.
        /// </summary>
        void bgServerTimeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Result is null when the server-time call failed (see DoWork).
                string[] arrServTime = e.Result.ToString().Split('|');

                // The reply must have at least six pipe-separated parts. Fewer parts throw
                // IndexOutOfRangeException, and a null result throws on ToString; both end in the
                // NNSL90 error below.
                string strServerTime = arrServTime[0] + "," + arrServTime[1] + "," + arrServTime[2] + "," + arrServTime[3] + "," + arrServTime[4] + "," + arrServTime[5];

                // Parts 3 to 5 become hours, minutes and seconds. Only the time of day is
                // compared; parts 0 to 2 play no part in the check.
                TimeSpan tsServerTime = new TimeSpan(int.Parse(arrServTime[3]), int.Parse(arrServTime[4]), int.Parse(arrServTime[5]));
                // Non-numeric TimeHH, TimeMM or TimeSS values throw FormatException and are
                // reported as NNSL90.
                TimeSpan tsOETime = new TimeSpan(Convert.ToInt32(TimeHH), Convert.ToInt32(TimeMM), Convert.ToInt32(TimeSS));

                // Only a strictly earlier entry time is rejected. For example, server 14:30:00
                // against entry 14:29:59 adds NNSL341, while an equal time passes.
                if (tsOETime.CompareTo(tsServerTime) < 0)
                {
                    AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL341"]);
                }

                // evOrderRequest is raised whether or not there are errors, so the caller must
                // check HasErrors itself.
                if (HasErrors)
                {
                    if (evOrderRequest != null)
                        evOrderRequest(this);
                }
                else 
                {
                    // For GTT orders Days carries the entry time in TimeSpan's default hh:mm:ss
                    // form, such as "14:45:00", replacing the empty value set by OnValidityChg.
                    if (Validity == "GTT")
                        Days = tsOETime.ToString();

                    if (evOrderRequest != null)
                        evOrderRequest(this);
                }
            }
            catch (Exception ex)
            {
                // Any failure in parsing or comparing the time is logged and still raises
                // evOrderRequest, so this handler never finishes without notifying.
                LogManager.WriteErrorLog("Order.cs", "bgServerTimeWorker_RunWorkerCompleted", ex);
                AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL90"]);
                if (evOrderRequest != null)
                    evOrderRequest(this);
            }
        }

        /// <summary>
        /// Sets e.Result only for a successful, error-free reply. In every other case e.Result
        /// stays null, which the completed handler turns into the NNSL90 error.
        /// </summary>
        void bgServerTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The as cast gives null for an argument of another type. The following access
                // then throws, and the empty catch below discards that exception like any other.
                GetCurrentServerDateTimeCompletedEventArgs eResult = e.Argument as GetCurrentServerDateTimeCompletedEventArgs;

                // ValidateSession is skipped when the call carried an error, because reading
                // Result would then throw.
                if (eResult.Error == null) CommonMethods.ValidateSession(eResult.Result);

                if (eResult.Error == null && eResult.Result != null && eResult.Result.ResponseStatus)
                {
                    e.Result = eResult.Result.ResponseString;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a two-entry key=value request with entries separated by a pipe, from
        /// User.SITemplateId and the trimmed UserCode. The numeric keys are used as they stand.
        /// </summary>
        string CreateServerDateTimeRequest()
        {
            StringBuilder sbServerTime = new StringBuilder();
            try
            {
                // An int added to a string concatenates, giving text of the form 5015=<template
                // id>|.
                sbServerTime.Append(5015 + "=" + User.SITemplateId + "|");
                sbServerTime.Append(397 + "=" + User.UserCode.Trim());
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Order.cs", "CreateSymbolLookUpRequest", ex);
            }
            // If building fails part way, for example on a null UserCode, the part built so far is
            // returned.
            return sbServerTime.ToString();
        }

        /// <summary>
        /// Fills contract fields from a reply made of '$'-separated records, each split on
        /// Constants.C_PIPE into key and value. It returns false after adding NNSL90 on any
        /// failure; fields assigned before the failure keep their new values.
        /// </summary>
        private bool PopulateOrderEntry(string strResponse)
        {
            try
            {
                string[] sReqParams = strResponse.Split('$');
                var l = sReqParams.Select(x=>x.Split(Constants.C_PIPE));
                // The first part is the key and the second the value, and any further parts are
                // ignored. For example, 31|ABC$32|EQ gives {31:ABC, 32:EQ}. A duplicate key, or a
                // record with no separator, throws and returns false.
                var dic = l.ToDictionary<string[], string, string>(x => x[0], x => x[1]);
                Symbol = dic["31"];
                Series = dic["32"];
                TokenNo = dic["7"];
                // That exact text maps to an empty ExpiryDate; any other value is copied as is.
                // Each key read here must be present, or KeyNotFoundException sends control to the
                // catch.
                if (dic["33"] != "01Jan1980")
                    ExpiryDate = dic["33"];
                else
                    ExpiryDate = string.Empty;
                // An empty strike leaves StrikePrice at whatever it held before.
                if (dic["34"].Length > 0)
                    StrikePrice = TradingMethods.ConvertToRe(dic["34"]);
                if (dic["35"] != "XX")
                    OptionType = dic["35"];
                else
                    OptionType = string.Empty;
                MarketLot = dic["47"];
                PriceTick = dic["48"];
                // A value of "0" falls back to 100. A non-numeric value throws and makes the
                // method return false.
                if (dic["399"] !="0")
                { 
                    DecimalLocator = Convert.ToInt32(dic["399"]);
                }
                else
                    DecimalLocator = 100;
                // ParticipantID is chosen by Exchange, and NSE also checks Instrument. Any
                // exchange not listed gets an empty ID.
                if (Exchange == "NSE")
                { 
                    if (Instrument == "EQUITIES")
                        ParticipantID = User.NSEEQParticipantID.ToString().Trim();
                    else
                        ParticipantID = User.NSEDERVParticipantID.ToString().Trim();
                }
                else if (Exchange == "BSE")
                    ParticipantID = TradingMethods.GetPartTypeCaption(User.BSEPartType.ToString().Trim());
                else if (Exchange == "NSECDS")
                    ParticipantID = User.NSXParticipantID;
                else if (Exchange == "BSECDS")
                    ParticipantID = User.BSECDXParticipantID;
                else if (Exchange == "DGCX")
                    ParticipantID = User.DGCXParticipantID;
                else
                    ParticipantID = string.Empty;
                // MarketLot and PriceTick must parse as numbers here, even though they were stored
                // as text above.
                IncrementLot = Convert.ToInt32(MarketLot);
                // Tick size in price units. For example, PriceTick "5" with DecimalLocator 100
                // gives 0.05.
                IncrementPriceTick = Convert.ToDouble(PriceTick) / Convert.ToDouble(DecimalLocator);
                // A successful populate always puts the form back into new-order mode.
                ModifyFlag = false;
                return true;
            }
            catch (Exception)
            {
                AddError("OrderEntry", ConfigManager.dMsgMaster["NNSL90"]);
                return false;
            }
        }
        #region Methods
        /// <summary>
        /// Segments 1 and 2 leave DiscQty alone for CA orders and for segment-1 modifications.
        /// Segment 2 otherwise always copies Quantity. New segment-1 RL and RL MKT orders get 0, SL
        /// and SL MKT get NaN (the cleared value used by ClearOrder), and other types copy
        /// Quantity. Segment 4 copies, 21 and 22 clear, and any other segment is untouched.
        /// </summary>
        private void SetDiscQty()
        {
            try
            {
                if (MarketSegID == 1 || MarketSegID == 2)
                {
                    if(OrderType != "CA")
                    { 
                        if (ModifyFlag && MarketSegID != 2)
                        {
                        }
                        else
                        {
                            if (!ModifyFlag && MarketSegID == 1 && (OrderType == "RL MKT" || OrderType == "RL"))
                                DiscQty = 0;
                            else if (MarketSegID == 1 && (OrderType == "SL" || OrderType == "SL MKT"))
                                DiscQty = double.NaN;
                            else
                                DiscQty = Quantity;
                        }
                    }
                }
                else if (MarketSegID == 4)
                {
                    DiscQty = Quantity;
                }
                else if (MarketSegID == 21 || MarketSegID == 22)
                    DiscQty = double.NaN;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Any side other than BUY is coloured Red. MPDisclaimer is set only for the margin-plus
        /// product type and otherwise keeps its previous text.
        /// </summary>
        private void SetBuySellColor()
        {
            try
            {
                if (OrderSide == "BUY")
                    BackGrndColor = "Blue";
                else
                    BackGrndColor = "Red";
                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    if(OrderSide == "BUY")
                        MPDisclaimer = "Margin Plus first leg order is RL Market Buy Order & Second leg Order is Sell SL limit/Market order";
                    else
                        MPDisclaimer = "Margin Plus first leg order is RL Market Sell Order & Second leg Order is Buy SL limit/Market order";
                }
                // For ADX and DFM, SELL switches value-based entry off and unchecks it. BUY
                // enables it only for new orders that are not RL MKT; any other case keeps the
                // current state.
                if (Exchange == "ADX" || Exchange == "DFM")
                {
                    if (OrderSide == "SELL")
                    {
                        if (IsValueBasedOrder)
                            IsValueBasedOrder = false;
                        IsValueBasedEnDis = false;
                    }
                    else if (OrderSide == "BUY" && OrderType != "RL MKT" && !ModifyFlag)
                        IsValueBasedEnDis = true;
                }

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only ever disables fields, never enables them. It must follow EnableAllFields, as in
        /// ClearOrder, or flags switched off by an earlier segment stay off. Segments not listed
        /// change nothing.
        /// </summary>
        private void EnableDisableFields()
        {
            try
            {
                switch (MarketSegID)
                {
                    case 1:
                    case 3:
                    case 15:
                    case 17:
                        ExpDtEnDis = false;
                        StkPriceEnDis = false;
                        OptionTypeEnDis = false;
                        ProtPercEnDis = false;
                        break;
                    case 2:
                    case 4:
                    case 11:
                    case 16:
                        SeriesEnDis = false;
                        ProtPercEnDis = false;
                        // Futures instruments in these segments have no strike or option type, so
                        // both are locked.
                        if (Instrument == "FUTIDX" || Instrument == "FUTIVX" || Instrument == "FUTSTK" || Instrument == "FUTCUR" ||
                            Instrument == "FUTINT" || Instrument == "FUTIRF")
                        {
                            StkPriceEnDis = false;
                            OptionTypeEnDis = false;
                        }
                        break;

                    case 5:
                    case 7:
                    case 9:
                    case 18:
                        ProtPercEnDis = false;
                        SeriesEnDis = false;
                        StkPriceEnDis = false;
                        OptionTypeEnDis = false;
                        // SetAuctionFields also forces Validity and OrderType, so this branch
                        // changes values as well as enabled states.
                        if (Instrument == "SPTCOM" || Instrument == "COMDTY")
                            ExpDtEnDis = false;
                        if (Instrument == "AUCBI" || Instrument == "AUCSO" || Instrument == "AUCTBI" || Instrument == "AUCTSO" || Instrument == "COMDTY")
                            SetAuctionFields();
                        break;

                    case 13:
                    case 38:
                        SeriesEnDis = false;
                        ProtPercEnDis = false;
                        if (Instrument == "FUTCUR" || Instrument == "FUTIRD" || Instrument == "FUTIRT"|| Instrument == "FUTIRC")
                        {
                            StkPriceEnDis = false;
                            OptionTypeEnDis = false;
                        }
                        break;
                    case 19:
                    case 21:
                    case 25:
                        SeriesEnDis = false;
                        ProtPercEnDis = false;
                        if (Instrument == "FUTCUR" || Instrument == "FUTCOM" || Instrument == "FUTIDX")
                        {
                            StkPriceEnDis = false;
                            OptionTypeEnDis = false;
                        }
                        break;
                    // Segment 33 locks the most fields, including validity, product type,
                    // disclosed quantity and trigger price.
                    case 33:
                        ExpDtEnDis = false;
                        StkPriceEnDis = false;
                        OptionTypeEnDis = false;
                        ProtPercEnDis = false;
                        ValidityEnDis = false;
                        ProdTypeEnDis = false;
                        DiscQtyEnDis = false;
                        TrigPriceEnDis = false;
                        break;
                    case 31:
                        ExpDtEnDis = false;
                        StkPriceEnDis = false;
                        OptionTypeEnDis = false;
                        ProtPercEnDis = false;
                        DiscQtyEnDis = false;
                        break;
                    case 32:
                        ExpDtEnDis = false;
                        StkPriceEnDis = false;
                        OptionTypeEnDis = false;
                        ProtPercEnDis = false;
                        break;
                    case 27:
                        StkPriceEnDis = false;
                        OptionTypeEnDis = false;
                        SeriesEnDis = false;
                        break;
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// COL is shown only for segments 2, 13 and 38, and only when the validity passed in is
        /// empty (the default) or DAY. IsCOLEnabled changes only for new segment-2 orders; in every
        /// other case it keeps its previous value.
        /// </summary>
        private void ShowHideCOL(string strIValidity = "")
        {
            if (MarketSegID == 2 || MarketSegID == 13 || MarketSegID == 38)
            {
                if (strIValidity == string.Empty || strIValidity == "DAY")
                {
                    IsCOLVisible = "Visible";
                    COLDisclaimer = ConfigManager.dMsgMaster["OE106"];
                    if (MarketSegID == 2 && !ModifyFlag)
                    {
                        if (User.IsNSEFAOCOLAllowed)
                            IsCOLEnabled = true;
                        else
                            IsCOLEnabled = false;
                    }
                }
                else
                    IsCOLVisible = "Collapsed";
            }
            else
            {
                IsCOLVisible = "Collapsed";
            }
        }
        /// <summary>
        /// Visible only for segment 33 when OdinCategory is 5 or the NSE equity participant ID is
        /// non-empty; hidden in every other case.
        /// </summary>
        private void ShowHideOFSMargin()
        {
            if (MarketSegID == 33)
            {
                if (User.OdinCategory == 5 || User.NSEEQParticipantID.Length > 0)
                    IsOFSMarginVisible = true;
                else
                    IsOFSMarginVisible = false;
            }
            else
                IsOFSMarginVisible = false;
        }

        /// <summary>
        /// Resets the listed enable flags to true. FillTypeEnDis, ProtPercEnDis, IsValueBasedEnDis
        /// and TrigPriceEnDisMP are not touched here.
        /// </summary>
        private void EnableAllFields()
        {

            try
            {
                OrderSideEnDis = true;
                ExchEnDis = true;
                InstEnDis = true;
                SymbolEnDis = true;
                SeriesEnDis = true;
                ExpDtEnDis = true;
                StkPriceEnDis = true;
                OptionTypeEnDis = true;
                OrderTypeEnDis = true;
                QtyEnDis = true;
                PriceEnDis = true;
                DiscQtyEnDis = true;
                TrigPriceEnDis = true;
                ProdTypeEnDis = true;
                ValidityEnDis = true;
                DaysEnDis = true;
                IsCOLEnabled = true;
                // The COL permission check is applied again right after the reset, so a user
                // without it never sees COL enabled on segment 2.
                if (MarketSegID == 2 && !User.IsNSEFAOCOLAllowed)
                    IsCOLEnabled = false;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets Days, its editability and the time field according to Validity, then fixes
        /// disclosed quantity. GTD is the only validity that leaves Days editable.
        /// </summary>
        private void OnValidityChg()
        {
            try
            {
                if (Validity != "GTD")
                {
                    switch (Validity)
                    {
                        // GTT clears Days; the server-time completed handler later fills it with
                        // the entered time.
                        case "GTT":
                            SetDGCXClosingTime();
                            DaysEnDis = false;
                            Days = string.Empty;
                            IsTimeFieldEnabled = "Visible";
                            break;

                        case "GTW":
                            // Counts days up to Thursday, where DayOfWeek.Thursday is 4. Saturday
                            // (6) gives -2 and wraps to 5; Thursday itself gives 0. This uses the
                            // local clock, not server time.
                            GTMDays = Convert.ToInt32(DayOfWeek.Thursday - DateTime.Now.DayOfWeek);
                            if (GTMDays < 0)
                                GTMDays += 7;
                            IsTimeFieldEnabled = "Collapsed";
                            DaysEnDis = false;
                            Days = GTMDays.ToString();
                            break;

                        case "GTM":
                            // Days left in the current month, with today excluded. For example,
                            // day 12 of a 30-day month gives 18, and the last day gives 0.
                            GTMDays = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) - DateTime.Now.Day;
                            IsTimeFieldEnabled = "Collapsed";
                            DaysEnDis = false;
                            Days = GTMDays.ToString();
                            break;

                        default:
                            IsTimeFieldEnabled = "Collapsed";
                            DaysEnDis = false;
                            Days = string.Empty;
                            // IOC and FillOrKill always clear and lock disclosed quantity; every
                            // other validity reaches the segment rules in ManipulateDiscQty.
                            if (Validity == "IOC" || Validity == "FillOrKill")
                            {
                                DiscQty = double.NaN;
                                DiscQtyEnDis = false;
                            }
                            else
                            {
                                ManipulateDiscQty();
                            }
                            break;
                    }
                }
                else
                {
                    IsTimeFieldEnabled = "Collapsed";
                    DaysEnDis = true;
                    Days = string.Empty;

                    // GTD re-enables disclosed quantity except on NMCE and DFM, where it keeps its
                    // previous state.
                    if(Exchange!="NMCE" && Exchange != "DFM")
                        DiscQtyEnDis = true;
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works out the days until expiry only for GTD orders on segments 5, 7 and 18 with a
        /// non-empty ExpiryDate. The date must read as a two-digit day, a three-letter upper-case
        /// month and then the year.
        /// </summary>
        private void FillDaysField()
        {
            try
            {
                if (Validity == "GTD" &&
                    (MarketSegID == 5 || MarketSegID == 7
                    || MarketSegID == 18))
                {
                    int Day = DateTime.Now.Day;
                    int Month = DateTime.Now.Month;
                    string strMonth;
                    int Year = DateTime.Now.Year;
                    string strDay;
                    string strYear;
                    string strRecvMonth;
                    DateTime differenceInDate;
                    DateTime tempdate;
                    int differenceInDay;
                    if (ExpiryDate.Length > 0)
                    {
                        // Any parse failure, such as a month that GetNumericMonth maps to "" or a
                        // short string, is discarded by the empty catch and leaves Days unchanged.
                        strDay = ExpiryDate.Substring(0, 2);
                        strMonth = ExpiryDate.Substring(2, 3);
                        strYear = ExpiryDate.Substring(5);
                        strRecvMonth = GetNumericMonth(strMonth);
                        differenceInDate = new DateTime(Year, Month, Day);
                        tempdate = new DateTime(Convert.ToInt32(strYear), Convert.ToInt32(strRecvMonth), Convert.ToInt32(strDay));
                        // Both dates fall at midnight, so the difference is a whole number of
                        // days. An expiry five days ahead gives "5", and a past expiry gives a
                        // negative count.
                        differenceInDay = Convert.ToInt32(tempdate.Subtract(differenceInDate).TotalDays);
                        Days = Convert.ToString(differenceInDay); 
                        OrigDays = Convert.ToDouble(Days);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive on upper-case abbreviations. Any other text returns
        /// "", which makes callers that convert it to a number throw.
        /// </summary>
        private string GetNumericMonth(string sMonth)
        {
            string sRetMonth = "";
            try
            {
                switch (sMonth)
                {
                    case "JAN":
                        sRetMonth = "01";
                        break;
                    case "FEB":
                        sRetMonth = "02";
                        break;
                    case "MAR":
                        sRetMonth = "03";
                        break;
                    case "APR":
                        sRetMonth = "04";
                        break;
                    case "MAY":
                        sRetMonth = "05";
                        break;
                    case "JUN":
                        sRetMonth = "06";
                        break;
                    case "JUL":
                        sRetMonth = "07";
                        break;
                    case "AUG":
                        sRetMonth = "08";
                        break;
                    case "SEP":
                        sRetMonth = "09";
                        break;
                    case "OCT":
                        sRetMonth = "10";
                        break;
                    case "NOV":
                        sRetMonth = "11";
                        break;
                    case "DEC":
                        sRetMonth = "12";
                        break;
                }
            }
            catch (Exception)
            {
            }
            return sRetMonth;
        }

        /// <summary>
        /// Segment rules for disclosed quantity, followed by an IOC/FillOrKill override that wins
        /// over any branch.
        /// </summary>
        private void ManipulateDiscQty()
        {
            try
            {
                if (MarketSegID == 2 || MarketSegID == 4)
                {
                    DiscQtyEnDis = false;
                    // A NaN Quantity is not 0, so it is copied and DiscQty ends as NaN either way.
                    if (Quantity != 0)
                        DiscQty = Quantity;
                    else
                        DiscQty = double.NaN;
                }
                else if (MarketSegID == 18)
                    DiscQtyEnDis = false;
                else if ((MarketSegID == 9 || MarketSegID == 5) &&
                    (Instrument == "AUCBI" || Instrument == "AUCSO" || Instrument == "AUCTBI" || Instrument == "AUCTSO"))
                    DiscQtyEnDis = false;
                else if (MarketSegID == 1 || MarketSegID == 13 || MarketSegID == 38)
                {
                    // SL locks the field but keeps its value. Other order types enable it, and new
                    // segment-1 RL or RL MKT orders are reset to 0.
                    if (OrderType == "SL")
                        DiscQtyEnDis = false;
                    else
                    {
                        if (MarketSegID == 1)
                        {
                            if (!ModifyFlag && (OrderType == "RL MKT" || OrderType == "RL"))
                                DiscQty = 0;
                        }
                        DiscQtyEnDis = true;
                    }
                }
                else if (MarketSegID == 31)
                {
                    DiscQty = double.NaN;
                    DiscQtyEnDis = false;
                }
                else if (MarketSegID == 32)
                {
                    DiscQtyEnDis = true;
                }
                else if (MarketSegID == 27)
                    DiscQtyEnDis = true;
                else
                    DiscQtyEnDis = true;
                // Runs after every branch, so IOC and FillOrKill always end with a cleared, locked
                // field.
                if (Validity == "IOC" || Validity == "FillOrKill")
                {
                    DiscQty = double.NaN;
                    DiscQtyEnDis = false;
                }

            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Margin-plus forces OrderType "SL" and locks it for new orders; in modify mode the lock
        /// state is left as it was. Other product types unlock the order type.
        /// </summary>
        private void OnProductTypeChg()
        {
            try
            {
                if (ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                {
                    OrderType = "SL";
                    if (!ModifyFlag)
                        OrderTypeEnDis = false;
                }
                else
                    OrderTypeEnDis = true;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A series of "SM" on segment 1 forces CA with IOC. Segment 33 only locks both fields. Any
        /// other case resets to the first entries of lstOrderType and lstValidity, which must be
        /// non-empty or ArgumentOutOfRangeException is rethrown.
        /// </summary>
        private void OnSeriesChg()
        {
            try
            {
                if (Series == "SM" && MarketSegID == 1)
                {
                    OrderType = "CA";
                    Validity = "IOC";
                    OrderTypeEnDis = false;
                    ValidityEnDis = false;
                }
                else if (MarketSegID == 33)//OFS
                {
                    OrderTypeEnDis = false;
                    ValidityEnDis = false;
                }
                else
                {
                    OrderType = lstOrderType[0];
                    Validity = lstValidity[0];
                    OrderTypeEnDis = true;
                    ValidityEnDis = true;
                    if (Exchange == "DFM" || Exchange == "ADX")
                        FillType = FillTypeList[0];
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the rules for the chosen order type to trigger price, fill type, price,
        /// value-based entry and disclosed quantity, then rebuilds the ADX fill-type list. Non-stop
        /// types clear the trigger; SL and SL MKT enable it.
        /// </summary>
        private void OnOrderTypeChg()
        {
            try
            {
                if (OrderType != "SL" && OrderType!= "SL MKT")
                {
                    TriggerPrice = double.NaN;
                    TrigPriceEnDis = false;
                    FillTypeEnDis = true;
                    // This exchange group copies Quantity into DiscQty for new orders, with
                    // segments 13, 38, 15 and 16 excluded from the copy, and always enables the
                    // field. IOC and FillOrKill fall through to the final else branch and are
                    // cleared.
                    if (((Exchange == "NSE" && Instrument == "EQUITIES") || (Exchange == "MCXSX" && Instrument == "EQUITIES") ||
                        (Exchange == "NSECDS" || Exchange == "BSECDS" ||Exchange=="DGCX" || MarketSegID == 16)) && Validity != "IOC" && Validity != "FillOrKill")
                    {
                        if (MarketSegID != 13 && MarketSegID != 38 && MarketSegID != 15 && MarketSegID != 16)
                        {
                            if (Quantity != 0 && !bModifyFlag)
                                DiscQty = Quantity;
                        }
                        DiscQtyEnDis = true;
                    }
                    else if ((Exchange == "DFM" && Instrument == "EQUITIES") || (Exchange == "ADX" && Instrument == "EQUITIES")||Exchange==Constants.C_S_GBOT_EXCHANGE_TEXT )
                    {
                        // RL MKT on these exchanges forces Price to 0 and turns value-based entry
                        // off. Other types re-enable value-based entry only for new BUY orders.
                        if (OrderType != "RL MKT")
                        {
                            PriceEnDis = true;
                            if (!IsValueBasedEnDis && OrderSide == "BUY" && !ModifyFlag)
                                IsValueBasedEnDis = true;
                        }
                        else
                        {
                            if (IsValueBasedOrder)
                                IsValueBasedOrder = false;
                            IsValueBasedEnDis = false;
                            Price = 0;
                            PriceEnDis = false;
                        }

                        if (Exchange == "DFM" && Instrument == "EQUITIES" )
                        {
                            DiscQtyEnDis = false;
                        }
                        else if (Exchange == "ADX" && Instrument == "EQUITIES" || Exchange == Constants.C_S_GBOT_EXCHANGE_TEXT)
                        {
                            // Since && binds tighter than ||, this branch means ADX equities, or
                            // the GBOT exchange with any instrument.
                            DiscQtyEnDis = true;
                        }
                    }
                    else
                    {
                        DiscQty = double.NaN;
                        DiscQtyEnDis = false;
                    }
                }
                else
                {
                    TrigPriceEnDis = true;
                    if (OrderType == "SL")
                        FillTypeEnDis = false;
                    else if (OrderType == "SL MKT")
                        FillTypeEnDis = true;
                    // SL MKT carries no limit price, so Price is zeroed and locked; SL keeps Price
                    // editable.
                    if (OrderType != "SL MKT")
                        PriceEnDis = true;
                    else
                    {
                        Price = 0;
                        PriceEnDis = false;
                    }
                    // For NSE equities and the two CDS exchanges, stop orders always clear and
                    // lock disclosed quantity.
                    if ((Exchange == "NSE" && Instrument == "EQUITIES") || Exchange == "NSECDS"||Exchange=="BSECDS")
                    {
                        DiscQty = double.NaN;
                        DiscQtyEnDis = false;
                    }
                }

                if (Exchange == "ADX")
                {
                    if (OrderType == "RL MKT")
                    {
                        // FillTypeList is assigned the master's list itself, and FillType is not
                        // reset here.
                        FillTypeList = User.FillTypeMaster[TradingMethods.GetMarketSegmentID(Exchange, Instrument)];
                    }
                    else if (OrderType == "SL MKT")
                    {
                        List<string> lstFillType = new List<string>();
                        lstFillType.Add("Select");
                        lstFillType.Add("AT BEST");
                        FillTypeList = lstFillType;
                        if (!ModifyFlag)
                            FillType = FillTypeList[0];
                    }
                    else
                    {
                        // The list is copied before "AT BEST" is removed, so the entry stays in
                        // User.FillTypeMaster for later RL MKT orders.
                        List<string> lstFillType = new List<string>(User.FillTypeMaster[TradingMethods.GetMarketSegmentID(Exchange, Instrument)]);
                        lstFillType.Remove("AT BEST");
                        FillTypeList = lstFillType;
                        // A fill type of "AT BEST" is no longer in the list, so it is reset even
                        // in modify mode. New orders always reset to the first entry.
                        if (FillType == "AT BEST" || !ModifyFlag)
                            FillType = FillTypeList[0];
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The margin-plus trigger price is used only for SL. Any other type clears and locks it.
        /// </summary>
        private void OnOrderTypeMPChange()
        {
            if (OrderTypeMP != "SL")
            {
                TriggerPriceMP = double.NaN;
                TrigPriceEnDisMP = false;
            }
            else
            {
                TrigPriceEnDisMP = true;
            }
        }



        private void SetAuctionFields()
        {
            try
            {
                ExpDtEnDis = false;
                DiscQty = double.NaN;
                DiscQtyEnDis = false;
                // COMDTY uses DAY validity and other auction instruments use EOS. Both force an RL
                // order type and lock validity, order type, expiry and disclosed quantity.
                if (Instrument == "COMDTY")
                    Validity = "DAY";
                else
                    Validity = "EOS";
                ValidityEnDis = false;
                OrderType = "RL";
                OrderTypeEnDis = false;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Protection percentage starts disabled. BSE enables it for a market price, meaning a
        /// Price of 0 or NaN.
        /// </summary>
        public void EnableDisableProt()
        {
            try
            {
                ProtPercEnDis = false;
                if (Exchange == "BSE")
                {
                    if (Price == 0 || Double.IsNaN(Price))
                        ProtPercEnDis = true;
                    else
                        ProtPercEnDis = false;
                }
                // For MapMktSegID 16, 512 or 4096 with a configured value, this block overrides
                // the BSE result. When the key is missing, ProtPerc keeps its previous value.
                if ((MapMktSegID == 16 || MapMktSegID == 512 || MapMktSegID == 4096) && User.MarketProtectionPercentage.ContainsKey(MapMktSegID))
                {
                    if (Price == 0 || Double.IsNaN(Price))
                    {
                        // The configured value is divided by 100; a configured 5 gives 0.05. The
                        // field is enabled only when the result is positive.
                        ProtPerc = User.MarketProtectionPercentage[MapMktSegID] / 100;
                        if (ProtPerc > 0)
                            ProtPercEnDis = true;
                    }
                    else
                    {
                        ProtPercEnDis = false;
                        ProtPerc = 0;
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resets the order to a blank new-order state. Any exception is discarded by the empty
        /// catch, which can leave the order partly cleared with no error recorded.
        /// </summary>
        public void ClearOrder()
        {
            try
            {
                RemoveAllErrors();
                Symbol = string.Empty;
                Series = string.Empty;
                ExpiryDatesList = new Dictionary<string, string>();
                ExpiryDate = string.Empty;
                StrikePrice = string.Empty;
                OptionType = string.Empty;
                Quantity = double.NaN;
                Price = double.NaN;
                DiscQty = double.NaN;
                TriggerPrice = double.NaN;
                Days = string.Empty;
                GTMDays = 0;
                ProtPerc = double.NaN;
                TokenNo = string.Empty;
                MarketLot = string.Empty;
                PriceTick = string.Empty;
                SPOSType = string.Empty;
                AMOID = string.Empty;
                ExchangeOrderNo = string.Empty;
                GatewayOrderNo = string.Empty;
                OrderTime = string.Empty;
                ParticipantID = string.Empty;
                // lstValidity, FillTypeList (on DFM and ADX) and OrderTypeList must each have at
                // least one entry, or the reset stops here.
                Validity = lstValidity[0];
                if (Exchange == "DFM" || Exchange == "ADX")
                {
                    IsValueBasedOrder = false;
                    OrderValue = double.NaN;
                    FillType = FillTypeList[0];
                    IsPrivateOrder = false;
                }
                else
                    FillType = string.Empty;
                ProductType = SetDefaultProductType();
                OrderType = OrderTypeList[0];
                // Everything is enabled first so that OnOrderTypeChg, OnValidityChg and
                // EnableDisableFields can then disable what the defaults require.
                EnableAllFields();
                // ModifyFlag is cleared before the rule methods run, so their new-order branches
                // apply.
                ModifyFlag = false;
                CancelFlag = false;
                PageSource = string.Empty;
                OrigQty = double.NaN;
                StrikePriceList = new List<string>();
                OptionTypeList = new List<string>();
                // Runs after Validity and OrderType hold their defaults, because these rules read
                // both values.
                OnOrderTypeChg();
                OnValidityChg();
                EnableDisableFields();
                MPSuccessFailure = true;
                MPIsLimitPrEnteredFirst = false;
                MPLTP = double.NaN;
                // Both the properties and their backing string fields are cleared.
                _MPLTP = string.Empty;
                MPLimitPriceLowRange = double.NaN;
                MPLimitPriceHighRange = double.NaN;
                MPTriggerPriceLowRange = double.NaN;
                MPTriggerPriceHighRange = double.NaN;
                _MPLimitPriceLowRange = string.Empty;
                _MPLimitPriceHighRange = string.Empty;
                _MPTriggerPriceLowRange = string.Empty;
                _MPTriggerPriceHighRange = string.Empty;
                IsCOLChecked = false;
                ClearAdxInfoFields("F2");
                IsCutOffVisible = false;
                IsNSEOTSCutOff = false;
                dblTempQty = 0;
                dblTempPrice = 0;
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
