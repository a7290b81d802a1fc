/*
 * Formats the values of one grid column through TradingMethods.GetConvertedObject. The constructor
 * resolves the column's ID once, and Convert reuses that cached key and the scaling flag on every
 * call.
 */
using System;
using System.Windows.Data;
using IxtaVel.Common;

namespace IxtaVel.Trading
{

    public class GroupedDataConverter : IValueConverter
    {
        private int intItemID;
        private string strItemID;
        bool isConvertible;
        private bool ToBeDividedByDecimalLocator;
        private GridDataColumn gridDataColumn;
        
        /// <summary>
        /// The ID is parsed once. isConvertible records whether intItemID or strItemID holds the
        /// usable key; the other keeps its default of 0 or null.
        /// </summary>
        public GroupedDataConverter(GridDataColumn itemobjGDC, bool ToBeDividedByDecimalLocator)
        {
            isConvertible = int.TryParse(itemobjGDC.ID, out intItemID);
            if (!isConvertible)
                strItemID = itemobjGDC.ID.ToString();
            this.ToBeDividedByDecimalLocator = ToBeDividedByDecimalLocator;
            gridDataColumn = itemobjGDC;
        }

        public object Convert(object modifiedObjectValue, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the bound value changes per call; every other argument is a fixed empty string
            // or constant.
            object ConvertedObject = TradingMethods.GetConvertedObject(isConvertible, ToBeDividedByDecimalLocator, intItemID, strItemID, 
                                string.Empty, 0, modifiedObjectValue, string.Empty, string.Empty, string.Empty, 
                                string.Empty, string.Empty, 
                                1, 0, 0);

            return ConvertedObject;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
