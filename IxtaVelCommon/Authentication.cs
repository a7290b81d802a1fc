using System;
using System.Text;

namespace IxtaVel.Common
{
    /// <summary>
    /// Second-level authentication of an order: the one-time token (or a newly generated
    /// cipher) is checked by the trading service's ValidateUser. evtAuthenticationCompleteEvent
    /// gives the failure text (empty on success); evtSetAuthentication tells whether the user
    /// must still type a token.
    /// </summary>
    public class Authentication
    {
        public delegate void AuthenticationCompleteEvent(string strAuthMsg, bool bHideRegenerate);
        public delegate void SetAuthenticationEvent(bool bAuthStatus);

        public event AuthenticationCompleteEvent evtAuthenticationCompleteEvent;
        public event SetAuthenticationEvent evtSetAuthentication;

        /// <summary>
        /// Checks the token. bGenerateCipher asks for a new cipher instead; bHideRegenerate is
        /// handed back with the result so the prompt can hide its regenerate option.
        /// </summary>
        public void AuthenticateUser(string strOTPToken, bool bGenerateCipher, string strCipher, string strChallenge, bool bHideRegenerate)
        {
            string strRequest = CreateRequest(strOTPToken, bGenerateCipher, strCipher, strChallenge);
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginValidateUser(strRequest, cb, null),
                (svc, ar) => svc.EndValidateUser(ar),
                response =>
                {
                    string strMsg;
                    if (response == null)
                        strMsg = "Authentication failed";
                    else if (response.ResponseStatus)
                    {
                        strMsg = string.Empty;
                        User.CipherValidity = 1;
                    }
                    else
                        strMsg = string.IsNullOrEmpty(response.ResponseString) ? "Authentication failed" : response.ResponseString;
                    if (evtAuthenticationCompleteEvent != null)
                        evtAuthenticationCompleteEvent(strMsg, bHideRegenerate);
                });
        }

        /// <summary>
        /// Asks for a new cipher; a valid one means no token is needed (false), otherwise the
        /// user is prompted (true).
        /// </summary>
        public void GenerateValidCipher()
        {
            string strRequest = CreateRequest(string.Empty, true, string.Empty, string.Empty);
            CommonTradingService.Invoke(
                (svc, cb) => svc.BeginValidateUser(strRequest, cb, null),
                (svc, ar) => svc.EndValidateUser(ar),
                response =>
                {
                    bool bValid = response != null && response.ResponseStatus;
                    User.CipherValidity = bValid ? 1 : 0;
                    if (evtSetAuthentication != null)
                        evtSetAuthentication(!bValid);
                });
        }

        private static string CreateRequest(string strOTPToken, bool bGenerateCipher, string strCipher, string strChallenge)
        {
            StringBuilder sbRequest = new StringBuilder();
            sbRequest.Append("397=" + User.UserCode);
            sbRequest.Append("|5015=" + User.SITemplateId);
            sbRequest.Append("|OTP=" + strOTPToken);
            sbRequest.Append("|GENCIPHER=" + (bGenerateCipher ? "1" : "0"));
            sbRequest.Append("|CIPHER=" + strCipher);
            sbRequest.Append("|CHALLENGE=" + strChallenge);
            return sbRequest.ToString();
        }
    }
}
