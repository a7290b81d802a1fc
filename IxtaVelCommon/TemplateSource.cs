namespace IxtaVel.Common
{
    /// <summary>
    /// The screen a column view is opened for: ColumnView's profile id, whose switch heads 4
    /// "Net Position".
    /// </summary>
    public enum TemplateSource
    {
        NetPosition = 4
    }
}
