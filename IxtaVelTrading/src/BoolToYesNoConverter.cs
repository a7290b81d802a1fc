/*
 * WPF converter that shows an order's private flag as "Y" or "N" only when the parameter is
 * "IsPrivateOrder", the value is an Order and its exchange is DFM or ADX; every other case gives
 * an empty string.
 */
using System;
using System.Windows.Data;

namespace IxtaVel.Trading
{
    public class BoolToYesNoConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null && parameter.ToString() == "IsPrivateOrder" && value is Order)
            {
                Order thisOrder = (value as Order);
                if (thisOrder.Exchange == "DFM" || thisOrder.Exchange == "ADX")
                    return thisOrder.IsPrivateOrder ? "Y" : "N";
                else
                    return string.Empty;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// One-way only: converting back always yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

    }
}
