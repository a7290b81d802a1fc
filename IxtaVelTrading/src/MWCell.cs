using System;
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight.FlexGrid;
using System.Reflection;
using C1.Silverlight;
using System.Windows.Input;
using IxtaVel.Common;
using IxtaVel.API;
using IxtaVel.API.Trading;
using System.Windows.Media;
using Xceed.Compression.Formats;

using System.Windows.Media.Animation;
using Microsoft.Expression.Interactivity.Media;
using System.Windows.Data;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Cell factory for the market-watch grid: price, quantity and statistic columns of MWData rows
    /// get live ticker controls, and every cell is registered with the shared drag-drop manager.
    /// </summary>
    public class MWCell : CellFactory
    {
        static Thickness _thicknessEmpty = new Thickness(0);
        static Thickness _leftPadding = new Thickness(10.0, 5.0, 0D, 4.0);

        /// <summary>
        /// Supplied by the owner; every created cell registers with it and DisposeCell unregisters,
        /// so the same manager must serve both calls.
        /// </summary>
        C1DragDropManager dragdropMgr;

        public MWCell(C1DragDropManager ddMgr)
        {
            dragdropMgr = ddMgr;
        }



        #region CellFactory Overrides

        /// <summary>
        /// Creates content specific for the given cell range and attaches it to the given container.
        /// </summary>
        /// <param name="grid">The <see cref="C1FlexGrid"/> that contains the cell.</param>
        /// <param name="bdr">The <see cref="Border"/> object that owns the cell content. You can manipulate it as desired (e.g. background) but do not replace it with another control. You can add a child element to it, though.</param>
        /// <param name="range">The <see cref="CellRange"/> for which to create content.</param>
        public override void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange range)
        {
            // Any exception is swallowed, so a failure leaves the cell with whatever was built so
            // far and may skip the drag-drop registration below.
            try
            {
                Row r = grid.Rows[range.Row];
                Column c = grid.Columns[range.Column];
                PropertyInfo propInfo = c.PropertyInfo;
                // Columns are picked by bound property name, so renaming an MWData property
                // silently drops its column back to the default content.
                if (propInfo != null && r.DataItem is MWData &&
                    (propInfo.Name == "LTP"
                    || propInfo.Name == "BuyPrice"
                    || propInfo.Name == "SellPrice"))
                {
                    StockTicker tick = new StockTicker();
                    bdr.Child = tick;

                    // The sparkline preference is read on each cell creation and also resets the
                    // whole column's width, so the last created cell decides the width.
                    if (!(UserTradingPreferences.MWPreference.ShowSparkline))
                    {
                        grid.Columns[range.Column].Width = GridLength.Auto;
                        grid.Columns[range.Column].HorizontalAlignment = HorizontalAlignment.Right;
                        // Without the sparkline only the number is shown, so the column shrinks to
                        // auto width and right-aligns.
                        tick._sparkLine.Visibility = tick._arrow.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        bdr.Padding = _leftPadding;
                        // A fixed 150 gives room for the sparkline and arrow next to the price.
                        grid.Columns[range.Column].Width = new GridLength(150);
                    }

                    // Format and spread come from the scrip once, at creation; later changes to
                    // ScripDetail are not picked up by this cell.
                    tick.Format = ((MWData)r.DataItem).ScripDetail.PriceFormat;

                    tick.SetSpreadData = ((MWData)r.DataItem).ScripDetail.Spread;


                    // Tag and BindingSource tell the ticker which row and field it shows.
                    tick.Tag = r.DataItem;

                    tick.BindingSource = propInfo.Name;

                    Binding bindValue = new Binding(propInfo.Name);
                    bindValue.Source = r.DataItem;
                    bindValue.Mode = BindingMode.OneWay;
                    tick.SetBinding(StockTicker.PriceValueProperty, bindValue);

                    // Relies on a companion property named "<field>Trend" on MWData, e.g.
                    // "LTPTrend" for "LTP"; a missing one leaves the trend unbound.
                    Binding bindTrend = new Binding(propInfo.Name + "Trend");
                    bindTrend.Source = r.DataItem;
                    bindTrend.Mode = BindingMode.OneWay;
                    tick.SetBinding(StockTicker.TrendValueProperty, bindTrend);
                }
                else if (propInfo != null && r.DataItem is MWData &&
                    (propInfo.Name == "BuyQty"
                    || propInfo.Name == "SellQty"
                    || propInfo.Name == "LTQ"))
                {
                    QuantityTicker tick = new QuantityTicker();
                    bdr.Child = tick;
                    bdr.Padding = _thicknessEmpty;
                    tick.Tag = r.DataItem;
                    tick.BindingSource = propInfo.Name;

                    Binding bindValue = new Binding(propInfo.Name);
                    bindValue.Source = r.DataItem;
                    bindValue.Mode = BindingMode.OneWay;
                    tick.SetBinding(QuantityTicker.QtyValueProperty, bindValue);
                    Binding bindTrend = new Binding(propInfo.Name + "Trend");
                    bindTrend.Source = r.DataItem;
                    bindTrend.Mode = BindingMode.OneWay;
                    tick.SetBinding(QuantityTicker.TrendValueProperty, bindTrend);
                }
                else if (propInfo != null && r.DataItem is MWData &&
                    (propInfo.Name == "Volume"
                    || propInfo.Name == "TotalBuyQty"
                    || propInfo.Name == "TotalSellQty"))
                {
                    QuantityTicker tick = new QuantityTicker();
                    bdr.Child = tick;
                    bdr.Padding = _thicknessEmpty;
                    tick.Tag = r.DataItem;
                    tick.BindingSource = propInfo.Name;

                    Binding bindValue = new Binding(propInfo.Name);
                    bindValue.Source = r.DataItem;
                    bindValue.Mode = BindingMode.OneWay;
                    tick.SetBinding(QuantityTicker.QtyValueProperty, bindValue);
                }
                else if (propInfo != null && r.DataItem is MWData &&
                    (propInfo.Name == "OpenPrice"
                    || propInfo.Name == "HighPrice"
                    || propInfo.Name == "LowPrice"
                    || propInfo.Name == "ClosePrice"
                    || propInfo.Name == "ATP"))
                {
                    PriceTicker tick = new PriceTicker();
                    bdr.Child = tick;
                    bdr.Padding = _thicknessEmpty;
                    tick.Format = ((MWData)r.DataItem).ScripDetail.PriceFormat;

                    tick.SetSpreadData = ((MWData)r.DataItem).ScripDetail.Spread;

                    tick.Tag = r.DataItem;
                    tick.BindingSource = propInfo.Name;


                    Binding bindValue = new Binding(propInfo.Name);
                    bindValue.Source = r.DataItem;
                    bindValue.Mode = BindingMode.OneWay;
                    tick.SetBinding(PriceTicker.ValueProperty, bindValue);
                }
                else
                {
                    // All other columns and non-MWData rows use the grid's default content.
                    base.CreateCellContent(grid, bdr, range);
                }




                // Runs for every cell, ticker or default, so any cell can be dragged and dropped
                // on.
                dragdropMgr.RegisterDragSource(bdr, C1.Silverlight.DragDropEffect.Move, ModifierKeys.None);
                dragdropMgr.RegisterDropTarget(bdr, true);

           }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Applies specific styles to the given cell.
        /// </summary>
        /// <param name="grid">The <see cref="C1FlexGrid"/> that contains the cell.</param>
        /// <param name="cellType">The <see cref="CellType"/> for which to apply style.</param>
        /// <param name="range">The <see cref="CellRange"/> for which to apply style.</param>
        /// <param name="bdr">The <see cref="Border"/> object that owns the cell content. You can manipulate it as desired.</param>
        public override void ApplyCellStyles(C1FlexGrid grid, CellType cellType, CellRange range, Border bdr)
        {
            // Only stock tickers are stretched to fill the cell; other content keeps its own
            // alignment.
            StockTicker ticker = bdr.Child as StockTicker;
            if (ticker != null)
            {
                ticker.HorizontalAlignment = HorizontalAlignment.Stretch;
                ticker.VerticalAlignment = VerticalAlignment.Stretch;
            }
        }

        /// <summary>
        /// Disposes the content of the given cell prior to removing it (e.g. perform cleanup of non-visual objects).
        /// </summary>
        /// <param name="grid">The <see cref="C1FlexGrid"/> that contains the cell.</param>
        /// <param name="cellType">The <see cref="CellType"/> of the <paramref name="cell"/>.</param>
        /// <param name="cell">The <see cref="FrameworkElement"/> to dispose.</param>
        public override void DisposeCell(C1FlexGrid grid, CellType cellType, FrameworkElement cell)
        {
            try
            {
                // Undoes the registration from CreateCellContent before the base cleanup so the
                // manager stops handling the removed element.
                dragdropMgr.RegisterDragSource(cell, DragDropEffect.None, ModifierKeys.None);
                dragdropMgr.RegisterDropTarget(cell, false);
                base.DisposeCell(grid, cellType, cell);
            }
            catch
            {}
        }

        #endregion
    }
}
