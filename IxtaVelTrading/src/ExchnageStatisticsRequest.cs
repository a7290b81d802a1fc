/*
 * Request data for exchange statistics: an exchange name and an integer operation type, held in
 * plain fields with no change notification or validation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using IxtaVel.WCF;

namespace IxtaVel.Trading
{
    public class ExchnageStatisticsRequest 
    {
        string exchange;
        int operationType;

        public string Exchange
        {
            get{ return this.exchange; }
            set{ this.exchange = value; }
        }

        public int OperationType
        {
            get { return this.operationType; }
            set { this.operationType = value; }
        }
    }
}
