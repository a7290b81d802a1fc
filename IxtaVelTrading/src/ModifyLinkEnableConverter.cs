/*
 * Decides whether an order row's modify link is enabled, reading the row's values through
 * reflection by getter name. It returns true only for an order whose trimmed status is "PENDING"
 * or "AMO SUBMITTED" and which is not one of the excluded kinds. Any failure is logged and yields
 * false.
 */
using System;
using System.Windows.Data;
using IxtaVel.Common;
using System.Reflection;

namespace IxtaVel.Trading
{
    public class ModifyLinkEnableConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            try
            {

                string strOrderStatusText = string.Empty;
                string strInstrumentText = string.Empty;
                string DefaultRes = string.Empty;
                string ProductTypeText = string.Empty;
                bool bButtonVisibility = false;


                // If a getter is missing on the runtime type, GetMethod returns null and Invoke
                // throws; a getter returning null throws at ToString. Both cases end in the catch.
                System.Type type = value.GetType();

                strOrderStatusText = type.GetMethod("get__20").Invoke(value, null).ToString();
                strInstrumentText = type.GetMethod("get__903").Invoke(value, null).ToString();
                ProductTypeText = type.GetMethod("get__368").Invoke(value, null).ToString();
                DefaultRes = type.GetMethod("get__513").Invoke(value, null).ToString();

                string orderType=type.GetMethod("get__488").Invoke(value, null).ToString();
                string mktSegId = type.GetMethod("get__1").Invoke(value, null).ToString();

                if (strOrderStatusText.Trim() == "PENDING" || strOrderStatusText.Trim() == "AMO SUBMITTED")
                {
                    // Excluded kinds: product type C_S_PRODUCTTYPE_MP_TEXT unless DefaultRes is
                    // "2", order type "5" or "7" on segment "ADX", and the bracket order product
                    // type. Only the status is trimmed before comparing.
                    if ((ProductTypeText == Constants.C_S_PRODUCTTYPE_MP_TEXT && DefaultRes != "2") || ((orderType == "5" || orderType == "7") && mktSegId == "ADX") || ProductTypeText == Constants.BRACKET_ORDER_TEXT)
                        bButtonVisibility = false;
                    else
                        bButtonVisibility = true;
                }
                else
                {
                    bButtonVisibility = false;
                }
                return bButtonVisibility;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("CancelledCheckEnableConverter.cs", "Convert", ex);
                return false;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
