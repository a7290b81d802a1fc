/*
 * The constructors seed the inputs, and for a given scrip they also set its strike, side and
 * expiry days, using the put volatility when the scrip is a put. Calculate first runs
 * CheckPrimaryValidations. Only when that adds no error does it call OptionCalc once and copy both
 * fair values, plus the chosen side's price and Greeks, into read-only properties. Those
 * properties raise change notifications afterwards. Input properties only store and notify, and
 * results change only through Calculate.
 */
using System;
using System.Globalization;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// View model of the fair value and option value calculators: the inputs OptionCalc takes
    /// (percentages for rate, volatility and dividend), the fair values of the call and the put,
    /// and the price and Greeks of the chosen side. Rate, dividend, model and steps start from the
    /// options chain preferences.
    /// </summary>
    public class OptionCalculatorData : BaseViewModel
    {
        /// <summary>
        /// One calculator instance is reused by every Calculate call.
        /// </summary>
        OptionCalc objOptionCalc = new OptionCalc();
        double dUnderlyingPrice, dStrikePrice, dDaysToExpiry, dInterestRate, dVolatility, dDividend;
        int iSteps;
        /// <summary>
        /// A new calculator starts on the call side, and bIsBinomial stays false when there are no
        /// preferences.
        /// </summary>
        bool bIsCall = true, bIsBinomial;
        double dCallValue, dPutValue, dTheoreticalPrice, dDelta, dGamma, dTheta, dVega, dRho;

        public OptionCalculatorData()
        {
            OptionsChainPreferences objPref = UserTradingPreferences.OptionsChainPref;
            // With no preferences, rate, dividend, volatility and steps stay zero, and
            // CheckPrimaryValidations then rejects the zero volatility.
            if (objPref != null)
            {
                dInterestRate = objPref.InterestRate;
                dDividend = objPref.Dividend;
                // Call volatility is the default. The scrip constructor swaps in the put
                // volatility for a put.
                dVolatility = objPref.CallVolatility;
                bIsBinomial = objPref.IsBinomialChecked;
                iSteps = objPref.Step;
            }
        }

        /// <summary>The strike, side and days to expiry of an option scrip (none when it is null).</summary>
        public OptionCalculatorData(IxtaVel.Common.Scrip objScrip) : this()
        {
            if (objScrip == null)
                return;
            try
            {
                // Parsing uses the current culture. A string that does not parse throws, which
                // skips the remaining steps and leaves them at their defaults.
                if (!string.IsNullOrEmpty(objScrip.StrikePrice))
                    dStrikePrice = Convert.ToDouble(objScrip.StrikePrice);
                if (!string.IsNullOrEmpty(objScrip.OptionType))
                    IsCall = objScrip.OptionType.StartsWith("C");
                if (IsPut && UserTradingPreferences.OptionsChainPref != null)
                    dVolatility = UserTradingPreferences.OptionsChainPref.PutVolatility;
                if (!string.IsNullOrEmpty(objScrip.ExpiryDate))
                    dDaysToExpiry = Math.Max(0, (DateTime.Parse(objScrip.ExpiryDate) - DateTime.Today).Days);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OptionCalculatorData.cs", "OptionCalculatorData", ex);
            }
        }

        public double UnderlyingPrice { get { return dUnderlyingPrice; } set { dUnderlyingPrice = value; RaisePropertyChanged("UnderlyingPrice"); } }
        public double StrikePrice { get { return dStrikePrice; } set { dStrikePrice = value; RaisePropertyChanged("StrikePrice"); } }
        public double DaysToExpiry { get { return dDaysToExpiry; } set { dDaysToExpiry = value; RaisePropertyChanged("DaysToExpiry"); } }
        public double InterestRate { get { return dInterestRate; } set { dInterestRate = value; RaisePropertyChanged("InterestRate"); } }
        public double Volatility { get { return dVolatility; } set { dVolatility = value; RaisePropertyChanged("Volatility"); } }
        public double Dividend { get { return dDividend; } set { dDividend = value; RaisePropertyChanged("Dividend"); } }
        public int Steps { get { return iSteps; } set { iSteps = value; RaisePropertyChanged("Steps"); } }
        public bool IsBinomial { get { return bIsBinomial; } set { bIsBinomial = value; RaisePropertyChanged("IsBinomial"); } }

        public bool IsCall
        {
            get { return bIsCall; }
            set
            {
                bIsCall = value;
                RaisePropertyChanged("IsCall");
                // IsPut has no field of its own, so its notification is raised here together with
                // IsCall's.
                RaisePropertyChanged("IsPut");
            }
        }

        public bool IsPut
        {
            get { return !bIsCall; }
            set { IsCall = !value; }
        }

        /// <summary>
        /// The results have no setters. Calculate writes their fields and raises their
        /// notifications.
        /// </summary>
        public double CallValue { get { return dCallValue; } }
        public double PutValue { get { return dPutValue; } }
        public double TheoreticalPrice { get { return dTheoreticalPrice; } }
        public double Delta { get { return dDelta; } }
        public double Gamma { get { return dGamma; } }
        public double Theta { get { return dTheta; } }
        public double Vega { get { return dVega; } }
        public double Rho { get { return dRho; } }

        public void CheckPrimaryValidations()
        {
            // Errors from an earlier run are cleared first, so HasErrors reflects only this check.
            RemoveAllErrors();
            // Each message is the NNSL44 text, then the field's display name, then the NNSL45 text
            // from the message master.
            if (UnderlyingPrice <= 0)
                AddError("UnderlyingPrice", ConfigManager.dMsgMaster["NNSL44"] + "Underlying Price" + ConfigManager.dMsgMaster["NNSL45"]);
            if (StrikePrice <= 0)
                AddError("StrikePrice", ConfigManager.dMsgMaster["NNSL44"] + "Strike Price" + ConfigManager.dMsgMaster["NNSL45"]);
            if (Volatility <= 0)
                AddError("Volatility", ConfigManager.dMsgMaster["NNSL44"] + "Volatility" + ConfigManager.dMsgMaster["NNSL45"]);
            // Zero days is allowed, and only a negative count fails.
            if (DaysToExpiry < 0)
                AddError("DaysToExpiry", ConfigManager.dMsgMaster["NNSL51"] + "Days to Expiry");
        }

        /// <summary>
        /// Prices the option through OptionCalc when the inputs pass; the result array alternates
        /// call and put: price 0/1, delta 2/3, gamma 4/5, theta 6/7, vega 8/9, rho 10/11.
        /// </summary>
        public void Calculate()
        {
            CheckPrimaryValidations();
            if (HasErrors)
                return;
            // The side is passed as 0 for a call and 1 for a put. The model is passed as 0 for
            // binomial and 1 otherwise. Steps is passed unchanged.
            string[] arrResult = objOptionCalc.CalculateOptionPrice(UnderlyingPrice, StrikePrice, InterestRate, DaysToExpiry, Volatility, Dividend, IsCall ? 0 : 1, IsBinomial ? 0 : 1, Steps);
            // For a put iSide is 1, so delta comes from index 3, gamma from 5, and so on up to rho
            // at 11.
            int iSide = IsCall ? 0 : 1;
            // Both fair values are rounded to four places, but the Greeks are not rounded.
            dCallValue = Math.Round(Convert.ToDouble(arrResult[0]), 4);
            dPutValue = Math.Round(Convert.ToDouble(arrResult[1]), 4);
            dTheoreticalPrice = IsCall ? dCallValue : dPutValue;
            dDelta = Convert.ToDouble(arrResult[2 + iSide]);
            dGamma = Convert.ToDouble(arrResult[4 + iSide]);
            dTheta = Convert.ToDouble(arrResult[6 + iSide]);
            dVega = Convert.ToDouble(arrResult[8 + iSide]);
            dRho = Convert.ToDouble(arrResult[10 + iSide]);
            // All eight fields are written before any notification, so bindings read a complete
            // set of results.
            foreach (string strName in new[] { "CallValue", "PutValue", "TheoreticalPrice", "Delta", "Gamma", "Theta", "Vega", "Rho" })
                RaisePropertyChanged(strName);
        }
    }
}
