using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// An open screen: the tab that holds it (its Content is the screen), the panel the tab is in,
    /// and the menu that opened it.
    /// </summary>
    public class UIEntity
    {
        public TabItem UIControl { get; set; }
        public MELBERENDockTabControl UIContainer { get; set; }
        public string MenuId { get; set; }
    }
}
