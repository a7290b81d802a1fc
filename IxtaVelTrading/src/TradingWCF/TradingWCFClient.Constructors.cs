using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace IxtaVel.Trading.TradingWCF
{
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF
    {
        /// <summary>
        /// The parameterless constructor takes its endpoint from configuration, so a single
        /// endpoint must be configured for it to resolve.
        /// </summary>
        public TradingWCFClient()
        {
        }
        
        public TradingWCFClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public TradingWCFClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public TradingWCFClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        /// <summary>
        /// This is the only constructor that needs no configuration; the binding passed must hold
        /// an HttpCookieContainerBindingElement for CookieContainer to be set.
        /// </summary>
        public TradingWCFClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        /// <summary>
        /// Reads and writes go to the channel's IHttpCookieContainerManager, not to a field, so the
        /// same container carries cookies both ways and a server session can be kept across calls.
        /// </summary>
        public System.Net.CookieContainer CookieContainer
        {
            get
            {
                IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null))
                {
                    return httpCookieContainerManager.CookieContainer;
                }
                else
                {
                    // Null here means the binding has no cookie manager; callers must handle it,
                    // as the getter does not throw the way the setter does.
                    return null;
                }
            }
            set
            {
                // Looked up again on each set rather than cached, so the value always lands on the
                // channel this client currently holds.
                IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null))
                {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else
                {
                    // Setting fails loudly instead of doing nothing, so a binding without cookie
                    // support is caught at once rather than silently losing the session.
                    throw new InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        // The events below repeat those of TradingWCFClient.cs; that copy is built.
#if false
        /// <summary>
        /// Each Completed event is raised when the reply to its matching call comes back; its event
        /// args carry the result or the error.
        /// </summary>
        public event System.EventHandler<GetGroupIdCompletedEventArgs> GetGroupIdCompleted;
        
        public event System.EventHandler<GetFundsReportCompletedEventArgs> GetFundsReportCompleted;
        
        public event System.EventHandler<GetFundAllocationReportCompletedEventArgs> GetFundAllocationReportCompleted;
        
        public event System.EventHandler<GetCollateralBenefitReportCompletedEventArgs> GetCollateralBenefitReportCompleted;
        
        public event System.EventHandler<GetCollateralBlockLogicCompletedEventArgs> GetCollateralBlockLogicCompleted;

        public event System.EventHandler<ModifyCollateralQtyCompletedEventArgs> ModifyCollateralQtyCompleted;

        public event System.EventHandler<GetCreditForSaleReportCompletedEventArgs> GetCreditForSaleReportCompleted;

        public event System.EventHandler<GetMarginReportDataCompletedEventArgs> GetMarginReportDataCompleted;

        public event System.EventHandler<GetCombinedDepthCompletedEventArgs> GetCombinedDepthCompleted;
        
        public event System.EventHandler<GetConsolidatedNetPositionCompletedEventArgs> GetConsolidatedNetPositionCompleted;
        
        public event System.EventHandler<FetchMarginPlusParamsCompletedEventArgs> FetchMarginPlusParamsCompleted;
        
        public event System.EventHandler<GetAccepetdNoticeStatusCompletedEventArgs> GetAccepetdNoticeStatusCompleted;
        
        public event System.EventHandler<SaveNoticeStatusDetailsCompletedEventArgs> SaveNoticeStatusDetailsCompleted;
        
        public event System.EventHandler<SymbolLookupForBulkOrderCompletedEventArgs> SymbolLookupForBulkOrderCompleted;
        
        public event System.EventHandler<GetMasterCurrencyListCompletedEventArgs> GetMasterCurrencyListCompleted;
        
        public event System.EventHandler<GetDPRLifeTimeHighLowCompletedEventArgs> GetDPRLifeTimeHighLowCompleted;
        
        public event System.EventHandler<GetSORLogsCompletedEventArgs> GetSORLogsCompleted;
        
        public event System.EventHandler<GetPivotPointDataCompletedEventArgs> GetPivotPointDataCompleted;
        
        public event System.EventHandler<GetPPDataForSpecifiedScripCompletedEventArgs> GetPPDataForSpecifiedScripCompleted;
        
        public event System.EventHandler<GetDerivativeChainCompletedEventArgs> GetDerivativeChainCompleted;
        
        public event System.EventHandler<GetOptionsChainScripsCompletedEventArgs> GetOptionsChainScripsCompleted;
#endif
    }
}
