/*
 * Displays one index: its value, the absolute and percentage change against the closing value, a
 * direction arrow, a sparkline of recent values, and a one-second background flash on up or down
 * ticks. Two dependency properties drive it. IndexValue only reformats the value text, while
 * TrendValue triggers the full refresh, reading current figures from an IndexData held in Tag and
 * its history under BindingSource. The shared brushes and colours are static and read from
 * application resources, and a DispatcherTimer clears the flash.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using IxtaVel.API;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class IndexTicker : UserControl
    {
        /// <summary>
        /// These static fields are initialised from Application.Current.Resources, so the keys
        /// WhiteColor, TickerDownChange and TickerUpChange must exist before the type is first
        /// used.
        /// </summary>
        static Color _clrNegative = Color.FromArgb(50, 255, 0, 0);
        static Color _clrPositive = Color.FromArgb(50, 0, 255, 0);
        static Color _clrNoChange = (Color)Application.Current.Resources["WhiteColor"];
        static Brush _brNegative = Application.Current.Resources["TickerDownChange"] as SolidColorBrush;
        static Brush _brPositive = Application.Current.Resources["TickerUpChange"] as SolidColorBrush;
        static Brush _brNoChange = new SolidColorBrush(_clrNoChange);
        DispatcherTimer timer;

        private string _bindingSource;
        private string _format = "n2";
        public IndexTicker()
        {
            try
            {
                InitializeComponent();
                _arrow.Fill = null;
                this.timer = new DispatcherTimer();
                // One-second interval; an up or down trend starts the timer, and it stops itself
                // after one tick, giving a single flash.
                this.timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
                this.timer.Tick += new System.EventHandler(timer_Tick);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexTicker.cs", "IndexTicker", ex);
            }
        }

        /// <summary>
        /// Clears the flash colour and stops, so each start produces exactly one tick.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            this._root.Background = new SolidColorBrush(Colors.Transparent);
            timer.Stop();
        }
        public double IndexValue
        {
            get { return (double)GetValue(IndexValueProperty); }
            set { SetValue(IndexValueProperty, value); }
        }

        public static readonly DependencyProperty IndexValueProperty =
            DependencyProperty.Register("IndexValue", typeof(double), typeof(IndexTicker), new PropertyMetadata(0.0, IndexValueChanged));

        public double TrendValue
        {
            get { return TradingMethods.FromTrendText(GetValue(TrendValueProperty)); }
            set { SetValue(TrendValueProperty, TradingMethods.ToTrendText(value)); }
        }

        /// <summary>
        /// Registered as string under the double CLR wrapper; the change callback reads the value
        /// as a string.
        /// </summary>
        public static readonly DependencyProperty TrendValueProperty =
            DependencyProperty.Register("TrendValue", typeof(string), typeof(IndexTicker), new PropertyMetadata(string.Empty, TrendValueChanged));

        public string BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

        public string Format
        {
            get { return _format; }
            // Changing the format redraws the value text immediately with the current IndexValue;
            // later values pick it up through IndexValueChanged.
            set
            {
                _format = value;
                _txtValue.Text = IndexValue.ToString(_format);
            }
        }

        private static void IndexValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ctrl = d as IndexTicker;
                var newValue = (double)e.NewValue;
                // NaN is ignored, leaving the previous text on screen.
                if (double.IsNaN(newValue))
                {
                    return;
                }

                ctrl._txtValue.Text = newValue.ToString(ctrl._format);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexTicker.cs", "ValueChanged", ex);
            }
        }

        private bool _firstTime = true;

        /// <summary>
        /// The trend text only selects colours and the flash; the shown change is recomputed from
        /// the IndexData in Tag, which must be set, as must its ScripDetail.
        /// </summary>
        private static void TrendValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ctrl = d as IndexTicker;
                var val = (string)e.NewValue;
                // An empty trend clears the arrow and resets the change colour, leaving the
                // numbers as they were.
                if (string.IsNullOrEmpty(val))
                {
                    ctrl._arrow.Fill = null;
                    ctrl._txtChange.Foreground = _brNoChange;
                    return;
                }
                var data = ctrl.Tag as IndexData;

                var ihist = data.GetHistory(ctrl.BindingSource);
                // A zero closing value is replaced by the current value, which makes the change 0
                // rather than the whole index value.
                if (data.ClosingIndexValue == 0)
                    data.ClosingIndexValue = data.IndexValue;

                var change = (data.IndexValue) - data.ClosingIndexValue;

                // per is a fraction of the closing value: closing 200 and value 203 give change 3
                // and per 0.015, shown as 1.5 percent.
                double per = 0.0;
                if (data.ClosingIndexValue != 0)
                    per = change / data.ClosingIndexValue;
               
                // closing rate is 0 getting exception.
                var strDecimalValue = "{0:0.00}";
                var perDecimalFormat = " ({0:0.00}%) ";

                // Four decimals are shown only when the decimal locator is 10000; any other value,
                // including 0, keeps two.
                if (!string.IsNullOrEmpty(data.ScripDetail.DecimalLocator.ToString()) && data.ScripDetail.DecimalLocator.ToString() != "0")
                {
                    if (data.ScripDetail.DecimalLocator.ToString() == "10000")
                    {
                        strDecimalValue = "{0:0.0000}";

                    }
                }
                // Positive changes are truncated rather than rounded to the shown decimals through their
                // string form: with two decimals 12.3456 becomes 12.34 and is shown as "(+12.34)".
                if (change > 0)
                {
                    if (Convert.ToString(change).Contains('.'))
                    {
                        string[] Changecon = Convert.ToString(change).Split('.');
                        int intCount = Math.Min((strDecimalValue == "{0:0.0000}") ? 4 : 2, (Changecon[1]).Length);
                        string strSubstring = (Changecon[0] + "." + (Changecon[1]).Substring(0, intCount));
                        ctrl._txtChange.Text = string.Format("(+" + strDecimalValue + ")", Convert.ToDouble(strSubstring));
                    }
                    else
                        ctrl._txtChange.Text = string.Format("(+" + strDecimalValue + ")", change);
                    // The percentage gets the same truncation on per * 100: 1.23789 becomes "1.23"
                    // and is shown as " (1.23%) ".
                    if (Convert.ToString(per).Contains('.'))
                    {
                        string[] percon = Convert.ToString(per * 100).Split('.');
                        string tempper = (percon.Length > 1) ? percon[0] + "." + (percon[1]).Substring(0, Math.Min(2, percon[1].Length)) : percon[0];
                        ctrl._txtPerChange.Text = string.Format(perDecimalFormat, Convert.ToDouble(tempper));
                    }
                }
                else
                {
                    // Zero and negative changes are rounded by the format instead: -3.456 shows as
                    // "(-3.46)", and per -0.01234 as " (-1.23%) ".
                    ctrl._txtChange.Text = string.Format("(" + strDecimalValue + ")", change);
                    ctrl._txtPerChange.Text = string.Format(perDecimalFormat, per*100 );
                }
                // An unchanged trend resets the colours and cancels any flash, except for token
                // "30000", which keeps its current colours.
                if (val.Contains("="))
                {
                    if (data.ScripDetail.ScripDet.Token != "30000")
                    {
                        ctrl._txtChange.Foreground = _brNoChange;
                        ctrl._txtPerChange.Foreground = _brNoChange;
                        ctrl._txtValue.Foreground = _brNoChange;
                        ctrl._root.Background = new SolidColorBrush(Colors.Transparent);
                        ctrl.timer.Stop();
                    }
                }
                else if (val.Contains("-"))
                {
                    // Down and up trends colour all three texts, tint the background and start the
                    // timer, which clears that tint a second later.
                    ctrl._txtChange.Foreground = _brNegative;
                    ctrl._txtPerChange.Foreground = _brNegative;
                    ctrl._txtValue.Foreground = _brNegative;

                    ctrl._root.Background = new SolidColorBrush(_clrNegative);
                    ctrl.timer.Start();
                }
                else if (val.Contains("+"))
                {
                    ctrl._txtChange.Foreground = _brPositive;
                    ctrl._txtPerChange.Foreground = _brPositive;
                    ctrl._txtValue.Foreground = _brPositive;

                    ctrl._root.Background = new SolidColorBrush(_clrPositive);
                    ctrl.timer.Start();
                }

                // The arrow follows the sign of the computed change, not the trend text; ScaleY -1
                // flips it to point down.
                if (change == 0)
                {
                    ctrl._arrow.Fill = null;
                }
                else if (change < 0)
                {
                    ctrl._stArrow.ScaleY = -1;
                    ctrl._arrow.Fill = _brNegative;
                }
                else
                {
                    ctrl._stArrow.ScaleY = 1;
                    ctrl._arrow.Fill = _brPositive;
                }

                
                // The sparkline is rebuilt from scratch on every trend change: point i has x = i
                // and y = the i-th history value.
                if (ihist != null)
                {
                    var points = ctrl._sparkLine.Points;
                    points.Clear();
                    for (int i = 0; i < ihist.Count; i++)
                    {
                        points.Add(new Point(i, ihist[i]));
                    }
                }
                ctrl._firstTime = false;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexTicker.cs", "TrendValueChanged", ex);
            }
        }
    }
}
