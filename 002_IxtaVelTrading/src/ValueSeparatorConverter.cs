using System;
using System.Windows.Data;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Adds thousand separators to numeric cells when the user's general preference asks for them.
    /// The same class as the one in PivotPointWatchUI.xaml.cs, built from here while that view is
    /// out of the build (TradingMethods.GetFormatString returns it); drop this file from the build
    /// once the view is in it.
    /// </summary>
    public class ValueSeparatorConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (UserPreference.General.UseThousandSep)
            {
                double val = 0;
                // Values that are null or do not parse as a number pass through unchanged, so text
                // cells are left alone.
                if (value != null && double.TryParse(value.ToString(), out val))
                {
                    string format = "";
                    int decimalIndex = value.ToString().IndexOf(".");
                    // The digit count after the point in the value's own text picks the format, so
                    // trailing zeros already in that text are kept. A difference of 8 (seven
                    // digits) is cut to four decimals.
                    if (decimalIndex < 0) format = "{0:#,#}";
                    else if (value.ToString().Length - decimalIndex == 3) format = "{0:#,0.00}";
                    else if (value.ToString().Length - decimalIndex == 4) format = "{0:#,0.000}";
                    else if (value.ToString().Length - decimalIndex == 5) format = "{0:#,0.0000}";
                    else if (value.ToString().Length - decimalIndex == 8) format = "{0:#,0.0000}";
                    else format = "{0:#,0.####################}";
                    // Worked example with thousand separators on: "1234.56" has its decimal point
                    // at index 4 and length 7, so the difference is 3 and it formats as
                    // "1,234.56". "1234.5" gives a difference of 2, falls to the last format and
                    // shows "1,234.5". "1234567" has no point and shows "1,234,567". Under "#,#" a
                    // zero prints as an empty string.
                    return String.Format(format, System.Convert.ToDouble(value));
                }
                else
                    return value;
            }
            else
                return value;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; edits do not convert back to a number.
            return null;
        }
    }
}
