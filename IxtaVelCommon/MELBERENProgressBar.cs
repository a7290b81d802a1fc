namespace IxtaVel.Common
{
    /// <summary>
    /// The same busy overlay as FTSLProgressBar, under the name the MELBEREN screens use.
    /// </summary>
    public class MELBERENProgressBar : FTSLProgressBar
    {
    }
}
