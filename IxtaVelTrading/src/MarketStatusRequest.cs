namespace IxtaVel.Trading
{
    /// <summary>
    /// Market Status Request class
    /// </summary>
    public class MarketStatusRequest
    {
        private string strMsgCode;
        /// <summary>
        ///Message Code
        /// </summary>
        public string MsgCode
        {
            // A plain holder for the message code sent with the request; it is null until set.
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
