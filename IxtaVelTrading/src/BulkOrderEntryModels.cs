/*
 * Nested data holders for the bulk order control. `ScripDetails` holds fields parsed from one
 * pipe-separated scrip-list row inside the `BuildList` queries; `ScripItem` is one basket grid
 * row.
 */
using IxtaVel.Trading.BL;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class BulkOrderEntry
    {
        /// <summary>
        /// Each query fills only the properties it reads or outputs; the others stay null.
        /// </summary>
        public class ScripDetails
        {
            public string code { get; set; }
            public string Symbol { get; set; }
            public string SecurityName { get; set; }
            public string InstrumentName { get; set; }
            public string TokenNo { get; set; }
            public string MarketLot { get; set; }
            public string PriceTick { get; set; }
            public string ExpiryDate { get; set; }
            public string StrikePrice { get; set; }
            public string OptionType { get; set; }
            public string Series { get; set; }
            public string DecimalLocator { get; set; }
            public string AVMBuyMargin { get; set; }
            public string AVMSellMargin { get; set; }
            public string CutOffAllowed { get; set; }
        }
        /// <summary>
        /// Plain auto-properties with no change notification, which is why the selection handlers
        /// rebind the grid after changing `IsSelected`.
        /// </summary>
        public class ScripItem
        {
            public Order Order { get; set; }
            /// <summary>
            /// Drives submitting, deleting and segment selection. Imported and newly added rows
            /// start unselected.
            /// </summary>
            public bool IsSelected { get; set; }
        }
    }
}
