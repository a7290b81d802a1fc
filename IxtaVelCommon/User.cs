using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// The signed-in user's details, as the sign-in service hands them over to the start.
    /// </summary>
    public static class User
    {
        public static string UserId { get; set; }
        public static string UserCode { get; set; }
        public static string GroupId { get; set; }
        public static string GroupCode { get; set; }
        public static string OCToken { get; set; }
        public static string OCTransactionId { get; set; }
        public static string SITemplateId { get; set; }
        public static int LoginMode { get; set; }
        public static string ManagerVersion { get; set; }
        public static string ManagerIP { get; set; }
        public static int OdinCategory { get; set; }
        public static string AuthVendorId { get; set; }
        public static int CipherValidity { get; set; }
        public static bool IsTransLevel { get; set; }
        public static bool IsSBSBinaryMode { get; set; }
        public static bool IsNSEFAOCOLAllowed { get; set; }
        public static bool FullControl { get; set; }
        public static double MWFontSize { get; set; }
        public static string NewsCategories { get; set; }
        public static string LastLoginTime { get; set; }
        public static string LastLoginIP { get; set; }
        public static string LastLoginMAC { get; set; }
        public static int PwdExpiryDays { get; set; }
        public static string NSEEQParticipantID { get; set; }
        public static string NSEDERVParticipantID { get; set; }
        public static string NSXParticipantID { get; set; }
        public static string BSECDXParticipantID { get; set; }
        public static string DGCXParticipantID { get; set; }
        public static string BSEPartType { get; set; }
        public static double MCXSXEQDQPerc { get; set; }
        public static double MCXSXFAODQPerc { get; set; }

        /// <summary>Segment id to "ON"/"OFF".</summary>
        public static Dictionary<string, string> ExchangeAllowed { get; set; } = new Dictionary<string, string>();
        /// <summary>Mapped segment id to "ON"/"OFF".</summary>
        public static Dictionary<string, string> LoginAllowed { get; set; } = new Dictionary<string, string>();
        /// <summary>Segment id to exchange name.</summary>
        public static Dictionary<string, string> AllowedExchanges { get; set; } = new Dictionary<string, string>();
        /// <summary>Profile id to profile name.</summary>
        public static Dictionary<string, string> ProfileList { get; set; } = new Dictionary<string, string>();
        public static List<string> AllowedSegments { get; set; } = new List<string>();
        public static List<string> AllowedExchangeList { get; set; } = new List<string>();
        /// <summary>Mapped segment id to market protection percentage, in hundredths (Order divides it by 100 as an integer).</summary>
        public static Dictionary<int, int> MarketProtectionPercentage { get; set; } = new Dictionary<int, int>();
        /// <summary>Segment id to its lists; InstrumentMaster is keyed "exchange|panel type".</summary>
        public static Dictionary<string, List<string>> ProductTypeMaster { get; set; } = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> FillTypeMaster { get; set; } = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> OrderTypeMaster { get; set; } = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> ValidityMaster { get; set; } = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> InstrumentMaster { get; set; } = new Dictionary<string, List<string>>();

        /// <summary>Client facility (ALERT, ADVCHARTS, POSCONV, GREEKWATCH…) to the mapped segment ids it is allowed on; an empty list allows every segment.</summary>
        public static Dictionary<string, List<string>> ClientFacilities { get; set; } = new Dictionary<string, List<string>>();
        /// <summary>Brokerage per order side (DFM/ADX order value).</summary>
        public static List<BrokerageDetails> BrokerageDetailsCollection { get; set; } = new List<BrokerageDetails>();
    }
}
