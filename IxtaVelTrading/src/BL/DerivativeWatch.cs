using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading.BL
{
    /// <summary>
    /// The derivative watch view model: the futures and options of one symbol (GetDerivativeChain),
    /// whose reply is laid out as a market watch profile reply; the rows carry DervWatchData and
    /// the underlying (the first contract's asset token, on the reply's underlying segment) is
    /// subscribed with them.
    /// </summary>
    public class DerivativeWatch : MarketWatch
    {
        public DerivativeWatch()
        {
            UnderlyingScripKey = new List<ScripKey>();
        }

        public List<ScripKey> UnderlyingScripKey { get; set; }

        /// <summary>The scrip whose chain is shown.</summary>
        public Scrip SelectedScrip { get; set; }

        /// <summary>The symbol must be given and be made of letters, digits, '-', '&amp;' or '*'.</summary>
        public bool Validate()
        {
            RemoveAllErrors();
            if (Symbol.Trim().Length == 0)
                AddError("Symbol", ConfigManager.dMsgMaster["NNSL26"]);
            else if (!Regex.IsMatch(Symbol.Trim(), @"^[A-Za-z0-9\-&*]+$"))
                AddError("Symbol", ConfigManager.dMsgMaster["NNSL39"]);
            return !HasErrors;
        }

        /// <summary>Loads the chain of a scrip's symbol, or, without one, of the symbol chosen.</summary>
        public void LoadDerivativeChainData(Scrip scripDetails = null)
        {
            try
            {
                string strSymbol = Symbol.Trim();
                string strInstrument = Instrument;
                int iMktSegId = TradingMethods.GetMappedMarketSegmentId(MarketSegID);
                if (scripDetails != null)
                {
                    SelectedScrip = scripDetails;
                    strSymbol = scripDetails.Symbol;
                    strInstrument = scripDetails.InstrumentName;
                    iMktSegId = scripDetails.ScripDet.MapMktSegId;
                }
                else
                    SelectedScrip = new Scrip { ScripDet = new ScripKey { MktSegId = MarketSegID }, Symbol = strSymbol, InstrumentName = strInstrument };
                StringBuilder sb = UserRequest();
                sb.Append((int)CommonConstants.QTInputs.Symbol + "=" + strSymbol + "|");
                sb.Append((int)CommonConstants.QTInputs.Instrument + "=" + strInstrument + "|");
                sb.Append((int)CommonConstants.QTInputs.MarketSegmentId + "=" + iMktSegId);
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetDerivativeChainCompleted += new EventHandler<GetDerivativeChainCompletedEventArgs>(objClient_GetDerivativeChainCompleted);
                objClient.GetDerivativeChainAsync(sb.ToString(), User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/DerivativeWatch.cs", "LoadDerivativeChainData", ex);
            }
        }

        private void objClient_GetDerivativeChainCompleted(object sender, GetDerivativeChainCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                    LoadChainResponse(e.Result.ResponseString);
                else
                {
                    LogManager.WriteErrorLog("BL/DerivativeWatch.cs", "objClient_GetDerivativeChainCompleted", e.Result.ResponseString);
                    LoadChainResponse(string.Empty);
                }
                OnMWScripsLoaded();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("BL/DerivativeWatch.cs", "objClient_GetDerivativeChainCompleted", ex);
            }
        }

        /// <summary>Takes a chain reply: the rows, each with its derivative figures, and the underlying key.</summary>
        public void LoadChainResponse(string strResponse)
        {
            LoadProfileResponse(strResponse);
            UnderlyingScripKey = new List<ScripKey>();
            string[] arr = (strResponse ?? string.Empty).Split('|');
            int iUnderlyingSegId;
            MWData objFirst = MWScripList.FirstOrDefault();
            if (objFirst != null && (int)CommonConstants.ProfileResponse.UnderLyingMarketSegID < arr.Length
                && int.TryParse(FindValue(arr[(int)CommonConstants.ProfileResponse.UnderLyingMarketSegID]), out iUnderlyingSegId))
            {
                UnderlyingScripKey.Add(new ScripKey { Token = objFirst.ScripDetail.AssetToken, MktSegId = iUnderlyingSegId });
                foreach (MWData row in MWScripList)
                    row.ScripDetail.UnderlyingMktSegId = iUnderlyingSegId;
            }
            foreach (MWData row in MWScripList)
                row.DervWatchData = new DervWatchData();
        }
    }
}
