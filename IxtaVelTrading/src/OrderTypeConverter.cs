/*
 * Turns a bound Order into the text shown for its order type, labelling RL and SL orders that have
 * a zero price as market orders. ConvertBack always returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using IxtaVel.Trading;

namespace IxtaVel.Trading
{
    public class OrderTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A bound value that is not an Order makes this cast throw.
            Order ord = (Order)value;

            // For example, an RL order with Price 0 shows as "RL MKT", while one with Price 10
            // shows as plain "RL".
            if (ord.OrderType == "RL" && ord.Price == 0)
                return "RL MKT";
            else if (ord.OrderType == "SL" && ord.Price == 0)
                return "SL MKT";
            else
                return ord.OrderType;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
