/*
 * Shows a quantity and flashes its background when the trend changes. Setting QtyValue rebinds the
 * text through ValueSeparatorConverter, showing nothing for zero or negative values and ignoring
 * NaN. Setting TrendValue stores trend text, and its change callback picks colours by whether that
 * text holds "=", "-" or "+". For "-" or "+" it starts a one-second timer whose tick clears the
 * background and stops the timer. The colours and brushes are static and come from the application
 * resources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;
using IxtaVel.Common;

namespace IxtaVel.Trading {
	public partial class QuantityTicker : UserControl {
		#region dp's

		public static readonly DependencyProperty QtyValueProperty = DependencyProperty.Register("QtyValue", typeof(double), typeof(QuantityTicker), new PropertyMetadata(0d, QtyValueChanged));
		public static readonly DependencyProperty TrendValueProperty = DependencyProperty.Register("TrendValue", typeof(string), typeof(QuantityTicker), new PropertyMetadata(string.Empty, TrendValueChanged));

		#endregion

		private bool _firstTime = true;

		#region timer control

		private DispatcherTimer timer;

		#endregion

		private static Color _clrNegative = (Color)Application.Current.Resources["NegativeColor"];
		private static Color _clrPositive = (Color)Application.Current.Resources["PositiveColor"];
		private static Color _clrNoChange = (Color)Application.Current.Resources["WhiteColor"];

		private static System.Windows.Media.Brush _brNegative = Application.Current.Resources["TickerDownChange"] as SolidColorBrush;
		private static System.Windows.Media.Brush _brPositive = Application.Current.Resources["TickerUpChange"] as SolidColorBrush;
		/// <summary>
		/// The no-change brush is built from the white resource colour rather than read as a brush.
		/// </summary>
		private static System.Windows.Media.Brush _brNoChange = new SolidColorBrush(_clrNoChange);

		private string _bindingSource;

		public QuantityTicker() {
			InitializeComponent();

			#region init timer

			timer = new DispatcherTimer();
			// An interval of 1000 ms means a flash lasts about one second after the last "-" or
			// "+" trend.
			timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
			timer.Tick += new EventHandler(timer_Tick);

			#endregion
		}

		#region timer event handler

		private void timer_Tick(object sender, EventArgs e) {
			// Only the background is cleared here, so the text keeps its up or down colour until a
			// "=" trend arrives.
			_root.Background = new SolidColorBrush(Colors.Transparent);

			// Stop Timer
			timer.Stop();
		}

		#endregion

		public double QtyValue {
			get { return (double)GetValue(QtyValueProperty); }
			set { SetValue(QtyValueProperty, value); }
		}

		public double TrendValue {
			// The double is converted to and from the stored trend text, so the change callback
			// always receives the text form.
			get { return TradingMethods.FromTrendText(GetValue(TrendValueProperty)); }
			set { SetValue(TrendValueProperty, TradingMethods.ToTrendText(value)); }
		}

		public string BindingSource {
			get { return _bindingSource; }
			set { _bindingSource = value; }
		}
		private static void QtyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			try {
				QuantityTicker ft_qt = d as QuantityTicker;
				double value = (double)e.NewValue;
				if (double.IsNaN(value)) {
					return;
				} else {
					// A zero or negative quantity shows an empty text instead of a number.
					if (value <= 0) ft_qt._txtValue.Text = string.Empty;
					else {
						Binding bindingSpaceHandler = new Binding();
						// A new one-way binding to the string form replaces the previous one on
						// each change, and the converter formats the display.
						bindingSpaceHandler.Source = value.ToString();
						bindingSpaceHandler.Mode = BindingMode.OneWay;
						bindingSpaceHandler.Converter = new ValueSeparatorConverter();
						ft_qt._txtValue.SetBinding(TextBlock.TextProperty, bindingSpaceHandler);
					}
				}
			} catch (Exception ex) {
				LogManager.WriteErrorLog("QuantityTicker.cs", "ValueChanged", ex);
			}
		}

		private static void TrendValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			try {
				QuantityTicker ft_qt = d as QuantityTicker;
				string value = (string)e.NewValue;
				if (string.IsNullOrEmpty(value)) {
					return;
				}
				// The checks run in this order, so text that holds both "=" and "-" counts as no
				// change, and text with "-" and "+" counts as negative. Text with none of the
				// three signs leaves the colours unchanged.
				if (value.Contains("=")) {
					ft_qt._root.Background = new SolidColorBrush(Colors.Transparent);
					// Stopping the timer here keeps an earlier flash's tick from firing after the
					// reset.
					ft_qt.timer.Stop();
					ft_qt._txtValue.Foreground = _brNoChange;
				} else if (value.Contains("-")) {
					ft_qt._root.Background = new SolidColorBrush(_clrNegative);
					ft_qt._txtValue.Foreground = _brNegative;
					// start the timer
					ft_qt.timer.Start();
				} else if (value.Contains("+")) {
					ft_qt._root.Background = new SolidColorBrush(_clrPositive);
					ft_qt._txtValue.Foreground = _brPositive;
					// start the timer
					ft_qt.timer.Start();
				}
				ft_qt._firstTime = false;
			} catch (Exception ex) {
				LogManager.WriteErrorLog("QuantityTicker.cs", "TrendValueChanged", ex);
			}
		}
	}
}
