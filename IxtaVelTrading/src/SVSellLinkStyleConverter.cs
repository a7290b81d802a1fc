/*
 * Chooses the style for a stock-view row's sell button. "COMBINED" rows get "ManageCollateral" or
 * "BlankBlackButton" depending on a configuration flag, and all other rows get "SellOff". Styles
 * come from application resources, and a resource that is not a Style yields null.
 */
using IxtaVel.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace IxtaVel.Trading
{
    public class SVSellLinkStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or a value of another type makes details null, and such a row
            // gets the "SellOff" style.
            StockViewEntity details = value as StockViewEntity;

            Button button = new Button();
            if (details != null && details.Exchange == "COMBINED")
            {
                // The flag must equal "ON" exactly, letter case included.
                if (ConfigManager.MANAGECOLLATERAL_ALLOWED == "ON")
                    return System.Windows.Application.Current.Resources["ManageCollateral"] as Style;
                else return System.Windows.Application.Current.Resources["BlankBlackButton"] as Style;

            }
            else
            {
                return System.Windows.Application.Current.Resources["SellOff"] as Style;
            }

        }

        /// <summary>
        /// Returns null, so this converter supports one-way bindings only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
