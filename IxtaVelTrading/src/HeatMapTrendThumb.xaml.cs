/*
 * A WPF user control that shows an up or down arrow on a white background, or no arrow on a
 * transparent background. Two string dependency properties, TrendValue and PercValue, hold numbers
 * as text, and each one's change callback sets the arrow's vertical scale, the fill brush and the
 * root background from that text. The trend callback also reads the last two LTP entries from the
 * MWData held in Tag, and it forces the neutral look when the latest entry is missing or not
 * positive. Both callbacks write the same three elements, so whichever property changed last
 * decides the look.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Control to show trend arrow in heat map header.
    /// </summary>
    public partial class HeatMapTrendThumb : UserControl
    {
        /// <summary>
        /// The value is stored as text, and the CLR wrapper below converts it through
        /// TradingMethods in both directions.
        /// </summary>
        public static readonly DependencyProperty TrendValueProperty =
          DependencyProperty.Register("TrendValue", typeof(string), typeof(HeatMapTrendThumb),
          new PropertyMetadata(string.Empty, new PropertyChangedCallback(TrendValueChanged)));

        // Brushes used to update the arrow color and the arrow direction
        private static Brush _brNegative = Application.Current.Resources["TickerDownChange"] as SolidColorBrush;
        private static Brush _brPositive = Application.Current.Resources["TickerUpChange"] as SolidColorBrush;

        public static readonly DependencyProperty PercValueProperty = DependencyProperty.Register("PercValue", typeof(string), typeof(HeatMapTrendThumb),
        new PropertyMetadata(string.Empty, new PropertyChangedCallback(PercValueChanged)));

        /// <summary>
        /// Initializes a new instance of the <see cref="HeatMapTrendThumb"/> class.
        /// </summary>
        public HeatMapTrendThumb()
        {
            // Required to initialize variables
            InitializeComponent();

            // The control starts with no arrow until a value arrives.
            _arrow.Fill = null;
        }

        /// <summary>
        /// Gets or sets the trend value.
        /// </summary>
        /// <value>
        /// The trend value.
        /// </value>
        public double TrendValue
        {
            get { return TradingMethods.FromTrendText(GetValue(TrendValueProperty)); }
            set { SetValue(TrendValueProperty, TradingMethods.ToTrendText(value)); }
        }

        /// <summary>
        /// Gets or sets the perc value.
        /// </summary>
        /// <value>
        /// The perc value.
        /// </value>
        public double PercValue
        {
            // Text that does not parse, including the empty default, yields 0.
            get { double d; double.TryParse(GetValue(PercValueProperty) as string, out d); return d; }
            set { SetValue(PercValueProperty, value.ToString()); }
        }

        /// <summary>
        /// Percs the value changed.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void PercValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                HeatMapTrendThumb htThumb = d as HeatMapTrendThumb;
                string strPercValue = (string)e.NewValue;
                // Empty text leaves the current look unchanged, whereas "0" clears the arrow.
                if (strPercValue == string.Empty)
                    return;

                // Text that is not numeric throws here, and the catch logs it, leaving the look as
                // it was.
                double newPercValue = Convert.ToDouble(strPercValue);

                if (newPercValue < 0)
                {
                    // A negative value flips the arrow to point down; for example, "-1.5" gives
                    // ScaleY -1 and the down brush.
                    htThumb._stArrow.ScaleY = -1;
                    htThumb._arrow.Fill = _brNegative;
                    htThumb._root.Background = new SolidColorBrush(Colors.White);
                }
                else if (newPercValue > 0)
                {
                    htThumb._stArrow.ScaleY = 1;
                    htThumb._arrow.Fill = _brPositive;
                    htThumb._root.Background = new SolidColorBrush(Colors.White);
                }
                else // else no arrow and a transparent background
                {
                    // ScaleY is left as it was, because with no fill the direction does not show.
                    htThumb._arrow.Fill = null;
                    htThumb._root.Background = new SolidColorBrush(Colors.Transparent);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a bad value never propagates out of the
                // property system.
                LogManager.WriteErrorLog("HeatMapTrendThumb.cs", "PercValueChanged", ex);
            }
        }

        /// <summary>
        /// Trends the value changed.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void TrendValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                HeatMapTrendThumb htThumb = d as HeatMapTrendThumb;

                string strTrendValue = (string)e.NewValue;

                // Null or empty text clears only the fill and keeps the current background.
                if (string.IsNullOrEmpty(strTrendValue))
                {
                    htThumb._arrow.Fill = null;
                    return;
                }

                // Tag must hold an MWData; otherwise rt is null, the call below throws, and the
                // catch logs it with the look unchanged.
                MWData rt = htThumb.Tag as MWData;
                List<Decimal> ltpHistory = rt.GetHistory("LTP");
                double prevLTP = 0, currLTP = 0;
                // With fewer than two history entries, currLTP stays 0, and the next check then
                // treats the trend as neutral.
                if (ltpHistory != null && ltpHistory.Count > 1)
                {
                    prevLTP = (double)ltpHistory[ltpHistory.Count - 2];
                    currLTP = (double)ltpHistory[ltpHistory.Count - 1];
                }

                if (currLTP <= 0)
                    strTrendValue = "=";


                // The checks run in this order, so any text containing "=" wins over the signs,
                // and "+-" shows a down arrow. Text with none of the three characters changes
                // nothing.
                if (strTrendValue.Contains("="))
                {
                    htThumb._arrow.Fill = null;
                    htThumb._root.Background = new SolidColorBrush(Colors.Transparent);
                }
                else if (strTrendValue.Contains("-"))
                {
                    htThumb._stArrow.ScaleY = -1;
                    htThumb._arrow.Fill = _brNegative;
                    htThumb._root.Background = new SolidColorBrush(Colors.White);
                }
                else if (strTrendValue.Contains("+"))
                {
                    htThumb._stArrow.ScaleY = 1;
                    htThumb._arrow.Fill = _brPositive;
                    htThumb._root.Background = new SolidColorBrush(Colors.White);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("HeatMapTrendThumb.cs", "TrendValueChanged", ex);

            }
        }
    }
}
