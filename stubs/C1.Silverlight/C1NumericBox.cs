// Stand-in for the ComponentOne C1.Silverlight C1NumericBox: a range control edited through a text
// box; Value stays within Minimum/Maximum (RangeBase coerces it) and typed text that is not a
// number is refused.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace C1.Silverlight
{
    public class C1NumericBox : RangeBase
    {
        /// <summary>
        /// No up/down buttons here, unlike C1NumericBox; only typed text changes Value.
        /// </summary>
        private readonly TextBox _text = new TextBox();

        static C1NumericBox()
        {
            MinimumProperty.OverrideMetadata(typeof(C1NumericBox), new FrameworkPropertyMetadata(double.MinValue));
            MaximumProperty.OverrideMetadata(typeof(C1NumericBox), new FrameworkPropertyMetadata(double.MaxValue));
            FocusableProperty.OverrideMetadata(typeof(C1NumericBox), new FrameworkPropertyMetadata(false));
        }

        public C1NumericBox()
        {
            _text.Text = FormatValue(Value);
            _text.LostFocus += (s, e) => Commit();
            _text.KeyDown += (s, e) => { if (e.Key == Key.Enter) Commit(); };
            AddVisualChild(_text);
        }

        public new bool Focus()
        {
            return _text.Focus();
        }

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            _text.Text = FormatValue(newValue);
        }

        private void Commit()
        {
            double value;
            if (double.TryParse(_text.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                Value = value;
            _text.Text = FormatValue(Value);
        }

        private static string FormatValue(double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _text;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _text.Measure(constraint);
            return _text.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _text.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }
    }
}
