// Stand-in for the trading service (TradingWCF) behind the client endpoint, which is outside and
// can't be had here: a plain HTTP listener on the endpoint's address that answers the scrip master
// download, LoadScrips("template id|segment"), with the lines of "<folder>/<segment>-Segment.txt"
// joined by '#' (status false when the segment has no file). Other operations get HTTP 404, so
// their callers take their error paths.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace IxtaVel.StandIn
{
    public class TradingServiceStandIn
    {
        private readonly TcpListener objListener;
        private readonly string strScripFolder;

        public TradingServiceStandIn(Uri uriEndpoint, string strScripFolder)
        {
            objListener = new TcpListener(IPAddress.Parse(uriEndpoint.Host), uriEndpoint.Port);
            this.strScripFolder = strScripFolder;
        }

        public void Start()
        {
            objListener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient objClient = objListener.AcceptTcpClient();
                        ThreadPool.QueueUserWorkItem(_ => Answer(objClient));
                    }
                }
                catch (SocketException)
                {
                    // the listener was stopped
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            objListener.Stop();
        }

        private void Answer(TcpClient objClient)
        {
            using (objClient)
            using (NetworkStream objStream = objClient.GetStream())
            {
                string strHeaders = ReadHeaders(objStream);
                string strLength = HeaderValue(strHeaders, "Content-Length");
                if (HeaderValue(strHeaders, "Expect") == "100-continue")
                    Write(objStream, "HTTP/1.1 100 Continue\r\n\r\n");
                byte[] baBody = new byte[strLength == null ? 0 : int.Parse(strLength)];
                for (int iRead = 0, n; iRead < baBody.Length && (n = objStream.Read(baBody, iRead, baBody.Length - iRead)) > 0; iRead += n) { }

                string strAction = (HeaderValue(strHeaders, "SOAPAction") ?? string.Empty).Trim('"');
                if (!strAction.EndsWith("/LoadScrips"))
                {
                    Write(objStream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    return;
                }
                XElement objRequest = XDocument.Parse(Encoding.UTF8.GetString(baBody)).Descendants().First(x => x.Name.LocalName == "strRequest");
                string strFile = Path.Combine(strScripFolder, objRequest.Value.Split('|').Last() + "-Segment.txt");
                bool bFound = File.Exists(strFile);
                string strRows = bFound ? string.Join("#", File.ReadAllLines(strFile).Where(x => x.Length > 0)) : string.Empty;
                string strReply = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><LoadScripsResponse xmlns=\"http://tempuri.org/\">"
                    + "<LoadScripsResult xmlns:a=\"http://schemas.datacontract.org/2004/07/\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">"
                    + "<a:ResponseStatus>" + (bFound ? "true" : "false") + "</a:ResponseStatus><a:ResponseString>" + SecurityElement.Escape(strRows) + "</a:ResponseString>"
                    + "</LoadScripsResult></LoadScripsResponse></s:Body></s:Envelope>";
                byte[] baReply = Encoding.UTF8.GetBytes(strReply);
                Write(objStream, "HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + baReply.Length + "\r\nConnection: close\r\n\r\n");
                objStream.Write(baReply, 0, baReply.Length);
            }
        }

        private static string ReadHeaders(Stream objStream)
        {
            StringBuilder sbHeaders = new StringBuilder();
            int b;
            while (!sbHeaders.ToString().EndsWith("\r\n\r\n") && (b = objStream.ReadByte()) >= 0)
                sbHeaders.Append((char)b);
            return sbHeaders.ToString();
        }

        private static string HeaderValue(string strHeaders, string strName)
        {
            string strLine = strHeaders.Split(new[] { "\r\n" }, StringSplitOptions.None)
                .FirstOrDefault(x => x.StartsWith(strName + ":", StringComparison.OrdinalIgnoreCase));
            return strLine == null ? null : strLine.Substring(strName.Length + 1).Trim();
        }

        private static void Write(Stream objStream, string strText)
        {
            byte[] baText = Encoding.ASCII.GetBytes(strText);
            objStream.Write(baText, 0, baText.Length);
        }
    }
}
