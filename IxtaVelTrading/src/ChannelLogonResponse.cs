/*
 * Extends OnlineResponse with one channel string that is kept in a public field; the LoginChannel
 * property reads and writes that same field directly.
 */
using IxtaVel.API;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public class ChannelLogonResponse : OnlineResponse
    {
        public string strLogonChannel;

        public string LoginChannel
        {
            get
            {
                return strLogonChannel;
            }
            set
            {
                strLogonChannel = value;
            }
        }
    }

}
