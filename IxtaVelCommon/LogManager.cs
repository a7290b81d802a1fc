using System;
using System.Diagnostics;

namespace IxtaVel.Common
{
    /// <summary>
    /// Writes the module's error and trace lines to the trace listeners that the start configures.
    /// </summary>
    public static class LogManager
    {
        public static void WriteErrorLog(string strFileName, string strMethodName, Exception ex)
        {
            Trace.TraceError("{0} {1} :: {2} :: {3}", DateTime.Now, strFileName, strMethodName, ex);
        }

        public static void WriteErrorLog(string strFileName, string strMethodName, string strError)
        {
            Trace.TraceError("{0} {1} :: {2} :: {3}", DateTime.Now, strFileName, strMethodName, strError);
        }

        public static void WriteLog(string strMessage, string strFileName)
        {
            Trace.WriteLine(DateTime.Now + " " + strMessage, strFileName);
        }
    }
}
