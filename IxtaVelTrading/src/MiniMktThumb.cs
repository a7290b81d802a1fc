/*
 * Turns a net-change string into a brush or a transform, depending on the binding's target type.
 * Text with a minus sign gives a red brush and a horizontally mirrored transform. Other non-empty
 * text gives green and no mirroring. Empty text, null, or text containing "=" gives no brush and
 * an unmirrored transform.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace IxtaVel.Trading
{
    public class MiniMktThumb : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Non-string values become null here and so fall into the empty case.
            string strValue = value as string;

            if (targetType == typeof(Brush))
            {
                if (string.IsNullOrEmpty(strValue))
                    return null;
                else if (strValue.Contains("="))
                {
                    return null;
                }
                else if (strValue.Contains("-"))
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 18, 18));
                }
                else
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 139, 224, 56));

            }
            else if (targetType == typeof(Transform))
            {
                CompositeTransform composite = new CompositeTransform();
                // A new transform is built on every call. A ScaleX of -1 flips the target about
                // its vertical axis.
                composite.ScaleX = 1;

                if (string.IsNullOrEmpty(strValue))
                    return composite;
                else if (strValue.Contains("="))
                {
                    return composite;
                }
                else if (strValue.Contains("-"))
                {
                    composite.ScaleX = -1;
                    return composite;
                }
                else
                    return composite;
            }
            else
                return null;

        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
