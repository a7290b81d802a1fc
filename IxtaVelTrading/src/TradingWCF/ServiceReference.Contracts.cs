namespace IxtaVel.Trading.TradingWCF {
    
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="CommAPI", Namespace="http://schemas.datacontract.org/2004/07/IxtaVelCommon.API")]
        [global::System.SerializableAttribute()]
        public partial class CommAPI : object, global::System.Runtime.Serialization.IExtensibleDataObject {
           
           /// <summary>
           /// Holds members the receiving side did not recognise so they survive a round trip.
           /// NonSerialized keeps this holder out of binary serialization of the object itself. The
           /// data contract serializer still writes its contents back through the
           /// IExtensibleDataObject interface.
           /// </summary>
           [global::System.NonSerializedAttribute()]
           private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
           
           /// <summary>
           /// OptionalField lets messages that lack this member still deserialize. The field is
           /// then left at its default, which is null for a string.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private string APIKeyField;
           
           /// <summary>
           /// Mode is an enum, so an absent value deserializes as the enum's zero value rather than
           /// null. Check Mode before relying on it.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::IxtaVelCommon.API.CommMode ModeField;
           
           /// <summary>
           /// Each request slot below is optional and independent. The serializer places no limit
           /// on how many are set at once; which one the server reads depends on Mode and the
           /// server code.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestCombinedPortfolio requestCombinedPortfolioField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestHoldingPortfolio requestHoldingPortfolioField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestNetPosition requestNetPositionField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestOrderBook requestOrderBookField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestOrderBookFilteredByIndividualOrders requestOrderBookFilteredByIndividualOrdersField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestOrderBookFilteredBySecurity requestOrderBookFilteredBySecurityField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestOrderBookFilteredByStatuses requestOrderBookFilteredByStatusesField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestReferenceRateData requestReferenceRateDataField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestStockView requestStockViewField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestTodaysPortfolio requestTodaysPortfolioField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.requestTradeBook requestTradeBookField;
           
           /// <summary>
           /// Exposed for IExtensibleDataObject and hidden from designers by Browsable(false).
           /// Leave it alone unless you are copying a request verbatim.
           /// </summary>
           [global::System.ComponentModel.BrowsableAttribute(false)]
           public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
              get {
                 return this.extensionDataField;
              }
              set {
                 this.extensionDataField = value;
              }
           }
           
           /// <summary>
           /// APIKey travels inside the message body with every CommAPI request. The receiving side
           /// gets whatever string is set here, including null.
           /// </summary>
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public string APIKey {
              get {
                 return this.APIKeyField;
              }
              set {
                 this.APIKeyField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::IxtaVelCommon.API.CommMode Mode {
              get {
                 return this.ModeField;
              }
              set {
                 this.ModeField = value;
              }
           }
           
           /// <summary>
           /// Request slots start null. Setting one does not clear the others.
           /// </summary>
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestCombinedPortfolio requestCombinedPortfolio {
              get {
                 return this.requestCombinedPortfolioField;
              }
              set {
                 this.requestCombinedPortfolioField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestHoldingPortfolio requestHoldingPortfolio {
              get {
                 return this.requestHoldingPortfolioField;
              }
              set {
                 this.requestHoldingPortfolioField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestNetPosition requestNetPosition {
              get {
                 return this.requestNetPositionField;
              }
              set {
                 this.requestNetPositionField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestOrderBook requestOrderBook {
              get {
                 return this.requestOrderBookField;
              }
              set {
                 this.requestOrderBookField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestOrderBookFilteredByIndividualOrders requestOrderBookFilteredByIndividualOrders {
              get {
                 return this.requestOrderBookFilteredByIndividualOrdersField;
              }
              set {
                 this.requestOrderBookFilteredByIndividualOrdersField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestOrderBookFilteredBySecurity requestOrderBookFilteredBySecurity {
              get {
                 return this.requestOrderBookFilteredBySecurityField;
              }
              set {
                 this.requestOrderBookFilteredBySecurityField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestOrderBookFilteredByStatuses requestOrderBookFilteredByStatuses {
              get {
                 return this.requestOrderBookFilteredByStatusesField;
              }
              set {
                 this.requestOrderBookFilteredByStatusesField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestReferenceRateData requestReferenceRateData {
              get {
                 return this.requestReferenceRateDataField;
              }
              set {
                 this.requestReferenceRateDataField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestStockView requestStockView {
              get {
                 return this.requestStockViewField;
              }
              set {
                 this.requestStockViewField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestTodaysPortfolio requestTodaysPortfolio {
              get {
                 return this.requestTodaysPortfolioField;
              }
              set {
                 this.requestTodaysPortfolioField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.requestTradeBook requestTradeBook {
              get {
                 return this.requestTradeBookField;
              }
              set {
                 this.requestTradeBookField = value;
              }
           }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="CommAPIResponse", Namespace="http://schemas.datacontract.org/2004/07/IxtaVelCommon.API")]
        [global::System.SerializableAttribute()]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::SLDataContracts.responseAlertData))]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::SLDataContracts.responseReferenceRateData))]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::SLDataContracts.responseSimpleStatus))]
        [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::SLDataContracts.responseStockView))]
        public partial class CommAPIResponse : object, global::System.Runtime.Serialization.IExtensibleDataObject {
           
           /// <summary>
           /// This plays the same round-trip role as in CommAPI. Unknown members in a newer reply
           /// are kept here instead of raising an error.
           /// </summary>
           [global::System.NonSerializedAttribute()]
           private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
           
           /// <summary>
           /// Nullable, so a reply without a server time stays null instead of becoming
           /// DateTime.MinValue.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private System.Nullable<System.DateTime> ServerTimeStampField;
           
           /// <summary>
           /// An absent code deserializes as the enum's zero value. Callers cannot tell "missing"
           /// from that value.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::IxtaVelCommon.API.ApiResponseCode apiResponseCodeField;
           
           /// <summary>
           /// This also defaults to the enum's zero value when omitted. Read it together with
           /// apiResponseCode.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::IxtaVelCommon.API.ApiResponseErrorCode apiResponseErrorCodeField;
           
           /// <summary>
           /// requestID is an int and is 0 when the reply omits it. Avoid using 0 as a real
           /// identifier when pairing replies with requests.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private int requestIDField;
           
           /// <summary>
           /// At most the slot that matches the request is expected to be populated. Check each
           /// slot for null before use.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.responseAlertData response_alertDataField;
           
           /// <summary>
           /// The member name is spelled reponse_ here. Because DataMember takes its name from the
           /// property, renaming this property changes the wire name and breaks the match with the
           /// server.
           /// </summary>
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.responseReferenceRateData reponse_referenceRateDataField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.responseSimpleStatus response_simpleStatusField;
           
           [global::System.Runtime.Serialization.OptionalFieldAttribute()]
           private global::SLDataContracts.responseStockView response_stockViewField;
           
           [global::System.ComponentModel.BrowsableAttribute(false)]
           public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
              get {
                 return this.extensionDataField;
              }
              set {
                 this.extensionDataField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public System.Nullable<System.DateTime> ServerTimeStamp {
              get {
                 return this.ServerTimeStampField;
              }
              set {
                 this.ServerTimeStampField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::IxtaVelCommon.API.ApiResponseCode apiResponseCode {
              get {
                 return this.apiResponseCodeField;
              }
              set {
                 this.apiResponseCodeField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::IxtaVelCommon.API.ApiResponseErrorCode apiResponseErrorCode {
              get {
                 return this.apiResponseErrorCodeField;
              }
              set {
                 this.apiResponseErrorCodeField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public int requestID {
              get {
                 return this.requestIDField;
              }
              set {
                 this.requestIDField = value;
              }
           }
           
           /// <summary>
           /// The KnownType attributes on this class allow these response types to appear in the
           /// serialized graph. Keep them in step when a response slot is added.
           /// </summary>
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.responseAlertData response_alertData {
              get {
                 return this.response_alertDataField;
              }
              set {
                 this.response_alertDataField = value;
              }
           }
           
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.responseReferenceRateData reponse_referenceRateData {
              get {
                 return this.reponse_referenceRateDataField;
              }
              set {
                 this.reponse_referenceRateDataField = value;
              }
           }
           
           /// <summary>
           /// A simple status reply for operations that return no data set.
           /// </summary>
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.responseSimpleStatus response_simpleStatus {
              get {
                 return this.response_simpleStatusField;
              }
              set {
                 this.response_simpleStatusField = value;
              }
           }
           
           /// <summary>
           /// The stock view reply slot. Null unless the request was for a stock view.
           /// </summary>
           [global::System.Runtime.Serialization.DataMemberAttribute()]
           public global::SLDataContracts.responseStockView response_stockView {
              get {
                 return this.response_stockViewField;
              }
              set {
                 this.response_stockViewField = value;
              }
           }
        }
}

namespace IxtaVel.Trading.TradingWCF {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial interface TradingWCF {
        
        /// <summary>
        /// Action and ReplyAction must match the service's operation names exactly. If either one
        /// changes, the message reaches no handler or the reply is not matched to its request. The
        /// same holds for every operation in this interface.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetProfileScrips", ReplyAction="http://tempuri.org/TradingAPI/GetProfileScripsResponse")]
        global::System.IAsyncResult BeginGetProfileScrips(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        /// Completes the asynchronous call. The service's result or fault surfaces here, so End
        /// must run once for each Begin.
        /// </summary>
        WebGenericResponse EndGetProfileScrips(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/SaveMarketWatchProfile", ReplyAction="http://tempuri.org/TradingAPI/SaveMarketWatchProfileResponse")]
        global::System.IAsyncResult BeginSaveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSaveMarketWatchProfile(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/RenameMarketWatchProfile", ReplyAction="http://tempuri.org/TradingAPI/RenameMarketWatchProfileResponse")]
        global::System.IAsyncResult BeginRenameMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndRenameMarketWatchProfile(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/RemoveMarketWatchProfile", ReplyAction="http://tempuri.org/TradingAPI/RemoveMarketWatchProfileResponse")]
        global::System.IAsyncResult BeginRemoveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndRemoveMarketWatchProfile(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/SaveProfileSequence", ReplyAction="http://tempuri.org/TradingAPI/SaveProfileSequenceResponse")]
        global::System.IAsyncResult BeginSaveProfileSequence(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSaveProfileSequence(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetTemplateList", ReplyAction="http://tempuri.org/TradingAPI/GetTemplateListResponse")]
        global::System.IAsyncResult BeginGetTemplateList(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetTemplateList(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetColumnTemplateDetails", ReplyAction="http://tempuri.org/TradingAPI/GetColumnTemplateDetailsResponse")]
        global::System.IAsyncResult BeginGetColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetColumnTemplateDetails(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/SaveColumnTemplateDetails", ReplyAction="http://tempuri.org/TradingAPI/SaveColumnTemplateDetailsResponse")]
        global::System.IAsyncResult BeginSaveColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSaveColumnTemplateDetails(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/DeleteColumnTemplateDetails", ReplyAction="http://tempuri.org/TradingAPI/DeleteColumnTemplateDetailsResponse")]
        global::System.IAsyncResult BeginDeleteColumnTemplateDetails(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndDeleteColumnTemplateDetails(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetTradeBookTest", ReplyAction="http://tempuri.org/TradingAPI/GetTradeBookTestResponse")]
        global::System.IAsyncResult BeginGetTradeBookTest(global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetTradeBookTest(global::System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetTradeBook", ReplyAction="http://tempuri.org/TradingAPI/GetTradeBookResponse")]
        System.IAsyncResult BeginGetTradeBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetTradeBook(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetOrderBook", ReplyAction="http://tempuri.org/TradingAPI/GetOrderBookResponse")]
        System.IAsyncResult BeginGetOrderBook(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetOrderBook(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetStockView", ReplyAction="http://tempuri.org/TradingAPI/GetStockViewResponse")]
        System.IAsyncResult BeginGetStockView(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetStockView(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetNetPosition", ReplyAction="http://tempuri.org/TradingAPI/GetNetPositionResponse")]
        System.IAsyncResult BeginGetNetPosition(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetNetPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetReferenceRateData", ReplyAction="http://tempuri.org/TradingAPI/GetReferenceRateDataResponse")]
        System.IAsyncResult BeginGetReferenceRateData(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetReferenceRateData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetCombinedPortfolio", ReplyAction="http://tempuri.org/TradingAPI/GetCombinedPortfolioResponse")]
        System.IAsyncResult BeginGetCombinedPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetCombinedPortfolio(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetHoldingPortfolio", ReplyAction="http://tempuri.org/TradingAPI/GetHoldingPortfolioResponse")]
        System.IAsyncResult BeginGetHoldingPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetHoldingPortfolio(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetTodaysPortfolio", ReplyAction="http://tempuri.org/TradingAPI/GetTodaysPortfolioResponse")]
        System.IAsyncResult BeginGetTodaysPortfolio(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetTodaysPortfolio(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/ProcessCommRequest", ReplyAction="http://tempuri.org/TradingAPI/ProcessCommRequestResponse")]
        global::System.IAsyncResult BeginProcessCommRequest(string strRequest, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndProcessCommRequest(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetAlertSign", ReplyAction="http://tempuri.org/TradingAPI/GetAlertSignResponse")]
        global::System.IAsyncResult BeginGetAlertSign(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetAlertSign(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/AddAlert", ReplyAction="http://tempuri.org/TradingAPI/AddAlertResponse")]
        global::System.IAsyncResult BeginAddAlert(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndAddAlert(global::System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/UpdateAlert", ReplyAction="http://tempuri.org/TradingAPI/UpdateAlertResponse")]
        global::System.IAsyncResult BeginUpdateAlert(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndUpdateAlert(global::System.IAsyncResult result);

        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetAlertData", ReplyAction="http://tempuri.org/TradingAPI/GetAlertDataResponse")]
        global::System.IAsyncResult BeginGetAlertData(string strRequest, string strOCToken, string strOCTransactionId, global::System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetAlertData(global::System.IAsyncResult result);
    }
    
    /// <summary>
    /// Combines the contract with IClientChannel so a channel factory can create a proxy that is
    /// both callable and closable.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface TradingWCFChannel : IxtaVel.Trading.TradingWCF.TradingWCF, global::System.ServiceModel.IClientChannel {
    }

    // This part of TradingWCFClient repeats 23 events that TradingWCFClient.cs declares; that copy is built.
#if false
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TradingWCFClient : global::System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        /// <summary>
        /// Each Completed event is raised once per matching Async call. Subscribe before starting
        /// the call, or the completion will not reach the handler.
        /// </summary>
        public event System.EventHandler<GetProfileScripsCompletedEventArgs> GetProfileScripsCompleted;
        
        public event System.EventHandler<SaveMarketWatchProfileCompletedEventArgs> SaveMarketWatchProfileCompleted;
        
        public event System.EventHandler<RenameMarketWatchProfileCompletedEventArgs> RenameMarketWatchProfileCompleted;
        
        public event System.EventHandler<RemoveMarketWatchProfileCompletedEventArgs> RemoveMarketWatchProfileCompleted;
        
        public event System.EventHandler<SaveProfileSequenceCompletedEventArgs> SaveProfileSequenceCompleted;
        
        public event System.EventHandler<GetTemplateListCompletedEventArgs> GetTemplateListCompleted;
        
        public event System.EventHandler<GetColumnTemplateDetailsCompletedEventArgs> GetColumnTemplateDetailsCompleted;
        
        public event System.EventHandler<SaveColumnTemplateDetailsCompletedEventArgs> SaveColumnTemplateDetailsCompleted;
        
        public event System.EventHandler<DeleteColumnTemplateDetailsCompletedEventArgs> DeleteColumnTemplateDetailsCompleted;
        
        public event System.EventHandler<GetTradeBookTestCompletedEventArgs> GetTradeBookTestCompleted;
        
        public event System.EventHandler<GetTradeBookCompletedEventArgs> GetTradeBookCompleted;

        public event System.EventHandler<GetOrderBookCompletedEventArgs> GetOrderBookCompleted;
        
        public event System.EventHandler<GetStockViewCompletedEventArgs> GetStockViewCompleted;
        
        public event System.EventHandler<GetNetPositionCompletedEventArgs> GetNetPositionCompleted;
        
        public event System.EventHandler<GetReferenceRateDataCompletedEventArgs> GetReferenceRateDataCompleted;
        
        public event System.EventHandler<GetCombinedPortfolioCompletedEventArgs> GetCombinedPortfolioCompleted;
        
        public event System.EventHandler<GetHoldingPortfolioCompletedEventArgs> GetHoldingPortfolioCompleted;
        
        public event System.EventHandler<GetTodaysPortfolioCompletedEventArgs> GetTodaysPortfolioCompleted;

        /// <summary>
        /// Raised when a ProcessCommRequest call finishes. The result, or the error, is carried in
        /// the event arguments.
        /// </summary>
        public event System.EventHandler<ProcessCommRequestCompletedEventArgs> ProcessCommRequestCompleted;

        public event System.EventHandler<GetAlertSignCompletedEventArgs> GetAlertSignCompleted;
        
        public event System.EventHandler<AddAlertCompletedEventArgs> AddAlertCompleted;
        
        public event System.EventHandler<UpdateAlertCompletedEventArgs> UpdateAlertCompleted;

        /// <summary>
        /// Raised when alert data arrives. The event arguments carry either the Alert array or the
        /// error.
        /// </summary>
        public event System.EventHandler<GetAlertDataCompletedEventArgs> GetAlertDataCompleted;
    }
#endif
}
