// Maps the Silverlight-only controls of this stand-in (HyperlinkButton) into the default WPF XAML
// namespace, where Silverlight XAML finds them.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
