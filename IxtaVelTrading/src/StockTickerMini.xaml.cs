/*
 * Displays one live quote as price, change, percent change, a trend arrow, a brief background
 * flash and an optional sparkline. Price, trend, percent change and format arrive through
 * dependency properties whose change callbacks write straight into named template elements;
 * TrendValueChanged also reads the price history of the MWData held in Tag to compute the change
 * and draw the sparkline. A per-instance DispatcherTimer clears the flash after one tick.
 * FormatValue sets the format used for the price and change text and only affects values set after
 * it, so it should be set before PriceValue and TrendValue.
 */
using System;
using System.Windows.Controls;
using IxtaVel.Common;
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Threading;
using System.Collections.Generic;

namespace IxtaVel.Trading
{
    public partial class StockTickerMini : UserControl
    {
        #region Class Attributes

        /// <summary>
        /// Metadata defaults are single instances, so every ticker without its own value shares
        /// this white brush and the Tahoma font below.
        /// </summary>
        public static readonly DependencyProperty ForegroundBrushProperty = DependencyProperty.Register("ForegroundBrush", typeof(Brush), typeof(StockTickerMini), new PropertyMetadata(new SolidColorBrush(Colors.White)));

        public static readonly DependencyProperty FontFamilyGroupProperty = DependencyProperty.Register("FontFamilyGroup", typeof(FontFamily), typeof(StockTickerMini), new PropertyMetadata(new FontFamily("Tahoma")));

        /// <summary>
        /// Callbacks run only when the value actually changes, so the 0.0 default itself never
        /// reaches PriceValueChanged.
        /// </summary>
        public static readonly DependencyProperty PriceValueProperty =
            DependencyProperty.Register(
            "PriceValue",
            typeof(double),
            typeof(StockTickerMini),
            new PropertyMetadata(0.0d, PriceValueChanged)
            );

        /// <summary>
        /// Stored as text; TrendValueChanged reads the sign characters, and an empty string resets
        /// the arrow and change colour.
        /// </summary>
        public static readonly DependencyProperty TrendValueProperty =
            DependencyProperty.Register(
            "TrendValue",
            typeof(string),
            typeof(StockTickerMini),
            new PropertyMetadata(string.Empty, TrendValueChanged)
            );

        public static readonly DependencyProperty PercChangeValueProperty =
            DependencyProperty.Register(
             "PercChangeValue",
             typeof(string),
             typeof(StockTickerMini),
             new PropertyMetadata(string.Empty, PercChangeValueChanged)
             );


        /// <summary>
        /// FormatValueChanged copies each new value into Format; the empty default leaves "n2" in
        /// place until a value is set.
        /// </summary>
        public static readonly DependencyProperty FormatValueProperty =
           DependencyProperty.Register(
           "FormatValue",
           typeof(string),
           typeof(StockTickerMini),
           new PropertyMetadata(string.Empty, FormatValueChanged)
           );




        /// <summary>
        /// Read once at type initialisation, so these resource keys must be present in the
        /// application resources before the first ticker is created.
        /// </summary>
        static Color _clrNegative = (Color)Application.Current.Resources["NegativeColor"];
        static Color _clrPositive = (Color)Application.Current.Resources["PositiveColor"];

        static Color _clrNoChange =
            (Color)Application.Current.Resources["WhiteColor"];


        /// <summary>
        /// With "as", a resource of another brush type yields null here rather than an exception.
        /// </summary>
        static Brush _brNegative =
            Application.Current.Resources["TickerDownChange"] as SolidColorBrush;
        static Brush _brPositive =
            Application.Current.Resources["TickerUpChange"] as SolidColorBrush;
        static Brush _brNoChange = new SolidColorBrush(_clrNoChange);

        private bool _firstTime = true;
        /// <summary>
        /// Standard numeric format: "n2" gives two decimals with group separators, e.g. 1234.5
        /// becomes "1,234.50" under an English culture.
        /// </summary>
        private string _format = "n2";
        private decimal decClosePrc = 0;

        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public decimal ClosePrice
        {
            get { return decClosePrc; }
            set { decClosePrc = value; }
        }


        #endregion

        #region Constructor

        public StockTickerMini()
        {
            InitializeComponent();
            _arrow.Fill = null;

            timer = new DispatcherTimer();
            // One tick after a flash starts, timer_Tick restores the transparent background and
            // stops the timer, so the flash lasts about one second.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);

            timer.Tick += timer_Tick;
        }

        #endregion

        #region Private Methods

        void timer_Tick(object sender, EventArgs e)
        {
            _root.Background = new SolidColorBrush(Colors.Transparent);
            timer.Stop();
        }

        #endregion

        #region Properties

        public Brush ForegroundBrush
        {
            get { return (Brush)GetValue(ForegroundBrushProperty); }
            set
            {
                SetValue(ForegroundBrushProperty, value);
            }
        }

        public FontFamily FontFamilyGroup
        {
            get { return (FontFamily)GetValue(FontFamilyGroupProperty); }
            set
            {
                SetValue(FontFamilyGroupProperty, value);
            }
        }

        public double PriceValue
        {
            get { return (double)GetValue(PriceValueProperty); }
            set
            {
                SetValue(PriceValueProperty, value);
            }
        }

        /// <summary>
        /// The wrapper is typed double, but the registered type is string: a rise is stored as
        /// "+x", a fall as "-x" and no change as "=", the signs TrendValueChanged reads.
        /// </summary>
        public double TrendValue
        {
            get { return TradingMethods.FromTrendText(GetValue(TrendValueProperty)); }
            set
            {
                SetValue(TrendValueProperty, TradingMethods.ToTrendText(value));
            }
        }

        public double PercChangeValue
        {
            // A null or unparsable stored string yields 0 because TryParse leaves d at 0.
            get { double d; double.TryParse(GetValue(PercChangeValueProperty) as string, out d); return d; }
            set
            {
                // Uses the current culture; the change callback then wraps it, so 1.5 shows as
                // "(1.5%)".
                SetValue(PercChangeValueProperty, value.ToString());
            }
        }

        public string FormatValue
        {
            get { return (string)GetValue(FormatValueProperty); }
            set
            {
                SetValue(FormatValueProperty, value);
            }
        }

        #endregion

        #region Private embedded methods

        static void FormatValueChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StockTickerMini st = d as StockTickerMini;
            // Only the stored format changes; text already displayed keeps its old format until
            // the next price or trend update.
            st.Format = (e.NewValue).ToString();
        }

        static void PriceValueChanged(
           DependencyObject d, DependencyPropertyChangedEventArgs e
           )
        {
            try
            {
                StockTickerMini st = d as StockTickerMini;
                double newVal = (double)(e.NewValue);

                // NaN leaves the previous price text untouched, while zero or negative prices
                // blank it.
                if (double.IsNaN(newVal))
                {
                    return;
                }
                if (newVal <= 0) st._txtValue.Text = string.Empty;
                else
                {
                    // The formatted string becomes the binding source so the
                    // ValueSeparatorConverter can process it; each new price replaces the earlier
                    // binding on the text.
                    Binding bn = new Binding();
                    bn.Source = newVal.ToString(st.Format);
                    bn.Mode = BindingMode.OneWay;
                    bn.Converter = new ValueSeparatorConverter();
                    st._txtValue.SetBinding(TextBlock.TextProperty, bn);
                }


            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockTickerMini.cs", "PriceValueChanged", ex);
            }
        }

        static void PercChangeValueChanged(
         DependencyObject d, DependencyPropertyChangedEventArgs e
         )
        {
            try
            {
                if (e.NewValue == null) return;

                StockTickerMini st = d as StockTickerMini;
                // Any parentheses already in the value are removed before wrapping, so both
                // "-0.75" and "(-0.75)" display as "(-0.75%)".
                st._txtPercChange.Text = "(" + e.NewValue.ToString().Replace("(", "").Replace(")", "") + "%)";
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockTickerMini.cs", "PriceValueChanged", ex);
            }
        }
        static void TrendValueChanged(
           DependencyObject d, DependencyPropertyChangedEventArgs e
           )
        {
            try
            {

                StockTickerMini st = d as StockTickerMini;

                string trend = (string)(e.NewValue);
                // An empty trend only resets the arrow and change colour and returns, leaving the
                // change text, flash and sparkline as they were.
                if (string.IsNullOrEmpty(trend))
                {
                    st._arrow.Fill = null;
                    st._txtChange.Foreground = _brNoChange;
                    return;
                }
                // Tag must hold the row's MWData; the last two entries of its "LTP" history give
                // the previous and latest prices.
                MWData data = st.Tag as MWData;
                List<decimal> lsHistoryData = data.GetHistory("LTP");
                double dcDiff = 0, dcLastPrice = 0;
                if (lsHistoryData != null && lsHistoryData.Count > 1)
                {
                    dcDiff = (double)lsHistoryData[lsHistoryData.Count - 2];
                    dcLastPrice = (double)lsHistoryData[lsHistoryData.Count - 1];
                }
                // With fewer than two history points both values stay 0, so the change text is
                // cleared and the trend is treated as "=" whatever sign arrived.
                if (dcLastPrice <= 0)
                {
                    st._txtChange.Text = string.Empty;
                    trend = "=";
                }
                else
                {
                    // A zero previous entry is replaced by the MWData close price. The shown value
                    // is latest minus previous: history ending 100, 102 with "n2" displays
                    // "(2.00)".
                    if (dcDiff == 0 || dcDiff == 0) dcDiff = Convert.ToDouble(data.ClosePrice);
                    double dcPreviousPrice = dcLastPrice - dcDiff;
                    st._txtChange.Text = "(" + dcPreviousPrice.ToString(st.Format).Replace("(", "").Replace(")", "") + ")";
                }
                // "=" is tested before "-" and "-" before "+"; a trend with none of these keeps
                // the previous colours and arrow.
                if (trend.Contains("="))
                {
                    st._arrow.Fill = null;
                    st._txtChange.Foreground = _brNoChange;
                    st._root.Background = new SolidColorBrush(Colors.Transparent);
                    st.timer.Stop();
                    st._txtValue.Foreground = _brNoChange;
                    st._txtPercChange.Foreground = _brNoChange;

                }
                else if (trend.Contains("-"))
                {

                    // Flipping the arrow vertically turns it downward; the "+" branch restores
                    // ScaleY to 1.
                    st._stArrow.ScaleY = -1;

                    st._arrow.Fill =
                            st._txtChange.Foreground = _brNegative;
                    // Each down tick restarts the flash; timer_Tick clears it one interval later.
                    st._root.Background = new SolidColorBrush(_clrNegative);
                    st.timer.Start();
                    st._txtValue.Foreground = _brNegative;
                    st._txtPercChange.Foreground = _brNegative;

                }
                else if (trend.Contains("+"))
                {
                    st._stArrow.ScaleY = 1;
                    st._arrow.Fill =
                        st._txtChange.Foreground = _brPositive;
                    st._root.Background = new SolidColorBrush(_clrPositive);
                    st.timer.Start();

                    st._txtValue.Foreground = _brPositive;
                    st._txtPercChange.Foreground = _brPositive;
                }
                if (lsHistoryData != null)
                {
                    // Whenever history exists the sparkline is cleared; points are re-added only
                    // when the preference is on and the latest price is positive.
                    PointCollection pc = st._sparkLine.Points;
                    pc.Clear();
                    if (UserTradingPreferences.MWPreference.ShowSparkline)
                    {
                        if (dcLastPrice > 0)
                        {
                            for (int i = 0; i < lsHistoryData.Count; i++)
                            {
                                // X is the history index and Y the price, so a five-entry history
                                // yields points at x = 0 to 4.
                                pc.Add(new Point(i, (double)lsHistoryData[i]));
                            }
                        }
                    }
                }
                st._firstTime = false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockTickerMini.cs", "TrendValueChanged", ex);
            }

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Binding source
        /// </summary>
        public string BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

        #endregion

        #region Private Area

        /// <summary>
        /// Created in the constructor; started by TrendValueChanged and stopped by timer_Tick or an
        /// "=" trend.
        /// </summary>
        private DispatcherTimer timer;


        #endregion


        private string _bindingSource;
    }
}
