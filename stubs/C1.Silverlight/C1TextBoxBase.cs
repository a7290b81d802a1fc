// Stand-in for the ComponentOne C1.Silverlight C1TextBoxBase: a WPF TextBox whose focus state is
// asked for with IsFocused().
using System.Windows.Controls;

namespace C1.Silverlight
{
    public class C1TextBoxBase : TextBox
    {
        public new bool IsFocused()
        {
            return IsKeyboardFocusWithin;
        }
    }
}
