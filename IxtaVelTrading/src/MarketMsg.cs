/*
 * Two classes that each carry one Scrip and differ only in how it is set.
 */
using System.ServiceModel;

namespace IxtaVel.Trading
{
    public class MWSynchRequest
    {

        private Scrip scripdetail;

        /// <summary>
        /// A null objScrip is stored as it is.
        /// </summary>
        public MWSynchRequest(Scrip objScrip)
        {
            scripdetail = objScrip;
        }

        public Scrip ScripDetail { get { return scripdetail; } set { scripdetail = value; } }

    }

    public class AddScrip
    {
        public Scrip ScripDetail { get; set; }
    }
}
