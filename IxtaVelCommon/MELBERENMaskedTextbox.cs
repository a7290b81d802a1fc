namespace IxtaVel.Common
{
    /// <summary>
    /// The same text box as FTSLMaskedTextbox, under the name the MELBEREN screens use.
    /// </summary>
    public class MELBERENMaskedTextbox : FTSLMaskedTextbox
    {
    }
}
