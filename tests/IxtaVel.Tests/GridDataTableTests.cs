/*
 * Builds a one-row SLDataSet by hand and follows it through GridDataTable.GenerateGridDataTable
 * and DataSourceCreator, the route by which grids get bindable rows, then checks ComputeValue
 * summing a column over such rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;
using Xunit;

namespace IxtaVel.Tests
{
    public class GridDataTableTests
    {
        // Holdings build their table with ToBeDividedByDecimalLocator set: a Double column is divided by the row's
        // nDecimalLocator, other columns keep the value as sent; the bound rows expose each column as get_/set_.
        [Fact]
        public void HoldingsTableDividesPricesByTheDecimalLocatorAndBindsEachColumn()
        {
            var table = new SLDataTable();
            // Each entry is "name:type"; the part after the colon becomes the column's
            // FullTypeName, which decides whether a value is divided.
            foreach (var column in new[] { "TokenNo:System.String", "HoldingValue:System.Double", "HoldingQty:System.Int32", "nDecimalLocator:System.Int32" })
                table.Columns[column.Split(':')[0]] = new SLDataColumn { ColumnName = column.Split(':')[0], FullTypeName = column.Split(':')[1] };
            // Cells are set as strings, as they arrive.
            var row = new SLDataRow();
            row["TokenNo"] = "500325";
            row["HoldingValue"] = "250050";
            row["HoldingQty"] = "10";
            row["nDecimalLocator"] = "100";
            table.Rows["0"] = row;
            var dataSet = new SLDataSet();
            dataSet.Tables["0"] = table;

            GridDataTable divided = GridDataTable.GenerateGridDataTable(dataSet, true);
            GridDataTable asSent = GridDataTable.GenerateGridDataTable(dataSet, false);

            Assert.Equal(new[] { "TokenNo", "HoldingValue", "HoldingQty", "nDecimalLocator" }, divided.lstGridDataColumns.Select(c => c.ModifiedName));
            // 250050 / 100 (the row's nDecimalLocator) = 2500.5, now a double; the Int32 quantity
            // stays the string "10".
            Assert.Equal(2500.5, divided.lstGridDataRows[0]["HoldingValue"]);
            Assert.Equal("10", divided.lstGridDataRows[0]["HoldingQty"]);
            // With the flag off the Double cell is left as the string it was sent as.
            Assert.Equal("250050", asSent.lstGridDataRows[0]["HoldingValue"]);

            IEnumerable source = DataSourceCreator.ToDataSource(divided.lstGridDataRows);
            // ToDataSource yields objects of a generated type, so the test reaches each column by
            // reflection through its get_/set_ accessor names.
            var type = DataSourceCreator.GetTypeFromList(source);
            object item = source.Cast<object>().Single();
            Assert.Equal("500325", (string)type.GetMethod("get_TokenNo").Invoke(item, null));
            type.GetMethod("set_HoldingValue").Invoke(item, new object[] { "2600.00" });
            // The setter takes the string as given and the getter returns it unchanged.
            Assert.Equal("2600.00", type.GetMethod("get_HoldingValue").Invoke(item, null));
        }

        // The totals row of NetPosition sums its column over the bound rows; an empty cell counts nothing.
        [Fact]
        public void SummaryValueSumsItsColumnOverTheRows()
        {
            var rows = new List<GridDataRow>
            {
                new GridDataRow { { "_991", "120.50" }, { "_2", "10" } },
                new GridDataRow { { "_991", "-20.25" }, { "_2", "5" } },
                new GridDataRow { { "_991", "" }, { "_2", "1" } }
            };
            // Value starts at 7 to show that Compute replaces it rather than adding to it.
            ComputeValue objTotal = new ComputeValue { Value = 7 };

            objTotal.Compute(DataSourceCreator.ToDataSource(rows), "_991");

            // 120.50 + (-20.25) = 100.25; the empty third cell adds nothing and the _2 column is
            // not read.
            Assert.Equal(100.25, objTotal.Value, 10);
        }
    }
}
