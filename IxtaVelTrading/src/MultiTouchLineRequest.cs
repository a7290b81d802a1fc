/*
 * Request shape for a batch of scrip keys with an operation type; BypassRequestStore starts false,
 * and ScripList stays null until assigned.
 */
using System.Collections.Generic;

namespace IxtaVel.Trading
{
    public class MultiTouchLineRequest
    {
        #region "Public Properties"
        private bool bBypassRequestStore = false;
        public int OperationType{ get; set; }
        public List<ScripKey> ScripList { get; set; }        
        public bool BypassRequestStore
        {
            get { return bBypassRequestStore; }
            set { this.bBypassRequestStore = value; }
        }
        #endregion
    }
}
