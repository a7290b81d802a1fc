namespace IxtaVel.Common
{
    /// <summary>
    /// The dock panel that UIManager hands out as a screen's container.
    /// </summary>
    public class MELBERENDockTabControl : FTSLDockTabControl
    {
    }
}
