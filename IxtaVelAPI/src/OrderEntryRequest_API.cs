/*
 * Holds the fields of an order entry, each stored as given with no checks; the segment id starts
 * at 0 and the strings start null.
 */
namespace IxtaVel.API
{
    public class OrderEntryRequest_API
    {
        private int intMktSegId = 0;
        private string strToken;
        private string orderSide;

        //Configure scrip
        public int MktSegId
        {
            get { return this.intMktSegId; }
            set { intMktSegId = value; }
        }

        public string Token
        {
            get { return strToken; }
            set { strToken = value; }
        }

        /// <summary>
        /// Free text; no allowed side values are checked here.
        /// </summary>
        public string OrderSide
        {
            get { return orderSide; }
            set { orderSide = value; }
        }
    }
}
