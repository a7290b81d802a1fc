namespace IxtaVel.Trading.TradingWCF {
    using System.Runtime.Serialization;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommAPI", Namespace="http://schemas.datacontract.org/2004/07/IxtaVelCommon.API")]
    [System.SerializableAttribute()]
    public partial class CommAPI : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IxtaVelCommon.API.CommMode ModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestCombinedPortfolio requestCombinedPortfolioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestHoldingPortfolio requestHoldingPortfolioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestNetPosition requestNetPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestOrderBook requestOrderBookField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestOrderBookFilteredByIndividualOrders requestOrderBookFilteredByIndividualOrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestOrderBookFilteredBySecurity requestOrderBookFilteredBySecurityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestOrderBookFilteredByStatuses requestOrderBookFilteredByStatusesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestReferenceRateData requestReferenceRateDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestStockView requestStockViewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestTodaysPortfolio requestTodaysPortfolioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.requestTradeBook requestTradeBookField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string APIKey {
            get {
                return this.APIKeyField;
            }
            set {
                this.APIKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxtaVelCommon.API.CommMode Mode {
            get {
                return this.ModeField;
            }
            set {
                this.ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestCombinedPortfolio requestCombinedPortfolio {
            get {
                return this.requestCombinedPortfolioField;
            }
            set {
                this.requestCombinedPortfolioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestHoldingPortfolio requestHoldingPortfolio {
            get {
                return this.requestHoldingPortfolioField;
            }
            set {
                this.requestHoldingPortfolioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestNetPosition requestNetPosition {
            get {
                return this.requestNetPositionField;
            }
            set {
                this.requestNetPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestOrderBook requestOrderBook {
            get {
                return this.requestOrderBookField;
            }
            set {
                this.requestOrderBookField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestOrderBookFilteredByIndividualOrders requestOrderBookFilteredByIndividualOrders {
            get {
                return this.requestOrderBookFilteredByIndividualOrdersField;
            }
            set {
                this.requestOrderBookFilteredByIndividualOrdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestOrderBookFilteredBySecurity requestOrderBookFilteredBySecurity {
            get {
                return this.requestOrderBookFilteredBySecurityField;
            }
            set {
                this.requestOrderBookFilteredBySecurityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestOrderBookFilteredByStatuses requestOrderBookFilteredByStatuses {
            get {
                return this.requestOrderBookFilteredByStatusesField;
            }
            set {
                this.requestOrderBookFilteredByStatusesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestReferenceRateData requestReferenceRateData {
            get {
                return this.requestReferenceRateDataField;
            }
            set {
                this.requestReferenceRateDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestStockView requestStockView {
            get {
                return this.requestStockViewField;
            }
            set {
                this.requestStockViewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestTodaysPortfolio requestTodaysPortfolio {
            get {
                return this.requestTodaysPortfolioField;
            }
            set {
                this.requestTodaysPortfolioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.requestTradeBook requestTradeBook {
            get {
                return this.requestTradeBookField;
            }
            set {
                this.requestTradeBookField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommAPIResponse", Namespace="http://schemas.datacontract.org/2004/07/IxtaVelCommon.API")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SLDataContracts.responseAlertData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SLDataContracts.responseReferenceRateData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SLDataContracts.responseSimpleStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SLDataContracts.responseStockView))]
    public partial class CommAPIResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ServerTimeStampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IxtaVelCommon.API.ApiResponseCode apiResponseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IxtaVelCommon.API.ApiResponseErrorCode apiResponseErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int requestIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.responseAlertData response_alertDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.responseReferenceRateData reponse_referenceRateDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.responseSimpleStatus response_simpleStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SLDataContracts.responseStockView response_stockViewField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ServerTimeStamp {
            get {
                return this.ServerTimeStampField;
            }
            set {
                this.ServerTimeStampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxtaVelCommon.API.ApiResponseCode apiResponseCode {
            get {
                return this.apiResponseCodeField;
            }
            set {
                this.apiResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxtaVelCommon.API.ApiResponseErrorCode apiResponseErrorCode {
            get {
                return this.apiResponseErrorCodeField;
            }
            set {
                this.apiResponseErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int requestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.responseAlertData response_alertData {
            get {
                return this.response_alertDataField;
            }
            set {
                this.response_alertDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.responseReferenceRateData reponse_referenceRateData {
            get {
                return this.reponse_referenceRateDataField;
            }
            set {
                this.reponse_referenceRateDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.responseSimpleStatus response_simpleStatus {
            get {
                return this.response_simpleStatusField;
            }
            set {
                this.response_simpleStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SLDataContracts.responseStockView response_stockView {
            get {
                return this.response_stockViewField;
            }
            set {
                this.response_stockViewField = value;
            }
        }
    }
}


namespace IxtaVel.Trading.TradingWCF
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial interface TradingWCF
    {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetProfileScrips", ReplyAction="http://tempuri.org/TradingAPI/GetProfileScripsResponse")]
        System.IAsyncResult BeginGetProfileScrips(long profileID, System.AsyncCallback callback, object asyncState);
        
        IxtaVelCommon.API.MarketWatchProfileScrip[] EndGetProfileScrips(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/SaveMarketWatchProfile", ReplyAction="http://tempuri.org/TradingAPI/SaveMarketWatchProfileResponse")]
        System.IAsyncResult BeginSaveMarketWatchProfile(string profileName, System.AsyncCallback callback, object asyncState);
        
        long EndSaveMarketWatchProfile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/RenameMarketWatchProfile", ReplyAction="http://tempuri.org/TradingAPI/RenameMarketWatchProfileResponse")]
        System.IAsyncResult BeginRenameMarketWatchProfile(long profileID, string newProfileName, System.AsyncCallback callback, object asyncState);
        
        bool EndRenameMarketWatchProfile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/RemoveMarketWatchProfile", ReplyAction="http://tempuri.org/TradingAPI/RemoveMarketWatchProfileResponse")]
        System.IAsyncResult BeginRemoveMarketWatchProfile(long profileID, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveMarketWatchProfile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/SaveProfileSequence", ReplyAction="http://tempuri.org/TradingAPI/SaveProfileSequenceResponse")]
        System.IAsyncResult BeginSaveProfileSequence(long profileID, long[] scripIDSequence, System.AsyncCallback callback, object asyncState);
        
        void EndSaveProfileSequence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetTemplateList", ReplyAction="http://tempuri.org/TradingAPI/GetTemplateListResponse")]
        System.IAsyncResult BeginGetTemplateList(System.AsyncCallback callback, object asyncState);
        
        IxtaVelCommon.API.MarketWatchTemplate[] EndGetTemplateList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetColumnTemplateDetails", ReplyAction="http://tempuri.org/TradingAPI/GetColumnTemplateDetailsResponse")]
        System.IAsyncResult BeginGetColumnTemplateDetails(long templateID, System.AsyncCallback callback, object asyncState);
        
        IxtaVelCommon.API.MarketWatchTemplateColumn[] EndGetColumnTemplateDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/SaveColumnTemplateDetails", ReplyAction="http://tempuri.org/TradingAPI/SaveColumnTemplateDetailsResponse")]
        System.IAsyncResult BeginSaveColumnTemplateDetails(IxtaVelCommon.API.MarketWatchTemplateColumn[] mwtcTemplate, System.AsyncCallback callback, object asyncState);
        
        void EndSaveColumnTemplateDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/DeleteColumnTemplateDetails", ReplyAction="http://tempuri.org/TradingAPI/DeleteColumnTemplateDetailsResponse")]
        System.IAsyncResult BeginDeleteColumnTemplateDetails(long templateID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteColumnTemplateDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetTradeBookTest", ReplyAction="http://tempuri.org/TradingAPI/GetTradeBookTestResponse")]
        System.IAsyncResult BeginGetTradeBookTest(long accountID, System.AsyncCallback callback, object asyncState);
        
        string EndGetTradeBookTest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/ProcessCommRequest", ReplyAction="http://tempuri.org/TradingAPI/ProcessCommRequestResponse")]
        System.IAsyncResult BeginProcessCommRequest(IxtaVel.Trading.TradingWCF.CommAPI commRequest, System.AsyncCallback callback, object asyncState);
        
        IxtaVel.Trading.TradingWCF.CommAPIResponse EndProcessCommRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetAlertSign", ReplyAction="http://tempuri.org/TradingAPI/GetAlertSignResponse")]
        System.IAsyncResult BeginGetAlertSign(long accountID, IxtaVelCommon.API.apiEnums.Chart_Base_TimeFrame_Sign chartBaseTimeFrameSign, System.AsyncCallback callback, object asyncState);
        
        long EndGetAlertSign(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/AddAlert", ReplyAction="http://tempuri.org/TradingAPI/AddAlertResponse")]
        System.IAsyncResult BeginAddAlert(IxtaVelCommon.API.Alert alert, System.AsyncCallback callback, object asyncState);
        
        long EndAddAlert(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/UpdateAlert", ReplyAction="http://tempuri.org/TradingAPI/UpdateAlertResponse")]
        System.IAsyncResult BeginUpdateAlert(IxtaVelCommon.API.Alert alert, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateAlert(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/TradingAPI/GetAlertData", ReplyAction="http://tempuri.org/TradingAPI/GetAlertDataResponse")]
        System.IAsyncResult BeginGetAlertData(long accountID, long[] alertIDArray, System.AsyncCallback callback, object asyncState);
        
        IxtaVelCommon.API.Alert[] EndGetAlertData(System.IAsyncResult result);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface TradingWCFChannel : TradingWCF, System.ServiceModel.IClientChannel
    {
    }
}
