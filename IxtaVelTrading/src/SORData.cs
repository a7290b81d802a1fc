/*
 * Holds one exchange's buy-side and sell-side figures for display, with a brush for the text
 * colour of each side. Every figure is kept as a string that starts empty, and nothing here
 * parses, computes or validates it. No property raises a change notification, so a bound view only
 * shows the values present when it reads them.
 */
using System.Windows.Media;

namespace IxtaVel.Trading
{
    public class SORData
    {
        /// <summary>
        /// The brushes start null and stay so until assigned, so a binding reading them earlier
        /// receives null.
        /// </summary>
        private SolidColorBrush _BuyForeground;
        private SolidColorBrush _SellForeground;

        /// <summary>
        /// Each side has price, quantity, cumulative quantity, value, cumulative value and a Wap
        /// field, all set independently. No cumulative field is derived from its per-row
        /// counterpart in this class.
        /// </summary>
        private string _Exch = string.Empty;
        private string _BuyWap = string.Empty;
        private string _BuyCumValue = string.Empty;
        private string _BuyValue = string.Empty;
        private string _BuyCumQty = string.Empty;
        private string _BuyQuantity = string.Empty;
        private string _BuyPrice = string.Empty;
        private string _SellWap = string.Empty;
        private string _SellCumValue = string.Empty;
        private string _SellValue = string.Empty;
        private string _SellCumQty = string.Empty;
        private string _SellQuantity = string.Empty;
        private string _SellPrice = string.Empty;

        public string Exch
        {
            get { return _Exch; }
            set { _Exch = value; }
        }

        public SolidColorBrush BuyForeground
        {
            get { return _BuyForeground; }
            set { _BuyForeground = value; }
        }

        public SolidColorBrush SellForeground
        {
            get { return _SellForeground; }
            set { _SellForeground = value; }
        }

        public string BuyWap
        {
            get { return _BuyWap; }
            set { _BuyWap = value; }
        }

        public string BuyCumValue
        {
            get { return _BuyCumValue; }
            set { _BuyCumValue = value; }
        }

        public string BuyValue
        {
            get { return _BuyValue; }
            set { _BuyValue = value; }
        }

        public string BuyCumQty
        {
            get { return _BuyCumQty; }
            set { _BuyCumQty = value; }
        }

        public string BuyQuantity
        {
            get { return _BuyQuantity; }
            set { _BuyQuantity = value; }
        }

        public string BuyPrice
        {
            get { return _BuyPrice; }
            set { _BuyPrice = value; }
        }

        public string SellWap
        {
            get { return _SellWap; }
            set { _SellWap = value; }
        }

        public string SellCumValue
        {
            get { return _SellCumValue; }
            set { _SellCumValue = value; }
        }

        public string SellValue
        {
            get { return _SellValue; }
            set { _SellValue = value; }
        }

        public string SellCumQty
        {
            get { return _SellCumQty; }
            set { _SellCumQty = value; }
        }

        public string SellQuantity
        {
            get { return _SellQuantity; }
            set { _SellQuantity = value; }
        }

        public string SellPrice
        {
            get { return _SellPrice; }
            set { _SellPrice = value; }
        }
    }
}
