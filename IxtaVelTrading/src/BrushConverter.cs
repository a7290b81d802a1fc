/*
 * Picks a brush from the application resources, chosen by the binding parameter. With
 * "AlertBellBrush" the value is an int flag, and with "AlertItemBellBrush" it is a string flag.
 * With no parameter the value is a MktStatusResponse, and its FinalStatus text selects an open,
 * closed, unavailable, extended-market or fallback brush. Resource keys are looked up on each
 * conversion.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class BrushConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null)
            {
                string strParam = parameter as string;
                if (strParam.Equals("AlertBellBrush"))
                {

                    // The value is unboxed as an int, so this branch expects an int source: 1
                    // gives exOpen, 0 gives exExtendedMarket, and any other number gives
                    // ForeWhite.
                    int iConvertedValue = (int)value;

                    if (iConvertedValue == 1)
                    {
                        return Application.Current.Resources["exOpen"];
                    }
                    else if (iConvertedValue == 0)
                    {
                        return Application.Current.Resources["exExtendedMarket"];
                    }
                    else
                    {
                        return Application.Current.Resources["ForeWhite"];
                    }
                }
                else if (strParam.Equals("AlertItemBellBrush"))
                {
                    // Here the flag arrives as text. Only "1" maps to exOpen; anything else,
                    // including a null or non-string value, maps to the extended-market brush.
                    String strConvValue = value as String;
                    if (strConvValue == "1")
                    {
                        return Application.Current.Resources["exOpen"];
                    }
                    else
                    {
                        return Application.Current.Resources["exExtendedMarket"];
                    }
                }
                else
                    return Application.Current.Resources["ForeWhite"];
            }
            else
            {
                // With no parameter the value is read as a market status response. Every
                // comparison below is an exact, case-sensitive match on FinalStatus.
                MktStatusResponse objMktResp = value as MktStatusResponse;
                if (objMktResp.FinalStatus == "Open" || objMktResp.FinalStatus == "Pre Open" || objMktResp.FinalStatus == "SPOS Open" ||
                    objMktResp.FinalStatus == "Matching Open" || objMktResp.FinalStatus == "PCA Open" || objMktResp.FinalStatus == "PCA Matching Open")
                {
                    return Application.Current.Resources["exOpen"];
                }
                else if (objMktResp.FinalStatus == "Close" || objMktResp.FinalStatus == "SPOS Close" || objMktResp.FinalStatus == "Matching Close" ||
                    objMktResp.FinalStatus == "Pre Open Ended" || objMktResp.FinalStatus == "PCA Close" || objMktResp.FinalStatus == "PCA Matching Close")
                {
                    return Application.Current.Resources["exClose"];
                }
                else if (objMktResp.FinalStatus == "Unavailable" || objMktResp.FinalStatus == "")
                {
                    // An empty FinalStatus is treated the same as "Unavailable".
                    return Application.Current.Resources["exna"];
                }
                else if (objMktResp.FinalStatus == "Extended Market")
                {
                    // Any status text not matched by the checks above falls through to the exAMO
                    // brush.
                    return Application.Current.Resources["exExtendedMarket"];
                }
                else
                    return Application.Current.Resources["exAMO"];
            }
        }



        /// <summary>
        /// Brushes are never converted back, so this returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }


    }



}
