/*
 * Declares public completion events on the WCF client proxy, each typed with its own
 * event-argument class so that a subscriber receives the result shape of that one operation. All
 * of them are field-like events, so each keeps a multicast delegate that stays null until a
 * handler is attached with +=.
 */
namespace IxtaVel.Trading.TradingWCF {
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        /// <summary>
        /// A handler attached after a completion has been raised does not see that completion, only
        /// later ones, so subscribe before starting the matching call.
        /// </summary>
        public event System.EventHandler<GetIndexTickInforForSLCompletedEventArgs> GetIndexTickInforForSLCompleted;
        
        public event System.EventHandler<GetPredefinedIndexProfilesCompletedEventArgs> GetPredefinedIndexProfilesCompleted;
        
        public event System.EventHandler<GetPredefinedIndexProfileDetailsCompletedEventArgs> GetPredefinedIndexProfileDetailsCompleted;
        
        public event System.EventHandler<GetRecommendationsCompletedEventArgs> GetRecommendationsCompleted;
        
        public event System.EventHandler<GetScripDetailsCompletedEventArgs> GetScripDetailsCompleted;
        
        public event System.EventHandler<LoadOTSCutOffParamsCompletedEventArgs> LoadOTSCutOffParamsCompleted;
        
        public event System.EventHandler<ProcessOESymbolLookUpReqCompletedEventArgs> ProcessOESymbolLookUpReqCompleted;
        
        public event System.EventHandler<LoadScripsCompletedEventArgs> LoadScripsCompleted;
        
        public event System.EventHandler<LoadScripSymbolsCompletedEventArgs> LoadScripSymbolsCompleted;
        
        public event System.EventHandler<LoadScripFromSpreadSymbolCompletedEventArgs> LoadScripFromSpreadSymbolCompleted;
        
        public event System.EventHandler<LoadSpreadSymbolsCompletedEventArgs> LoadSpreadSymbolsCompleted;
        
        public event System.EventHandler<GetScripContractCodeCompletedEventArgs> GetScripContractCodeCompleted;
        
        public event System.EventHandler<LoadScripSeriesCompletedEventArgs> LoadScripSeriesCompleted;
        
        public event System.EventHandler<LoadScripDetailsForEQCompletedEventArgs> LoadScripDetailsForEQCompleted;
        
        public event System.EventHandler<LoadScripExpDateNOptionTypeCompletedEventArgs> LoadScripExpDateNOptionTypeCompleted;
        
        public event System.EventHandler<LoadScripStrikePriceCompletedEventArgs> LoadScripStrikePriceCompleted;
        
        public event System.EventHandler<LoadScripDetailsForFuturesCompletedEventArgs> LoadScripDetailsForFuturesCompleted;
        
        public event System.EventHandler<LoadScripDetailsForOptionsCompletedEventArgs> LoadScripDetailsForOptionsCompleted;
        
        public event System.EventHandler<LoadScripDetailsForSPOTCompletedEventArgs> LoadScripDetailsForSPOTCompleted;
        
        public event System.EventHandler<LoadIncrementalScripsCompletedEventArgs> LoadIncrementalScripsCompleted;
        
        public event System.EventHandler<LoadIndexScripsCompletedEventArgs> LoadIndexScripsCompleted;
        
        /// <summary>
        /// Field-like event accessors update the delegate atomically, so adding or removing
        /// handlers with += and -= from several threads does not lose subscriptions.
        /// </summary>
        public event System.EventHandler<GetProfileListCompletedEventArgs> GetProfileListCompleted;
    }
}
