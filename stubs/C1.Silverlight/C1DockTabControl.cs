// Stand-in for the ComponentOne C1.Silverlight.Docking C1DockTabControl and DockMode: a tab
// control that keeps its docked height and its dock mode (floating or windowed).
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Docking
{
    public enum DockMode
    {
        Windowed,
        Floating
    }

    public class C1DockTabControl : C1TabControl
    {
        public static readonly DependencyProperty DockHeightProperty =
            DependencyProperty.Register("DockHeight", typeof(double), typeof(C1DockTabControl), new PropertyMetadata(0.0));
        public static readonly DependencyProperty DockModeProperty =
            DependencyProperty.Register("DockMode", typeof(DockMode), typeof(C1DockTabControl), new PropertyMetadata(DockMode.Windowed));

        public double DockHeight
        {
            get { return (double)GetValue(DockHeightProperty); }
            set { SetValue(DockHeightProperty, value); }
        }

        public DockMode DockMode
        {
            get { return (DockMode)GetValue(DockModeProperty); }
            set { SetValue(DockModeProperty, value); }
        }

        // Whether the user may dock the panel's tabs elsewhere.
        public bool CanUserDock { get; set; } = true;
    }
}
