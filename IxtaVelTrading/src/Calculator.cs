/*
 * Holds three input prices, five retracement and five extension percentages, and the formatted
 * results the screen binds to. The Calculate methods fill the result arrays from the current
 * inputs and points, then raise change notices for the five read-only result properties over each
 * array. CheckSession calls the trading service and, on completion, reruns the input checks before
 * raising evChkSession, so a listener can read the session flag and HasErrors together. Points
 * start from static defaults shared by every instance and are written back only by
 * SaveRetExtPoint.
 */
using System;
using System.Collections.Generic;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// View model of the retracement and extension calculators (and the session check of Links).
    /// Retracement: Value = Price2 - (Price2 - Price1) * Point / 100. Extension: Value = Price3 +
    /// (Price2 - Price1) * Point / 100. The points chosen are kept for the session by SaveRetExtPoint.
    /// </summary>
    public class Calculator : BaseViewModel
    {
        /// <summary>
        /// Gets true only when the service call completed without error and returned ResponseStatus
        /// true.
        /// </summary>
        public delegate void ChkSession(bool bResult);
        public event ChkSession evChkSession;

        /// <summary>
        /// Static, so one set serves every Calculator in the process; each instance copies it when
        /// created.
        /// </summary>
        static double[] dSavedRetPoints = { 23.6, 38.2, 50, 61.8, 100 };
        static double[] dSavedExtPoints = { 61.8, 100, 138.2, 161.8, 261.8 };

        double dInputPrice1, dInputPrice2, dInputPrice3;
        /// <summary>
        /// The clone gives this instance its own array; SetPoint would otherwise write straight
        /// into the shared defaults.
        /// </summary>
        double[] dRetPoints = (double[])dSavedRetPoints.Clone();
        double[] dExtPoints = (double[])dSavedExtPoints.Clone();
        /// <summary>
        /// One formatted value per point index 0 to 4, null until calculated or after
        /// ClearRetExtValues.
        /// </summary>
        string[] strRetValues = new string[5];
        string[] strExtValues = new string[5];

        public double InputPrice1
        {
            get { return dInputPrice1; }
            set { dInputPrice1 = value; RaisePropertyChanged("InputPrice1"); }
        }

        public double InputPrice2
        {
            get { return dInputPrice2; }
            set { dInputPrice2 = value; RaisePropertyChanged("InputPrice2"); }
        }

        public double InputPrice3
        {
            get { return dInputPrice3; }
            set { dInputPrice3 = value; RaisePropertyChanged("InputPrice3"); }
        }

        public double RetPoint1 { get { return dRetPoints[0]; } set { SetPoint(dRetPoints, 0, value, "RetPoint1"); } }
        public double RetPoint2 { get { return dRetPoints[1]; } set { SetPoint(dRetPoints, 1, value, "RetPoint2"); } }
        public double RetPoint3 { get { return dRetPoints[2]; } set { SetPoint(dRetPoints, 2, value, "RetPoint3"); } }
        public double RetPoint4 { get { return dRetPoints[3]; } set { SetPoint(dRetPoints, 3, value, "RetPoint4"); } }
        public double RetPoint5 { get { return dRetPoints[4]; } set { SetPoint(dRetPoints, 4, value, "RetPoint5"); } }

        public double ExtPoint1 { get { return dExtPoints[0]; } set { SetPoint(dExtPoints, 0, value, "ExtPoint1"); } }
        public double ExtPoint2 { get { return dExtPoints[1]; } set { SetPoint(dExtPoints, 1, value, "ExtPoint2"); } }
        public double ExtPoint3 { get { return dExtPoints[2]; } set { SetPoint(dExtPoints, 2, value, "ExtPoint3"); } }
        public double ExtPoint4 { get { return dExtPoints[3]; } set { SetPoint(dExtPoints, 3, value, "ExtPoint4"); } }
        public double ExtPoint5 { get { return dExtPoints[4]; } set { SetPoint(dExtPoints, 4, value, "ExtPoint5"); } }

        public string RetValue1 { get { return strRetValues[0]; } }
        public string RetValue2 { get { return strRetValues[1]; } }
        public string RetValue3 { get { return strRetValues[2]; } }
        public string RetValue4 { get { return strRetValues[3]; } }
        public string RetValue5 { get { return strRetValues[4]; } }

        public string ExtValue1 { get { return strExtValues[0]; } }
        public string ExtValue2 { get { return strExtValues[1]; } }
        public string ExtValue3 { get { return strExtValues[2]; } }
        public string ExtValue4 { get { return strExtValues[3]; } }
        public string ExtValue5 { get { return strExtValues[4]; } }

        /// <summary>
        /// Serves both point arrays; the name passed must match the property so bindings refresh.
        /// </summary>
        void SetPoint(double[] dPoints, int i, double value, string strName)
        {
            dPoints[i] = value;
            RaisePropertyChanged(strName);
        }

        /// <summary>
        /// Asks the trading service whether the session is alive; evChkSession gets the answer, after
        /// the inputs are checked, so HasErrors is current when it runs.
        /// </summary>
        public void CheckSession()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.CheckSessionCompleted += new EventHandler<CheckSessionCompletedEventArgs>(objClient_CheckSessionCompleted);
                objClient.CheckSessionAsync(User.OCToken, User.OCTransactionId, User.SITemplateId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Calculator.cs", "CheckSession", ex);
            }
        }

        void objClient_CheckSessionCompleted(object sender, CheckSessionCompletedEventArgs e)
        {
            // Stays false when the call failed, returned no result or anything threw.
            bool bResult = false;
            try
            {
                if (e.Error == null && e.Result != null)
                {
                    CommonMethods.ValidateSession(e.Result);
                    bResult = e.Result.ResponseStatus;
                }
                // Runs whatever the session outcome, so HasErrors reflects the current inputs when
                // the event fires.
                CheckPrimaryValidations();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Calculator.cs", "objClient_CheckSessionCompleted", ex);
            }
            // Outside the try, so listeners hear exactly once per completion even if validation
            // threw.
            if (evChkSession != null)
                evChkSession(bResult);
        }

        /// <summary>
        /// Prices 1 and 2 must be above zero; price 3 (extension only) must not be negative.
        /// </summary>
        public void CheckPrimaryValidations()
        {
            // Clearing first drops errors from the previous check; note Price 3 may be zero.
            RemoveAllErrors();
            if (InputPrice1 <= 0)
                AddError("InputPrice1", ConfigManager.dMsgMaster["NNSL44"] + "Price 1" + ConfigManager.dMsgMaster["NNSL45"]);
            if (InputPrice2 <= 0)
                AddError("InputPrice2", ConfigManager.dMsgMaster["NNSL44"] + "Price 2" + ConfigManager.dMsgMaster["NNSL45"]);
            if (InputPrice3 < 0)
                AddError("InputPrice3", ConfigManager.dMsgMaster["NNSL59"]);
        }

        public void CalculateRetracmentValues()
        {
            // Example: Price 1 = 100, Price 2 = 200, point 38.2 gives 200 - 100 * 38.2 / 100 =
            // 161.8, rounded to four places and shown as 161.80; the format keeps two to four
            // decimals.
            for (int i = 0; i < 5; i++)
                strRetValues[i] = Math.Round(InputPrice2 - ((InputPrice2 - InputPrice1) * dRetPoints[i] / 100), 4).ToString("0.00##");
            RaiseValues("RetValue");
        }

        public void CalculateExtensionValues()
        {
            // Example: Price 1 = 100, Price 2 = 200, Price 3 = 150, point 161.8 gives 150 + 100 *
            // 161.8 / 100 = 311.8, shown as 311.80.
            for (int i = 0; i < 5; i++)
                strExtValues[i] = Math.Round(InputPrice3 + ((InputPrice2 - InputPrice1) * dExtPoints[i] / 100), 4).ToString("0.00##");
            RaiseValues("ExtValue");
        }

        /// <summary>
        /// Empties the calculated values (the inputs and points stay).
        /// </summary>
        public void ClearRetExtValues()
        {
            for (int i = 0; i < 5; i++)
            {
                strRetValues[i] = null;
                strExtValues[i] = null;
            }
            // Input errors go too, so a cleared screen shows no stale messages.
            RemoveAllErrors();
            RaiseValues("RetValue");
            RaiseValues("ExtValue");
        }

        /// <summary>
        /// Keeps this screen's points for the next calculator opened in the session.
        /// </summary>
        public void SaveRetExtPoint()
        {
            // Clones keep later edits on this screen out of the saved set; calculators created
            // afterwards start from it.
            dSavedRetPoints = (double[])dRetPoints.Clone();
            dSavedExtPoints = (double[])dExtPoints.Clone();
        }

        void RaiseValues(string strPrefix)
        {
            // Builds names such as RetValue1 to RetValue5, which must match the result properties.
            for (int i = 1; i <= 5; i++)
                RaisePropertyChanged(strPrefix + i);
        }
    }
}
