using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using IxtaVel.Common;


namespace IxtaVel.Trading
{
    public partial class MyPortfolio : FTUserControl
    {
        /// <summary>
        /// Portfolio panel; the view declares only an empty root grid.
        /// </summary>
        public MyPortfolio()
        {
            InitializeComponent();
        }
       
    }
}
