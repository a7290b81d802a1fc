/*
 * Code-behind for a currency calculator view that holds one CurrencyCalcContainer for its whole
 * lifetime. Once the control loads, it asks the container for the master currency list. When that
 * completes, it binds LayoutRoot to the container so the XAML bindings show and edit its data. The
 * calculate and reverse-calculate buttons both validate first, then either show the shared
 * validation window next to the clicked button or run the matching calculation.
 */
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class CurrencyCalculator : FTUserControl
    {
        private CurrencyCalcContainer _currencyCalc = new CurrencyCalcContainer();

        private ValidationWindow winValidation;

        public CurrencyCalculator()
        {
            InitializeComponent();
            winValidation = new ValidationWindow(LayoutRoot, 450, 200, "Currency Calculator");

            Loaded += new RoutedEventHandler(CurrencyCalculator_Loaded);
        }

        private void CurrencyCalculator_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is subscribed before the request is made, so it is in place when the
            // list arrives.
            _currencyCalc.GetMasterCurrencyListCompleted += new CurrencyCalcContainer.GetMasterCurrencies(_currencyCalc_GetMasterCurrencyListCompleted);

            _currencyCalc.GetMasterCurrencyList();
        }

        private void _currencyCalc_GetMasterCurrencyListCompleted(CurrencyCalcContainer currencyCalcContainer)
        {
            this.LayoutRoot.DataContext = currencyCalcContainer;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            _currencyCalc.Clear(true);
        }

        private void btnCalc_Click(object sender, RoutedEventArgs e)
        {
            _currencyCalc.ValidateCurrencies();

            // HasErrors reflects the ValidateCurrencies call just made, so no calculation runs on
            // input that failed validation.
            if (_currencyCalc.HasErrors)
            {
                winValidation.DisplayValidation(Anchor.MiddleCenter, btnCalc, Anchor.MiddleCenter, true, 0);
            }
            else
                _currencyCalc.Calculate();
        }

        private void btnRevCalc_Click(object sender, RoutedEventArgs e)
        {
            _currencyCalc.ValidateCurrencies();

            if (_currencyCalc.HasErrors)
                winValidation.DisplayValidation(Anchor.MiddleCenter, btnRevCalc, Anchor.MiddleCenter, true, 0);
            else
                _currencyCalc.ReverseCalculate();
        }
    }
}
