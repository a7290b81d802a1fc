namespace IxtaVel.Trading
{
    /// <summary>
    /// Instrument categories used to select trading views.
    /// </summary>
    public enum Instruments
    {
        Spot,
        Options,
        Future,
        StrPrice,
        Equities,
        Symbol
    }
    /// <summary>
    /// Save state of a work item.
    /// </summary>
    public enum WorkItemStatus
    {
        Saved,
        NotSaved,
        Unknown
    }
}
