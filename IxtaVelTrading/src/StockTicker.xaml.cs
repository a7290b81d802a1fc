/*
 * A ticker cell that shows a price and its change for the MWData held in Tag. A PriceValue change
 * formats the price with Format and binds it through ValueSeparatorConverter. A TrendValue change
 * (stored as text) sets colours, arrow direction, change text and a sparkline, using the history
 * MWData keeps under BindingSource. It also flashes the background; a one-second timer clears the
 * flash and stops after one tick. Both handlers expect iSpread to have been set through
 * SetSpreadData, and they log exceptions instead of throwing, including when Tag is not MWData.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Threading;
using System.Collections.Generic;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class StockTicker : UserControl
    {
        private DispatcherTimer timer;
        private string _bindingSource;
        /// <summary>
        /// Values "1" or "2" mark spread mode, in which zero or negative prices are still shown.
        /// </summary>
        public string iSpread;
        private bool _firstTime = true;
        private string _format = "N2";
        private decimal decClosePrc = new decimal(0);

        /// <summary>
        /// Read once when the type initializes, so these resource keys must already exist in the
        /// application resources by then.
        /// </summary>
        private static Color _clrNegative = (Color)Application.Current.Resources["NegativeColor"];
        private static Color _clrPositive = (Color)Application.Current.Resources["PositiveColor"];
        private static Color _clrNoChange = (Color)Application.Current.Resources["WhiteColor"];
        private static Brush _brNegative = Application.Current.Resources["TickerDownChange"] as SolidColorBrush;
        private static Brush _brPositive = Application.Current.Resources["TickerUpChange"] as SolidColorBrush;
        private static Brush _brNoChange = new SolidColorBrush(_clrNoChange);

        // Constructor
        public StockTicker()
        {
            InitializeComponent();

            
            _arrow.Fill = null;

            timer = new DispatcherTimer();
            // 1000 ms, so a price-change flash lasts about one second before timer_Tick resets it.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            timer.Tick += new EventHandler(timer_Tick);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            _root.Background = new SolidColorBrush(Colors.Transparent);
            timer.Stop();
        }

        public string BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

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
        public string SetSpreadData
        {
            set
            {
                iSpread = value;
            }
        }
        #region Dependency Properties

        public double PriceValue
        {
            get { return (double)GetValue(PriceValueProperty); }
            set { SetValue(PriceValueProperty, value); }
        }

        /// <summary>
        /// The value is stored as text; TradingMethods converts it in both directions, and the
        /// change handler reads its "=", "-" and "+" marks.
        /// </summary>
        public double TrendValue
        {
            get { return TradingMethods.FromTrendText(GetValue(TrendValueProperty)); }
            set { SetValue(TrendValueProperty, TradingMethods.ToTrendText(value)); }
        }

        public static readonly DependencyProperty PriceValueProperty =
            DependencyProperty.Register("PriceValue", typeof(double), typeof(StockTicker), new PropertyMetadata(0.0,PriceValueChanged));

        public static readonly DependencyProperty TrendValueProperty =
            DependencyProperty.Register("TrendValue", typeof(string), typeof(StockTicker), new PropertyMetadata(string.Empty, TrendValueChanged));

        #endregion

        #region Methods

        private static void PriceValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                StockTicker source = d as StockTicker;
                double value = (double)e.NewValue;
                bool bSpread = false;
                // NaN is ignored, so the previous text stays on screen.
                if (Double.IsNaN(value))
                {

                    return;
                }
                if (source.iSpread == "1" || source.iSpread == "2")
                    bSpread = true;
                MWData msData = source.Tag as MWData;

                // In market segment 33, a BuyPrice of -0.01 (value * 100 == -1) is treated as
                // spread data and shown as zero.
                if (msData.ScripDetail.ScripDet.MktSegId == 33 && source.BindingSource == "BuyPrice" && value * 100 == -1)
                {
                    bSpread = true;
                    value = 0;
                }
                // For example, 0 outside spread mode blanks the cell, while 12.5 with Format "N2"
                // binds the string "12.50" through the converter.
                if (value <= 0.0 && !bSpread)
                    source._txtValue.Text = string.Empty;
                else
                {
                    Binding binding = new Binding();
                    binding.Source = value.ToString(source.Format);
                    binding.Mode = BindingMode.OneWay;
                    binding.Converter = new ValueSeparatorConverter();
                    source._txtValue.SetBinding(TextBlock.TextProperty, binding);
                }
            }
            catch (Exception ex)
            {
                
                LogManager.WriteErrorLog("StockTicker.cs", "PriceValueChanged", ex);
            }
        }
        
        private static void TrendValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                StockTicker source = d as StockTicker;
                string value = (string)e.NewValue;
                
                bool bSpread = false;
                if (source.iSpread == "1" || source.iSpread == "2")
                    bSpread = true;
                // Change text is 5 points smaller than the watch font (13 gives 8); an unset size
                // of 0 gives 8.5.
                source._txtChange.FontSize = IxtaVel.Common.User.MWFontSize == 0.0 ? 8.5 : (IxtaVel.Common.User.MWFontSize - 5);
                if (string.IsNullOrEmpty(value))
                {
                    
                    source._arrow.Fill = null;
                    source._txtChange.Foreground = _brNoChange;
                    return;
                }

                MWData msData = source.Tag as MWData;

                // The last history entry is the newest price and the one before it is the previous
                // price. For example, [100, 101.5, 103] gives dCurrent 101.5 and dLast 103.
                List<decimal> lst = msData.GetHistory(source.BindingSource);

                #region Get current price
                double dCurrent = 0;
                double dLast = 0;

                if (lst != null && lst.Count > 1)
                {
                    dCurrent = (double)lst[lst.Count - 2];
                    dLast = (double)lst[lst.Count - 1];
                }
                // With a single entry, dCurrent stays 0 and later falls back to the close price.
                // For example, [50] with close 48 gives a change of 2.
                if (lst != null && lst.Count == 1)
                {
                    dLast = (double)lst[0];
                }
               
                #endregion Get current price
                
                // With no positive last price outside spread mode, the change text is cleared and
                // value is forced to "=", so the no-change styling below applies.
                if (dLast <= 0 && !bSpread)
                {
                    source._txtChange.Text = string.Empty;
                    value = "=";
                }
                else
                {
                    if (dCurrent == 0 || dCurrent == 0)
                        dCurrent = System.Convert.ToDouble(msData.ClosePrice);

                    double iChange = dLast - dCurrent;
                    if (UserTradingPreferences.MWPreference.ShowSparkline)
                    {
                        // The change text is only rewritten when sparklines are enabled. For
                        // example, 103 - 101.5 with "N2" shows "(1.50)".
                        source._txtChange.Text = "(" + iChange.ToString(source.Format).ToString() + ")";
                    }
                }
                // "=" is checked first, then "-", then "+". Text with none of these leaves the
                // current colours and arrow unchanged.
                if (value.Contains("=")) // NOTE: set NO CHANGE Brush//
                {
                    source._arrow.Fill = null;
                    source._txtChange.Foreground = _brNoChange;
                    source._root.Background = new SolidColorBrush(Colors.Transparent);
                    source.timer.Stop();
                    source._txtValue.Foreground = _brNoChange;
                }
                
                else if (value.Contains("-"))  // NOTE: set Negative Brush //
                {
                    // Flipping the arrow's ScaleY to -1 points it down; the positive branch sets
                    // it back to 1.
                    source._stArrow.ScaleY = -1;
                    source._txtChange.Foreground = source._arrow.Fill = _brNegative;
                    // A new brush is created for each flash; the timer started here clears it on
                    // its next tick.
                    source._root.Background = new SolidColorBrush(_clrNegative);
                    source.timer.Start();
                    source._txtValue.Foreground = _brNegative;
                    
                }
                else if (value.Contains("+")) // NOTE: set positive Brush//
                {
                    source._stArrow.ScaleY = 1;
                    source._txtChange.Foreground = source._arrow.Fill = _brPositive;
                    source._root.Background = new SolidColorBrush(_clrPositive);
                    source.timer.Start();
                    source._txtValue.Foreground = _brPositive;

                }
                
                // Points are cleared whenever history exists, so turning sparklines off empties
                // the line. When drawn, x is the history index and y is the price.
                if (lst != null)
                {
                    var points = source._sparkLine.Points;
                    points.Clear();

                    if (UserTradingPreferences.MWPreference.ShowSparkline)
                    {
                        if (dLast > 0 || (dLast <= 0 && !bSpread))
                        {
                            for (int i = 0; i < lst.Count; i++)
                            {
                                points.Add(new Point(i, (double)lst[i]));
                            }
                        }
                       // A single entry also adds points at x 0 and 1 with the same price, giving
                       // a flat segment instead of a lone point.
                       if(lst.Count==1)
                        {
                            points.Add(new Point(0, (double)lst[0]));
                            points.Add(new Point(1, (double)lst[0]));
                        }
                            
                    }

                }

                source._firstTime = false;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing MWData or history, is logged and leaves the
                // ticker partly updated.
                LogManager.WriteErrorLog("StockTicker.cs", "TrendValueChanged", ex);
            }
        }

        #endregion
    }
}
