namespace IxtaVel.Trading
{
    /// <summary>
    /// Asks the channel to send its keep-alive message; it carries nothing.
    /// </summary>
    public class KeepAliveRequest
    {
    }
}
