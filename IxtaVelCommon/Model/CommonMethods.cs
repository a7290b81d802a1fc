using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Windows.Media;
using IxtaVelTrading;

namespace IxtaVel.Common
{
    /// <summary>Helpers the screens share: price formats, names, colours, request encoding.</summary>
    public static partial class CommonMethods
    {
        /// <summary>The reply text of the trading service when the session token is no longer valid.</summary>
        public const string C_S_SESSION_EXPIRED = "SESSION_EXPIRED";

        /// <summary>
        /// Checks a service reply (any reply with ResponseStatus and ResponseString) for an ended
        /// session: such a reply is logged and refused with an exception, so that its caller does
        /// not go on with it. Other replies, and no reply, pass.
        /// </summary>
        public static void ValidateSession(object objResponse)
        {
            if (objResponse == null)
                return;
            Type tResponse = objResponse.GetType();
            System.Reflection.PropertyInfo piStatus = tResponse.GetProperty("ResponseStatus");
            System.Reflection.PropertyInfo piText = tResponse.GetProperty("ResponseString");
            if (piStatus == null || piText == null)
                return;
            if (!(bool)piStatus.GetValue(objResponse, null) && Convert.ToString(piText.GetValue(objResponse, null)) == C_S_SESSION_EXPIRED)
            {
                InvalidOperationException ex = new InvalidOperationException("The session of user " + User.UserCode + " has ended.");
                LogManager.WriteErrorLog("CommonMethods.cs", "ValidateSession", ex);
                throw ex;
            }
        }

        /// <summary>Whether the user has the client facility (on any segment).</summary>
        public static bool IsAllowedClientFacility(string strFacility)
        {
            return User.ClientFacilities != null && User.ClientFacilities.ContainsKey(strFacility);
        }

        /// <summary>Whether the user has the client facility on the mapped segment.</summary>
        public static bool IsAllowedClientFacility(string strFacility, int iMapMktSegId)
        {
            List<string> lstSegments;
            if (User.ClientFacilities == null || !User.ClientFacilities.TryGetValue(strFacility, out lstSegments))
                return false;
            return lstSegments == null || lstSegments.Count == 0 || lstSegments.Contains(iMapMktSegId.ToString(CultureInfo.InvariantCulture));
        }

        public static bool IsAdvancedChartAllowed()
        {
            return IsAllowedClientFacility("ADVCHARTS");
        }

        /// <summary>
        /// Format for prices sent scaled by a decimal locator: one decimal per zero of the locator,
        /// so 100 gives "F2" and 10000 "F4"; locators above 10000 give "F4". Callers read the digit
        /// count back with Substring(1).
        /// </summary>
        public static string GetPriceFormatter(int iDecimalLocator)
        {
            if (iDecimalLocator > 10000)
                iDecimalLocator = 10000;
            if (iDecimalLocator <= 0)
                return "F2";
            return "F" + (iDecimalLocator.ToString(CultureInfo.InvariantCulture).Length - 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Brush of an "#AARRGGBB" (or "#RRGGBB") colour code.</summary>
        public static SolidColorBrush ConvertColorCodeToColorBrush(string strColorCode)
        {
            string hex = strColorCode.TrimStart('#');
            if (hex.Length == 6)
                hex = "ff" + hex;
            byte a = Convert.ToByte(hex.Substring(0, 2), 16);
            byte r = Convert.ToByte(hex.Substring(2, 2), 16);
            byte g = Convert.ToByte(hex.Substring(4, 2), 16);
            byte b = Convert.ToByte(hex.Substring(6, 2), 16);
            return new SolidColorBrush(Color.FromArgb(a, r, g, b));
        }

        /// <summary>Keeps letters, digits and underscores only.</summary>
        public static string RemoveSpecialChars(string strValue)
        {
            if (strValue == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder(strValue.Length);
            foreach (char c in strValue)
            {
                if (char.IsLetterOrDigit(c) || c == '_')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The property name a grid column's cells are bound by: the column id with a leading
        /// underscore (the services send numeric ids too), as the screens read it ("_Token", "_995").
        /// </summary>
        public static string CreateModifiedName(string strName)
        {
            return "_" + strName;
        }

        /// <summary>The request text as it goes over the wire: UTF-8 bytes in Base64.</summary>
        public static string Encrypt(string strText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(strText ?? string.Empty));
        }

        /// <summary>Pivot point calculation methods that PivotPointData.CalculateSupportResistance knows.</summary>
        public static string[] GetPPCalcMethods()
        {
            return new string[] { "Classic", "Woodie", "Camarilla", "Fibonacci" };
        }

        /// <summary>Pivot formulas that PivotPointData.CalculatePP knows.</summary>
        public static string[] GetPPFormula()
        {
            return new string[] { "(H+L+C)/3", "(H+L+O)/3", "(H+L+C+O)/4", "(H+L+C+C)/4", "(H+L+O+O)/4", "(H+L)/2", "(H+C)/2", "(L+C)/2" };
        }

        /// <summary>
        /// An alert's value in display form: currency segments show four decimals, the others as
        /// many as the scrip's decimal locator gives ("0" or empty counts as 100).
        /// </summary>
        public static string ReturnFormattedUseValue(string strParam, int iMapMktSegId, double dUseValue, string strDecimals)
        {
            string strFormatter;
            if (iMapMktSegId == C_S_EXCHMKTSEG.MCXCDS_UNIQUE_VALUE || iMapMktSegId == C_S_EXCHMKTSEG.MCXCDS_SEG_UNIQUE_VALUE
                || iMapMktSegId == C_S_EXCHMKTSEG.NSECD_UNIQUE_VALUE || iMapMktSegId == C_S_EXCHMKTSEG.NSECD_SEG_UNIQUE_VALUE
                || iMapMktSegId == C_S_EXCHMKTSEG.BSECD_UNIQUE_VALUE || iMapMktSegId == C_S_EXCHMKTSEG.BSECD_SEG_UNIQUE_VALUE)
                strFormatter = "F4";
            else
            {
                int iDecimals;
                if (!int.TryParse(strDecimals, out iDecimals) || iDecimals == 0)
                    iDecimals = 100;
                strFormatter = GetPriceFormatter(iDecimals);
            }
            return dUseValue.ToString(strFormatter, CultureInfo.InvariantCulture);
        }
    }

    public static class ObservableCollectionExtensions
    {
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (T item in items)
                collection.Add(item);
        }

        /// <summary>Puts newItem in oldItem's place; does nothing when oldItem is not in the collection.</summary>
        public static void Replace<T>(this ObservableCollection<T> collection, T oldItem, T newItem)
        {
            int index = collection.IndexOf(oldItem);
            if (index >= 0)
                collection[index] = newItem;
        }
    }
}
