/*
 * Maps a recommendation code string to a visual for a data binding, and the binding's target type
 * decides what gets built. An Effect target gets a DropShadowEffect glow and a Brush target gets a
 * RadialGradientBrush, both coloured by the code: blue for "1", green for "3" and a red or orange
 * tint for "2". Any other non-empty code falls back to white or grey-green. Null or empty codes
 * and other target types yield null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Data;
using IxtaVel.Trading;

namespace IxtaVel.Trading
{
    public class RecommendationIndicationConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The as cast turns a non-string value into null, so it is treated like an empty code
            // and produces nothing.
            string val = value as string;

            // drop shadow
            if (targetType == typeof(Effect))
            {
                if (string.IsNullOrEmpty(val))
                    return null;

                DropShadowEffect et = new DropShadowEffect();
                // With a depth of 0 the shadow sits directly under the element, so it shows as an
                // even glow on all sides rather than an offset shadow.
                et.ShadowDepth = 0;
                et.BlurRadius = 27;

                if (val == "1")
                    et.Color = Colors.Blue;
                else if (val == "2")
                    et.Color = Color.FromArgb((byte)100, (byte)255, (byte)105, (byte)0);
                else if (val == "3")
                    et.Color = Colors.Green;
                else
                    et.Color = Colors.White;

                return et;
            }

            // gradient
            if (targetType == typeof(Brush))
            {
                if (string.IsNullOrEmpty(val))
                    return null;

                RadialGradientBrush brush = new RadialGradientBrush();
                GradientStopCollection col = new GradientStopCollection();

                
                if (val == "1")
                {
                    brush.Center = new Point(0.561, 0.470);
                    brush.GradientOrigin = new Point(0.351, 0.240);
                    
                    brush.RadiusX = 0.485;
                    brush.RadiusY = 0.485;
                    col.Add(new GradientStop { Color = Colors.White, Offset = (double)0.0 });
                    // Two white stops from 0 to about 0.21 keep a solid white highlight around the
                    // offset origin before it fades to blue at the rim.
                    col.Add(new GradientStop { Color = Colors.White, Offset = 0.20959499478340149 });
                    col.Add(new GradientStop { Color = Colors.Blue, Offset = 1 });
                    brush.GradientStops = col;
                }
                else if (val == "2")
                {
                    brush.Center = new Point(0.479, 0.604);
                    brush.GradientOrigin = new Point(0.208, 0.711);
                    brush.RadiusX = 0.666;
                    brush.RadiusY = 0.386;
                    // The rotation turns around the brush's relative centre (0.5, 0.5) and tilts
                    // the wide, flat ellipse by about 19 degrees.
                    brush.RelativeTransform = new CompositeTransform
                    {
                        CenterY=0.5,
                        CenterX=0.5,
                        Rotation=19.458,
                    };

                    col.Add(new GradientStop { Color = Color.FromArgb((byte)100, (byte)255, (byte)179, (byte)179), Offset = 0.009 });
                    col.Add(new GradientStop { Color = Colors.Red, Offset = 1 });
                    brush.GradientStops = col;
                }
                else if (val == "3")
                {
                    // This uses the same geometry and stops as code "1", with green instead of
                    // blue at the rim.
                    brush.Center = new Point(0.561, 0.470);
                    brush.GradientOrigin = new Point(0.351, 0.240);
                    
                    brush.RadiusX = 0.485;
                    brush.RadiusY = 0.485;
                    col.Add(new GradientStop { Color = Colors.White, Offset = (double)0.0 });
                    col.Add(new GradientStop { Color = Colors.White, Offset = 0.20959499478340149 });
                    col.Add(new GradientStop { Color = Colors.Green, Offset = 1 });
                    brush.GradientStops = col;
                }
                else
                {
                    // Any other non-empty code gets a centred ellipse, taller than it is wide,
                    // that fades from white to a partly transparent grey-green.
                    brush.Center = new Point(0.5, 0.5);
                    brush.GradientOrigin = new Point(0.5, 0.5);
                    brush.RadiusX = 0.428;
                    brush.RadiusY = 0.629;
                    col.Add(new GradientStop { Color = Colors.White, Offset = (double)0.0 });
                    col.Add(new GradientStop { Color = Color.FromArgb((byte)100, (byte)117, (byte)133, (byte)118), Offset = 1 });
                    brush.GradientStops = col;
                }

                return brush;
            }

            // This is reached for any target type other than Effect or Brush, so binding to such a
            // property gets null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // There is no reverse mapping, so every value converts back to null.
            return null;
        }

        #endregion
    }
}
