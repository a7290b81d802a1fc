/*
 * A WPF value converter that shows a number with an explicit plus sign when it is positive, for
 * one-way display.
 */
using System;
using System.Windows;
using System.Windows.Data;

using IxtaVel.ChannelFactory;
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public class HMThumbValConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double doubleVal = System.Convert.ToDouble(value);
            if (doubleVal>0)
                return string.Format("{0}{1}", "+", doubleVal);
            else
                return doubleVal.ToString();

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returning null means edits cannot be converted back to a number.
            return null;
        }

        #endregion
    }
}
