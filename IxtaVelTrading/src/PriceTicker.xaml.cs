/*
 * Shows a price as text whenever the Value dependency property changes, formatted with Format and
 * passed through ValueSeparatorConverter. Zero and negative prices are hidden unless the spread
 * flag set through SetSpreadData is "1" or "2".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.API;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class PriceTicker : UserControl
    {
        private string _bindingSource;
        private string _format = "N2";


        public string BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

        /// <summary>
        /// Format is read only when Value changes, so setting it does not redraw the current text.
        /// </summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }
        public string iSpread;
        public string SetSpreadData
        {
            set { iSpread = value; }
        }
        public PriceTicker()
        {
            InitializeComponent();
        }

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(PriceTicker), new PropertyMetadata(0.0, ValueChanged));

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ctrl = d as PriceTicker;
                var newValue = (double)e.NewValue;
                bool bSpreadData = false;
                // NaN is ignored, leaving the previous text on screen.
                if (double.IsNaN(newValue))
                {
                    return;
                }

                // Spread values may be zero or negative, so for them the non-positive check below
                // is bypassed.
                if (ctrl.iSpread == "1" || ctrl.iSpread=="2")
                    bSpreadData = true;
                if (newValue <= 0 && !bSpreadData)
                    ctrl._txtValue.Text = string.Empty;
                else
                {
                    // Each change replaces the previous binding with a new one-way binding whose
                    // source is the already formatted string; the converter then works on that
                    // string.
                    Binding oBind = new Binding();
                    oBind.Source = newValue.ToString(ctrl.Format);
                    oBind.Mode = BindingMode.OneWay;
                    oBind.Converter = new ValueSeparatorConverter();
                    ctrl._txtValue.SetBinding(TextBlock.TextProperty, oBind);

                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PriceTicker.cs", "ValueChanged", ex);
            }
        }
    }
}
