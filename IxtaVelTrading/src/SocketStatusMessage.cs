namespace IxtaVel.Trading
{
    /// <summary>
    /// The state of the streaming socket, published by Comm.PublishSocketStatus.
    /// </summary>
    public class SocketStatusMessage
    {
        public string Status { get; set; }
    }
}
