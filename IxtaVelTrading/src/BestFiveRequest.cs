/*
 * Carries the request data for a scrip: the scrip itself, an operation type and a flag to bypass
 * the request store; Scrip starts as a new Scrip and the flag starts false.
 */
namespace IxtaVel.Trading
{
    public class BestFiveRequest
    {
        Scrip objScrip = new Scrip();
        int operationType;
        bool bBypassRequestStore = false;

        public Scrip Scrip
        {
            get { return objScrip; }
            set { this.objScrip = value; }
        }

        public int OperationType
        {
            get { return operationType; }
            set { this.operationType = value; }
        }
        
        public bool BypassRequestStore
        {
            get { return bBypassRequestStore; }
            set { this.bBypassRequestStore = value; }
        }
    }
}
