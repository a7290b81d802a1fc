namespace IxtaVel.Common
{
    /// <summary>
    /// The user's general preferences that the screens read.
    /// </summary>
    public static class UserPreference
    {
        public static class General
        {
            /// <summary>
            /// Amounts and prices are shown with thousands separators.
            /// </summary>
            public static bool UseThousandSep { get; set; }

            /// <summary>
            /// The tab the summary pane opens on; Header matches it without regard to case.
            /// </summary>
            public static string DefaultTabNameForSummaryPane { get; set; } = "Funds Summary";

            /// <summary>
            /// The order entry panel closes once an order is submitted.
            /// </summary>
            public static bool CloseOEOnSubmit { get; set; }
        }
    }
}
