/*
 * Carries one string message code through a pass-through property; the code stays null until it is
 * set.
 */
namespace IxtaVel.Trading
{
    public class AuctionStatusRequest
    {
        private string strMsgCode;
        public string MsgCode
        {
            get
            {
                return strMsgCode;
            }
            set
            {
                strMsgCode = value;
            }
        }
    }
}
