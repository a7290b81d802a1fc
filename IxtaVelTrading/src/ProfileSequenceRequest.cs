namespace IxtaVel.Trading
{
    /// <summary>
    /// Sent when a saved profile sequence must be read again; it carries nothing.
    /// </summary>
    public class ProfileSequenceRequest
    {
    }
}
