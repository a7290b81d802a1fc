/*
 * One most-active row, pairing a Scrip with its traded volume, value and price as strings, plus an
 * integer ReferenceRate.
 */
using System.ComponentModel;

namespace IxtaVel.Trading
{
    public class MostActiveScrip
    {
        public Scrip ScripDetail { get; set; }
        public string Volume { get; set; }

        public string Value { get; set; }

        public string TradedPrice { get; set; }

        [DefaultValue(1)]
        public int ReferenceRate { get; set; }
    }
}
