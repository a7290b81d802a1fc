using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using IxtaVel.API;

namespace IxtaVel.Trading.TradingWCF
{
    public partial class TradingWCFClient : ClientBase<TradingWCF>, TradingWCF
    {
        // The three events below repeat those of TradingWCFClient.cs; that copy is built.
#if false
        /// <summary>
        /// Raised with the outcome of a user validation call.
        /// </summary>
        public event EventHandler<ValidateUserCompletedEventArgs> ValidateUserCompleted;

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
#endif

        /// <summary>
        /// Explicit interface member, so it can only be reached through a TradingWCF reference.
        /// EditorBrowsable Advanced hides it from IntelliSense, leaving the event-based
        /// GetGroupIdAsync as the visible entry point.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetGroupId(string strUserId, AsyncCallback callback, object asyncState)
        {
            // Forwards straight to the channel. The callback and asyncState must be passed through
            // unchanged, because ClientBase relies on them to later call the matching End method.
            return base.Channel.BeginGetGroupId(strUserId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetGroupId(IAsyncResult result)
        {
            // Any fault or communication exception from the service is thrown here. InvokeAsync
            // catches it and reports it through the Error property of the completed event, so
            // callers do not see it as a thrown exception.
            return base.Channel.EndGetGroupId(result);
        }
        
        /// <summary>
        /// Adapter used by InvokeAsync. inValues arrives in exactly the order the array was built
        /// in GetGroupIdAsync, so index 0 is always the user id. Reordering either side would
        /// silently pass the wrong argument.
        /// </summary>
        private IAsyncResult OnBeginGetGroupId(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strUserId = ((string)(inValues[0]));
            // Casting to the interface is required because BeginGetGroupId is implemented
            // explicitly and cannot be called through this directly.
            return ((TradingWCF)(this)).BeginGetGroupId(strUserId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. The completed event args read the
        /// response back from index 0 of Results, so the array must keep exactly this shape.
        /// </summary>
        private object[] OnEndGetGroupId(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetGroupId(result);
            return new object[] {
                    retVal};
        }
        

        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured when the call started. Started from the UI thread, handlers therefore
        /// run on the UI thread and may touch controls.
        /// </summary>
        private void OnGetGroupIdCompleted(object state)
        {
            // With no subscriber the response is dropped, and so is any error it carried.
            if ((this.GetGroupIdCompleted != null))
            {
                // InvokeAsync always posts an InvokeAsyncCompletedEventArgs, so this cast matches
                // the state it supplies.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupIdCompleted(this, new GetGroupIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// A null userState means the handler cannot tell overlapping calls apart. Use the overload
        /// with userState when several requests may be in flight at once.
        /// </summary>
        public void GetGroupIdAsync(string strUserId)
        {
            this.GetGroupIdAsync(strUserId, null);
        }
        

        /// <summary>
        /// userState is not sent to the service. It is handed back unchanged in the completed event
        /// args so the caller can match each response to its request.
        /// </summary>
        public void GetGroupIdAsync(string strUserId, object userState)
        {
            // The three delegates are created once, on first use, and reused for every later call.
            // This avoids allocating new delegates per request and does not change behaviour.
            if ((this.onBeginGetGroupIdDelegate == null))
            {
                this.onBeginGetGroupIdDelegate = new BeginOperationDelegate(this.OnBeginGetGroupId);
            }
            if ((this.onEndGetGroupIdDelegate == null))
            {
                this.onEndGetGroupIdDelegate = new EndOperationDelegate(this.OnEndGetGroupId);
            }
            if ((this.onGetGroupIdCompletedDelegate == null))
            {
                this.onGetGroupIdCompletedDelegate = new SendOrPostCallback(this.OnGetGroupIdCompleted);
            }
            // The array order here must match the indexes read in OnBeginGetGroupId. The call
            // returns at once, and the result arrives only through GetGroupIdCompleted.
            base.InvokeAsync(this.onBeginGetGroupIdDelegate, new object[] {
                        strUserId}, this.onEndGetGroupIdDelegate, this.onGetGroupIdCompletedDelegate, userState);
        }
        

        /// <summary>
        /// Same pattern as GetGroupId. The request string and the two OC values are passed to the
        /// channel as-is, and nothing here checks them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetFundsReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFundsReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetFundsReport(IAsyncResult result)
        {
            return base.Channel.EndGetFundsReport(result);
        }
        
        /// <summary>
        /// Indexes 0, 1 and 2 must stay in step with the array built in GetFundsReportAsync:
        /// request, token, then transaction id. Swapping token and transaction id would not fail to
        /// compile, because all three are strings.
        /// </summary>
        private IAsyncResult OnBeginGetFundsReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetFundsReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array is read back as Results[0] by GetFundsReportCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetFundsReport(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetFundsReport(result);
            return new object[] {
                    retVal};
        }
        

        /// <summary>
        /// Invoked on the context captured at the start of the call. Without a subscriber the
        /// outcome, including any error, is discarded.
        /// </summary>
        private void OnGetFundsReportCompleted(object state)
        {
            if ((this.GetFundsReportCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFundsReportCompleted(this, new GetFundsReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFundsReportAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetFundsReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Returns immediately. The response or the error is delivered only through
        /// GetFundsReportCompleted.
        /// </summary>
        public void GetFundsReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetFundsReportDelegate == null))
            {
                this.onBeginGetFundsReportDelegate = new BeginOperationDelegate(this.OnBeginGetFundsReport);
            }
            if ((this.onEndGetFundsReportDelegate == null))
            {
                this.onEndGetFundsReportDelegate = new EndOperationDelegate(this.OnEndGetFundsReport);
            }
            if ((this.onGetFundsReportCompletedDelegate == null))
            {
                this.onGetFundsReportCompletedDelegate = new SendOrPostCallback(this.OnGetFundsReportCompleted);
            }
            // Element order must match OnBeginGetFundsReport.
            base.InvokeAsync(this.onBeginGetFundsReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundsReportDelegate, this.onGetFundsReportCompletedDelegate, userState);
        }
        

        /// <summary>
        /// Same argument layout as the funds report: request, token, transaction id.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetFundAllocationReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetFundAllocationReport(IAsyncResult result)
        {
            return base.Channel.EndGetFundAllocationReport(result);
        }
        
        /// <summary>
        /// Reads arguments by position. These indexes must match the array in
        /// GetFundAllocationReportAsync.
        /// </summary>
        private IAsyncResult OnBeginGetFundAllocationReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetFundAllocationReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetFundAllocationReport(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetFundAllocationReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. Nothing happens without a subscriber.
        /// </summary>
        private void OnGetFundAllocationReportCompleted(object state)
        {
            if ((this.GetFundAllocationReportCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFundAllocationReportCompleted(this, new GetFundAllocationReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetFundAllocationReportAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetFundAllocationReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetFundAllocationReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetFundAllocationReportDelegate == null))
            {
                this.onBeginGetFundAllocationReportDelegate = new BeginOperationDelegate(this.OnBeginGetFundAllocationReport);
            }
            if ((this.onEndGetFundAllocationReportDelegate == null))
            {
                this.onEndGetFundAllocationReportDelegate = new EndOperationDelegate(this.OnEndGetFundAllocationReport);
            }
            if ((this.onGetFundAllocationReportCompletedDelegate == null))
            {
                this.onGetFundAllocationReportCompletedDelegate = new SendOrPostCallback(this.OnGetFundAllocationReportCompleted);
            }
            // Argument order must match OnBeginGetFundAllocationReport.
            base.InvokeAsync(this.onBeginGetFundAllocationReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundAllocationReportDelegate, this.onGetFundAllocationReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Collateral benefit report, using the same three-string contract as the other reports.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetCollateralBenefitReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCollateralBenefitReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetCollateralBenefitReport(IAsyncResult result)
        {
            return base.Channel.EndGetCollateralBenefitReport(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 correspond to the array order in GetCollateralBenefitReportAsync.
        /// </summary>
        private IAsyncResult OnBeginGetCollateralBenefitReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetCollateralBenefitReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetCollateralBenefitReport(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCollateralBenefitReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A missing subscriber means the response and any error are dropped.
        /// </summary>
        private void OnGetCollateralBenefitReportCompleted(object state)
        {
            if ((this.GetCollateralBenefitReportCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCollateralBenefitReportCompleted(this, new GetCollateralBenefitReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }


        public void GetCollateralBenefitReportAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetCollateralBenefitReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetCollateralBenefitReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetCollateralBenefitReportDelegate == null))
            {
                this.onBeginGetCollateralBenefitReportDelegate = new BeginOperationDelegate(this.OnBeginGetCollateralBenefitReport);
            }
            if ((this.onEndGetCollateralBenefitReportDelegate == null))
            {
                this.onEndGetCollateralBenefitReportDelegate = new EndOperationDelegate(this.OnEndGetCollateralBenefitReport);
            }
            if ((this.onGetCollateralBenefitReportCompletedDelegate == null))
            {
                this.onGetCollateralBenefitReportCompletedDelegate = new SendOrPostCallback(this.OnGetCollateralBenefitReportCompleted);
            }
            // Element order must match OnBeginGetCollateralBenefitReport.
            base.InvokeAsync(this.onBeginGetCollateralBenefitReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetCollateralBenefitReportDelegate, this.onGetCollateralBenefitReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Collateral block logic call, using the same three-string contract.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetCollateralBlockLogic(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCollateralBlockLogic(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetCollateralBlockLogic(IAsyncResult result)
        {
            return base.Channel.EndGetCollateralBlockLogic(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 correspond to the array order in GetCollateralBlockLogicAsync.
        /// </summary>
        private IAsyncResult OnBeginGetCollateralBlockLogic(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetCollateralBlockLogic(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetCollateralBlockLogic(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCollateralBlockLogic(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back to the calling context. Nothing happens without a subscriber.
        /// </summary>
        private void OnGetCollateralBlockLogicCompleted(object state)
        {
            if ((this.GetCollateralBlockLogicCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCollateralBlockLogicCompleted(this, new GetCollateralBlockLogicCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCollateralBlockLogicAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetCollateralBlockLogicAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetCollateralBlockLogicAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetCollateralBlockLogicDelegate == null))
            {
                this.onBeginGetCollateralBlockLogicDelegate = new BeginOperationDelegate(this.OnBeginGetCollateralBlockLogic);
            }
            if ((this.onEndGetCollateralBlockLogicDelegate == null))
            {
                this.onEndGetCollateralBlockLogicDelegate = new EndOperationDelegate(this.OnEndGetCollateralBlockLogic);
            }
            if ((this.onGetCollateralBlockLogicCompletedDelegate == null))
            {
                this.onGetCollateralBlockLogicCompletedDelegate = new SendOrPostCallback(this.OnGetCollateralBlockLogicCompleted);
            }
            // Element order must match OnBeginGetCollateralBlockLogic.
            base.InvokeAsync(this.onBeginGetCollateralBlockLogicDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetCollateralBlockLogicDelegate, this.onGetCollateralBlockLogicCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is the only operation in this file that submits a change instead of reading data.
        /// It uses the same request, token and transaction-id layout.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginModifyCollateralQty(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginModifyCollateralQty(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndModifyCollateralQty(IAsyncResult result)
        {
            return base.Channel.EndModifyCollateralQty(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 correspond to the array order in ModifyCollateralQtyAsync.
        /// </summary>
        private IAsyncResult OnBeginModifyCollateralQty(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginModifyCollateralQty(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndModifyCollateralQty(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndModifyCollateralQty(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If no handler is attached, the caller never learns whether the quantity change succeeded
        /// or failed.
        /// </summary>
        private void OnModifyCollateralQtyCompleted(object state)
        {
            if ((this.ModifyCollateralQtyCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ModifyCollateralQtyCompleted(this, new ModifyCollateralQtyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ModifyCollateralQtyAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.ModifyCollateralQtyAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        /// <summary>
        /// Nothing here prevents the same change from being submitted twice. Each call sends its
        /// own request, and results arrive separately through ModifyCollateralQtyCompleted. Pass a
        /// userState to tell them apart.
        /// </summary>
        public void ModifyCollateralQtyAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginModifyCollateralQtyDelegate == null))
            {
                this.onBeginModifyCollateralQtyDelegate = new BeginOperationDelegate(this.OnBeginModifyCollateralQty);
            }
            if ((this.onEndModifyCollateralQtyDelegate == null))
            {
                this.onEndModifyCollateralQtyDelegate = new EndOperationDelegate(this.OnEndModifyCollateralQty);
            }
            if ((this.onModifyCollateralQtyCompletedDelegate == null))
            {
                this.onModifyCollateralQtyCompletedDelegate = new SendOrPostCallback(this.OnModifyCollateralQtyCompleted);
            }
            // Element order must match OnBeginModifyCollateralQty.
            base.InvokeAsync(this.onBeginModifyCollateralQtyDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndModifyCollateralQtyDelegate, this.onModifyCollateralQtyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Credit-for-sale report, using the same three-string contract.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetCreditForSaleReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCreditForSaleReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetCreditForSaleReport(IAsyncResult result)
        {
            return base.Channel.EndGetCreditForSaleReport(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 correspond to the array order in GetCreditForSaleReportAsync.
        /// </summary>
        private IAsyncResult OnBeginGetCreditForSaleReport(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetCreditForSaleReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetCreditForSaleReport(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCreditForSaleReport(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back to the calling context. Nothing happens without a subscriber.
        /// </summary>
        private void OnGetCreditForSaleReportCompleted(object state)
        {
            if ((this.GetCreditForSaleReportCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCreditForSaleReportCompleted(this, new GetCreditForSaleReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCreditForSaleReportAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetCreditForSaleReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetCreditForSaleReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetCreditForSaleReportDelegate == null))
            {
                this.onBeginGetCreditForSaleReportDelegate = new BeginOperationDelegate(this.OnBeginGetCreditForSaleReport);
            }
            if ((this.onEndGetCreditForSaleReportDelegate == null))
            {
                this.onEndGetCreditForSaleReportDelegate = new EndOperationDelegate(this.OnEndGetCreditForSaleReport);
            }
            if ((this.onGetCreditForSaleReportCompletedDelegate == null))
            {
                this.onGetCreditForSaleReportCompletedDelegate = new SendOrPostCallback(this.OnGetCreditForSaleReportCompleted);
            }
            // Element order must match OnBeginGetCreditForSaleReport.
            base.InvokeAsync(this.onBeginGetCreditForSaleReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetCreditForSaleReportDelegate, this.onGetCreditForSaleReportCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Margin report data, using the same three-string contract.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetMarginReportData(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMarginReportData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetMarginReportData(IAsyncResult result)
        {
            return base.Channel.EndGetMarginReportData(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 correspond to the array order in GetMarginReportDataAsync.
        /// </summary>
        private IAsyncResult OnBeginGetMarginReportData(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetMarginReportData(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetMarginReportData(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetMarginReportData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back to the calling context. Nothing happens without a subscriber.
        /// </summary>
        private void OnGetMarginReportDataCompleted(object state)
        {
            if ((this.GetMarginReportDataCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMarginReportDataCompleted(this, new GetMarginReportDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMarginReportDataAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetMarginReportDataAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetMarginReportDataAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState)
        {
            if ((this.onBeginGetMarginReportDataDelegate == null))
            {
                this.onBeginGetMarginReportDataDelegate = new BeginOperationDelegate(this.OnBeginGetMarginReportData);
            }
            if ((this.onEndGetMarginReportDataDelegate == null))
            {
                this.onEndGetMarginReportDataDelegate = new EndOperationDelegate(this.OnEndGetMarginReportData);
            }
            if ((this.onGetMarginReportDataCompletedDelegate == null))
            {
                this.onGetMarginReportDataCompletedDelegate = new SendOrPostCallback(this.OnGetMarginReportDataCompleted);
            }
            // Element order must match OnBeginGetMarginReportData.
            base.InvokeAsync(this.onBeginGetMarginReportDataDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetMarginReportDataDelegate, this.onGetMarginReportDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Combined market depth, using the same three-string contract.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IAsyncResult TradingWCF.BeginGetCombinedDepth(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCombinedDepth(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        WebGenericResponse TradingWCF.EndGetCombinedDepth(IAsyncResult result)
        {
            return base.Channel.EndGetCombinedDepth(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 must match the order in which the combined depth arguments are packed
        /// for InvokeAsync.
        /// </summary>
        private IAsyncResult OnBeginGetCombinedDepth(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((TradingWCF)(this)).BeginGetCombinedDepth(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] holds the depth response that GetCombinedDepthCompletedEventArgs reads.
        /// </summary>
        private object[] OnEndGetCombinedDepth(IAsyncResult result)
        {
            WebGenericResponse retVal = ((TradingWCF)(this)).EndGetCombinedDepth(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back to the calling context. Nothing happens without a subscriber.
        /// </summary>
        private void OnGetCombinedDepthCompleted(object state)
        {
            if ((this.GetCombinedDepthCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCombinedDepthCompleted(this, new GetCombinedDepthCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so completed handlers cannot tell overlapping
        /// depth requests apart by state.
        /// </summary>
        public void GetCombinedDepthAsync(string strRequest, string strOCToken, string strOCTransactionId)
        {
            this.GetCombinedDepthAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
    }
}
