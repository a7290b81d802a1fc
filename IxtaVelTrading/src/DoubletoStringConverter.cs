/*
 * Formats order prices for display bindings. With a converter parameter, the bound value must be
 * an Order. The parameter "TriggerPrice" picks its trigger price and any other parameter picks its
 * price, and the format depends on the mapped market segment and DecimalLocator. Without a
 * parameter, the value must be a Double and is shown with default formatting. In every branch NaN
 * becomes an empty string.
 */
using System;
using System.Windows.Data;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class DoubletoStringConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {


            if (parameter != null)
            {
                // A non-null parameter makes this cast unconditional, so any other bound type
                // throws here.
                Order order=(Order)value;
                Double dInput;
                if (parameter.ToString() == "TriggerPrice")
                {
                    dInput = (Double)order.TriggerPrice;
                    if (Double.IsNaN(dInput))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        // Segments 1024, 2048 and 0x10000000 always get four decimals with
                        // grouping, so 1234.5 shows as 1,234.5000 in an en-US culture. Segment
                        // 4096 takes the DecimalLocator formatter whatever the locator's value.
                        // Other orders use that formatter only when the locator is non-zero, and
                        // otherwise fall back to two decimals, giving 1,234.50.
                        if (order.MapMktSegID == 1024 || order.MapMktSegID == 2048 || order.MapMktSegID == 0x10000000)    //BFOEQ,BFOCUR
                            return dInput.ToString("#,#0.0000");
                        else if (order.MapMktSegID == 4096)  // NSX
                            return dInput.ToString(CommonMethods.GetPriceFormatter(order.DecimalLocator));
                        else if (order.DecimalLocator != 0)
                            return dInput.ToString(CommonMethods.GetPriceFormatter(order.DecimalLocator));
                        else
                            return dInput.ToString("#,#0.00");


                    }
                }

                else
                {
                    dInput = (Double)order.Price;
                    if (Double.IsNaN(dInput))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        // Same rules as the trigger-price branch, except segments 1048576 and
                        // 524288 also take the DecimalLocator formatter regardless of its value.
                        if (order.MapMktSegID == 1024 || order.MapMktSegID == 2048 || order.MapMktSegID == 0x10000000)    //BFOEQ,BFOCUR
                            return dInput.ToString("#,#0.0000");
                        else if (order.MapMktSegID == 4096 || order.MapMktSegID == 1048576 || order.MapMktSegID == 524288)
                            return dInput.ToString(CommonMethods.GetPriceFormatter(order.DecimalLocator));
                        else if (order.DecimalLocator != 0)
                            return dInput.ToString(CommonMethods.GetPriceFormatter(order.DecimalLocator));
                        else
                            return dInput.ToString("#,#0.00");

                    }
                }
            }
            else
            {
                Double dObject = (Double)value;
                if (Double.IsNaN(dObject))
                {
                    return string.Empty;
                }
                else
                {
                    return dObject.ToString();
                }
            }

        }

        /// <summary>
        /// Returns null, so bindings using this converter only carry values from source to target.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
