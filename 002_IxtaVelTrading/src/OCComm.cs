using System;

namespace IxtaVel.Trading
{
    public class OCComm : SocketComm
    {

        /// <summary>
        /// The host, port and channel arguments are not used here; only a unique instance ID is
        /// set.
        /// </summary>
        public OCComm(string strHostName, int intPort, string strChannelId)
        {
            InstanceID = "OCComm - " + Guid.NewGuid().ToString();
        }
    }
}
