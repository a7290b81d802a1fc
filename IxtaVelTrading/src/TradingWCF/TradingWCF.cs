/*
 * Declares the rest of the client-side contract for the trading service as WCF asynchronous
 * operations. In each pair, the Begin method sends the request and returns at once, and the
 * matching End method, called with the IAsyncResult that Begin returned (usually from the
 * callback), gives back the reply or throws the call's fault. Because the interface is partial,
 * these members join the generated ones in ServiceReference.cs under the one ServiceContract
 * attribute declared here, so a TradingWCFChannel proxy exposes all of them. ConfigurationName is
 * the value a client endpoint in configuration must name as its contract. Every End method here
 * except EndGetFeed returns a WebGenericResponse.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace IxtaVel.Trading.TradingWCF
{
    // The operations that ServiceReference.Contracts.cs does not list. Name "TradingAPI" in the default namespace gives them the
    // actions of the pattern written there: http://tempuri.org/TradingAPI/X and .../XResponse.
    [ServiceContract(Name = "TradingAPI", ConfigurationName = "TradingWCF.TradingWCF")]
    public partial interface TradingWCF
    {
        /// <summary>
        /// The operation name is the method name with Begin removed, here GetGroupId. The parameter
        /// name strUserId becomes the element name in the request body, so renaming either one
        /// changes the message the server receives.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetGroupId(string strUserId, AsyncCallback callback, object asyncState);
        /// <summary>
        /// WCF pairs this with BeginGetGroupId through the End prefix and the same operation name.
        /// It takes only the IAsyncResult that Begin returned, and any fault or communication error
        /// from the call is thrown here rather than from Begin.
        /// </summary>
        WebGenericResponse EndGetGroupId(IAsyncResult result);

        /// <summary>
        /// Three strings are sent in declaration order, each as its own named element: the request,
        /// then strOCToken, then strOCTransactionId. callback and asyncState are never sent; they
        /// only control how the call completes on the client.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFundsReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        /// <summary>
        /// If the call has not finished yet, this blocks until the reply arrives. If the binding's
        /// send timeout passes first, it throws a TimeoutException.
        /// </summary>
        WebGenericResponse EndGetFundsReport(IAsyncResult result);

        /// <summary>
        /// This has the same parameter shape as GetFundsReport, so on the wire only the action,
        /// ending in /GetFundAllocationReport, tells the two requests apart.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetFundAllocationReport(IAsyncResult result);

        /// <summary>
        /// asyncState comes back unchanged as the AsyncState of the IAsyncResult. A callback shared
        /// by several calls can use it to tell which call finished.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCollateralBenefitReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetCollateralBenefitReport(IAsyncResult result);

        /// <summary>
        /// callback may be null. The caller then waits on the IAsyncResult or calls
        /// EndGetCollateralBlockLogic directly, which blocks until the call completes.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCollateralBlockLogic(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetCollateralBlockLogic(IAsyncResult result);

        /// <summary>
        /// A null string argument is written as a nil element rather than left out, so the server
        /// still receives all three parts.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginModifyCollateralQty(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndModifyCollateralQty(IAsyncResult result);

        /// <summary>
        /// If the channel is already faulted or closed, this Begin call throws the exception
        /// itself, before any callback runs.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCreditForSaleReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetCreditForSaleReport(IAsyncResult result);

        /// <summary>
        /// The callback runs when the reply has arrived, possibly on a thread other than the one
        /// that called Begin. Code in it that touches thread-bound state must take that into
        /// account.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMarginReportData(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetMarginReportData(IAsyncResult result);

        /// <summary>
        /// Several Begin calls can be outstanding on one channel at the same time. Each End call
        /// must receive the IAsyncResult from its own Begin call, not one from a different
        /// operation.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCombinedDepth(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetCombinedDepth(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetConsolidatedNetPosition(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetConsolidatedNetPosition(IAsyncResult result);

        /// <summary>
        /// Only two strings are sent, the request and strOCTransactionId; this operation has no
        /// strOCToken part.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginFetchMarginPlusParams(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndFetchMarginPlusParams(IAsyncResult result);

        /// <summary>
        /// The method name's spelling is part of the action, so it must match the server's
        /// operation name exactly. Changing it here alone would make the action differ from the one
        /// the server listens for.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAccepetdNoticeStatus(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetAccepetdNoticeStatus(IAsyncResult result);

        /// <summary>
        /// This has the same three-string shape as GetAccepetdNoticeStatus but is a separate
        /// operation with its own action.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveNoticeStatusDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveNoticeStatusDetails(IAsyncResult result);

        /// <summary>
        /// The request string is the only part; no token or transaction id is sent with it.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSymbolLookupForBulkOrder(string strRequest, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSymbolLookupForBulkOrder(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMasterCurrencyList(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetMasterCurrencyList(IAsyncResult result);

        /// <summary>
        /// This is a single-string request like SymbolLookupForBulkOrder, and only the action
        /// distinguishes it.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDPRLifeTimeHighLow(string strRequest, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetDPRLifeTimeHighLow(IAsyncResult result);

        /// <summary>
        /// Two parts are sent, the request and strOCTransactionId, with no token.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSORLogs(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetSORLogs(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPivotPointData(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPivotPointData(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPPDataForSpecifiedScrip(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPPDataForSpecifiedScrip(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDerivativeChain(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetDerivativeChain(IAsyncResult result);

        /// <summary>
        /// Two parts are sent, the request and strOCTransactionId, like GetSORLogs.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetOptionsChainScrips(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetOptionsChainScrips(IAsyncResult result);

        /// <summary>
        /// The request string is the only part sent.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetOptionsScrip(string strRequest, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetOptionsScrip(IAsyncResult result);

        /// <summary>
        /// The market-watch preference pair, Save and Restore, sends only the request and
        /// strOCTransactionId, while the order, pivot-point and options-chain preference pairs
        /// below also send strOCToken.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveUserMWPreferences(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveUserMWPreferences(IAsyncResult result);

        /// <summary>
        /// This has the same signature as BeginSaveUserMWPreferences, so only the action separates
        /// a restore from a save.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRestoreUserMWPreferences(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndRestoreUserMWPreferences(IAsyncResult result);

        /// <summary>
        /// This follows the standard three-string shape. The Save and Restore operations are
        /// independent calls, and nothing in the contract ties one to the other.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveUserOrderPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRestoreUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndRestoreUserOrderPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveUserPivotPointPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRestoreUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndRestoreUserPivotPointPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveUserOptionsChainPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveUserOptionsChainPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRestoreUserOptionsChainPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndRestoreUserOptionsChainPreferences(IAsyncResult result);

        /// <summary>
        /// Two parts are sent, the request and strOCTransactionId.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFundsSummaryForAllPeriodicities(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetFundsSummaryForAllPeriodicities(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCRPMarginsForScrip(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetCRPMarginsForScrip(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSPOSStatusForMCXSXEQ(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetSPOSStatusForMCXSXEQ(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMultiLegOrderBook(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetMultiLegOrderBook(IAsyncResult result);

        /// <summary>
        /// The standard three strings are sent. The reply, like the others here, arrives as a
        /// WebGenericResponse and not as a DateTime.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetCurrentServerDateTime(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetCurrentServerDateTime(IAsyncResult result);

        /// <summary>
        /// remarks sits in the second position, where most operations here put strOCToken. Parts
        /// are matched by element name, so the server reads it as remarks.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetQueryStampIds(string strRequest, string remarks, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetQueryStampIds(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetExchangeMaster(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetExchangeMaster(IAsyncResult result);

        /// <summary>
        /// Two parts are sent, the request and strOCTransactionId. The same shape is used by
        /// GetUserHoldingsByToken and GetPurchasePowerForOE.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPurchasePowerForUser(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPurchasePowerForUser(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetUserHoldingsByToken(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetUserHoldingsByToken(IAsyncResult result);

        /// <summary>
        /// The first part is named strTemplateId instead of strRequest, so it is sent under that
        /// element name, followed by the token and transaction id.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTradeTickerDetails(string strTemplateId, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetTradeTickerDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetScripDecimalLocator(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetScripDecimalLocator(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPurchasePowerForOE(string strRequest, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPurchasePowerForOE(IAsyncResult result);

        /// <summary>
        /// As with the other operation names here, the exact spelling of GetIndexTickInforForSL
        /// forms the action and must match the server's.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetIndexTickInforForSL(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetIndexTickInforForSL(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPredefinedIndexProfiles(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPredefinedIndexProfiles(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPredefinedIndexProfileDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPredefinedIndexProfileDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetRecommendations(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetRecommendations(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetScripDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetScripDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadOTSCutOffParams(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadOTSCutOffParams(IAsyncResult result);

        /// <summary>
        /// The request string is the only part sent.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginProcessOESymbolLookUpReq(string strRequest, AsyncCallback callback, object asyncState);
        WebGenericResponse EndProcessOESymbolLookUpReq(IAsyncResult result);

        /// <summary>
        /// The scrip-loading operations from here to LoadIndexScrips all share the three-string
        /// shape, so each one differs on the wire only by its action.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScrips(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScrips(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripSymbols(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripSymbols(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripFromSpreadSymbol(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripFromSpreadSymbol(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadSpreadSymbols(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadSpreadSymbols(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetScripContractCode(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetScripContractCode(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripSeries(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripSeries(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripDetailsForEQ(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripDetailsForEQ(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripExpDateNOptionType(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripExpDateNOptionType(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripStrikePrice(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripStrikePrice(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripDetailsForFutures(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripDetailsForFutures(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripDetailsForOptions(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripDetailsForOptions(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripDetailsForSPOT(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadScripDetailsForSPOT(IAsyncResult result);

        /// <summary>
        /// This has the same shape as BeginLoadScrips. Which scrips come back is decided only by
        /// the request text and the server.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadIncrementalScrips(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadIncrementalScrips(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadIndexScrips(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndLoadIndexScrips(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetProfileList(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetProfileList(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlertDataForSpecificScrip(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetAlertDataForSpecificScrip(IAsyncResult result);

        /// <summary>
        /// DeleteAlert sends the standard three strings.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteAlert(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndDeleteAlert(IAsyncResult result);

        /// <summary>
        /// Unlike DeleteAlert, a fourth string, strParams, follows strOCTransactionId as its own
        /// named part.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteAlerts(string strRequest, string strOCToken, string strOCTransactionId, string strParams, AsyncCallback callback, object asyncState);
        WebGenericResponse EndDeleteAlerts(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlertsLog(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetAlertsLog(IAsyncResult result);

        /// <summary>
        /// After the three standard strings come strConditions and strTokens. The
        /// DataContractSerializer writes queryStampIds as a sequence of key/value entries. Being a
        /// dictionary, it cannot carry duplicate keys, and a null dictionary is sent as a nil
        /// element.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartEventScanner(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, Dictionary<string, string> queryStampIds, AsyncCallback callback, object asyncState);
        /// <summary>
        /// As with every End here, this must be called even when the caller only needs to know the
        /// call succeeded, since it is the only place the call's fault is thrown.
        /// </summary>
        WebGenericResponse EndStartEventScanner(IAsyncResult result);

        /// <summary>
        /// This has the same parameter list as BeginStartEventScanner, including the queryStampIds
        /// dictionary, so only the action tells the two apart.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginStartFilterWatch(string strRequest, string strOCToken, string strOCTransactionId, string strConditions, string strTokens, Dictionary<string, string> queryStampIds, AsyncCallback callback, object asyncState);
        WebGenericResponse EndStartFilterWatch(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetConditionsList(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetConditionsList(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginDeleteFilterWatchCondition(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndDeleteFilterWatchCondition(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAllPropertiesDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetAllPropertiesDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveCondition(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveCondition(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTargetPropertiesDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetTargetPropertiesDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAlertConditions(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetAlertConditions(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetBhavCopyData(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetBhavCopyData(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRetrieveIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndRetrieveIndexInfoDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRetrieveMoreAndGlobalIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndRetrieveMoreAndGlobalIndexInfoDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveMoreAndGlobalIndexInfoDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndSaveMoreAndGlobalIndexInfoDetails(IAsyncResult result);

        /// <summary>
        /// The method name's spelling, GetSecuirtyInfo, is part of the action and must match the
        /// server's operation exactly.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSecuirtyInfo(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetSecuirtyInfo(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetContractInfo(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetContractInfo(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetBrokerMessages(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetBrokerMessages(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetExchangeMessages(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetExchangeMessages(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetOrderMessages(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetOrderMessages(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetOrderBookHistory(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetOrderBookHistory(IAsyncResult result);

        /// <summary>
        /// No request string is sent. The only parts are strOCToken, strOCTransactionId and
        /// strSITemplate, in that order.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetBrokerInfo(string strOCToken, string strOCTransactionId, string strSITemplate, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetBrokerInfo(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetLimitsSet(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetLimitsSet(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetLimitsSetDetails(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetLimitsSetDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMarketMovement(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetMarketMovement(IAsyncResult result);

        /// <summary>
        /// There are no request parameters, so the request body holds only the empty operation
        /// wrapper.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMostActiveSecurities(AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetMostActiveSecurities(IAsyncResult result);

        /// <summary>
        /// Like GetMostActiveSecurities, this takes no request parameters.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTopGainersLosers(AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetTopGainersLosers(IAsyncResult result);

        /// <summary>
        /// As in GetTradeTickerDetails, the first part is named strTemplateId.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetIndexDetails(string strTemplateId, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetIndexDetails(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetMyConnectionInfo(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetMyConnectionInfo(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetTradeHistory(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetTradeHistory(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSellOfStocksList(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetSellOfStocksList(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFundsSummary(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetFundsSummary(IAsyncResult result);

        /// <summary>
        /// strMgrVer comes first, then strOCToken, and no transaction-id part is sent.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetDefaultPeriodicitySequence(string strMgrVer, string strOCToken, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetDefaultPeriodicitySequence(IAsyncResult result);

        /// <summary>
        /// GetPeriodicites, spelled this way, forms both the operation name and the action.
        /// GetPeriodicitesForMarginReport is a separate operation with the same signature.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPeriodicites(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPeriodicites(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetPeriodicitesForMarginReport(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetPeriodicitesForMarginReport(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFundsView(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetFundsView(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAdvanceFundsView(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetAdvanceFundsView(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetSpanMargin(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetSpanMargin(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetLinksMenuDetail(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetLinksMenuDetail(IAsyncResult result);

        /// <summary>
        /// UserCode and strOCConnection are sent under exactly these names, capital letter
        /// included, because XML element names are case-sensitive.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetIndicesData(string UserCode, string strOCConnection, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetIndicesData(IAsyncResult result);

        /// <summary>
        /// IndiceData is sent as a third string after UserCode and strOCConnection.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginInsertIndicesData(string UserCode, string strOCConnection, string IndiceData, AsyncCallback callback, object asyncState);
        WebGenericResponse EndInsertIndicesData(IAsyncResult result);

        /// <summary>
        /// This has the same shape as GetBrokerInfo: token, transaction id and strSITemplate, with
        /// no request string.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginCheckSession(string strOCToken, string strOCTransactionId, string strSITemplate, AsyncCallback callback, object asyncState);
        WebGenericResponse EndCheckSession(IAsyncResult result);

        /// <summary>
        /// chartDataParameters is serialized under the data contract name and namespace set on
        /// ChartDataParameters, ahead of the three strings. If that name or namespace differs from
        /// the server's, the server cannot read the object.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetChartData(ChartDataParameters chartDataParameters, string strOCToken, string strOCTransactionId, string strSITemplate, AsyncCallback callback, object asyncState);
        WebGenericResponse EndGetChartData(IAsyncResult result);

        /// <summary>
        /// uri is sent as a plain string part, and nothing in the contract checks that it is well
        /// formed.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetFeed(string uri, AsyncCallback callback, object asyncState);
        /// <summary>
        /// This is the only End here that does not return a WebGenericResponse. A collection has
        /// the same wire shape as an array, so the reply is read into a List&lt;RSSItem&gt;
        /// whichever collection type the server declares.
        /// </summary>
        List<RSSItem> EndGetFeed(IAsyncResult result);

        /// <summary>
        /// The request string is the only part sent, with no token or transaction id.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginValidateUser(string strRequest, AsyncCallback callback, object asyncState);
        WebGenericResponse EndValidateUser(IAsyncResult result);
    }
}
