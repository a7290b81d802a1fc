using System.Collections.Generic;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The same class as the one at the end of PivotPointWatchUI.xaml.cs, built from here while
    /// that view is out of the build; drop this file from the build once the view is in it.
    /// </summary>
    public class MoreIndicesInfoRequest
    {
        public bool BypassRequestStore { get { return bBypassRequestStore; } set { bBypassRequestStore = value; } }

        public int OperationType { get; set; }
        public List<ScripKey> ScripList { get; set; }
        public MoreIndicesInfoRequest()
        { }

        bool bBypassRequestStore = false;
    }
}
