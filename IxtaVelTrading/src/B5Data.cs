/*
 * Holds one row of bid and ask data as plain strings: a price, a count and a quantity for each
 * side, each read and written through a property with no parsing or checks. Only the two price
 * strings start non-null, as a single space; the other four stay null until they are set.
 */
using System;

namespace IxtaVel.Trading
{
    public class B5Data
    {
        private string sBid = " ";
        
        private string sBuyers;
        
        private string sBidQty;

        private string sAsk = " ";
        
        private string sSellers;
        private string sAskQty;

        public string Buyers
        {
            get { return this.sBuyers; }
            set { this.sBuyers = value; }
        }

        public string BQnty
        {
            get { return this.sBidQty; }
            set { this.sBidQty = value; }
        }

        public string BBid
        {
            get { return this.sBid; }
            set
            {
                // Both branches leave the field equal to the given value, so a null is stored as
                // null rather than being replaced.
                if (value != System.String.Empty)
                {
                    this.sBid = value;
                }
                else
                {
                    this.sBid = System.String.Empty;
                }
            }
        }

        public string Sellers
        {
            get { return this.sSellers; }
            set { this.sSellers = value; }
        }

        public string AskQnty
        {
            get { return this.sAskQty; }
            set { this.sAskQty = value; }
        }

        public string SAsk
        {
            get { return this.sAsk; }
            set
            {
                if (value != System.String.Empty)
                {
                    this.sAsk = value;
                }
                else
                {
                    this.sAsk = System.String.Empty;
                }
            }
        }
        public B5Data()
        {

        }

        /// <summary>
        /// Passing true replaces the single-space prices with empty strings through the setters;
        /// false gives the same state as the parameterless constructor.
        /// </summary>
        public B5Data(bool isDefault)
        {
            if (isDefault)
            {
                this.SAsk = "";
                this.BBid = "";
            }
        }
    }
}
