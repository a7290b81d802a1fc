/*
 * Wraps a single Scrip as a request; the constructor sets it, and the property can replace it
 * later.
 */
namespace IxtaVel.Trading
{
    public class IndexSyncRequest
    {
        Scrip scripdetail;
        public IndexSyncRequest(Scrip objScrip)
        {
           scripdetail = objScrip;
        }

        public Scrip ScripDetail
        {
            get { return scripdetail; }
            set { scripdetail = value; }
        }
    }   
}
