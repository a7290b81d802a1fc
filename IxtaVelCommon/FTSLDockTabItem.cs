using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// Tab of the main container that holds one screen as its Content, titled by Header.
    /// </summary>
    public class FTSLDockTabItem : TabItem
    {
    }
}
