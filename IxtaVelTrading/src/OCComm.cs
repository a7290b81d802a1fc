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

        /// <summary>
        /// The text channel's login is acknowledged locally: once the login is sent, the parser's
        /// logon response goes to ResponseStore and the connection is raised, so the held
        /// subscriptions are sent.
        /// </summary>
        protected override void HandleLoginRequest()
        {
            base.HandleLoginRequest();
            try
            {
                ResponseStore.SendOnlineResponse(((WCFParser)Parser).ProcessLogonResponse());
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OCComm.cs", "HandleLoginRequest", ex);
            }
            OnChannelConnected(ChannelId);
        }
    }
}
