/*
 * Holds the module's settings and message texts in static members shared across the app domain.
 * The start sets the properties and calls LoadMessages, and the screens then read them. Nothing
 * here reads the settings from a source, so each keeps whatever was last assigned to it.
 */
using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// The settings and the message list that the start loads for the module.
    /// </summary>
    public static class ConfigManager
    {
        /// <summary>Message id (NNSL…) to message text.</summary>
        public static Dictionary<string, string> dMsgMaster = new Dictionary<string, string>();

        /// <summary>
        /// Until the start assigns them, string settings are null and int settings are 0.
        /// </summary>
        public static string ISOLATEDSTORAGEFLAG { get; set; }
        public static string CONST_SECONDLEVEL_AUTH_STATUS { get; set; }
        public static string DEFAULT_TOGGLE_FILTER { get; set; }
        public static string SPARKLINE_VALUE { get; set; }
        public static string CONST_ALERT_ALLOWED { get; set; }
        public static string CONST_EVENT_SCANNER_ALLOWED { get; set; }
        public static string DYNAMIC_XAP_NAME { get; set; }
        public static string INTEGRATED_MANAGER_B2 { get; set; }
        public static string MCXSX_OPTCUR_ACTIVE { get; set; }
        public static string MCXSX_FUTINT_ACTIVE { get; set; }
        public static string PREDEFINED_SCREEN_TITLE { get; set; }
        public static string COMBINEDDEPTH_STATUS { get; set; }
        public static string DGCX_CINNOBAR { get; set; }
        public static string EXTERNAL_INDICES { get; set; }
        public static string MANAGECOLLATERAL_ALLOWED { get; set; }
        public static string Position_Conversion_Note { get; set; }
        public static string RECO_PRICE_POPULATION_ALLOWED { get; set; }
        public static string SLPORTFOLIO_BUY_SELL { get; set; }
        public static string STOPLOSS_ENHANCEMENT_FLAG { get; set; }
        public static string SYMBOLLOOKUP_STATUS { get; set; }
        public static int CONST_MAX_BULKORDERALLWOEDINGRID { get; set; }
        public static int ALERT_ENGINE { get; set; }
        public static int CONST_BSECDSDQ_ALLOWED { get; set; }
        public static int CONST_BSEDQ_ALLOWED { get; set; }
        public static int CONST_ADXQTY_FORDQ { get; set; }
        public static int CONST_ADX_MAXDQ { get; set; }
        public static int CONST_ADX_MINDQ { get; set; }
        public static int POPUP_ALERT_TIMER { get; set; }
        public static int PREDEFINED_SCRIPS_PAGESIZE { get; set; }
        public static int SCRIPS_PERPROFILE_COUNT { get; set; }
        public static int SCRIPS_BATCH_COUNT { get; set; }

        /// <summary>
        /// Reads the message list, one "id|text" a line; blank lines and lines starting with # are skipped.
        /// </summary>
        public static void LoadMessages(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                // White-space-only lines are skipped. The # test is made on the untrimmed line, so
                // a line that starts with a space and then # is still parsed.
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                // A line with no '|' gives -1 here, and Substring(0, -1) then throws
                // ArgumentOutOfRangeException. That stops the load, and the messages read so far
                // stay in dMsgMaster.
                int iSep = line.IndexOf('|');
                // The id is trimmed, but the text keeps everything after the first '|'. For
                // example, "id1 | Saved|ok" stores key "id1" with text " Saved|ok". An id that
                // appears again overwrites its earlier text.
                dMsgMaster[line.Substring(0, iSep).Trim()] = line.Substring(iSep + 1);
            }
        }
    }
}
