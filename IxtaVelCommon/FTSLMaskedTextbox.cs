using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// Text box of the shared library's input fields; the screens read and bind its Text.
    /// </summary>
    public class FTSLMaskedTextbox : TextBox
    {
    }
}
