using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Reflection;
using C1.Silverlight.FlexGrid;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Cell factory that puts an IndexTicker in IndexValue cells of IndexData rows and makes every
    /// cell it creates a drag source and drop target.
    /// </summary>
    public class IndexCell : CellFactory
    {
        // store a static Thickness value with zeros for padding
        static Thickness _thicknessEmpty = new Thickness(0);
        private C1DragDropManager dragdropMgr;

        public IndexCell(C1DragDropManager ddMgr)
        {
            dragdropMgr=ddMgr;
        }

        /// <summary>
        /// Override to apply content to a cell.
        /// </summary>
        public override void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange range)
        {
            try
            {
                // get the row object
                Row row = grid.Rows[range.Row];

                // get the column object
                Column col = grid.Columns[range.Column];

                // get the corresponding property for the item we are binding to
                PropertyInfo pi = col.PropertyInfo;

                // check if we have an Index object here
                if (pi != null && row.DataItem is IndexData && pi.Name == "IndexValue")
                {

                    // create the index ticker control
                    IndexTicker ucIndexTicker = new IndexTicker();
                    // set the border's child
                    bdr.Child = ucIndexTicker;

                    // clear border padding
                    bdr.Padding = _thicknessEmpty;

                    // remember the item in the element's Tag
                    ucIndexTicker.Tag = row.DataItem;

                    // ScripDetail is read without a null check; a null value throws and is logged,
                    // leaving the border without the binding setup.
                    ucIndexTicker.Format = ((IndexData)row.DataItem).ScripDetail.PriceFormat;

                    // save name of property being monitored
                    ucIndexTicker.BindingSource = pi.Name;

                    // bind the index ticker control to the data item's property
                    Binding b = new Binding(pi.Name);
                    b.Source = row.DataItem;
                    b.Mode = BindingMode.OneWay; // value is read-only
                    ucIndexTicker.SetBinding(IndexTicker.IndexValueProperty, b);

                    // bind the index ticker control to the trend value
                    Binding bTrend = new Binding(pi.Name + "Trend");
                    bTrend.Source = row.DataItem;
                    bTrend.Mode = BindingMode.OneWay; // value is read-only
                    ucIndexTicker.SetBinding(IndexTicker.TrendValueProperty, bTrend);
                }
                else
                    base.CreateCellContent(grid, bdr, range);

                // Registration runs for default cells too, not only ticker cells, so any cell can
                // be dragged or dropped onto.
                dragdropMgr.RegisterDragSource(bdr, DragDropEffect.Copy);
                dragdropMgr.RegisterDropTarget(bdr, true);
            }
            catch(Exception ex)
            {
                LogManager.WriteErrorLog("IndexCell.cs", "CreateCellContent", ex);
            }
        }

        public override void ApplyCellStyles(C1FlexGrid grid, CellType cellType, CellRange range, Border bdr)
        {
            try
            {
                IndexTicker ucIndexTicker = bdr.Child as IndexTicker;
                if (ucIndexTicker != null)
                {
                    ucIndexTicker.HorizontalAlignment = HorizontalAlignment.Stretch;
                    ucIndexTicker.VerticalAlignment = VerticalAlignment.Stretch;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexCell.cs", "ApplyCellStyles", ex);
            }
        }

        public override void DisposeCell(C1FlexGrid grid, CellType cellType, FrameworkElement cell)
        {
            try
            {
                // stop monitoring in case we registered
                dragdropMgr.RegisterDragSource(cell, DragDropEffect.None);
                dragdropMgr.RegisterDropTarget(cell, false);

                // standard
                base.DisposeCell(grid, cellType, cell);
            }
            catch { }
        }
    }

}
