// Stand-in for Silverlight's System.Windows.Controls.Data.Input assembly and the SDK XAML namespace
// (sdk: Label, ValidationSummary). Label is WPF's own (forwarded), so code and XAML name one type.
using System.Runtime.CompilerServices;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation/sdk", "System.Windows.Controls")]
[assembly: TypeForwardedTo(typeof(System.Windows.Controls.Label))]
