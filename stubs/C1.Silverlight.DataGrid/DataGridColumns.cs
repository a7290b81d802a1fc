// Stand-in for the ComponentOne C1.Silverlight.DataGrid columns (DataGridColumn with Name,
// DataGridBoundColumn, DataGridTextColumn, DataGridNumericColumn with Format, DataGridTemplateColumn)
// and the name-indexed column collection, built on WPF's DataGridColumn so that WPF's DataGrid
// lays them out.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WpfColumn = System.Windows.Controls.DataGridColumn;
using WpfCell = System.Windows.Controls.DataGridCell;

namespace C1.Silverlight.DataGrid
{
    /// <summary>
    /// CanUserFilter is only stored here and nothing reads it, unlike ComponentOne's DataGrid,
    /// which offers a filter for a column when it is true.
    /// </summary>
    public abstract class DataGridColumn : WpfColumn
    {
        public static readonly DependencyProperty HorizontalAlignmentProperty =
            DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(DataGridColumn), new PropertyMetadata(HorizontalAlignment.Stretch));

        public string Name { get; set; }

        public bool CanUserFilter { get; set; } = true;

        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }

        // The text the column shows for the row.
        public virtual string GetCellText(DataGridRow row)
        {
            return row == null || row.DataItem == null ? string.Empty : Convert.ToString(row.DataItem);
        }

        protected FrameworkElement Align(FrameworkElement element)
        {
            element.HorizontalAlignment = HorizontalAlignment;
            return element;
        }
    }

    public abstract class DataGridBoundColumn : DataGridColumn
    {
        public BindingBase Binding { get; set; }

        protected virtual BindingBase DisplayBinding
        {
            get { return Binding; }
        }

        protected override FrameworkElement GenerateElement(WpfCell cell, object dataItem)
        {
            TextBlock text = new TextBlock();
            if (DisplayBinding != null)
                text.SetBinding(TextBlock.TextProperty, DisplayBinding);
            return Align(text);
        }

        protected override FrameworkElement GenerateEditingElement(WpfCell cell, object dataItem)
        {
            TextBox box = new TextBox();
            if (Binding != null)
                box.SetBinding(TextBox.TextProperty, Binding);
            return Align(box);
        }

        public override string GetCellText(DataGridRow row)
        {
            if (row == null || DisplayBinding == null)
                return base.GetCellText(row);
            TextBlock probe = new TextBlock { DataContext = row.DataItem };
            probe.SetBinding(TextBlock.TextProperty, DisplayBinding);
            return probe.Text;
        }
    }

    public class DataGridTextColumn : DataGridBoundColumn
    {
    }

    public class DataGridNumericColumn : DataGridBoundColumn
    {
        // A .NET numeric format string, e.g. "0.00".
        public string Format { get; set; }

        protected override BindingBase DisplayBinding
        {
            get
            {
                Binding binding = Binding as Binding;
                if (binding == null || string.IsNullOrEmpty(Format))
                    return Binding;
                return new Binding
                {
                    Path = binding.Path,
                    Converter = binding.Converter,
                    ConverterParameter = binding.ConverterParameter,
                    Mode = BindingMode.OneWay,
                    StringFormat = "{0:" + Format + "}"
                };
            }
        }
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }

        protected override FrameworkElement GenerateElement(WpfCell cell, object dataItem)
        {
            ContentPresenter presenter = new ContentPresenter { ContentTemplate = CellTemplate };
            presenter.SetBinding(ContentPresenter.ContentProperty, new Binding());
            return Align(presenter);
        }

        /// <summary>
        /// Editing shows the same CellTemplate, since this stub has no CellEditingTemplate, unlike
        /// ComponentOne's DataGridTemplateColumn, which can show a separate template while a cell
        /// is edited.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(WpfCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }
    }

    // The grid's columns, by position or by Name; kept in step with the WPF grid's own columns.
    public class DataGridColumnCollection : Collection<DataGridColumn>
    {
        private readonly ObservableCollection<WpfColumn> _inner;

        internal DataGridColumnCollection(ObservableCollection<WpfColumn> inner)
        {
            _inner = inner;
            _inner.CollectionChanged += (s, e) => Resync();
        }

        public DataGridColumn this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        private bool _syncing;

        private void Resync()
        {
            if (_syncing)
                return;
            _syncing = true;
            base.ClearItems();
            int i = 0;
            foreach (DataGridColumn column in _inner.OfType<DataGridColumn>())
                base.InsertItem(i++, column);
            _syncing = false;
        }

        protected override void InsertItem(int index, DataGridColumn item)
        {
            _inner.Insert(IndexInInner(index), item);
        }

        protected override void SetItem(int index, DataGridColumn item)
        {
            _inner[_inner.IndexOf(this[index])] = item;
        }

        protected override void RemoveItem(int index)
        {
            _inner.Remove(this[index]);
        }

        protected override void ClearItems()
        {
            _inner.Clear();
        }

        private int IndexInInner(int index)
        {
            return index < Count ? _inner.IndexOf(this[index]) : _inner.Count;
        }
    }
}
