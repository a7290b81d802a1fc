namespace IxtaVel.Trading
{
    /// <summary>
    /// Asks the channel for index details; no caller gives it any field.
    /// </summary>
    public class IndexDetailRequest
    {
    }
}
