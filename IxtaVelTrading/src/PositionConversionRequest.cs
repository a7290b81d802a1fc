/*
 * Gathers the inputs for a position conversion: segment, token, symbol and series strings, a
 * buy/sell string, an integer quantity and two product-type strings, one of them marked as the
 * source. Each property only stores and returns its field. No value is checked, so callers must
 * fill and validate every value themselves.
 */
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public class PositionConversionRequest
    {
        private string strMktSegID;
        private string strToken;
        private string strSymbol;
        private string strSeries;
        private string strBuySell;
        /// <summary>
        /// The explicit 0 matches the int default, and nothing stops a zero or negative quantity
        /// from being set later.
        /// </summary>
        private int intQuantity = 0;
        private string strProdType;
        /// <summary>
        /// Held apart from strProdType, so one request carries both product types at once.
        /// </summary>
        private string strSourceProdType;



        public string MktSegID
        {
            get
            {
                return strMktSegID;
            }
            set
            {
                strMktSegID = value;
            }
        }
        public string Token
        {
            get
            {
                return strToken;
            }
            set
            {
                strToken = value;
            }
        }
        public string Symbol
        {
            get
            {
                return strSymbol;
            }
            set
            {
                strSymbol = value;
            }

        }
        public string Series
        {
            get
            {
                return strSeries;
            }
            set
            {
                strSeries = value;
            }
        }

        /// <summary>
        /// Free text; no check limits it to particular buy or sell values.
        /// </summary>
        public string BuySell
        {
            get
            {
                return strBuySell;
            }

            set
            {
                strBuySell = value;
            }
        }
        public int Quantity
        {
            get
            {
                return intQuantity;
            }
            set
            {
                intQuantity = value;
            }
        }
        public string ProductType
        {
            get
            {
                return strProdType;
            }
            set
            {
                strProdType = value;
            }
        }
        public string SourceProductType
        {
            get
            {
                return strSourceProdType;
            }
            set
            {
                strSourceProdType = value;
            }
        }
    }
}
