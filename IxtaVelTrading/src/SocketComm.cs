using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The socket under a Comm: connects to the streaming host, sends the requests the parser
    /// builds and hands every received buffer to HandleCompressedData. On its own it is the text
    /// channel (WCFParser messages sent as they are, no compression); SBSBinaryComm overrides
    /// Initilize, SendMessage(byte[]) and HandleCompressedData for the compressed binary channel.
    /// </summary>
    public class SocketComm : Comm
    {
        protected string strSocketHostAddress = string.Empty;
        protected int intSocketPort;
        protected EndPoint objEndPoint;
        protected Socket objSocketConnect;
        protected SocketAsyncEventArgs objSendEventArgs;
        protected List<ArraySegment<byte>> lstSocketData = new List<ArraySegment<byte>>();
        protected byte[] baDataToSend;
        /// <summary>
        /// The part of a frame cut off at the end of one receive, joined to the front of the next.
        /// </summary>
        protected byte[] baOldData;
        /// <summary>
        /// Taken around HandleCompressedData, so two receives never work on baOldData at once.
        /// </summary>
        protected object objLockSocketData = new object();

        private readonly object objSendLock = new object();
        private const int intReceiveBufferSize = 8192;

        /// <summary>
        /// Requests that a channel's own parser doesn't build (orders, tickers, statistics) go out
        /// as the text parser builds them.
        /// </summary>
        protected SocketComm()
        {
            objOCParser = new WCFParser();
        }

        public virtual void Initilize(string strHostName, int intPort, string strChannelId)
        {
            strSocketHostAddress = strHostName;
            intSocketPort = intPort;
            ChannelId = strChannelId;
            objLockSocketData = new object();
            objOCParser = new WCFParser();
            SocketConnect();
        }

        /// <summary>
        /// Opens the connection without blocking. Once it is made, IsConnected is set, the login
        /// request goes out (a failed send is logged) and the receive loop starts; a failed attempt
        /// raises evtChannelConnectionFailed.
        /// </summary>
        protected void SocketConnect()
        {
            objEndPoint = new DnsEndPoint(strSocketHostAddress, intSocketPort);
            objSocketConnect = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            SocketAsyncEventArgs objConnectEventArgs = new SocketAsyncEventArgs();
            objConnectEventArgs.RemoteEndPoint = objEndPoint;
            objConnectEventArgs.Completed += SocketConnectCompleted;
            PublishSocketStatus("Connecting");
            if (!objSocketConnect.ConnectAsync(objConnectEventArgs))
                SocketConnectCompleted(objSocketConnect, objConnectEventArgs);
        }

        private void SocketConnectCompleted(object sender, SocketAsyncEventArgs e)
        {
            if (e.SocketError != SocketError.Success)
            {
                IsConnected = false;
                PublishSocketStatus("ConnectionFailed");
                OnChannelConnectionFailed(ChannelId);
                return;
            }

            IsConnected = true;
            PublishSocketStatus("Connected");

            SocketAsyncEventArgs objReceiveEventArgs = new SocketAsyncEventArgs();
            objReceiveEventArgs.SetBuffer(new byte[intReceiveBufferSize], 0, intReceiveBufferSize);
            objReceiveEventArgs.Completed += SocketReceiveCompleted;

            try
            {
                HandleLoginRequest();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("SocketComm.cs", "SocketConnectCompleted", ex);
            }

            if (!objSocketConnect.ReceiveAsync(objReceiveEventArgs))
                SocketReceiveCompleted(objSocketConnect, objReceiveEventArgs);
        }

        /// <summary>
        /// Hands each received buffer on and asks for the next; a closed or failed socket ends the
        /// loop and raises evtChannelDisconnected.
        /// </summary>
        private void SocketReceiveCompleted(object sender, SocketAsyncEventArgs e)
        {
            do
            {
                if (e.SocketError != SocketError.Success || e.BytesTransferred == 0)
                {
                    IsConnected = false;
                    objSocketConnect.Close();
                    PublishSocketStatus("Disconnected");
                    OnChannelDisconnected(ChannelId);
                    return;
                }

                byte[] baReceived = new byte[e.BytesTransferred];
                Buffer.BlockCopy(e.Buffer, e.Offset, baReceived, 0, e.BytesTransferred);
                try
                {
                    lock (objLockSocketData)
                    {
                        HandleCompressedData(baReceived);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("SocketComm.cs", "SocketReceiveCompleted", ex);
                }
            }
            while (!objSocketConnect.ReceiveAsync(e));
        }

        /// <summary>
        /// The text channel hands what arrives to ProcessPacketString as text.
        /// </summary>
        protected virtual void HandleCompressedData(byte[] baRawData)
        {
            ProcessPacketString(Encoding.UTF8.GetString(baRawData, 0, baRawData.Length));
        }

        /// <summary>
        /// Sends the bytes as they are. Nothing is sent while disconnected. Each send gets its own
        /// buffer list, as sends queued on the thread pool may overlap.
        /// </summary>
        protected override void SendMessage(byte[] byteData)
        {
            lock (objSendLock)
            {
                lstSocketData = new List<ArraySegment<byte>>();
                baDataToSend = null;
                if (IsConnected)
                {
                    objSendEventArgs = new SocketAsyncEventArgs();
                    objSendEventArgs.RemoteEndPoint = objEndPoint;
                    baDataToSend = byteData;
                    lstSocketData.Add(new ArraySegment<byte>(baDataToSend));
                    objSendEventArgs.BufferList = lstSocketData;
                    objSocketConnect.SendAsync(objSendEventArgs);
                }
            }
        }

        protected override void SendMessage(string strPacketMessage)
        {
            SendMessage(Encoding.UTF8.GetBytes(strPacketMessage));
        }

        /// <summary>
        /// With bSendOnThread the send is queued on the thread pool, so the caller does not wait
        /// for it; a failure there is logged.
        /// </summary>
        protected override void SendMessage(string strPacketMessage, bool bSendOnThread)
        {
            if (bSendOnThread)
                ThreadPool.QueueUserWorkItem(delegate(object objState)
                {
                    try
                    {
                        SendMessage(strPacketMessage);
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog("SocketComm.cs", "SendMessage", ex);
                    }
                });
            else
                SendMessage(strPacketMessage);
        }
    }
}
