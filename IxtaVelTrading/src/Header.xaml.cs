/*
 * Builds the summary-pane header and the value converters its bindings use. The tab control shows
 * or hides its market-statistics tabs by login mode. Once loaded, it selects the tab named in the
 * user's preference. The converters turn bound strings or booleans into display values: a
 * localized column tooltip, a glow effect or radial brush for a news code, a colour, flip or
 * visibility for an index change, and a text colour for enabled or disabled state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace IxtaVel.Trading
{
    public partial class Header : UserControl
    {
        #region constructor
        public Header()
        {
            try
            {
                InitializeComponent();
                // Initialises tglTopLosers with true before the tab visibility is set.
                tglTopLosers.SetControls(true);

                // Tab selection waits for Loaded, after the tab items exist and the user
                // preference is read.
                this.Loaded += new RoutedEventHandler(Header_Loaded);
                // LoginMode 1 collapses the Top Gainers, Top Losers and Most Active tabs; any
                // other mode shows them.
                if (User.LoginMode == 1)
                {
                    this.tbTopGainers.Visibility = System.Windows.Visibility.Collapsed;
                    this.tbTopLosers.Visibility = System.Windows.Visibility.Collapsed;
                    this.tbMostActive.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.tbTopGainers.Visibility = System.Windows.Visibility.Visible;
                    this.tbTopLosers.Visibility = System.Windows.Visibility.Visible;
                    this.tbMostActive.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (Exception exp)
            {
                // Errors during construction are logged and swallowed, so the control is still
                // created.
                LogManager.WriteErrorLog("Header.cs", "Header", exp);
            }
        }

        /// <summary>
        /// Selects the default summary tab from the user preference. The name is lower-cased so
        /// matching ignores case: "Top Gainers" becomes "top gainers" and selects tbTopGainers. An
        /// unrecognised name falls back to Funds Summary. A null preference throws on ToLower; the
        /// catch logs it and no tab is selected here.
        /// </summary>
        private void Header_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                string strDefaulTabName = UserPreference.General.DefaultTabNameForSummaryPane.ToLower();

                switch (strDefaulTabName)
                {
                    case "funds summary":
                        tbFundsSummary.IsSelected = true;
                        break;
                    case "top gainers":
                        tbTopGainers.IsSelected = true;
                        break;
                    case "top losers":
                        tbTopLosers.IsSelected = true;
                        break;
                    case "most active securities":
                        tbMostActive.IsSelected = true;
                        break;
                    case "index watch":
                        tbIndexWatch.IsSelected = true;
                        break;
                    default:
                        tbFundsSummary.IsSelected = true;
                        break;
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("Header.xaml.cs", "Header_Loaded", exp);
            }
        }
        #endregion constructor

        #region method
        /// <summary>
        /// Shows a fixed confirmation text and does nothing else.
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Confirmed.");
        }
        #endregion method
    }

    /// <summary>
    /// Gives the localized header text for the symbol column.
    /// </summary>
    public class SymbolTooltipConvertor : System.Windows.Data.IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the exact, case-sensitive string "EQUITIES" switches the key to "SYMBOL/CODE".
            // Null, other text or a non-string value keeps "SYMBOL". The key is resolved through
            // ResourceManager.GetCultureSpecificValues.
            string viewMode = value as string;
            string colHeader = "SYMBOL";
            if (viewMode == "EQUITIES")
            {
                colHeader = "SYMBOL/CODE";
            }
            return ResourceManager.GetCultureSpecificValues(colHeader);
            
           
        }

        /// <summary>
        /// One-way only: a binding that writes back gets an exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Turns a news code string into a glow effect or a radial gradient brush, chosen by the
    /// binding's target type.
    /// </summary>
    public class NewsConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The same code gives both visuals. "1" is blue, "2" is orange/red, "3" is green, and any
        /// other non-empty value is a neutral look.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string val = value as string;

            // A null or empty code returns null, so the target gets no effect.
            if (targetType == typeof(System.Windows.Media.Effects.Effect))
            {
                if (string.IsNullOrEmpty(val))
                    return null;
                else
                {
                    System.Windows.Media.Effects.DropShadowEffect Efect = new System.Windows.Media.Effects.DropShadowEffect();
                    // Zero shadow depth with blur radius 27 spreads the shadow evenly around the
                    // element as a glow rather than offsetting it.
                    Efect.ShadowDepth = 0;
                    Efect.BlurRadius = 27;

                    // "2" uses Color.FromArgb with alpha 100 of 255, so its orange glow is partly
                    // transparent; the other codes use opaque named colours.
                    if (val == "1")
                        Efect.Color = System.Windows.Media.Colors.Blue;
                    else if (val == "2")
                        Efect.Color = System.Windows.Media.Color.FromArgb(100, 255, 105, 0);
                    else if (val == "3")
                        Efect.Color = System.Windows.Media.Colors.Green;
                    else
                        Efect.Color = System.Windows.Media.Colors.White;

                    return Efect;
                }
            }
            else if (targetType == typeof(System.Windows.Media.Brush))
            {
                if (string.IsNullOrEmpty(val))
                    return null;
                else
                {
                    // A new brush and stop collection are built on every call, so no two bound
                    // elements share one.
                    System.Windows.Media.RadialGradientBrush RadGradBrush = new System.Windows.Media.RadialGradientBrush();

                    System.Windows.Media.GradientStopCollection gradientStops = new System.Windows.Media.GradientStopCollection();
                    // "1" and "3" share the same centre, origin and radii and differ only in the
                    // outer colour. "2" is an ellipse rotated 19.458 degrees about its centre,
                    // fading from a partly transparent light red to red.
                    if (val == "1")
                    {
                        RadGradBrush.Center = new System.Windows.Point(0.561, 0.470);
                        RadGradBrush.GradientOrigin = new System.Windows.Point(0.351, 0.240);
                        RadGradBrush.RadiusX = 0.485;
                        RadGradBrush.RadiusY = 0.485;

                        // Solid white from the centre to offset about 0.21, then a blend to blue
                        // at the edge.
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.White, Offset = 0.000 });
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.White, Offset = 0.2095949947834015 });
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.Blue, Offset = 1.000 });
                        RadGradBrush.GradientStops = gradientStops;
                    }
                    else if (val == "2")
                    {
                        RadGradBrush.Center = new System.Windows.Point(0.479, 0.604);
                        RadGradBrush.GradientOrigin = new System.Windows.Point(0.208, 0.711);
                        RadGradBrush.RadiusX = 0.666;
                        RadGradBrush.RadiusY = 0.386;
                        RadGradBrush.RelativeTransform = new System.Windows.Media.CompositeTransform() { CenterY = 0.5, CenterX = 0.5, Rotation = 19.458 };

                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Color.FromArgb(100, 255, 179, 179), Offset = 0.009 });
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.Red, Offset = 1.000 });
                        RadGradBrush.GradientStops = gradientStops;
                    }
                    else if (val == "3")
                    {
                        RadGradBrush.Center = new System.Windows.Point(0.561, 0.470);
                        RadGradBrush.GradientOrigin = new System.Windows.Point(0.351, 0.240);
                        RadGradBrush.RadiusX = 0.485;
                        RadGradBrush.RadiusY = 0.485;

                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.White, Offset = 0.000 });
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.White, Offset = 0.2095949947834015 });
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.Green, Offset = 1.000 });
                        RadGradBrush.GradientStops = gradientStops;
                    }
                    else
                    {
                        // Fallback for codes other than "1" to "3": centred, taller than wide,
                        // fading from white to a partly transparent grey-green.
                        RadGradBrush.Center = new System.Windows.Point(0.5, 0.5);
                        RadGradBrush.GradientOrigin = new System.Windows.Point(0.5, 0.5);
                        RadGradBrush.RadiusX = 0.428;
                        RadGradBrush.RadiusY = 0.629;

                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Colors.White, Offset = 0.000 });
                        gradientStops.Add(new System.Windows.Media.GradientStop() { Color = System.Windows.Media.Color.FromArgb(100, 117, 133, 118), Offset = 1.000 });
                        RadGradBrush.GradientStops = gradientStops;                        
                    }
                    return RadGradBrush;
                }
            }
            // Target types other than Effect and Brush get null.
            return null;
        }

        /// <summary>
        /// Unlike the other converters here, writing back returns null instead of throwing.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Maps an index-change string to a display value picked by the converter parameter. The choice
    /// depends on whether the string contains '-', '+' or '='.
    /// </summary>
    public class IndexWatchChangeConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string val = value as string;
            string converterParameter = parameter as string;

            switch (converterParameter)
            {
                // "foreground" and any unknown or missing parameter share this branch. '-' is
                // tested first, so "-1.20" gives TickerDownChange and "+0.85" gives
                // TickerUpChange. A string with no sign keeps ForeWhite.
                case "foreground":
                default:
                    System.Windows.Media.Brush objForeground = Application.Current.Resources["ForeWhite"] as System.Windows.Media.SolidColorBrush;
                    if (string.IsNullOrEmpty(val))
                        return objForeground;
                    if (val.Contains("-"))
                        objForeground = Application.Current.Resources["TickerDownChange"] as System.Windows.Media.SolidColorBrush;
                    else if (val.Contains("+"))
                        objForeground = Application.Current.Resources["TickerUpChange"] as System.Windows.Media.SolidColorBrush;
                    else if (val.Contains("="))
                        objForeground = Application.Current.Resources["ForeWhite"] as System.Windows.Media.SolidColorBrush;
                    return objForeground;

                // Returns -1.0 when the text contains '-', so a ScaleY binding flips its shape
                // upside down. For example, "-0.45" gives -1.0, while empty or unsigned text gives
                // 1.0.
                case "scaley":
                    double scaleY = 1.0;
                    if (string.IsNullOrEmpty(val))
                        return scaleY;
                    if (val.Contains("-"))
                        scaleY = -1.0;
                    else if (val.Contains("+"))
                        scaleY = 1.0;

                    return scaleY;

                // A substring test: empty text, or text containing "(0.00)" anywhere, collapses
                // the element.
                case "visibility":
                    if (string.IsNullOrEmpty(val) || val.Contains("(0.00)"))
                        return Visibility.Collapsed;
                    else
                        return Visibility.Visible;

                // Same colour rules as the foreground branch, kept under its own parameter so
                // shape fills and text can bind separately.
                case "fill":
                    System.Windows.Media.Brush objFill = Application.Current.Resources["ForeWhite"] as System.Windows.Media.SolidColorBrush;
                    if (string.IsNullOrEmpty(val))
                        return objFill;
                    if (val.Contains("-"))
                        objFill = Application.Current.Resources["TickerDownChange"] as System.Windows.Media.SolidColorBrush;
                    else if (val.Contains("+"))
                        objFill = Application.Current.Resources["TickerUpChange"] as System.Windows.Media.SolidColorBrush;
                    else if (val.Contains("="))
                        objFill = Application.Current.Resources["ForeWhite"] as System.Windows.Media.SolidColorBrush;
                    return objFill;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Maps an enabled flag to a text brush.
    /// </summary>
    public class DisabledTextConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed directly, so a null or non-Boolean value throws. False gives
            // the Grey80 resource colour and true gives WhiteColor; both resources must be Color
            // values for the casts to succeed.
            if (!(Boolean)value)
            {
                return new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)Application.Current.Resources["Grey80"]);
            }
            return new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)Application.Current.Resources["WhiteColor"]);
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
    
}
