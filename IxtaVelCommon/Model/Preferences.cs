/*
 * Holds the user's order, market watch, options chain and pivot point preferences, and moves the
 * order and pivot point ones to and from the trading service as '|' separated "name=value"
 * requests. A save builds its request from the current properties, and its reply is reduced to one
 * success flag by PreferenceSave.Succeeded and passed to the save event. A restore reads the first
 * row of the reply into the properties and then raises its event whether or not anything was read.
 * UserTradingPreferences keeps the shared instances that the screens read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using IxtaVel.Common;

namespace IxtaVel.Common
{
    /// <summary>
    /// A market segment's order entry preferences. Saving sends them to the trading service;
    /// restoring reads the service's defaults for the segment back into this object.
    /// </summary>
    public class OrderPreferences
    {
        /// <summary>
        /// Its event is raised after every restore reply has been handled, including replies that
        /// were empty or failed.
        /// </summary>
        public delegate void RestoreOrderPreference();
        public delegate void SaveUserOrderPreferences(bool isSuccess);

        /// <summary>
        /// Listeners cannot tell from this event whether values changed, because it also fires
        /// after a logged failure or a reply with no row.
        /// </summary>
        public event RestoreOrderPreference evtRestoreOrderPreference;
        /// <summary>
        /// Receives the flag from PreferenceSave.Succeeded: false for a missing reply, a refused
        /// save or a failed session check.
        /// </summary>
        public event SaveUserOrderPreferences evtSaveUserOrderPreferences;

        public OrderPreferences()
        {
            // Strings start empty rather than null, and the list and dictionary exist, so readers
            // need no null checks before a restore.
            MktSegmentId = PopConfMode = OrderAlertOnMktClose = DefaultProductType = string.Empty;
            SelPopConfMode = new List<string>();
            PopUpAlertOptions = new Dictionary<string, string>();
        }

        /// <summary>
        /// Sent as nMktSegmentId by both save and restore; it selects whose defaults are returned.
        /// </summary>
        public string MktSegmentId { get; set; }
        public KeyValuePair<string, string> SelectedMktSegment { get; set; }
        /// <summary>1 counter touch, 2 quantity, 3 value based.</summary>
        public int PopQtyOptn { get; set; }
        /// <summary>The confirmation options, '#' separated.</summary>
        public string PopConfMode { get; set; }
        /// <summary>
        /// Filled only by a restore, from PopConfMode split on '#'; a save sends PopConfMode, so
        /// choices made in this list reach the service only once they are joined back into
        /// PopConfMode.
        /// </summary>
        public List<string> SelPopConfMode { get; set; }
        public Dictionary<string, string> PopUpAlertOptions { get; set; }
        public string OrderAlertOnMktClose { get; set; }
        public bool IsDefaultFocusOnPrice { get; set; }
        public string DefaultProductType { get; set; }
        /// <summary>
        /// These three flags are derived from PopQtyOptn on restore and are not sent by a save; for
        /// example, PopQtyOptn 2 makes only IsQtyValued true.
        /// </summary>
        public bool IsCntrTouchQty { get; set; }
        public bool IsQtyValued { get; set; }
        public bool IsQtyValueBased { get; set; }
        public int FutQty { get; set; }
        public int OptQty { get; set; }
        public int AlertMktLotFutQty { get; set; }
        public int AlertMktLotOptQty { get; set; }
        public double AlertpriceAlertFutQtyPerc { get; set; }
        public double AlertpriceAlertOptQtyPerc { get; set; }
        public int AlertValueBasedFutValue { get; set; }
        public int AlertValueBasedOptValue { get; set; }

        /// <summary>
        /// "name=value" pairs joined by '|', named as the service's preference rows name them
        /// (the names TradingServiceManager reads at sign-in).
        /// </summary>
        public void SaveOrderPreferences()
        {
            StringBuilder sb = new StringBuilder();
            // 5015 and 67 are the template id and user id fields that the other requests also use.
            sb.Append("5015=").Append(User.SITemplateId).Append("|");
            sb.Append("67=").Append(User.UserId).Append("|");
            sb.Append("nMktSegmentId=").Append(MktSegmentId).Append("|");
            sb.Append("nPopulateQtyValue=").Append(PopQtyOptn).Append("|");
            sb.Append("sOrderConfMode=").Append(PopConfMode).Append("|");
            sb.Append("sOrderAlertMktClose=").Append(OrderAlertOnMktClose).Append("|");
            // The flag travels as 1 or 0, and the restore turns it back with ToInt32 and then
            // ToBoolean.
            sb.Append("nDefFocusOnPrice=").Append(IsDefaultFocusOnPrice ? 1 : 0).Append("|");
            sb.Append("sDefaultProductType=").Append(DefaultProductType).Append("|");
            sb.Append("nQtyForFutures=").Append(FutQty).Append("|");
            sb.Append("nQtyForOptions=").Append(OptQty).Append("|");
            sb.Append("nAlertQtyValue=").Append(AlertMktLotFutQty).Append("|");
            sb.Append("nAlertQtyOptionValue=").Append(AlertMktLotOptQty).Append("|");
            // Invariant culture keeps the decimal point a '.', so 2.5 is sent as "2.5" under any
            // culture, and the restore parses it with the same culture.
            sb.Append("nAlertQtyPricePercFut=").Append(AlertpriceAlertFutQtyPerc.ToString(CultureInfo.InvariantCulture)).Append("|");
            sb.Append("nAlertQtyPricePercOpt=").Append(AlertpriceAlertOptQtyPerc.ToString(CultureInfo.InvariantCulture)).Append("|");
            sb.Append("nAlertValuePercFut=").Append(AlertValueBasedFutValue).Append("|");
            // The last pair has no trailing '|'.
            sb.Append("nAlertValuePercOpt=").Append(AlertValueBasedOptValue);
            string strRequest = sb.ToString();
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginSaveUserOrderPreferences(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndSaveUserOrderPreferences(ar),
                response =>
                {
                    // Folds the session check, a null reply and ResponseStatus into one flag; the
                    // event is raised only when something is subscribed.
                    bool bSuccess = PreferenceSave.Succeeded(response, "OrderPreferences.cs", "SaveOrderPreferences");
                    if (evtSaveUserOrderPreferences != null)
                        evtSaveUserOrderPreferences(bSuccess);
                });
        }

        /// <summary>Reads the segment's default preferences (first row of the reply) into this object.</summary>
        public void RestoreOrderPreferences()
        {
            // Only the template, user and segment are sent; an empty MktSegmentId goes out as
            // "nMktSegmentId=".
            string strRequest = "5015=" + User.SITemplateId + "|67=" + User.UserId + "|nMktSegmentId=" + MktSegmentId;
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginRestoreUserOrderPreferences(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndRestoreUserOrderPreferences(ar),
                response =>
                {
                    try
                    {
                        CommonMethods.ValidateSession(response);
                        // Only the first row is used; without one, every property keeps its value.
                        GridDataRow objRow = ServiceResponse.FirstRow(response);
                        if (objRow != null)
                        {
                            // A cell that Convert cannot make a number throws, and the catch logs
                            // it. Properties assigned before that cell keep their new values, and
                            // later ones keep their old ones.
                            PopQtyOptn = Convert.ToInt32(objRow["nPopulateQtyValue"]);
                            PopConfMode = Convert.ToString(objRow["sOrderConfMode"]);
                            OrderAlertOnMktClose = Convert.ToString(objRow["sOrderAlertMktClose"]);
                            // Any nonzero number becomes true, so "1" gives true and "0" gives
                            // false.
                            IsDefaultFocusOnPrice = Convert.ToBoolean(Convert.ToInt32(objRow["nDefFocusOnPrice"]));
                            DefaultProductType = Convert.ToString(objRow["sDefaultProductType"]);
                            // Set after PopQtyOptn has been read, so at most one of the three is
                            // true; a value outside 1 to 3 leaves all three false.
                            IsCntrTouchQty = PopQtyOptn == 1;
                            IsQtyValued = PopQtyOptn == 2;
                            IsQtyValueBased = PopQtyOptn == 3;
                            FutQty = Convert.ToInt32(objRow["nQtyForFutures"]);
                            OptQty = Convert.ToInt32(objRow["nQtyForOptions"]);
                            AlertMktLotFutQty = Convert.ToInt32(objRow["nAlertQtyValue"]);
                            AlertMktLotOptQty = Convert.ToInt32(objRow["nAlertQtyOptionValue"]);
                            AlertpriceAlertFutQtyPerc = Convert.ToDouble(objRow["nAlertQtyPricePercFut"], CultureInfo.InvariantCulture);
                            AlertpriceAlertOptQtyPerc = Convert.ToDouble(objRow["nAlertQtyPricePercOpt"], CultureInfo.InvariantCulture);
                            AlertValueBasedFutValue = Convert.ToInt32(objRow["nAlertValuePercFut"]);
                            AlertValueBasedOptValue = Convert.ToInt32(objRow["nAlertValuePercOpt"]);
                            // "A#B" gives ["A","B"]; the empty check avoids the one-element [""]
                            // that splitting an empty string would produce.
                            SelPopConfMode = PopConfMode != string.Empty ? PopConfMode.Split('#').ToList() : new List<string>();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("OrderPreferences.cs", "RestoreOrderPreferences", ex);
                    }
                    // Placed after the try/catch, so listeners are told on failure too.
                    if (evtRestoreOrderPreference != null)
                        evtRestoreOrderPreference();
                });
        }
    }

    /// <summary>
    /// Shared by the order and pivot point saves so both judge replies in the same way.
    /// </summary>
    static class PreferenceSave
    {
        /// <summary>Whether the service took the save; an ended session or a failed check is logged and counts as not taken.</summary>
        internal static bool Succeeded(ServiceResponse response, string strFile, string strMethod)
        {
            try
            {
                // A failed session check throws into the catch below, is logged under the caller's
                // file and method names, and counts as not taken.
                CommonMethods.ValidateSession(response);
                return response != null && response.ResponseStatus;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(strFile, strMethod, ex);
                return false;
            }
        }
    }

    /// <summary>The market watch preferences read at sign-in.</summary>
    public class MWPreferences
    {
        public MWPreferences()
        {
            // Working defaults until operation 130 loads the user's: the "Default" view and a
            // sparkline of 5 points (MWData.AddHistory reads it as a number).
            DefaultProfileId = string.Empty;
            MWViewList = new string[] { "Default" };
            MWDefaultView = MWViewList[0];
            SparkLineValue = "5";
        }

        public string DefaultProfileId { get; set; }
        public KeyValuePair<string, string> DefaultProfile { get; set; }
        /// <summary>The market watch views a default view may name.</summary>
        public string[] MWViewList { get; set; }
        public string MWDefaultView { get; set; }
        public bool ShowSparkline { get; set; }
        /// <summary>Number of points a sparkline keeps ("0": none).</summary>
        public string SparkLineValue { get; set; }
    }

    /// <summary>The options chain preferences read at sign-in.</summary>
    public class OptionsChainPreferences
    {
        public double InterestRate { get; set; }
        public double Dividend { get; set; }
        public int UnderlyingPrice { get; set; }
        public double CallVolatility { get; set; }
        public double PutVolatility { get; set; }
        /// <summary>0 binomial, 1 Black-Scholes (the method number Optioncalc takes).</summary>
        public int OptionPricingModel { get; set; }
        public int Step { get; set; }
        public bool IncludeUnderlying { get; set; }

        /// <summary>
        /// True only for model 0, so 1 and any other value leave it false.
        /// </summary>
        public bool IsBinomialChecked
        {
            get { return OptionPricingModel == 0; }
        }
    }

    /// <summary>
    /// The pivot point preferences: calculation method, pivot formula and the four Fibonacci
    /// ratios. The editing panel works on a copy; saving sends it to the trading service.
    /// </summary>
    public class PivotPointPreferences : BaseViewModel
    {
        public delegate void RestorePPPreferences();
        public delegate void SaveUserPivotPointPreferences(bool isSuccess);

        public event RestorePPPreferences evtRestorePPPreferences;
        public event SaveUserPivotPointPreferences evtSaveUserPPPreferences;

        public PivotPointPreferences()
        {
            // Empty rather than null, so a new object fails CheckPrimaryValidations on each field
            // until it is filled, instead of throwing.
            PPCalcMethod = PPFormulaType = PPFormula = PPFibRatio1 = PPFibRatio2 = PPFibRatio3 = PPFibRatio4 = string.Empty;
        }

        /// <summary>A copy of objSource (defaults when it is null).</summary>
        public PivotPointPreferences(PivotPointPreferences objSource) : this()
        {
            // A null source leaves the empty defaults set by this().
            if (objSource != null)
            {
                // Strings are copied by value, so edits to the copy do not change objSource.
                PPCalcMethod = objSource.PPCalcMethod;
                PPFormulaType = objSource.PPFormulaType;
                PPFormula = objSource.PPFormula;
                PPFibRatio1 = objSource.PPFibRatio1;
                PPFibRatio2 = objSource.PPFibRatio2;
                PPFibRatio3 = objSource.PPFibRatio3;
                PPFibRatio4 = objSource.PPFibRatio4;
            }
        }

        string strCalcMethod, strFormulaType, strFormula, strRatio1, strRatio2, strRatio3, strRatio4;
        public string PPCalcMethod { get { return strCalcMethod; } set { strCalcMethod = value; RaisePropertyChanged("PPCalcMethod"); } }
        public string PPFormulaType { get { return strFormulaType; } set { strFormulaType = value; RaisePropertyChanged("PPFormulaType"); } }
        public string PPFormula { get { return strFormula; } set { strFormula = value; RaisePropertyChanged("PPFormula"); } }
        public string PPFibRatio1 { get { return strRatio1; } set { strRatio1 = value; RaisePropertyChanged("PPFibRatio1"); } }
        public string PPFibRatio2 { get { return strRatio2; } set { strRatio2 = value; RaisePropertyChanged("PPFibRatio2"); } }
        public string PPFibRatio3 { get { return strRatio3; } set { strRatio3 = value; RaisePropertyChanged("PPFibRatio3"); } }
        public string PPFibRatio4 { get { return strRatio4; } set { strRatio4 = value; RaisePropertyChanged("PPFibRatio4"); } }

        public string[] PPCalcMethods
        {
            // Fetched on each read; the validation compares against whatever list this returns at
            // that moment.
            get { return CommonMethods.GetPPCalcMethods(); }
        }

        public string[] PPFormulas
        {
            get { return CommonMethods.GetPPFormula(); }
        }

        /// <summary>A known method and formula, and four numeric ratios from 0 to 100.</summary>
        public void CheckPrimaryValidations()
        {
            // Earlier errors are removed first, and every check then runs without an early return,
            // so all bad fields are flagged at once; PPFormulaType is not checked.
            RemoveAllErrors();
            // Contains is an exact, case-sensitive match, so a null or differently cased method is
            // flagged.
            if (!PPCalcMethods.Contains(PPCalcMethod))
                AddError("PPCalcMethod", ConfigManager.dMsgMaster["NNSL51"] + "Calculation Method");
            if (!PPFormulas.Contains(PPFormula))
                AddError("PPFormula", ConfigManager.dMsgMaster["NNSL51"] + "Pivot Point Formula");
            CheckRatio("PPFibRatio1", PPFibRatio1);
            CheckRatio("PPFibRatio2", PPFibRatio2);
            CheckRatio("PPFibRatio3", PPFibRatio3);
            CheckRatio("PPFibRatio4", PPFibRatio4);
        }

        void CheckRatio(string strName, string strValue)
        {
            double dRatio;
            // Invariant parsing with bounds included: "61.8", "0" and "100" pass, while "61,8",
            // "150", "-1" and "" fail.
            if (!double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dRatio) || dRatio < 0 || dRatio > 100)
                AddError(strName, ConfigManager.dMsgMaster["NNSL51"] + "Ratio");
        }

        public void SavePivotPointPreferences()
        {
            // The ratios are sent as entered text, for example "|nRatio1=38.2", with no parsing or
            // rounding.
            string strRequest = "5015=" + User.SITemplateId + "|67=" + User.UserId
                + "|sCalculationMethod=" + PPCalcMethod + "|sPivotPointFormulaType=" + PPFormulaType + "|sPivotPointFormula=" + PPFormula
                + "|nRatio1=" + PPFibRatio1 + "|nRatio2=" + PPFibRatio2 + "|nRatio3=" + PPFibRatio3 + "|nRatio4=" + PPFibRatio4;
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginSaveUserPivotPointPreferences(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndSaveUserPivotPointPreferences(ar),
                response =>
                {
                    // The same helper as the order save, logged under this class's names.
                    bool bSuccess = PreferenceSave.Succeeded(response, "PivotPointPreferences.cs", "SavePivotPointPreferences");
                    if (evtSaveUserPPPreferences != null)
                        evtSaveUserPPPreferences(bSuccess);
                });
        }

        /// <summary>Reads the service's default pivot point preferences into this object.</summary>
        public void RestorePivotPointPreferences()
        {
            // Unlike the order restore, no segment is sent; pivot point defaults are per user
            // only.
            string strRequest = "5015=" + User.SITemplateId + "|67=" + User.UserId;
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginRestoreUserPivotPointPreferences(strRequest, User.OCToken, User.OCTransactionId, cb, null),
                (svc, ar) => svc.EndRestoreUserPivotPointPreferences(ar),
                response =>
                {
                    try
                    {
                        CommonMethods.ValidateSession(response);
                        GridDataRow objRow = ServiceResponse.FirstRow(response);
                        if (objRow != null)
                        {
                            PPCalcMethod = Convert.ToString(objRow["sCalculationMethod"]);
                            PPFormulaType = Convert.ToString(objRow["sPivotPointFormulaType"]);
                            PPFormula = Convert.ToString(objRow["sPivotPointFormula"]);
                            // The ratios come back as strings, so CheckPrimaryValidations can
                            // check them again after a restore.
                            PPFibRatio1 = Convert.ToString(objRow["nRatio1"]);
                            PPFibRatio2 = Convert.ToString(objRow["nRatio2"]);
                            PPFibRatio3 = Convert.ToString(objRow["nRatio3"]);
                            PPFibRatio4 = Convert.ToString(objRow["nRatio4"]);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("PivotPointPreferences.cs", "RestorePivotPointPreferences", ex);
                    }
                    // Raised after the try/catch, so the panel is told even when nothing was read.
                    if (evtRestorePPPreferences != null)
                        evtRestorePPPreferences();
                });
        }
    }
}

namespace IxtaVel.Trading
{
    /// <summary>The signed-in user's trading preferences, filled at sign-in by TradingServiceManager.</summary>
    public static class UserTradingPreferences
    {
        /// <summary>
        /// Each starts as a default instance, so reading it before sign-in fills it gives defaults
        /// rather than null.
        /// </summary>
        public static MWPreferences MWPreference { get; set; } = new MWPreferences();
        public static OptionsChainPreferences OptionsChainPref { get; set; } = new OptionsChainPreferences();
        public static PivotPointPreferences PivotPointPreference { get; set; } = new PivotPointPreferences();
        /// <summary>Market segment id to its order preferences.</summary>
        public static Dictionary<string, OrderPreferences> OrderPreference { get; set; } = new Dictionary<string, OrderPreferences>();
    }
}
