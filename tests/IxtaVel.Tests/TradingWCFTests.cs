/*
 * Checks the generated TradingWCF client against a one-shot HTTP server on loopback. A background
 * thread answers the first request with a hand-written SOAP 1.1 envelope whose result is a
 * WebGenericResponse written by DataContractSerializer. Meanwhile the test calls the async
 * operation and waits on its completed event. It then compares the SOAPAction header and body the
 * thread captured, and the result the client read back, with the expected values.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using Xunit;

namespace IxtaVel.Tests
{
    public class TradingWCFTests
    {
        /// <summary>
        /// Binds port 0 so the OS picks a free port, then releases it so HttpListener can take that
        /// number.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Builds one table "0" with two string columns and a single row "0"; tables, rows and
        /// columns are all keyed by string.
        /// </summary>
        private static SLDataSet OneRowDataSet()
        {
            var table = new SLDataTable();
            table.Columns["nToken"] = new SLDataColumn { ColumnName = "nToken", FullTypeName = "System.String" };
            table.Columns["pDPR"] = new SLDataColumn { ColumnName = "pDPR", FullTypeName = "System.String" };
            var row = new SLDataRow();
            row["nToken"] = "500325";
            row["pDPR"] = "2100.00-2500.00";
            table.Rows["0"] = row;
            var dataSet = new SLDataSet();
            dataSet.Tables["0"] = table;
            return dataSet;
        }

        // The client, bound to a plain HTTP listener, sends GetDPRLifeTimeHighLow as SOAP 1.1 with the
        // contract's action and parameter, and the reply is read into a WebGenericResponse with its data set.
        [Fact]
        public void GetDPRLifeTimeHighLowSendsTheRequestAndReadsTheReply()
        {
            int port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/TradingWCF/");
            listener.Start();
            string soapAction = null, requestBody = null;
            var server = new Thread(() =>
            {
                // GetContext blocks until the client's request arrives; only that one request is
                // served.
                HttpListenerContext context = listener.GetContext();
                soapAction = context.Request.Headers["SOAPAction"];
                using (var reader = new StreamReader(context.Request.InputStream))
                    requestBody = reader.ReadToEnd();

                var reply = new WebGenericResponse { ResponseStatus = true, ResponseString = "OK", ResponseSLDataSet = OneRowDataSet() };
                var body = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    writer.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                    writer.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                    // The result is wrapped in a GetDPRLifeTimeHighLowResponse element in the
                    // tempuri namespace, with the serializer's root named
                    // GetDPRLifeTimeHighLowResult, the shape the client reads for this operation.
                    writer.WriteStartElement("GetDPRLifeTimeHighLowResponse", "http://tempuri.org/");
                    new DataContractSerializer(typeof(WebGenericResponse), "GetDPRLifeTimeHighLowResult", "http://tempuri.org/").WriteObject(writer, reply);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            });
            // Marked background so that a thread still waiting in GetContext does not keep the
            // test process alive.
            server.IsBackground = true;
            server.Start();

            try
            {
                var client = new TradingWCFClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:" + port + "/TradingWCF/"));
                GetDPRLifeTimeHighLowCompletedEventArgs completed = null;
                var done = new ManualResetEvent(false);
                // The handler runs on a completion thread; the event lets the test wait for it and
                // then read its arguments.
                client.GetDPRLifeTimeHighLowCompleted += (sender, e) => { completed = e; done.Set(); };
                client.GetDPRLifeTimeHighLowAsync("1|500325");

                // The wait is bounded at 30 seconds, so a missing reply fails the assert instead
                // of hanging the test.
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)), "no reply");
                Assert.Null(completed.Error);
                // The action arrives quoted in the header, as SOAP 1.1 over HTTP sends it.
                Assert.Equal("\"http://tempuri.org/TradingAPI/GetDPRLifeTimeHighLow\"", soapAction);
                Assert.Contains("<strRequest>1|500325</strRequest>", requestBody);

                WebGenericResponse result = completed.Result;
                Assert.True(result.ResponseStatus);
                Assert.Equal("OK", result.ResponseString);
                Assert.Equal("2100.00-2500.00", result.ResponseSLDataSet.Tables["0"].Rows["0"]["pDPR"]);
            }
            finally
            {
                // Closing the listener frees the port.
                listener.Close();
            }
        }
    }
}
