/*
 * Fetches one instrument's previous-day open, high, low and close from the trading service. It
 * derives a pivot, four resistance levels, four support levels and eight midpoints, and exposes
 * them as bindable properties and as a 17-row grid list. LoadPPDataForSpecifiedScrip sends the
 * request; the completion handler hands the reply to a BackgroundWorker, which turns the dataset
 * into rows off the calling thread. The worker's completion handler then clears state, copies the
 * prices and calls CalculatePP, which chains to CalculateSupportResistance, CalculateMinimum,
 * CalculateMidpoint and FillPPGridViewDataCollection. The callback field links each request to its
 * completion, and the formula and method strings fall back to user preferences while unset.
 */
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Text;
using System.Windows.Media.Animation;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    public class PivotPointData : BaseViewModel
    {
        /// <summary>
        /// Set only by the scrip constructor, which passes it straight to
        /// LoadPPDataForSpecifiedScrip.
        /// </summary>
        private Scrip objNewScripAdded;

        /// <summary>
        /// Starts at decimal.MaxValue with Minimum at zero; ResetMinMax restores that pair, and
        /// each calculation method overwrites both with its outermost band.
        /// </summary>
        private decimal maximum = decimal.MaxValue;

        public decimal Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                RaisePropertyChanged("Maximum");
            }
        }

        private decimal minimum = 0.0000M;

        public decimal Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                RaisePropertyChanged("Minimum");
            }
        }

        /// <summary>
        /// The four previous-day prices are the only inputs to every formula; they stay zero until
        /// a load, SynchWithMWData or a direct set fills them.
        /// </summary>
        private decimal prevDayOpen = 0.0000M;

        private decimal prevDayHigh = 0.0000M;

        private decimal prevDayLow = 0.0000M;

        private decimal prevDayClose = 0.0000M;

        /// <summary>
        /// Output levels, all zero until CalculateSupportResistance runs for a recognised method,
        /// and zeroed again by Clear.
        /// </summary>
        private decimal decResistance4 = 0.0000M;

        private decimal decResistance3 = 0.0000M;

        private decimal decResistance2 = 0.0000M;

        private decimal decResistance1 = 0.0000M;

        private decimal decPivotPoint = 0.0000M;

        private decimal decSupport1 = 0.0000M;

        private decimal decSupport2 = 0.0000M;

        private decimal decSupport3 = 0.0000M;

        private decimal decSupport4 = 0.0000M;

        /// <summary>
        /// Midpoint setters raise no change notification, so a view sees new midpoints only through
        /// the grid list rebuilt by FillPPGridViewDataCollection.
        /// </summary>
        private decimal decMidpoint1 = 0.0000M;

        private decimal decMidpoint2 = 0.0000M;

        private decimal decMidpoint3 = 0.0000M;

        private decimal decMidpoint4 = 0.0000M;

        private decimal decMidpoint5 = 0.0000M;

        private decimal decMidpoint6 = 0.0000M;

        private decimal decMidpoint7 = 0.0000M;

        private decimal decMidpoint8 = 0.0000M;

        public decimal Midpoint1
        {
            get { return decMidpoint1; }
            set { decMidpoint1 = value; }
        }

        public decimal Midpoint2
        {
            get { return decMidpoint2; }
            set { decMidpoint2 = value; }
        }

        public decimal Midpoint3
        {
            get { return decMidpoint3; }
            set { decMidpoint3 = value; }
        }

        public decimal Midpoint4
        {
            get { return decMidpoint4; }
            set { decMidpoint4 = value; }
        }

        public decimal Midpoint5
        {
            get { return decMidpoint5; }
            set { decMidpoint5 = value; }
        }

        public decimal Midpoint6
        {
            get { return decMidpoint6; }
            set { decMidpoint6 = value; }
        }

        public decimal Midpoint7
        {
            get { return decMidpoint7; }
            set { decMidpoint7 = value; }
        }

        public decimal Midpoint8
        {
            get { return decMidpoint8; }
            set { decMidpoint8 = value; }
        }

        /// <summary>
        /// Each ratio is read from the user preferences on every access, so a changed preference
        /// takes effect at the next Fibonacci calculation without a reload.
        /// </summary>
        public decimal FBRatio1
        { get { return Convert.ToDecimal(IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPFibRatio1); } }
        public decimal FBRatio2
        { get { return Convert.ToDecimal(IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPFibRatio2); } }
        public decimal FBRatio3
        { get { return Convert.ToDecimal(IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPFibRatio3); } }
        public decimal FBRatio4
        { get { return Convert.ToDecimal(IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPFibRatio4); } }

        /// <summary>
        /// Recomputed as high minus low at the start of every CalculateSupportResistance; a high of
        /// 110 and a low of 100 give 10. It raises no change notification.
        /// </summary>
        private decimal decRange;
        public decimal Range
        {
            get { return decRange; }
            set { decRange = value; }
        }

        public decimal PrevDayOpen
        {
            get
            {
                return prevDayOpen;
            }
            set
            {
                prevDayOpen = value;
                RaisePropertyChanged("PrevDayOpen");
            }
        }

        public decimal PrevDayHigh
        {
            get
            {
                return prevDayHigh;
            }
            set
            {
                prevDayHigh = value;
                RaisePropertyChanged("PrevDayHigh");
            }
        }

        public decimal PrevDayLow
        {
            get
            {
                return prevDayLow;
            }
            set
            {
                prevDayLow = value;
                RaisePropertyChanged("PrevDayLow");
            }
        }

        public decimal PrevDayClose
        {
            get
            {
                return prevDayClose;
            }
            set
            {
                prevDayClose = value;
                RaisePropertyChanged("PrevDayClose");
            }
        }

        public decimal Resistance4
        {
            get
            {
                return decResistance4;
            }
            set
            {
                decResistance4 = value;
                RaisePropertyChanged("Resistance4");
            }
        }
        public decimal Resistance3
        {
            get
            {
                return decResistance3;
            }
            set
            {
                decResistance3 = value;
                RaisePropertyChanged("Resistance3");
            }
        }
        public decimal Resistance2
        {
            get
            {
                return decResistance2;
            }
            set
            {
                decResistance2 = value;
                RaisePropertyChanged("Resistance2");
            }
        }
        public decimal Resistance1
        {
            get
            {
                return decResistance1;
            }
            set
            {
                decResistance1 = value;
                RaisePropertyChanged("Resistance1");
            }
        }
        public decimal PivotPoint
        {
            get
            {
                return decPivotPoint;
            }
            set
            {
                decPivotPoint = value;
                RaisePropertyChanged("PivotPoint");
            }
        }
        public decimal Support1
        {
            get
            {
                return decSupport1;
            }
            set
            {
                decSupport1 = value;
                RaisePropertyChanged("Support1");
            }
        }
        public decimal Support2
        {
            get
            {
                return decSupport2;
            }
            set
            {
                decSupport2 = value;
                RaisePropertyChanged("Support2");
            }
        }
        public decimal Support3
        {
            get
            {
                return decSupport3;
            }
            set
            {
                decSupport3 = value;
                RaisePropertyChanged("Support3");
            }
        }
        public decimal Support4
        {
            get
            {
                return decSupport4;
            }
            set
            {
                decSupport4 = value;
                RaisePropertyChanged("Support4");
            }
        }

        private string strCalcMethod;

        /// <summary>
        /// A null or empty stored value makes the getter return the preference, so setting an empty
        /// string reverts to it. The text must match a case label in CalculateSupportResistance
        /// exactly, or no levels are recomputed.
        /// </summary>
        public string CalculationMethod
        {
            get
            {
                if (string.IsNullOrEmpty(strCalcMethod))
                    return IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPCalcMethod;
                else 
                return strCalcMethod;
            }
            set
            {
                strCalcMethod = value;
                RaisePropertyChanged("CalculationMethod");
            }
        }

        /// <summary>
        /// Both option arrays are fetched from CommonMethods on every read rather than cached here.
        /// </summary>
        public string[] CalculationMethods
        {
            get
            {
                return CommonMethods.GetPPCalcMethods();
            }
        }

        public string[] PPFormulas
        {
            get
            {
                return CommonMethods.GetPPFormula();
            }
        }

        private string strPPFormula;

        /// <summary>
        /// Falls back to the preference like CalculationMethod; CalculatePP compares the text
        /// exactly, spaces and letter case included.
        /// </summary>
        public string PPFormula
        {
            get
            {
                if (string.IsNullOrEmpty(strPPFormula))
                    return IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPFormula; 
                else 
                    return strPPFormula;
            }
            set
            {
                strPPFormula = value;
                RaisePropertyChanged("PPFormula");
            }
        }

        /// <summary>
        /// Shared by the load call and both completion handlers. Each load replaces it, so a reply
        /// to an earlier request reports to whichever callback was stored last.
        /// </summary>
        System.Action<bool> callback;

        /// <summary>
        /// FillPPGridViewDataCollection replaces the list instead of editing it, which is why both
        /// it and SynchWithMWData raise the change notification by hand.
        /// </summary>
        private List<PPGridViewData> lstPPGridViewData;
        public List<PPGridViewData> PPGridViewDataCollection
        {
            get { return this.lstPPGridViewData; }
            set { this.lstPPGridViewData = value; }
        }        

        public PivotPointData()
        { }

        /// <summary>
        /// Starts the asynchronous load at once with no callback, so the object returns with zero
        /// values that fill in later through property notifications.
        /// </summary>
        public PivotPointData(Scrip objAddScrip)
        {
            objNewScripAdded = objAddScrip;
            LoadPPDataForSpecifiedScrip(objNewScripAdded,null);
        }

        private void LoadPPDataForScrip()
        {
            try
            {
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatch.cs", "LoadPPWData", ex);
            }
        }

        /// <summary>
        /// Copies bounds, prices, levels and the grid list from another instance without
        /// recalculating. Range, midpoints, formula and method are not copied, and the grid list is
        /// shared by reference with the source instead of rebuilt. ResetMinMax and Clear run before
        /// the copies, so every copied property raises its notification.
        /// </summary>
        public void SynchWithMWData(PivotPointData ppData)
        {
            ResetMinMax();
            Maximum = ppData.Maximum;
            Minimum = ppData.Minimum;
            Clear();
            PrevDayHigh = ppData.PrevDayHigh;
            PrevDayLow = ppData.PrevDayLow;
            PrevDayOpen = ppData.PrevDayOpen;
            PrevDayClose = ppData.PrevDayClose;
            Resistance4 = ppData.Resistance4;
            Resistance3 = ppData.Resistance3;
            Resistance2 = ppData.Resistance2;
            Resistance1 = ppData.Resistance1;
            PivotPoint = ppData.PivotPoint;
            Support1 = ppData.Support1;
            Support2 = ppData.Support2;
            Support3 = ppData.Support3;
            Support4 = ppData.Support4;
            PPGridViewDataCollection = ppData.PPGridViewDataCollection;
            RaisePropertyChanged("PPGridViewDataCollection");
        }

        /// <summary>
        /// Sends a pipe-delimited request of numeric tag=value pairs, each ending in "|", such as
        /// "67=&lt;UserId&gt;|397=&lt;UserCode&gt;|1=&lt;segment&gt;|7=&lt;token&gt;|5015=&lt;template&gt;|".
        /// A null scrip or ScripDet throws while the string is built; that is logged and reported
        /// as false through the callback just stored.
        /// </summary>
        public void LoadPPDataForSpecifiedScrip(Scrip scripDetail, System.Action<bool> callback)
        {
            try
            {
                this.callback = callback;
                StringBuilder sb = new StringBuilder();
                sb.Append(67 + "=" + User.UserId + "|");
                sb.Append(397 + "=" + User.UserCode + "|");
                sb.Append(1 + "=" + scripDetail.ScripDet.MapMktSegId.ToString() + "|");
                sb.Append(7 + "=" + scripDetail.ScripDet.Token + "|");

                sb.Append(5015 + "=" + User.SITemplateId + "|");

                // A new client per request, with the completion handler attached before the async
                // call starts, so the reply cannot arrive before anything listens for it.
                var objClient = new TradingWCFClient();
                objClient.GetPPDataForSpecifiedScripCompleted += new EventHandler<GetPPDataForSpecifiedScripCompletedEventArgs>(objClient_GetPPDataForSpecifiedScripCompleted);
                objClient.GetPPDataForSpecifiedScripAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PivotPointData.cs", "LoadPPDataForSpecifiedScrip", ex);
                if (callback != null)
                    callback.Invoke(false);
            }
        }

        /// <summary>
        /// Runs when the service call finishes. A true ResponseStatus passes the whole event args
        /// on to a background worker. A false status logs ResponseString and reports false. Reading
        /// e.Result on a call that failed throws, and that exception and any other are logged and
        /// reported as false.
        /// </summary>
        private void objClient_GetPPDataForSpecifiedScripCompleted(object sender, GetPPDataForSpecifiedScripCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    if (e.Result != null && e.Result.ResponseStatus)
                    {
                        // DoWork runs on a pool thread, and RunWorkerCompleted runs on the context
                        // that started the worker, so the table conversion happens off that thread
                        // while the property updates happen back on it.
                        System.ComponentModel.BackgroundWorker bgGetPPDataForScrip = new System.ComponentModel.BackgroundWorker();
                        bgGetPPDataForScrip.DoWork += new DoWorkEventHandler(bgGetPPDataForScripWorker_DoWork);
                        bgGetPPDataForScrip.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgGetPPDataForScripWorke_RunWorkerCompleted);
                        bgGetPPDataForScrip.RunWorkerAsync(e);
                    }
                }
                else
                {
                    LogManager.WriteErrorLog("PivotPointData.cs", "objClient_GetPPDataForSpecifiedScripCompleted", e.Result.ResponseString);
                    if (callback != null)
                        callback.Invoke(false);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PivotPointData.cs", "objClient_GetPPDataForSpecifiedScripCompleted", ex);
                if (callback != null)
                    callback.Invoke(false);
            }
        }
        
        /// <summary>
        /// Checks Error, Result and status again and sets e.Result to the row list only when all
        /// pass. An exception is caught and logged here, so the completion handler sees a null
        /// e.Result rather than e.Error.
        /// </summary>
        private void bgGetPPDataForScripWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {                
                GetPPDataForSpecifiedScripCompletedEventArgs ppData = e.Argument as GetPPDataForSpecifiedScripCompletedEventArgs;
                CommonMethods.ValidateSession(ppData.Result);
                if (ppData.Error == null && ppData.Result != null && ppData.Result.ResponseStatus)
                {
                    SLDataSet sl = ppData.Result.ResponseSLDataSet;
                    GridDataTable dt = GridDataTable.GenerateGridDataTable(sl, false);
                    e.Result = dt.lstGridDataRows;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PivotPointData.cs", "bgGetPivotPointDataWorker_DoWork", ex);
            }
        }

        /// <summary>
        /// Resets bounds and clears all values before reading the rows, so a failed or empty reply
        /// leaves zeros, not the previous instrument's levels. A null row list throws in the
        /// foreach, which is logged and reported as false after that clearing. An empty list
        /// reports true but leaves the old grid list in place. With several rows each one
        /// recalculates, and the last row wins.
        /// </summary>
        private void bgGetPPDataForScripWorke_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {                
                ResetMinMax();
                Clear();
                List<GridDataRow> lstRowData = e.Result as List<GridDataRow>;

                foreach (GridDataRow dr in lstRowData)
                {
                    PrevDayClose = Convert.ToDecimal(dr["PrevClose"]);
                    PrevDayHigh = Convert.ToDecimal(dr["PrevHigh"]);
                    PrevDayLow = Convert.ToDecimal(dr["PrevLow"]);
                    PrevDayOpen = Convert.ToDecimal(dr["PrevOpen"]);
                    CalculatePP();
                }
               
                if (callback != null)
                    callback.Invoke(true);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PivotPointData.cs", "bgGetPPDataForScripWorke_RunWorkerCompleted", ex);
                if (callback != null)
                    callback.Invoke(false);
            }
        }

        /// <summary>
        /// Picks the averaging formula named by PPFormula and rounds to four places with
        /// Math.Round's default banker's rounding. For example, high 110, low 100 and close 105
        /// under "(H+L+C)/3" give 315 / 3 = 105. An unmatched formula leaves PivotPoint unchanged,
        /// but support and resistance are still recomputed from it.
        /// </summary>
        public void CalculatePP()
        {
            switch (PPFormula)
            {
                case "(H+L+C)/3":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayLow + PrevDayClose) / 3, 4);
                    break;
                case "(H+L+O)/3":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayLow + PrevDayOpen) / 3, 4);
                    break;
                case "(H+L+C+O)/4":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayLow + PrevDayClose + PrevDayOpen) / 4, 4);
                    break;
                case "(H+L+C+C)/4":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayLow + PrevDayClose + PrevDayClose) / 4, 4);
                    break;
                case "(H+L+O+O)/4":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayLow + PrevDayOpen + PrevDayOpen) / 4, 4);
                    break;
                case "(H+L)/2":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayLow) / 2, 4);
                    break;
                case "(H+C)/2":
                    PivotPoint = Math.Round((PrevDayHigh + PrevDayClose) / 2, 4);
                    break;
                case "(L+C)/2":
                    PivotPoint = Math.Round((PrevDayLow + PrevDayClose) / 2, 4);
                    break;
            }

            CalculateSupportResistance();
        }

        /// <summary>
        /// Restores the field initialisers' bounds of decimal.MaxValue and zero.
        /// </summary>
        public void ResetMinMax()
        {
            Maximum = decimal.MaxValue;
            Minimum = 0M;
        }

        /// <summary>
        /// Zeroes inputs and levels but leaves Range, the midpoints and the grid list untouched.
        /// </summary>
        public void Clear()
        {
            PrevDayHigh = 0M;
            PrevDayLow = 0M;
            PrevDayOpen = 0M;
            PrevDayClose = 0M;
            Resistance4 = 0M;
            Resistance3 = 0M;
            Resistance2 = 0M;
            Resistance1 = 0M;
            PivotPoint = 0M;
            Support1 = 0M;
            Support2 = 0M;
            Support3 = 0M;
            Support4 = 0M;
        }

        /// <summary>
        /// Zeroes the four inputs and stores the preferred method explicitly; levels, midpoints and
        /// PPFormula keep their values.
        /// </summary>
        public void Reset()
        {
            ResetMinMax();
            PrevDayOpen = 0M;
            PrevDayClose = 0M;
            PrevDayHigh = 0M;
            PrevDayLow = 0M;
            CalculationMethod = IxtaVel.Trading.UserTradingPreferences.PivotPointPreference.PPCalcMethod;
        }

        /// <summary>
        /// Range comes first because every case uses it. Each case sets Maximum and Minimum equal
        /// to its outermost levels before CalculateMinimum widens Minimum. Classic example: PP 105
        /// and Range 10 give R4 135, R3 125, R2 115, R1 2*105-100=110, S1 210-110=100, S2 95, S3 85
        /// and S4 75. An unmatched method changes no levels, but midpoints and the grid are still
        /// rebuilt.
        /// </summary>
        private void CalculateSupportResistance()
        {
            CalculateRange();

            switch (CalculationMethod)
            {
                case "Classic":
                    Maximum = Math.Round(PivotPoint + (Range * 3), 4);
                    Minimum = Math.Round(PivotPoint - (Range * 3), 4);
                    CalculateMinimum();
                    Resistance4 = Math.Round(PivotPoint + (Range * 3), 4);
                    Resistance3 = Math.Round(PivotPoint + (Range * 2), 4);
                    Resistance2 = Math.Round(PivotPoint + (Range), 4);
                    Resistance1 = Math.Round((2 * PivotPoint) - (PrevDayLow), 4);
                    Support1 = Math.Round((2 * PivotPoint) - (PrevDayHigh), 4);
                    Support2 = Math.Round(PivotPoint - (Range), 4);
                    Support3 = Math.Round(PivotPoint - (Range * 2), 4);
                    Support4 = Math.Round(PivotPoint - (Range * 3), 4);
                    break;
                // Differs from Classic only in R3 and S3. With the same figures, R3 = 110 +
                // 2*(105-100) = 120 and S3 = 100 - 2*(110-105) = 90.
                case "Woodie":
                    Maximum = Math.Round(PivotPoint + (Range * 3), 4);
                    Minimum = Math.Round(PivotPoint - (Range * 3), 4);
                    CalculateMinimum();
                    Resistance4 = Math.Round(PivotPoint + (Range * 3), 4);
                    Resistance3 = Math.Round(PrevDayHigh + (2 * (PivotPoint - PrevDayLow)), 4);
                    Resistance2 = Math.Round(PivotPoint + (Range), 4);
                    Resistance1 = Math.Round((2 * PivotPoint) - (PrevDayLow), 4);
                    Support1 = Math.Round((2 * PivotPoint) - (PrevDayHigh), 4);
                    Support2 = Math.Round(PivotPoint - (Range), 4);
                    Support3 = Math.Round(PrevDayLow - (2 * (PrevDayHigh - PivotPoint)), 4);
                    Support4 = Math.Round(PivotPoint - (Range * 3), 4);
                    break;
                // Centres on PrevDayClose instead of PivotPoint, so PPFormula has no effect here.
                // With close 105 and Range 10: R4 110.5, R3 107.75, R2 106.8333, R1 105.9167, and
                // S1 to S4 mirror these below 105.
                case "Camarilla":
                    Maximum = Math.Round((PrevDayClose + (Range * Convert.ToDecimal(.55))), 4);
                    Minimum = Math.Round((PrevDayClose - (Range * Convert.ToDecimal(.55))), 4);
                    CalculateMinimum();
                    Resistance4 = Math.Round((PrevDayClose + (Range * Convert.ToDecimal(.55))), 4);
                    Resistance3 = Math.Round((PrevDayClose + (Range * Convert.ToDecimal(.275))), 4);
                    Resistance2 = Math.Round((PrevDayClose + (Range * Convert.ToDecimal(.18333333333333335))), 4);
                    Resistance1 = Math.Round((PrevDayClose + (Range * Convert.ToDecimal(.09166666666666667))), 4);
                    Support1 = Math.Round((PrevDayClose - (Range * Convert.ToDecimal(.09166666666666667))), 4);
                    Support2 = Math.Round((PrevDayClose - (Range * Convert.ToDecimal(.18333333333333335))), 4);
                    Support3 = Math.Round((PrevDayClose - (Range * Convert.ToDecimal(.275))), 4);
                    Support4 = Math.Round((PrevDayClose - (Range * Convert.ToDecimal(.55))), 4);
                    break;
                // Bands scale Range by the four preference ratios around PivotPoint, with FBRatio4
                // setting the outer pair and the bounds.
                case "Fibonacci":
                    Maximum = Math.Round((PivotPoint + (Range * FBRatio4)), 4);
                    Minimum = Math.Round((PivotPoint - (Range * FBRatio4)), 4);
                    CalculateMinimum();
                    Resistance4 = Math.Round((PivotPoint + (Range * FBRatio4)), 4);
                    Resistance3 = Math.Round((PivotPoint + (Range * FBRatio3)), 4);
                    Resistance2 = Math.Round((PivotPoint + (Range * FBRatio2)), 4);
                    Resistance1 = Math.Round((PivotPoint + (Range * FBRatio1)), 4);
                    Support1 = Math.Round((PivotPoint - (Range * FBRatio1)), 4);
                    Support2 = Math.Round((PivotPoint - (Range * FBRatio2)), 4);
                    Support3 = Math.Round((PivotPoint - (Range * FBRatio3)), 4);
                    Support4 = Math.Round((PivotPoint - (Range * FBRatio4)), 4);
                    break;
            }

            CalculateMidpoint();
        }

        /// <summary>
        /// Can be negative if the low exceeds the high, which mirrors every band to the other side.
        /// </summary>
        private void CalculateRange()
        {
            Range = PrevDayHigh - PrevDayLow;
        }

        /// <summary>
        /// Each midpoint is the unrounded mean of neighbouring levels from R4 down to S4; the
        /// Classic example gives Midpoint1 = (135+125)/2 = 130.
        /// </summary>
        private void CalculateMidpoint()
        {
            Midpoint1 = (Resistance4 + Resistance3) / 2;
            Midpoint2 = (Resistance3 + Resistance2) / 2;
            Midpoint3 = (Resistance2 + Resistance1) / 2;
            Midpoint4 = (Resistance1 + PivotPoint) / 2;
            Midpoint5 = (PivotPoint + Support1) / 2;
            Midpoint6 = (Support1 + Support2) / 2;
            Midpoint7 = (Support2 + Support3) / 2;
            Midpoint8 = (Support3 + Support4) / 2;
            FillPPGridViewDataCollection();
        }

        /// <summary>
        /// Builds 17 rows from R4 down to S4, alternating a labelled level in Value with an
        /// unlabelled midpoint in MidPoint. Rows above the pivot, Midpoint4 included, are tagged
        /// "Resistance", the pivot row "Pivot Point", and rows below it "Support".
        /// </summary>
        public void FillPPGridViewDataCollection()
        {
            PPGridViewDataCollection = new List<PPGridViewData>();
            PPGridViewData ppdatatoadd = new PPGridViewData { Label = "Resistance 4", Value = Resistance4, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd1 = new PPGridViewData { MidPoint = Midpoint1, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd2 = new PPGridViewData { Label = "Resistance 3", Value = Resistance3, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd3 = new PPGridViewData { MidPoint = Midpoint2, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd4 = new PPGridViewData { Label = "Resistance 2", Value = Resistance2, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd5 = new PPGridViewData { MidPoint = Midpoint3, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd6 = new PPGridViewData { Label = "Resistance 1", Value = Resistance1, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd7 = new PPGridViewData { MidPoint = Midpoint4, ColorType = "Resistance" };
            PPGridViewData ppdatatoadd8 = new PPGridViewData { Label = "Pivot Point", Value = PivotPoint, ColorType = "Pivot Point" };
            PPGridViewData ppdatatoadd9 = new PPGridViewData { MidPoint = Midpoint5, ColorType = "Support" };
            PPGridViewData ppdatatoadd10 = new PPGridViewData { Label = "Support 1", Value = Support1, ColorType = "Support" };
            PPGridViewData ppdatatoadd11 = new PPGridViewData { MidPoint = Midpoint6, ColorType = "Support" };
            PPGridViewData ppdatatoadd12 = new PPGridViewData { Label = "Support 2", Value = Support2, ColorType = "Support" };
            PPGridViewData ppdatatoadd13 = new PPGridViewData { MidPoint = Midpoint7, ColorType = "Support" };
            PPGridViewData ppdatatoadd14 = new PPGridViewData { Label = "Support 3", Value = Support3, ColorType = "Support" };
            PPGridViewData ppdatatoadd15 = new PPGridViewData { MidPoint = Midpoint8, ColorType = "Support" };
            PPGridViewData ppdatatoadd16 = new PPGridViewData { Label = "Support 4", Value = Support4, ColorType = "Support" };
            PPGridViewDataCollection.Add(ppdatatoadd);
            PPGridViewDataCollection.Add(ppdatatoadd1);
            PPGridViewDataCollection.Add(ppdatatoadd2);
            PPGridViewDataCollection.Add(ppdatatoadd3);
            PPGridViewDataCollection.Add(ppdatatoadd4);
            PPGridViewDataCollection.Add(ppdatatoadd5);
            PPGridViewDataCollection.Add(ppdatatoadd6);
            PPGridViewDataCollection.Add(ppdatatoadd7);
            PPGridViewDataCollection.Add(ppdatatoadd8);
            PPGridViewDataCollection.Add(ppdatatoadd9);
            PPGridViewDataCollection.Add(ppdatatoadd10);
            PPGridViewDataCollection.Add(ppdatatoadd11);
            PPGridViewDataCollection.Add(ppdatatoadd12);
            PPGridViewDataCollection.Add(ppdatatoadd13);
            PPGridViewDataCollection.Add(ppdatatoadd14);
            PPGridViewDataCollection.Add(ppdatatoadd15);
            PPGridViewDataCollection.Add(ppdatatoadd16);
            RaisePropertyChanged("PPGridViewDataCollection");
        }

        /// <summary>
        /// Relies on Maximum and Minimum having just been set to the outer bands. A span of 40 or
        /// less lowers Minimum by a ninth of the span; Camarilla's 110.5 and 99.5 give a span of
        /// 11, so Minimum becomes 99.5 - 1.2222 = 98.2778. A wider span lowers it by a flat 10, so
        /// Classic's 75 becomes 65. All-zero inputs give a span of 0 and leave Minimum unchanged.
        /// </summary>
        private void CalculateMinimum()
        {
            if ((Maximum - Minimum) <= 40)
                Minimum -= Math.Round((Maximum - Minimum) / 9, 4);
            else
                Minimum -= 10;
        }

        /// <summary>
        /// Clears old errors, then stops at the first broken rule, so at most one error is shown.
        /// The rules are open ≤ high, low ≤ close, close ≤ high and low ≤ open, with messages
        /// looked up by key in ConfigManager.dMsgMaster. Any exception is swallowed, leaving no
        /// errors after the clearing.
        /// </summary>
        public void CheckPrimaryValidations()
        {
            try
            {
                RemoveAllErrors();
                if (Convert.ToDecimal(PrevDayOpen) > Convert.ToDecimal(PrevDayHigh))
                {
                    AddError("PrevDayOpen", ConfigManager.dMsgMaster["NNSL297"]);
                    return;
                }
                if (Convert.ToDecimal(PrevDayLow) > Convert.ToDecimal(PrevDayClose))
                {
                    
                    AddError("PrevDayLow", ConfigManager.dMsgMaster["NNSL298"]);
                    return;
                }
                if (Convert.ToDecimal(PrevDayClose) > Convert.ToDecimal(PrevDayHigh))
                {                    
                    AddError("PrevDayClose", ConfigManager.dMsgMaster["NNSL299"]);
                    return;
                }
                if (Convert.ToDecimal(PrevDayLow) > Convert.ToDecimal(PrevDayOpen))
                {                    
                    AddError("PrevDayLow", ConfigManager.dMsgMaster["NNSL305"]);
                    return;
                }
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Public entry point for views that need to drop validation errors without revalidating.
        /// </summary>
        public void ClearErrors()
        {
            RemoveAllErrors();
        }
    }
}
