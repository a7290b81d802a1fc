/*
 * Builds pipe-delimited "field=value" request strings for login, market watch, index and best-five
 * queries, and forms a login acknowledgement from the current user's details. Each request method
 * first gets a header from CreateRequestMessageHeader and then appends the user's OC token, the
 * scrip fields and the template id. CalculateMessageLength finishes the string, and the method
 * logs it to a named log before returning it. ProcessLogonResponse builds no request; it fills an
 * OnlineResponse from values already held on User.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxtaVel.Common;
using System.Text;
using C1.Silverlight.DataGrid;
using IxtaVel.UI;

namespace IxtaVel.Trading
{
    public class WCFParser : OCParser
    {
        #region Private Variables

        char[] chrFieldDelimiter = "|".ToCharArray();
        char[] chrNameValueDelimiter = "=".ToCharArray();
        /// <summary>
        /// Put into field 65 of a code 250 header, then swapped for the real message length by
        /// CalculateMessageLength.
        /// </summary>
        string strMaskMsgLength = "#PACKET_LENGTH#";
        #endregion

        public WCFParser()
        {

        }

        protected override StringBuilder CreateRequestMessageHeader(string strMessageCode)
        {
            StringBuilder sbRequest = new StringBuilder();
            
            // Only code 250 gets the full header: a fixed field 63, the code, the length
            // placeholder and the local time as HH:mm:ss. Every other code gets just field 64.
            if (strMessageCode == "250")
            {
                sbRequest.Append("63=FT3.0|");
                sbRequest.Append("64=" + strMessageCode + "|");
                sbRequest.Append("65=" + strMaskMsgLength + "|");
                sbRequest.Append("66=" + DateTime.Now.ToString("HH:mm:ss") + "|");
            }
            else
                sbRequest.Append("64=" + strMessageCode + "|");

            return sbRequest;
        }

        protected override string CalculateMessageLength(StringBuilder sbRequest)
        {
            // Matches only the code 250 header, the one holding the placeholder, because field 63
            // comes before "64=250|" there. Any other message comes back unchanged.
            if (sbRequest.ToString().Contains("|64=250|"))
            {
                int intMsgLength = sbRequest.Length;
                // Removes the placeholder's 15 characters and adds back the digit count of the
                // current length. For a 120-character message that is 120 + (3 - 15) = 108, so
                // "108" replaces the placeholder.
                string strMsgLength = Convert.ToString(intMsgLength + (intMsgLength.ToString().Length - strMaskMsgLength.Length));

                return sbRequest.Replace(strMaskMsgLength, strMsgLength).ToString();
            }
            return sbRequest.ToString();
        }

        #region FrameRequests

        public override String CreateLoginRequest()
        {
            StringBuilder sbRequest = new StringBuilder();

            // The login request is the code 255 header alone, with no token or body fields.
            sbRequest.Append(CreateRequestMessageHeader("255"));
            string strRequest = CalculateMessageLength(sbRequest);
            LogManager.WriteLog(strRequest, strFileName: "Login");
            return strRequest;
        }

        public override string CreateTouchLineRequest(int intOperationType, List<ScripKey> lstTLRequest)
        {
            StringBuilder sbRequest = new StringBuilder();

            // Header
            sbRequest.Append(CreateRequestMessageHeader("206"));

            // Body
            sbRequest.Append("4=" + User.OCToken + "|");

            // Each scrip adds "1=segment$7=token|", so segment and token share one pipe-delimited
            // item. An empty list adds no items, and operation type 230 still follows.
            foreach (ScripKey sk in lstTLRequest)
            {
                sbRequest.Append("1=" + sk.MktSegId);
                sbRequest.Append("$");
                sbRequest.Append("7=" + sk.Token);
                sbRequest.Append("|");
            }

            sbRequest.Append("230=" + intOperationType + "|");

            // The template id closes the message with no trailing pipe.
            sbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            // String message
            string strRequest = CalculateMessageLength(sbRequest);
            LogManager.WriteLog(strRequest, strFileName: "MarketWatch");
            return strRequest;
        }

        public override string CreateMoreIndicesInfoRequest(int OperationType, List<ScripKey> lstScripList)
        {
            StringBuilder sbRequest = new StringBuilder();

            // Header
            sbRequest.Append(CreateRequestMessageHeader("262"));

            // Body
            sbRequest.Append("4=" + User.OCToken + "|");

            // Same layout as the touchline request, but with message code 262 and a separate log
            // name.
            foreach (ScripKey sk in lstScripList)
            {
                sbRequest.Append("1=" + sk.MktSegId);
                sbRequest.Append("$");
                sbRequest.Append("7=" + sk.Token);
                sbRequest.Append("|");
            }

            sbRequest.Append("230=" + OperationType + "|");

            sbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            string strRequest = CalculateMessageLength(sbRequest);
            LogManager.WriteLog(strRequest, strFileName: "IndexInfo");
            return strRequest;
        }



        public override string CreateIndexInfoRequest(IndexInfoRequest objIndexInfoRequest)
        {
            StringBuilder sbRequest = new StringBuilder();

            // Header
            sbRequest.Append(CreateRequestMessageHeader("1002"));

            // Body
            sbRequest.Append("4=" + User.OCToken + "|");
            // Field 85 is always sent as 1; no value from objIndexInfoRequest is read.
            sbRequest.Append("85=" + "1" + "|");
            sbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);

            // String message
            string strRequest = CalculateMessageLength(sbRequest);
            LogManager.WriteLog(strRequest, strFileName: "IndexInfo");
            return strRequest;
        }

        public override string CreateBestFiveRequest(BestFiveRequest objBestFiveRequest)
        {
            StringBuilder sbRequest = new StringBuilder();

            // Header
            sbRequest.Append(CreateRequestMessageHeader("127"));

            // Body
            sbRequest.Append("4=" + User.OCToken + "|");
            // Unlike the list requests, the token comes before the segment here, and each field
            // ends with a pipe. The segment comes from MapMktSegId rather than MktSegId.
            sbRequest.Append("7=" + objBestFiveRequest.Scrip.ScripDet.Token);
            sbRequest.Append("|");
            sbRequest.Append("1=" + objBestFiveRequest.Scrip.ScripDet.MapMktSegId);
            sbRequest.Append("|");

            sbRequest.Append("230=" + objBestFiveRequest.OperationType);
            sbRequest.Append("|");

            sbRequest.Append(MessageFlags.SITemplateId + "=" + User.SITemplateId);
            // String message
            string strRequest = CalculateMessageLength(sbRequest);
            LogManager.WriteLog(strRequest, strFileName: "BestFive");
            return strRequest;
        }

        #endregion

        #region ProcessResponse

        public virtual OnlineResponse ProcessLogonResponse()
        {
            OnlineResponse onlineResponse = null;

            // Any exception is discarded. The caller then gets whatever was filled so far, or null
            // if the response object itself was not created.
            try
            {
                onlineResponse = new OnlineResponse();
                string loginSuccessMsg = TradingMethods.FormLoginMessage(User.LastLoginTime, User.LastLoginIP, User.LastLoginMAC, 
                    User.PwdExpiryDays.ToString());
                // The code, category and side are fixed values that mark this as a login
                // acknowledgement; the message time is left empty.
                onlineResponse.MsgCode = "64";
                onlineResponse.MsgData = loginSuccessMsg;
                onlineResponse.MsgTime = string.Empty;
                onlineResponse.MsgCategory = "ACK";
                onlineResponse.OrderSide = "LOGIN";
            }
            catch(Exception)
            {

            }
          
            return onlineResponse;
        }

        #endregion
    }
}
