/*
 * Turns a bound value into display text: null and the exact string "Select" become an empty
 * string, and any other value shows as its ToString() text. ConvertBack always returns null.
 */
using System;
using System.Windows.Data;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class FillTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String val = (value != null) ? value.ToString() : String.Empty;
            return ( val == "Select" ? String.Empty : val);
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
                return null;
        }

        #endregion
    }
}
