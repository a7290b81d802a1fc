/*
 * Chooses the foreground brush for a net-change string: red when it contains a minus sign, green
 * for any other non-empty text, and null for empty, null or non-string values.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;

namespace IxtaVel.Trading
{
    public class NetChangeFGColor : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            string strValue = value as string;

            if (string.IsNullOrEmpty(strValue))
                return null;
            else if (strValue.Contains("="))
            {                
                return null;
            }
            else if (strValue.Contains("-"))
            {
                return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 18, 18));
            }
            else
                return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 139, 224, 56));       
            

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
