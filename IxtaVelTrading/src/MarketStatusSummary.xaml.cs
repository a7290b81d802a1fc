/*
 * Loads its XAML-defined layout and adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


namespace IxtaVel.Trading
{
    public partial class MarketStatusSummary : UserControl
    {
        public MarketStatusSummary()
        {
            InitializeComponent();
        }
    }
}
