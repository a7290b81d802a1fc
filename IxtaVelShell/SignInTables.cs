using System;
using System.Collections.Specialized;
using IxtaVel.Common;

namespace IxtaVel.Shell
{
    /// <summary>
    /// The tables sign-in hands to operation 130 (trading preferences), read from the settings
    /// "Preferences.1" to "Preferences.4" (market watch, order entry, options chain, pivot point):
    /// rows separated by '#', each "column=value;column=value". Table 0 is not read by the
    /// operation and stays empty.
    /// </summary>
    public static class SignInTables
    {
        public static GridDataTable[] TradingPreferences(NameValueCollection objSettings)
        {
            GridDataTable[] arrTables = new GridDataTable[5];
            for (int iTable = 0; iTable < arrTables.Length; iTable++)
            {
                arrTables[iTable] = new GridDataTable();
                string strRows = objSettings["Preferences." + iTable] ?? string.Empty;
                foreach (string strRow in strRows.Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    GridDataRow objRow = new GridDataRow();
                    foreach (string strField in strRow.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int iSep = strField.IndexOf('=');
                        objRow[strField.Substring(0, iSep).Trim()] = strField.Substring(iSep + 1).Trim();
                    }
                    arrTables[iTable].lstGridDataRows.Add(objRow);
                }
            }
            return arrTables;
        }
    }
}
