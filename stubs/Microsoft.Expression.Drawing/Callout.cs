// Stand-in for the Blend SDK Microsoft.Expression.Controls.Callout (assembly
// Microsoft.Expression.Drawing): a content control drawn as a bordered balloon around its content.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Microsoft.Expression.Controls
{
    public class Callout : ContentControl
    {
        /// <summary>
        /// This stub has no AnchorPoint or CalloutStyle and draws no pointer, unlike the Blend SDK
        /// Callout; it is only a rounded border around the content.
        /// </summary>
        static Callout()
        {
            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.CornerRadiusProperty, new CornerRadius(6));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(PaddingProperty));
            border.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            TemplateProperty.OverrideMetadata(typeof(Callout), new FrameworkPropertyMetadata(new ControlTemplate(typeof(Callout)) { VisualTree = border }));
            BackgroundProperty.OverrideMetadata(typeof(Callout), new FrameworkPropertyMetadata(Brushes.LightYellow));
            BorderBrushProperty.OverrideMetadata(typeof(Callout), new FrameworkPropertyMetadata(Brushes.Gray));
            BorderThicknessProperty.OverrideMetadata(typeof(Callout), new FrameworkPropertyMetadata(new Thickness(1)));
        }
    }
}
