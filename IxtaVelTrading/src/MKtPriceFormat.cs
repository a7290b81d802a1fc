/*
 * Formats a market-watch row's buy or sell price with the row's ScripDetail.PriceFormat, chosen by
 * the converter parameter "BuyPrice" or "SellPrice".
 */
using System;
using System.Windows.Data;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class MKtPriceFormat : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            MWData mkt = value as MWData;
            string strPropName = parameter as string;

            if (mkt != null)
            {
                if (strPropName.Equals("BuyPrice"))
                {                    
                    // PriceFormat is used as a composite format string, so it has to contain a {0}
                    // placeholder for the price to appear.
                    return String.Format(mkt.ScripDetail.PriceFormat, mkt.BuyPrice);
                }
                else if (strPropName.Equals("SellPrice"))
                {
                    return String.Format(mkt.ScripDetail.PriceFormat, mkt.SellPrice);
                }
            }

            // A null or non-MWData value, or any other parameter, gives an empty string.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
