// Stand-in for Silverlight's System.Windows.Controls.ValidationSummary and ValidationSummaryItem
// (System.Windows.Controls.Data.Input): a list of error items, shown only while it holds any. Items
// are added by code (Errors) and, for the Target element, from its bindings' validation errors.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace System.Windows.Controls
{
    public class ValidationSummary : ItemsControl
    {
        public static readonly DependencyProperty TargetProperty =
            DependencyProperty.Register("Target", typeof(UIElement), typeof(ValidationSummary),
                new PropertyMetadata(null, (d, e) => ((ValidationSummary)d).OnTargetChanged((UIElement)e.OldValue, (UIElement)e.NewValue)));

        private readonly ObservableCollection<ValidationSummaryItem> _errors = new ObservableCollection<ValidationSummaryItem>();

        public ValidationSummary()
        {
            ItemsSource = _errors;
            Visibility = Visibility.Collapsed;
            _errors.CollectionChanged += (s, e) => Visibility = _errors.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        public ObservableCollection<ValidationSummaryItem> Errors
        {
            get { return _errors; }
        }

        public UIElement Target
        {
            get { return (UIElement)GetValue(TargetProperty); }
            set { SetValue(TargetProperty, value); }
        }

        /// <summary>
        /// With Target null, this stub collects no binding errors, whereas Silverlight's
        /// ValidationSummary then reports the errors of its parent.
        /// </summary>
        private void OnTargetChanged(UIElement oldTarget, UIElement newTarget)
        {
            if (oldTarget != null)
                Validation.RemoveErrorHandler(oldTarget, OnValidationError);
            if (newTarget != null)
                Validation.AddErrorHandler(newTarget, OnValidationError);
        }

        private void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added)
            {
                _errors.Add(new ValidationSummaryItem { Message = Convert.ToString(e.Error.ErrorContent), Error = e.Error });
            }
            else
            {
                for (int i = _errors.Count - 1; i >= 0; i--)
                    if (_errors[i].Error == e.Error)
                        _errors.RemoveAt(i);
            }
        }
    }

    public class ValidationSummaryItem
    {
        public string Message { get; set; }
        public string MessageHeader { get; set; }
        internal ValidationError Error { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(MessageHeader) ? Message : MessageHeader + " : " + Message;
        }
    }
}
