/*
 * Keeps market status text for many exchanges and segments in one shared static store. Each value
 * is a private static string that starts as string.Empty. Each value is read and written only
 * through its matching public static property, which has a plain getter and setter. Nothing here
 * derives, parses, trims or checks a value, so whatever a caller assigns, including null, is
 * exactly what every later reader gets. Values stay until overwritten, since no member resets
 * them. Related values, such as a status and its session number, are set by separate calls with no
 * order between them.
 */
namespace IxtaVel.Trading
{
		/// <summary>
		/// Being static, there is one copy of each value for the whole application domain rather
		/// than one per instance. Code that sets a property changes what every reader sees, and no
		/// caller has to pass an object around to share these values.
		/// </summary>
		public static class MktStatusInfo
		{
				/// <summary>
				/// The per-exchange Status values start as string.Empty. Readers can't tell "never
				/// set" from "set to empty", so string.IsNullOrEmpty is the check that covers both
				/// cases, as well as a null that a caller assigned.
				/// </summary>
				private static string strNSEEQStatus = string.Empty;
				private static string strDFMEQStatus = string.Empty;
				private static string strADXEQStatus = string.Empty;
				private static string strNSEFAOStatus = string.Empty;
				private static string strBSEEQStatus = string.Empty;
				private static string strBSEFAOStatus = string.Empty;
				private static string strMCXStatus = string.Empty;
				private static string strNCDEXStatus = string.Empty;
				private static string strMCXSXCurrStatus = string.Empty;
				private static string strMCXSXEQStatus = string.Empty;
				private static string strMCXSXFAOStatus = string.Empty;
				private static string strNMCEStatus = string.Empty;
				private static string strNSELStatus = string.Empty;
				private static string strNSECDSStatus = string.Empty;
				private static string strBSECDXStatus = string.Empty;
				private static string strDSEEQStatus = string.Empty;
				private static string strUCXStatus = string.Empty;
				private static string strDGCXStatus = string.Empty;
				private static string strBFXStatus = string.Empty;
				private static string strOFSStatus = string.Empty;

				/// <summary>
				/// The normalmkt and AMOmkt fields hold one value per segment. They are independent
				/// of the matching Status field, so updating one leaves the others as they were.
				/// </summary>
				private static string strNSECashnormalmkt = string.Empty;
				private static string strDFMCashnormalmkt = string.Empty;
				private static string strADXCashnormalmkt = string.Empty;

				private static string strNSECashAMOmkt = string.Empty;
				private static string strDFMCashAMOmkt = string.Empty;
				private static string strADXCashAMOmkt = string.Empty;

				/// <summary>
				/// The auction status and its session number are stored apart. A reader that runs
				/// between the two assignments can therefore see a new status paired with the old
				/// session number.
				/// </summary>
				private static string strNSEAucStatus = string.Empty;
				private static string strNSEAucSessionNo = string.Empty;
				/// <summary>
				/// The SPOS and PCA values follow the same pattern as the rest: plain text whose
				/// only default is an empty string.
				/// </summary>
				private static string strNSESPOSStatus = string.Empty;
				private static string strBSESPOSStatus = string.Empty;
				private static string strMCXSXEQSPOSStatus = string.Empty;
				private static string strBSEPCAStatus = string.Empty;

				/// <summary>
				/// The derivative and cash segment fields come in Normal and AMO pairs. The NSE
				/// derivatives group also has an Extended value, which no other group in this class
				/// has.
				/// </summary>
				private static string strNSEDervNormalMkt = string.Empty;
				private static string strNSEDervAMOMkt = string.Empty;
				private static string strNSEDervExtendedMkt = string.Empty;
				private static string strBSECashNormalMkt = string.Empty;
				private static string strBSECashAMOMkt = string.Empty;
				private static string strBSEDervNormalMkt = string.Empty;
				private static string strBSEDervAMOMkt = string.Empty;
				private static string strMCXDervNormalMkt = string.Empty;
				private static string strMCXDervAMOMkt = string.Empty;

				/// <summary>
				/// The MCX auction fields form four value-and-SessionNo pairs (BI, SO, TBI, TSO).
				/// Session numbers are kept as text, so no numeric parsing or range check happens
				/// on them here.
				/// </summary>
				private static string strMCXAUCBI = string.Empty;
				private static string strMCXAUCBISessionNo = string.Empty;
				private static string strMCXAUCSO = string.Empty;
				private static string strMCXAUCSOSessionNo = string.Empty;
				private static string strMCXAUCTBI = string.Empty;
				private static string strMCXAUCTBISessionNo = string.Empty;
				private static string strMCXAUCTSO = string.Empty;
				/// <summary>
				/// MCXSpecialOpen has no session number of its own. It sits between MCXAUCTSO and
				/// that field's session number only by declaration order, which has no effect on
				/// behaviour.
				/// </summary>
				private static string strMCXSpecialOpen = string.Empty;
				private static string strMCXAUCTSOSessionNo = string.Empty;

				private static string strNCDEXDervNormalMkt = string.Empty;
				private static string strNCDEXDervAMOMkt = string.Empty;

				/// <summary>
				/// MSX, like NSX further down, has only Normal and AMO values in this class and no
				/// Status field.
				/// </summary>
				private static string strMSXNormalMkt= string.Empty;
				private static string strMSXAMOMkt= string.Empty;

				private static string strMCXSXEQNormalmkt = string.Empty;
				private static string strMCXSXEQAMOmkt = string.Empty;
				private static string strMCXSXFAONormalmkt = string.Empty;
				private static string strMCXSXFAOAMOmkt = string.Empty;
				private static string strNMCEFUTNormalmkt = string.Empty;
				private static string strNMCEFUTAMOmkt = string.Empty;

				private static string strNSELNormalMkt = string.Empty;
				private static string strNSELAMOMkt = string.Empty;
				/// <summary>
				/// The NSEL auction fields mirror the MCX set: four value-and-SessionNo pairs. As
				/// there, nothing ties the two halves of a pair together.
				/// </summary>
				private static string strNSELAUCBI = string.Empty;
				private static string strNSELAUCBISessionNo = string.Empty;
				private static string strNSELAUCSO = string.Empty;
				private static string strNSELAUCSOSessionNo = string.Empty;
				private static string strNSELAUCTBI = string.Empty;
				private static string strNSELAUCTBISessionNo = string.Empty;
				private static string strNSELAUCTSO = string.Empty;
				private static string strNSELAUCTSOSessionNo = string.Empty;

				private static string strNSXNormalMkt= string.Empty;
				private static string strNSXAMOMkt= string.Empty;

				private static string strBSECDXNormalMkt = string.Empty;
				private static string strBSECDXAMOMkt = string.Empty;

				private static string strDSEEQNormalmkt = string.Empty;
				private static string strDSEEQAMOmkt = string.Empty;

				private static string strUCXNormalmkt = string.Empty;
				private static string strUCXAMOmkt = string.Empty;

				private static string strDGCXNormalmkt = string.Empty;
				private static string strDGCXAMOmkt = string.Empty;

				private static string strBFXNormalmkt = string.Empty;
				private static string strBFXAMOmkt = string.Empty;

				private static string strOFSNormalMkt = string.Empty;
				private static string strOFSAMOMkt = string.Empty;

				/// <summary>
				/// The GBOT group is the only one whose Status field is declared alongside its
				/// market fields rather than in the Status block at the top. Declaration order does
				/// not change how any field behaves.
				/// </summary>
				private static string strGBOTNormalMkt= string.Empty;
				private static string strGBOTAMOMkt= string.Empty;
				private static string strGBOTStatus= string.Empty;

				/// <summary>
				/// Property names don't follow one casing pattern: NSECashnormalmkt sits beside
				/// BSECashNormalMkt, and MCXSXEQNormalmkt beside MSXNormalMkt. C# is
				/// case-sensitive, so callers must match each name exactly or the code will not
				/// compile.
				/// </summary>
				public static string NSECashnormalmkt
				{
						get { return strNSECashnormalmkt; }
						set { strNSECashnormalmkt = value; }
				}
				public static string DFMCashnormalmkt
				{
						get { return strDFMCashnormalmkt; }
						set { strDFMCashnormalmkt = value; }
				}
				public static string ADXCashnormalmkt
				{
						get { return strADXCashnormalmkt; }
						set { strADXCashnormalmkt = value; }
				}

				/// <summary>
				/// The AMO values are separate from the normal-market values of the same exchange.
				/// Setting NSECashAMOmkt does not change NSECashnormalmkt, and neither property
				/// reads the other.
				/// </summary>
				public static string NSECashAMOmkt
				{
						get { return strNSECashAMOmkt; }
						set { strNSECashAMOmkt = value; }
				}
				public static string DFMCashAMOmkt
				{
						get { return strDFMCashAMOmkt; }
						set { strDFMCashAMOmkt = value; }
				}
				public static string ADXCashAMOmkt
				{
						get { return strADXCashAMOmkt; }
						set { strADXCashAMOmkt = value; }
				}

				/// <summary>
				/// Setting NSEAucStatus does not touch NSEAucSessionNo. A caller that needs the two
				/// to agree must assign both.
				/// </summary>
				public static string NSEAucStatus
				{
						get { return strNSEAucStatus; }
						set { strNSEAucStatus = value; }
				}
				public static string NSESPOSStatus
				{
						get { return strNSESPOSStatus; }
						set { strNSESPOSStatus = value; }
				}
				public static string BSESPOSStatus
				{
						get { return strBSESPOSStatus; }
						set { strBSESPOSStatus = value; }
				}
				public static string BSEPCAStatus
				{
						get { return strBSEPCAStatus; }
						set { strBSEPCAStatus = value; }
				}
				public static string MCXSXEQSPOSStatus
				{
						get { return strMCXSXEQSPOSStatus; }
						set { strMCXSXEQSPOSStatus = value; }
				}
				/// <summary>
				/// The session number comes back as the exact stored string. Comparing it as a
				/// number is up to the caller, and an unset value is an empty string, which
				/// int.Parse would reject with a FormatException.
				/// </summary>
				public static string NSEAucSessionNo
				{
						get { return strNSEAucSessionNo; }
						set { strNSEAucSessionNo = value; }
				}

				public static string NSEDervNormalMkt
				{
						get { return strNSEDervNormalMkt; }
						set { strNSEDervNormalMkt = value; }
				}
				public static string NSEDervAMOMkt
				{
						get { return strNSEDervAMOMkt; }
						set { strNSEDervAMOMkt = value; }
				}
				/// <summary>
				/// Only the NSE derivatives segment exposes an Extended value. Every other segment
				/// here offers just a Normal value and an AMO value.
				/// </summary>
				public static string NSEDervExtendedMkt
				{
						get { return strNSEDervExtendedMkt; }
						set { strNSEDervExtendedMkt = value; }
				}
				public static string BSECashNormalMkt
				{
						get { return strBSECashNormalMkt; }
						set { strBSECashNormalMkt = value; }
				}
				public static string BSECashAMOMkt
				{
						get { return strBSECashAMOMkt; }
						set { strBSECashAMOMkt = value; }
				}
				public static string BSEDervNormalMkt
				{
						get { return strBSEDervNormalMkt; }
						set { strBSEDervNormalMkt = value; }
				}
				public static string BSEDervAMOMkt
				{
						get { return strBSEDervAMOMkt; }
						set { strBSEDervAMOMkt = value; }
				}
				public static string MCXDervNormalMkt
				{
						get { return strMCXDervNormalMkt; }
						set { strMCXDervNormalMkt = value; }
				}
				public static string MCXDervAMOMkt
				{
						get { return strMCXDervAMOMkt; }
						set { strMCXDervAMOMkt = value; }
				}

				/// <summary>
				/// MCXAUCBI and MCXAUCBISessionNo are written independently. For example, if a
				/// status arrives with session "2" while the stored session is "1", a reader may
				/// briefly see the new status together with "1".
				/// </summary>
				public static string MCXAUCBI
				{
						get { return strMCXAUCBI; }
						set { strMCXAUCBI = value; }
				}
				public static string MCXAUCBISessionNo
				{
						get { return strMCXAUCBISessionNo; }
						set { strMCXAUCBISessionNo = value; }
				}
				public static string MCXAUCSO
				{
						get { return strMCXAUCSO; }
						set { strMCXAUCSO = value; }
				}
				public static string MCXAUCSOSessionNo
				{
						get { return strMCXAUCSOSessionNo; }
						set { strMCXAUCSOSessionNo = value; }
				}
				public static string MCXAUCTBI
				{
						get { return strMCXAUCTBI; }
						set { strMCXAUCTBI = value; }
				}
				public static string MCXAUCTBISessionNo
				{
						get { return strMCXAUCTBISessionNo; }
						set { strMCXAUCTBISessionNo = value; }
				}
				public static string MCXAUCTSO
				{
						get { return strMCXAUCTSO; }
						set { strMCXAUCTSO = value; }
				}
				/// <summary>
				/// MCXSpecialOpen stands alone: no session number or Status field is paired with
				/// it, so a reader gets just this one string.
				/// </summary>
				public static string MCXSpecialOpen
				{
						get { return strMCXSpecialOpen; }
						set { strMCXSpecialOpen = value; }
				}
				public static string MCXAUCTSOSessionNo
				{
						get { return strMCXAUCTSOSessionNo; }
						set { strMCXAUCTSOSessionNo = value; }
				}

				/// <summary>
				/// NCDEX has Normal and AMO derivative values here plus its NCDEXStatus property
				/// further down. All three are set separately.
				/// </summary>
				public static string NCDEXDervNormalMkt
				{
						get { return strNCDEXDervNormalMkt; }
						set { strNCDEXDervNormalMkt = value; }
				}
				public static string NCDEXDervAMOMkt
				{
						get { return strNCDEXDervAMOMkt; }
						set { strNCDEXDervAMOMkt = value; }
				}

				public static string MSXNormalMkt
				{
						get { return strMSXNormalMkt; }
						set { strMSXNormalMkt = value; }
				}
				public static string MSXAMOMkt
				{
						get { return strMSXAMOMkt; }
						set { strMSXAMOMkt = value; }
				}

				public static string MCXSXEQNormalmkt
				{
						get { return strMCXSXEQNormalmkt; }
						set { strMCXSXEQNormalmkt = value; }
				}
				public static string MCXSXEQAMOmkt
				{
						get { return strMCXSXEQAMOmkt; }
						set { strMCXSXEQAMOmkt = value; }
				}
				public static string MCXSXFAONormalmkt
				{
						get { return strMCXSXFAONormalmkt; }
						set { strMCXSXFAONormalmkt = value; }
				}
				public static string MCXSXFAOAMOmkt
				{
						get { return strMCXSXFAOAMOmkt; }
						set { strMCXSXFAOAMOmkt = value; }
				}
				public static string NMCEFUTNormalmkt
				{
						get { return strNMCEFUTNormalmkt; }
						set { strNMCEFUTNormalmkt = value; }
				}
				public static string NMCEFUTAMOmkt
				{
						get { return strNMCEFUTAMOmkt; }
						set { strNMCEFUTAMOmkt = value; }
				}

				public static string NSELNormalMkt
				{
						get { return strNSELNormalMkt; }
						set { strNSELNormalMkt = value; }
				}
				public static string NSELAMOMkt
				{
						get { return strNSELAMOMkt; }
						set { strNSELAMOMkt = value; }
				}
				/// <summary>
				/// The NSEL auction properties behave like the MCX ones. Each getter returns its
				/// own field only, so a value and its SessionNo can disagree until both have been
				/// assigned.
				/// </summary>
				public static string NSELAUCBI
				{
						get { return strNSELAUCBI; }
						set { strNSELAUCBI = value; }
				}
				public static string NSELAUCBISessionNo
				{
						get { return strNSELAUCBISessionNo; }
						set { strNSELAUCBISessionNo = value; }
				}
				public static string NSELAUCSO
				{
						get { return strNSELAUCSO; }
						set { strNSELAUCSO = value; }
				}
				public static string NSELAUCSOSessionNo
				{
						get { return strNSELAUCSOSessionNo; }
						set { strNSELAUCSOSessionNo = value; }
				}
				public static string NSELAUCTBI
				{
						get { return strNSELAUCTBI; }
						set { strNSELAUCTBI = value; }
				}
				public static string NSELAUCTBISessionNo
				{
						get { return strNSELAUCTBISessionNo; }
						set { strNSELAUCTBISessionNo = value; }
				}
				public static string NSELAUCTSO
				{
						get { return strNSELAUCTSO; }
						set { strNSELAUCTSO = value; }
				}
				public static string NSELAUCTSOSessionNo
				{
						get { return strNSELAUCTSOSessionNo; }
						set { strNSELAUCTSOSessionNo = value; }
				}

				/// <summary>
				/// NSX has no Status property in this class, unlike most groups. Code that expects
				/// a Status for every group finds no member for NSX or MSX.
				/// </summary>
				public static string NSXNormalMkt
				{
						get { return strNSXNormalMkt; }
						set { strNSXNormalMkt = value; }
				}
				public static string NSXAMOMkt
				{
						get { return strNSXAMOMkt; }
						set { strNSXAMOMkt = value; }
				}

				/// <summary>
				/// The BSECDX Normal and AMO values sit apart from BSECDXStatus, which is declared
				/// among the other Status properties. No property here reads another one.
				/// </summary>
				public static string BSECDXNormalMkt
				{
						get { return strBSECDXNormalMkt; }
						set { strBSECDXNormalMkt = value; }
				}

				public static string BSECDXAMOMkt
				{
						get { return strBSECDXAMOMkt; }
						set { strBSECDXAMOMkt = value; }
				}

				public static string DSEEQNormalmkt
				{
						get { return strDSEEQNormalmkt; }
						set { strDSEEQNormalmkt = value; }
				}

				public static string DSEEQAMOmkt
				{
						get { return strDSEEQAMOmkt; }
						set { strDSEEQAMOmkt = value; }
				}

				public static string UCXNormalmkt
				{
						get { return strUCXNormalmkt; }
						set { strUCXNormalmkt = value; }
				}
				public static string UCXAMOmkt
				{
						get { return strUCXAMOmkt; }
						set { strUCXAMOmkt = value; }
				}

				public static string DGCXNormalmkt
				{
						get { return strDGCXNormalmkt; }
						set { strDGCXNormalmkt = value; }
				}
				public static string DGCXAMOmkt
				{
						get { return strDGCXAMOmkt; }
						set { strDGCXAMOmkt = value; }
				}

				public static string BFXNormalmkt
				{
						get { return strBFXNormalmkt; }
						set { strBFXNormalmkt = value; }
				}
				public static string BFXAMOmkt
				{
						get { return strBFXAMOmkt; }
						set { strBFXAMOmkt = value; }
				}

				public static string OFSNormalMkt
				{
						get { return strOFSNormalMkt; }
						set { strOFSNormalMkt = value; }
				}
				public static string OFSAMOMkt
				{
						get { return strOFSAMOMkt; }
						set { strOFSAMOMkt = value; }
				}
				/// <summary>
				/// The Status properties are declared after the market properties, even though
				/// their fields come first. The order has no effect, because each property reads
				/// and writes only its own field.
				/// </summary>
				public static string NSEEQStatus
				{
						get { return strNSEEQStatus; }
						set { strNSEEQStatus = value; }
				}
				public static string DFMEQStatus
				{
						get { return strDFMEQStatus; }
						set { strDFMEQStatus = value; }
				}
				public static string ADXEQStatus
				{
						get { return strADXEQStatus; }
						set { strADXEQStatus = value; }
				}
				public static string NSEFAOStatus
				{
						get { return strNSEFAOStatus; }
						set { strNSEFAOStatus = value; }
				}
				public static string BSEEQStatus
				{
						get { return strBSEEQStatus; }
						set { strBSEEQStatus = value; }
				}
				public static string BSEFAOStatus
				{
						get { return strBSEFAOStatus; }
						set { strBSEFAOStatus = value; }
				}
				public static string MCXStatus
				{
						get { return strMCXStatus; }
						set { strMCXStatus = value; }
				}
				public static string NCDEXStatus
				{
						get { return strNCDEXStatus; }
						set { strNCDEXStatus = value; }
				}
				public static string MCXSXCurrStatus
				{
						get { return strMCXSXCurrStatus; }
						set { strMCXSXCurrStatus = value; }
				}
				public static string MCXSXEQStatus
				{
						get { return strMCXSXEQStatus; }
						set { strMCXSXEQStatus = value; }
				}
				public static string MCXSXFAOStatus
				{
						get { return strMCXSXFAOStatus; }
						set { strMCXSXFAOStatus = value; }
				}
				public static string NMCEStatus
				{
						get { return strNMCEStatus; }
						set { strNMCEStatus = value; }
				}
				public static string NSELStatus
				{
						get { return strNSELStatus; }
						set { strNSELStatus = value; }
				}
				/// <summary>
				/// NSECDSStatus has no Normal or AMO counterpart in this class, so the status is
				/// the only value kept for that segment.
				/// </summary>
				public static string NSECDSStatus
				{
						get { return strNSECDSStatus; }
						set { strNSECDSStatus = value; }
				}
				public static string BSECDXStatus
				{
						get { return strBSECDXStatus; }
						set { strBSECDXStatus = value; }
				}

				public static string DSEEQStatus
				{
						get { return strDSEEQStatus; }
						set { strDSEEQStatus = value; }
				}
				public static string UCXStatus
				{
						get { return strUCXStatus; }
						set { strUCXStatus = value; }
				}
				public static string DGCXStatus
				{
						get { return strDGCXStatus; }
						set { strDGCXStatus = value; }
				}
				public static string BFXStatus
				{
						get { return strBFXStatus; }
						set { strBFXStatus = value; }
				}
				/// <summary>
				/// OFSStatus is separate from OFSNormalMkt and OFSAMOMkt. Clearing one does not
				/// clear the others.
				/// </summary>
				public static string OFSStatus
				{
						get { return strOFSStatus; }
						set { strOFSStatus = value; }
				}

				/// <summary>
				/// The GBOT properties follow the same get-and-set pattern. An empty string means
				/// nothing has been assigned yet or a caller set it empty.
				/// </summary>
				public static string GBOTNormalMkt
				{
						get { return strGBOTNormalMkt; }
						set { strGBOTNormalMkt = value; }
				}
				public static string GBOTAMOMkt
				{
						get { return strGBOTAMOMkt; }
						set { strGBOTAMOMkt = value; }
				}
				/// <summary>
				/// GBOTStatus returns whatever was last assigned, null included, because its setter
				/// stores any value without a check.
				/// </summary>
				public static string GBOTStatus
				{
						get { return strGBOTStatus; }
						set { strGBOTStatus = value; }
				}
		}
}
