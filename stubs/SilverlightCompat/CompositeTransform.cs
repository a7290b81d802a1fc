// Stand-in for Silverlight's System.Windows.Media.CompositeTransform (scale, then rotation, about
// CenterX/CenterY). WPF's Transform cannot be derived from outside WPF, so it converts to an
// equivalent TransformGroup: implicitly on assignment, and by its TypeConverter where a binding
// hands it to a Transform property.
using System.ComponentModel;
using System.Globalization;

namespace System.Windows.Media
{
    [TypeConverter(typeof(CompositeTransformConverter))]
    public sealed class CompositeTransform
    {
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        public double Rotation { get; set; }
        public double ScaleX { get; set; } = 1;

        public Transform ToTransform()
        {
            TransformGroup group = new TransformGroup();
            group.Children.Add(new ScaleTransform(ScaleX, 1, CenterX, CenterY));
            group.Children.Add(new RotateTransform(Rotation, CenterX, CenterY));
            return group;
        }

        public static implicit operator Transform(CompositeTransform transform)
        {
            return transform == null ? null : transform.ToTransform();
        }
    }

    public sealed class CompositeTransformConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType != null && destinationType.IsAssignableFrom(typeof(TransformGroup)) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            CompositeTransform transform = value as CompositeTransform;
            if (transform != null && destinationType.IsAssignableFrom(typeof(TransformGroup)))
                return transform.ToTransform();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
