/*
 * Carries the data a report event hands to its handlers: named data sources, grid column lists,
 * stock view rows, column definitions and a grid table. Each of these is created empty along with
 * the object, so a handler can add to them or read them before anything has been assigned.
 */
using System;
using System.Collections.Generic;
using IxtaVel.Common;
using System.Collections;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Class of ReportEventArgs
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        public Dictionary<string, IEnumerable> BindableDataSources = new Dictionary<string, IEnumerable>();
        public List<GridDataColumn> BindableDataColumns = new List<GridDataColumn>();
        public string PipeSeperatedAssignedColumns = string.Empty;

        public IEnumerable<StockViewEntity> BindableStockViewList = new List<StockViewEntity>();
        /// <summary>
        /// The outer key names a group of columns, and the inner dictionary maps a column key to
        /// its SLDataColumn definition.
        /// </summary>
        public Dictionary<string, Dictionary<string, SLDataColumn>> ColumnDefinations = new Dictionary<string, Dictionary<string, SLDataColumn>>();
        public GridDataTable BindableGridDataTable = new GridDataTable();
        public int DefaultPeriodicityIndex = 0;

        /// <summary>
        /// The default construtor of this ReportEventArgs class.
        /// </summary>
        public ReportEventArgs()
        {
            BindableDataSources = new Dictionary<string, IEnumerable>();
            ColumnDefinations = new Dictionary<string, Dictionary<string, SLDataColumn>>();
        }
    }
}
