/*
 * Adds a public Clear to the inherited CurrencyCoreData that passes its flag unchanged to
 * ClearUserData, which defines what gets cleared.
 */
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.API;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class CurrencyCalcContainer : CurrencyCoreData
    {
        public CurrencyCalcContainer()
        {
        }

        #region User Defined methods

        public void Clear(bool flag)
        {
            ClearUserData(flag);
        }

        #endregion
    }
}
