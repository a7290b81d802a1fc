/*
 * Option value calculator screen that binds an OptionCalculatorData built from the given scrip
 * and, on Calculate, shows the validation window under the button when the inputs fail.
 */
using System;
using System.Windows;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class OptionValueCalculator : FTUserControl
    {
        OptionCalculatorData objCalculatorData;
        ValidationWindow winvalidation;

        public OptionValueCalculator(IxtaVel.Common.Scrip objScrip)
        {
            InitializeComponent();
            // The validation window is attached to LayoutRoot and titled for this calculator.
            // btnCalculate_Click only shows it.
            winvalidation = new ValidationWindow(LayoutRoot, 450, 200, "Option Value Calculator");
            objCalculatorData = new OptionCalculatorData(objScrip);
            this.DataContext = objCalculatorData;
            DefaultFocusElement = txtUnderlyingPrice;
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objCalculatorData.Calculate();
                // Calculate reports bad inputs as errors rather than throwing, so HasErrors is
                // read afterwards to decide whether to show them.
                if (objCalculatorData.HasErrors)
                    winvalidation.DisplayValidation(Anchor.Bottom, btnCalculate, Anchor.Bottom, true, 0);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OptionValueCalculator.xaml.cs", "btnCalculate_Click", ex);
            }
        }
    }
}
