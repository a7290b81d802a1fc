/*
 * Tests two rule sets that run without a window. The first is a what-if portfolio whose total and
 * change event follow adds and removes. The second is the basket import row, where VerifyFields
 * records errors per column and GetErrors reads them back. Each row test first rewrites the static
 * ConfigManager flag and User masters for segment 1 and a SPOT panel. It then starts from one
 * baseline row and changes only the columns it checks, so each assertion points at one column's
 * error.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;
using IxtaVel.Trading;
using IxtaVel.Trading.BL;
using Xunit;
using BulkRow = IxtaVel.Trading.BL.BulkOrderEntry;

namespace IxtaVel.Tests
{
    /// <summary>
    /// The rules under the order screens that run without WPF: the what-if portfolio's total
    /// (BL.VirtualPortfolio over VirtualPortfolioItem) and the basket import's row checks
    /// (BL.BulkOrderEntry).
    /// </summary>
    public class OrderScreensTests
    {
        /// <summary>
        /// MarginAmount is set to quantity times price, and the totals asserted below are sums of
        /// these products.
        /// </summary>
        private static VirtualPortfolioItem Item(double dblQty, double dblPrice)
        {
            return new VirtualPortfolioItem { Quantity = dblQty, Price = dblPrice, MarginAmount = dblQty * dblPrice };
        }

        /// <summary>
        /// Both kinds of key are used: segment ID "1" for the order type, product and validity
        /// lists, and exchange|panel for the instrument list. A row value missing from its list
        /// fails, which is how STOP is rejected below.
        /// </summary>
        private static void NseMasters()
        {
            ConfigManager.ISOLATEDSTORAGEFLAG = "OFF";
            User.AllowedExchangeList = new List<string> { "NSE" };
            User.InstrumentMaster["NSE|SPOT"] = new List<string> { "EQUITIES" };
            User.OrderTypeMaster["1"] = new List<string> { "RL", "RL MKT", "SL", "SL MKT" };
            User.ProductTypeMaster["1"] = new List<string> { "DELIVERY", "MARGIN", Constants.C_S_PRODUCTTYPE_MP_TEXT };
            User.ValidityMaster["1"] = new List<string> { "DAY", "IOC", "GTD" };
        }

        private static BulkRow NseRow()
        {
            NseMasters();
            // This baseline row is shared by every row test, and each test changes only the fields
            // whose errors it asserts. Symbol and Product stay untouched, so they are the fields
            // expected to stay error-free.
            return new BulkRow
            {
                MktSegmentID = "NSE", Instrument = "EQUITIES", Symbol = "ACC", Series = "EQ",
                Product = "DELIVERY", BuySell = "BUY", OrderType = "RL", TotalQty = "100", Price = "101.25",
                DisclosedQty = "", TriggerPrice = "", Validity = "DAY", Days = "", OrderPanelType = "SPOT"
            };
        }

        private static List<string> Errors(BaseViewModel model, string field)
        {
            IEnumerable errors = model.GetErrors(field);
            // GetErrors can return null for a field with no errors, so null becomes an empty list
            // and Assert.Empty can be used on it.
            return errors == null ? new List<string>() : errors.Cast<string>().ToList();
        }

        [Fact]
        public void PortfolioTotalFollowsAddRemoveAndRemoveAll()
        {
            VirtualPortfolio portfolio = new VirtualPortfolio();
            List<bool> lstChanges = new List<bool>();
            // The event's flag is recorded on every raise. The expected sequence is false for each
            // of the two adds and the single remove, and true only for RemoveAll.
            portfolio.VirtualPortfolioChanged += b => lstChanges.Add(b);
            VirtualPortfolioItem first = Item(100, 10.5);
            portfolio.AddPortfolioItem(first);
            portfolio.AddPortfolioItem(Item(5, 200));
            // 100 x 10.5 = 1050 plus 5 x 200 = 1000 gives 2050.
            Assert.Equal(2050, portfolio.TotalAmount);

            portfolio.RemovePortfolioItem(first);
            Assert.Equal(1000, portfolio.TotalAmount);

            portfolio.RemoveAll();
            Assert.Equal(0, portfolio.TotalAmount);
            Assert.Equal(new List<bool> { false, false, true, false }, lstChanges);
        }

        [Fact]
        public void EachBadColumnKeepsItsOwnError()
        {
            BulkRow row = NseRow();
            // The segment XYZ has no instrument list, so Instrument also gets an error even though
            // its value is unchanged. The price "1O1" has a letter in it, so it fails to parse.
            row.MktSegmentID = "XYZ";
            row.BuySell = "HOLD";
            row.TotalQty = "0";
            row.Price = "1O1";
            row.VerifyFields();

            Assert.NotEmpty(Errors(row, "MktSegmentID"));
            Assert.NotEmpty(Errors(row, "Instrument"));
            Assert.NotEmpty(Errors(row, "BuySell"));
            Assert.NotEmpty(Errors(row, "TotalQty"));
            Assert.NotEmpty(Errors(row, "Price"));
            Assert.Empty(Errors(row, "Symbol"));
        }

        [Fact]
        public void ValuesOutsideTheSegmentsMastersAreRejected()
        {
            BulkRow row = NseRow();
            // GTD is in the validity master and passes, but its Days value "x" is not a number.
            // STOP is absent from the order type master.
            row.OrderType = "STOP";
            row.Validity = "GTD";
            row.Days = "x";
            row.VerifyFields();

            Assert.NotEmpty(Errors(row, "OrderType"));
            Assert.NotEmpty(Errors(row, "Days"));
            Assert.Empty(Errors(row, "Validity"));
            Assert.Empty(Errors(row, "Product"));
        }

        [Fact]
        public void ScripNotFoundIsTheRowsFormLevelError()
        {
            BulkRow row = NseRow();
            row.VerifyFields();
            // AddNoRecordsFoundError sets HasErrors and stores its text under the form-level key
            // OrderEntry. GetErrors returns that text, while GetErrorFieldList for the same key
            // yields nothing.
            row.AddNoRecordsFoundError();

            Assert.True(row.HasErrors);
            Assert.Empty(row.GetErrorFieldList("OrderEntry"));
            Assert.NotEmpty(Errors(row, "OrderEntry"));
        }
    }
}
