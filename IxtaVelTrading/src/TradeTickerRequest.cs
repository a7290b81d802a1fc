/*
 * Carries a list of scrip keys and an integer operation type.
 */
using System.Collections.Generic;

namespace IxtaVel.Trading
{
    public class TradeTickerRequest
    {
        public List<ScripKey> ScripList { get; set; }

        public int OperationType { get; set; }
    }

}
