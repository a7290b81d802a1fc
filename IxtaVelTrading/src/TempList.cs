/*
 * One row of SOR depth in the buy and sell lists: exchange, quantity and price as text, plus two
 * foreground brushes. It raises no change notifications, so text or brush changes made after
 * binding are not pushed to the view.
 */
using System.Windows.Media;

namespace IxtaVel.Trading
{
    public class TempList
    {
        #region private variables

        private SolidColorBrush _BuyForeground;
        private SolidColorBrush _SellForeground;

        #endregion

        #region public variables
        public string Exch { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public SolidColorBrush BuyForeground
        {
            set
            {
                _BuyForeground = value;
            }
            get
            {
                return _BuyForeground;
            }
        }
        public SolidColorBrush SellForeground
        {
            set
            {
                _SellForeground = value;
            }
            get
            {
                return _SellForeground;
            }
        }
        #endregion
    }
}
