/*
 * A data entry form that binds its fields to a Calculator and runs extension calculations when
 * Calculate is clicked. The click only starts a session check, and the result comes back through
 * the calculator's evChkSession event. On a true result with errors present, the form focuses the
 * first failing price box and shows the validation window beside the button; otherwise it
 * calculates. Unloading calls SaveRetExtPoint, and Clear calls ClearRetExtValues.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using IxtaVel.Common;
using System.Collections.Generic;

namespace IxtaVel.Trading
{
    public partial class ExtensionCalculator : FTUserControl
    {
        Calculator objCalculator;
        private ValidationWindow winvalidation;

        public ExtensionCalculator()
        {
            InitializeComponent();
            winvalidation = new ValidationWindow(LayoutRoot, 450, 200, ConfigManager.dMsgMaster["NNSL278"]);

            objCalculator = new Calculator();
            // The handler must be subscribed before any click, because CheckSession reports back
            // only through this event.
            objCalculator.evChkSession += new Calculator.ChkSession(objCalculator_evChkSession);
            this.Unloaded += new RoutedEventHandler(ExtensionCalculator_Unloaded);
            // XAML bindings resolve against this calculator instance.
            this.DataContext = objCalculator;
            this.DefaultFocusElement = txtIpPrice1;
        }

        void ExtensionCalculator_Unloaded(object sender, RoutedEventArgs e)
        {
            objCalculator.SaveRetExtPoint();
        }

        void objCalculator_evChkSession(bool bResult)
        {
            try
            {
                // A false session result ends the handler with nothing shown and nothing
                // calculated.
                if (bResult)
                {
                    if (objCalculator.HasErrors)
                    {
                        List<string> objLst = objCalculator.GetErrorFieldList("ExtensionCalculator");
                        // Only the first error field steers focus.
                        if (objLst != null && objLst.Count > 0)
                            SetDefaultFocusElement(objLst[0]);
                        winvalidation.DisplayValidation(Anchor.Left, btnCalculate, Anchor.Left, true);
                    }
                    else
                    {
                        objCalculator.CalculateExtensionValues();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            // The session result is delivered later to objCalculator_evChkSession, not returned
            // here.
            objCalculator.CheckSession();
        }

        private void SetDefaultFocusElement(string sPropertyName)
        {
            // Property names other than these three leave the current focus element unchanged.
            switch (sPropertyName)
            {
                case "InputPrice1":
                    this.DefaultFocusElement = txtIpPrice1;
                    break;
                case "InputPrice2":
                    this.DefaultFocusElement = txtIpPrice2;
                    break;
                case "InputPrice3":
                    this.DefaultFocusElement = txtIpPrice3;
                    break;
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objCalculator.ClearRetExtValues();
        }
    }
}
