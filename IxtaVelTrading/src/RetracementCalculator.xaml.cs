/*
 * Hosts a retracement calculator whose inputs and results live in a Calculator object bound as the
 * data context. Pressing Calculate only asks the Calculator to check the session. Its evChkSession
 * callback then either shows a validation popup, focusing the first field in error, or runs the
 * calculation. Unloading the control saves the points, and Clear resets the computed values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight;

namespace IxtaVel.Trading
{
    public partial class RetracementCalculator : FTUserControl
    {
        //Declaring the object of the class ValidationWindow to validate the entered values
        ValidationWindow winvalidation;
    
        Calculator objCalculator;

        public RetracementCalculator()
        {
            InitializeComponent();
            // Built once here and reused for every failed validation.
            winvalidation = new ValidationWindow(LayoutRoot, 450, 200, ConfigManager.dMsgMaster["NNSL277"]);
            objCalculator = new Calculator();
            // Calculation only proceeds through this callback, so it must be attached before any
            // Calculate click.
            objCalculator.evChkSession += new Calculator.ChkSession(objCalculator_evChkSession);
            Unloaded += new RoutedEventHandler(RetracementCalculator_Unloaded);
            this.DataContext = objCalculator;
            DefaultFocusElement = txtIpPrice1;
        }

        private void RetracementCalculator_Unloaded(object sender, RoutedEventArgs e)
        {
            // Runs on every unload, so the points are saved even if Calculate was never pressed.
            objCalculator.SaveRetExtPoint();
        }

        private void objCalculator_evChkSession(bool bResult)
        {
            try
            {
                // A false session result leaves the screen unchanged.
                if (bResult == true)
                {
                    if (objCalculator.HasErrors)
                    {
                        //Assign default focus to the incorrect text field
                        List<string> errorFieldList = objCalculator.GetErrorFieldList("RetracementCalculator");
                        // Only the first error field gets focus, and a null or empty list keeps
                        // the current focus element.
                        if (errorFieldList != null)
                        {
                            if (errorFieldList.Count > 0)
                                SetDefaultFocusElement(errorFieldList[0]);
                        }

                        //Validation window opens for red error
                        winvalidation.DisplayValidation(Anchor.Bottom, btnCalculate, Anchor.Bottom, true, 0);
                    }
                    else
                    {
                        objCalculator.CalculateRetracmentValues();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            // Validation and calculation happen later, in objCalculator_evChkSession, once the
            // session check reports back.
            objCalculator.CheckSession();
        }

        private void SetDefaultFocusElement(string sPropertyName)
        {
            // Names other than the two price properties match no case and keep the current focus
            // element.
            switch (sPropertyName)
            {
                case "InputPrice1":
                    DefaultFocusElement = txtIpPrice1;
                    break;

                case "InputPrice2":
                    DefaultFocusElement = txtIpPrice2;
                    break;
            }
        }

        //Clear all calculated textboxes
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objCalculator.ClearRetExtValues();
        }
    }
}
