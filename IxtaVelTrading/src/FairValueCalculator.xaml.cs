/*
 * Option fair-value calculator: the form binds to one OptionCalculatorData, whose Calculate runs
 * on the button, and if that data then reports errors a validation window is shown, anchored at
 * the bottom of the button.
 */
using System;
using System.Windows;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class FairValueCalculator : FTUserControl
    {
        OptionCalculatorData objCalculatorData;
        ValidationWindow winvalidation;

        public FairValueCalculator()
        {
            InitializeComponent();
            // Built once over LayoutRoot at 450 by 200 and reused for every failed calculation.
            winvalidation = new ValidationWindow(LayoutRoot, 450, 200, "Fair Value Calculator");
            objCalculatorData = new OptionCalculatorData();
            this.DataContext = objCalculatorData;
            DefaultFocusElement = txtUnderlyingPrice;
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objCalculatorData.Calculate();
                if (objCalculatorData.HasErrors)
                    winvalidation.DisplayValidation(Anchor.Bottom, btnCalculate, Anchor.Bottom, true, 0);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FairValueCalculator.xaml.cs", "btnCalculate_Click", ex);
            }
        }
    }
}
