/*
 * Pairs a ScripKey with a TER string. Both properties are plain wrappers over fields that start
 * null, with no validation.
 */
using System;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class TradeExecutionRangeResponse
    {
        public TradeExecutionRangeResponse()
        {
        }
        private ScripKey _scrip;

        public ScripKey Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }

        private String _ter;

        public String TER
        {
            get { return _ter; }
            set { _ter = value; }
        }
    }
}
