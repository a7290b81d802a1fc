/*
 * Wraps the outcome of asynchronous service calls so event handlers can read them. One generic
 * base class keeps the raw result array and hands the error, cancellation and user-state values to
 * AsyncCompletedEventArgs. It exposes the first array element as a typed Result. Each named
 * subclass fixes the type argument for one operation and forwards its four constructor arguments
 * untouched, so every class here reads Result the same way. Reading Result first asks the base
 * class to throw if the call failed or was cancelled, and only then casts element zero. Every
 * subclass types its result as WebGenericResponse except GetFeed, which uses a list of RSSItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxtaVel.Trading.TradingWCF
{
    /// <summary>
    /// The completion of one operation: Result is the End method's reply, the first of Results;
    /// reading it after a failed or cancelled call throws.
    /// </summary>
    public class TradingWCFCompletedEventArgs<T> : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Raw reply values as handed to the constructor. The array reference is stored, not
        /// copied, so later changes to that array by its creator show through Result. Only index 0
        /// is ever read.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The error, the cancellation flag and the user state go to AsyncCompletedEventArgs, which
        /// exposes them as Error, Cancelled and UserState. The results array is kept here because
        /// the base has no slot for it. No argument is checked, so a null or empty array is
        /// accepted and only fails when Result is read.
        /// </summary>
        public TradingWCFCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Typed view of the reply. Example: built with results = { r }, exception = null and
        /// cancelled = false, Result returns r cast to T. Built with the same array but cancelled =
        /// true, Result throws instead of returning r.
        /// </summary>
        public T Result
        {
            // Recomputed on every read with nothing cached, so each access repeats the failure
            // check and the cast.
            get
            {
                // Throws before the array is touched. A non-null exception is checked first and
                // rethrown wrapped in TargetInvocationException; otherwise a cancelled call raises
                // InvalidOperationException. So a failed call whose results array is null still
                // reports its real failure rather than a NullReferenceException.
                base.RaiseExceptionIfNecessary();
                // Casts only element 0 and ignores any further elements. A null array throws
                // NullReferenceException, an empty one throws IndexOutOfRangeException, and an
                // element of another type throws InvalidCastException. A null element comes back
                // as null when T is a reference type such as List<RSSItem>.
                return ((T)(this.results[0]));
            }
        }
    }

    public partial class GetGroupIdCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// Completion arguments for GetGroupId; Result is read as WebGenericResponse, and all four
        /// arguments reach the base unchanged.
        /// </summary>
        public GetGroupIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetFundsReportCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// Same pass-through shape for GetFundsReport; the class adds no members, so all its
        /// behaviour lives in the generic base.
        /// </summary>
        public GetFundsReportCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetFundAllocationReportCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// For GetFundAllocationReport, Result yields element 0 of results once the error and
        /// cancellation checks pass.
        /// </summary>
        public GetFundAllocationReportCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCollateralBenefitReportCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCollateralBenefitReport completion; userState comes back to the handler as UserState
        /// exactly as given.
        /// </summary>
        public GetCollateralBenefitReportCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCollateralBlockLogicCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCollateralBlockLogic completion; a non-null exception makes Result throw rather than
        /// return a response.
        /// </summary>
        public GetCollateralBlockLogicCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ModifyCollateralQtyCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// ModifyCollateralQty completion; reading Result after a cancelled call raises
        /// InvalidOperationException.
        /// </summary>
        public ModifyCollateralQtyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCreditForSaleReportCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCreditForSaleReport completion; only the first element of results is ever surfaced as
        /// Result.
        /// </summary>
        public GetCreditForSaleReportCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetMarginReportDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetMarginReportData completion; the typed Result is WebGenericResponse, cast from object
        /// at read time.
        /// </summary>
        public GetMarginReportDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCombinedDepthCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCombinedDepth completion; constructor checks nothing, so bad results only fail when
        /// Result is read.
        /// </summary>
        public GetCombinedDepthCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetConsolidatedNetPositionCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetConsolidatedNetPosition completion; Error and Cancelled come from the base, Result
        /// from the stored array.
        /// </summary>
        public GetConsolidatedNetPositionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class FetchMarginPlusParamsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// FetchMarginPlusParams completion; a results array of the wrong element type gives
        /// InvalidCastException on read.
        /// </summary>
        public FetchMarginPlusParamsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAccepetdNoticeStatusCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAccepetdNoticeStatus completion; the name stands as spelled, and the arguments flow
        /// straight to the base.
        /// </summary>
        public GetAccepetdNoticeStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveNoticeStatusDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveNoticeStatusDetails completion; like the others, Result re-checks failure state on
        /// every access.
        /// </summary>
        public SaveNoticeStatusDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SymbolLookupForBulkOrderCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SymbolLookupForBulkOrder completion; handlers should test Error or Cancelled before
        /// touching Result to avoid a throw.
        /// </summary>
        public SymbolLookupForBulkOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetMasterCurrencyListCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetMasterCurrencyList completion; Result casts element 0 to WebGenericResponse.
        /// </summary>
        public GetMasterCurrencyListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetDPRLifeTimeHighLowCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetDPRLifeTimeHighLow completion; the four arguments reach the generic base in the same
        /// order.
        /// </summary>
        public GetDPRLifeTimeHighLowCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetSORLogsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetSORLogs completion; an empty results array makes Result throw
        /// IndexOutOfRangeException.
        /// </summary>
        public GetSORLogsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPivotPointDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPivotPointData completion; nothing is copied, the array reference is held as given.
        /// </summary>
        public GetPivotPointDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPPDataForSpecifiedScripCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPPDataForSpecifiedScrip completion; the error takes precedence over cancellation when
        /// Result is read.
        /// </summary>
        public GetPPDataForSpecifiedScripCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetDerivativeChainCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetDerivativeChain completion; Result returns the stored reply typed as
        /// WebGenericResponse.
        /// </summary>
        public GetDerivativeChainCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetOptionsChainScripsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetOptionsChainScrips completion; the shape is identical to the other WebGenericResponse
        /// subclasses.
        /// </summary>
        public GetOptionsChainScripsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetOptionsScripCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetOptionsScrip completion; a failed call surfaces its exception as the inner exception
        /// of TargetInvocationException.
        /// </summary>
        public GetOptionsScripCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveUserMWPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveUserMWPreferences completion; the caller's userState object passes through untouched
        /// to UserState.
        /// </summary>
        public SaveUserMWPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RestoreUserMWPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RestoreUserMWPreferences completion; pairs with the save call above but shares no state
        /// with it.
        /// </summary>
        public RestoreUserMWPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveUserOrderPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveUserOrderPreferences completion; Result is valid only when Error is null and
        /// Cancelled is false.
        /// </summary>
        public SaveUserOrderPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RestoreUserOrderPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RestoreUserOrderPreferences completion; reading Result twice performs the checks and
        /// cast twice.
        /// </summary>
        public RestoreUserOrderPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveUserPivotPointPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveUserPivotPointPreferences completion; the class is a typed alias over the generic
        /// base.
        /// </summary>
        public SaveUserPivotPointPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RestoreUserPivotPointPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RestoreUserPivotPointPreferences completion; a null results array gives
        /// NullReferenceException only when Result is read.
        /// </summary>
        public RestoreUserPivotPointPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveUserOptionsChainPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveUserOptionsChainPreferences completion; extra elements beyond index 0 are stored but
        /// never exposed.
        /// </summary>
        public SaveUserOptionsChainPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RestoreUserOptionsChainPreferencesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RestoreUserOptionsChainPreferences completion; all arguments are forwarded without
        /// validation.
        /// </summary>
        public RestoreUserOptionsChainPreferencesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetFundsSummaryForAllPeriodicitiesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetFundsSummaryForAllPeriodicities completion; Result is cast from element 0 after the
        /// base checks pass.
        /// </summary>
        public GetFundsSummaryForAllPeriodicitiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCRPMarginsForScripCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCRPMarginsForScrip completion; the name stands as written, and the constructor only
        /// forwards its arguments.
        /// </summary>
        public GetCRPMarginsForScripCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetSPOSStatusForMCXSXEQCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetSPOSStatusForMCXSXEQ completion; the same failure-first read order applies to Result.
        /// </summary>
        public GetSPOSStatusForMCXSXEQCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetMultiLegOrderBookCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetMultiLegOrderBook completion; the cancelled flag set here makes Result throw
        /// InvalidOperationException.
        /// </summary>
        public GetMultiLegOrderBookCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCurrentServerDateTimeCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCurrentServerDateTime completion; the reply still arrives wrapped as
        /// WebGenericResponse, not as a date value.
        /// </summary>
        public GetCurrentServerDateTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetQueryStampIdsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetQueryStampIds completion; Result yields whatever object sits at results[0], cast to
        /// WebGenericResponse.
        /// </summary>
        public GetQueryStampIdsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetExchangeMasterCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetExchangeMaster completion; it has no members of its own beyond the forwarding
        /// constructor.
        /// </summary>
        public GetExchangeMasterCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPurchasePowerForUserCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPurchasePowerForUser completion; the exception given here becomes the base class's
        /// Error property.
        /// </summary>
        public GetPurchasePowerForUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetUserHoldingsByTokenCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetUserHoldingsByToken completion; handlers get the reply only through the checked
        /// Result getter.
        /// </summary>
        public GetUserHoldingsByTokenCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTradeTickerDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTradeTickerDetails completion; the four values go to the generic base unchanged.
        /// </summary>
        public GetTradeTickerDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetScripDecimalLocatorCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetScripDecimalLocator completion; a non-null exception blocks access to any result
        /// element.
        /// </summary>
        public GetScripDecimalLocatorCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPurchasePowerForOECompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPurchasePowerForOE completion; kept separate from GetPurchasePowerForUser but built
        /// the same way.
        /// </summary>
        public GetPurchasePowerForOECompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetIndexTickInforForSLCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetIndexTickInforForSL completion; the name stands as spelled, and the arguments are
        /// forwarded verbatim.
        /// </summary>
        public GetIndexTickInforForSLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPredefinedIndexProfilesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPredefinedIndexProfiles completion; Result reads element 0 each time it is accessed.
        /// </summary>
        public GetPredefinedIndexProfilesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPredefinedIndexProfileDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPredefinedIndexProfileDetails completion; cancellation and error are reported by the
        /// base class.
        /// </summary>
        public GetPredefinedIndexProfileDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetRecommendationsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetRecommendations completion; an element of another type in results fails the cast on
        /// read.
        /// </summary>
        public GetRecommendationsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetScripDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetScripDetails completion; the stored array is shared by reference with its creator.
        /// </summary>
        public GetScripDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadOTSCutOffParamsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadOTSCutOffParams completion; Result is typed WebGenericResponse like nearly all
        /// siblings.
        /// </summary>
        public LoadOTSCutOffParamsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ProcessOESymbolLookUpReqCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// ProcessOESymbolLookUpReq completion; the constructor accepts a null exception for a
        /// successful call.
        /// </summary>
        public ProcessOESymbolLookUpReqCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScrips completion; Result throws if the call reported an error, whatever results
        /// holds.
        /// </summary>
        public LoadScripsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripSymbolsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripSymbols completion; the typed result comes solely from index 0.
        /// </summary>
        public LoadScripSymbolsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripFromSpreadSymbolCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripFromSpreadSymbol completion; the arguments are handed to the base in declared
        /// order.
        /// </summary>
        public LoadScripFromSpreadSymbolCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadSpreadSymbolsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadSpreadSymbols completion; a cancelled call yields InvalidOperationException from
        /// Result.
        /// </summary>
        public LoadSpreadSymbolsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetScripContractCodeCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetScripContractCode completion; the class exists only to fix T as WebGenericResponse.
        /// </summary>
        public GetScripContractCodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripSeriesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripSeries completion; validation is deferred to the first read of Result.
        /// </summary>
        public LoadScripSeriesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripDetailsForEQCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripDetailsForEQ completion; its reply is reachable through Result after the checks
        /// pass.
        /// </summary>
        public LoadScripDetailsForEQCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripExpDateNOptionTypeCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripExpDateNOptionType completion; the name stands as written, with the usual
        /// pass-through constructor.
        /// </summary>
        public LoadScripExpDateNOptionTypeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripStrikePriceCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripStrikePrice completion; UserState returns whatever object the caller supplied.
        /// </summary>
        public LoadScripStrikePriceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripDetailsForFuturesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripDetailsForFutures completion; its Result follows the same error-then-cancel
        /// order.
        /// </summary>
        public LoadScripDetailsForFuturesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripDetailsForOptionsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripDetailsForOptions completion; Result casts element 0, and a null element stays
        /// null for a reference type.
        /// </summary>
        public LoadScripDetailsForOptionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadScripDetailsForSPOTCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadScripDetailsForSPOT completion; nothing beyond the base behaviour is added.
        /// </summary>
        public LoadScripDetailsForSPOTCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadIncrementalScripsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadIncrementalScrips completion; an empty results array fails only when Result is read.
        /// </summary>
        public LoadIncrementalScripsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class LoadIndexScripsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// LoadIndexScrips completion; the exception argument decides whether Result can be read at
        /// all.
        /// </summary>
        public LoadIndexScripsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetProfileListCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetProfileList completion; Result is the WebGenericResponse at index 0.
        /// </summary>
        public GetProfileListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetProfileScripsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetProfileScrips completion; every argument is forwarded, none is stored locally.
        /// </summary>
        public GetProfileScripsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveMarketWatchProfileCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveMarketWatchProfile completion; a failed save surfaces through Error and makes Result
        /// throw.
        /// </summary>
        public SaveMarketWatchProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RenameMarketWatchProfileCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RenameMarketWatchProfile completion; it follows the same forwarding pattern as the save
        /// and remove calls.
        /// </summary>
        public RenameMarketWatchProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RemoveMarketWatchProfileCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RemoveMarketWatchProfile completion; Result after cancellation raises
        /// InvalidOperationException.
        /// </summary>
        public RemoveMarketWatchProfileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveProfileSequenceCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveProfileSequence completion; the reply is cast at read time, not at construction.
        /// </summary>
        public SaveProfileSequenceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTemplateListCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTemplateList completion; Result returns element 0 typed as WebGenericResponse.
        /// </summary>
        public GetTemplateListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetColumnTemplateDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetColumnTemplateDetails completion; handlers read the reply only via the checked
        /// getter.
        /// </summary>
        public GetColumnTemplateDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveColumnTemplateDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveColumnTemplateDetails completion; the exception given here wins over the cancelled
        /// flag on read.
        /// </summary>
        public SaveColumnTemplateDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class DeleteColumnTemplateDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// DeleteColumnTemplateDetails completion; its arguments pass unvalidated to the base.
        /// </summary>
        public DeleteColumnTemplateDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTradeBookTestCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTradeBookTest completion; the name stands as written and the class is shaped like
        /// GetTradeBook's.
        /// </summary>
        public GetTradeBookTestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTradeBookCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTradeBook completion; Result yields the stored reply once the call counts as
        /// successful.
        /// </summary>
        public GetTradeBookCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetOrderBookCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetOrderBook completion; the array reference held here is the one given to the
        /// constructor.
        /// </summary>
        public GetOrderBookCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetStockViewCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetStockView completion; the cast to WebGenericResponse happens on each read of Result.
        /// </summary>
        public GetStockViewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetNetPositionCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetNetPosition completion; an error makes Result throw TargetInvocationException.
        /// </summary>
        public GetNetPositionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetReferenceRateDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetReferenceRateData completion; all four arguments go straight to the base.
        /// </summary>
        public GetReferenceRateDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetCombinedPortfolioCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetCombinedPortfolio completion; its Result reads index 0 only.
        /// </summary>
        public GetCombinedPortfolioCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetHoldingPortfolioCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetHoldingPortfolio completion; it is shaped the same as the combined and today's
        /// portfolio classes.
        /// </summary>
        public GetHoldingPortfolioCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTodaysPortfolioCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTodaysPortfolio completion; cancellation blocks access to Result.
        /// </summary>
        public GetTodaysPortfolioCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ProcessCommRequestCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// ProcessCommRequest completion; the reply is typed WebGenericResponse like the others.
        /// </summary>
        public ProcessCommRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAlertSignCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAlertSign completion; the constructor forwards and stores nothing itself.
        /// </summary>
        public GetAlertSignCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class AddAlertCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// AddAlert completion; a failed add shows in Error, and Result then throws.
        /// </summary>
        public AddAlertCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class UpdateAlertCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// UpdateAlert completion; Result is read from the shared results array.
        /// </summary>
        public UpdateAlertCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAlertDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAlertData completion; an element of another type causes InvalidCastException on read.
        /// </summary>
        public GetAlertDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAlertDataForSpecificScripCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAlertDataForSpecificScrip completion; Result follows the base checks and then the
        /// cast.
        /// </summary>
        public GetAlertDataForSpecificScripCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class DeleteAlertCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// DeleteAlert completion; used for a single alert, separate from DeleteAlerts below.
        /// </summary>
        public DeleteAlertCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class DeleteAlertsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// DeleteAlerts completion; the same forwarding constructor with WebGenericResponse as T.
        /// </summary>
        public DeleteAlertsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAlertsLogCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAlertsLog completion; userState passes through unchanged to UserState.
        /// </summary>
        public GetAlertsLogCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class StartEventScannerCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// StartEventScanner completion; Result throws if the start call was cancelled.
        /// </summary>
        public StartEventScannerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class StartFilterWatchCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// StartFilterWatch completion; the arguments reach the generic base without checks.
        /// </summary>
        public StartFilterWatchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetConditionsListCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetConditionsList completion; Result casts element 0 of results.
        /// </summary>
        public GetConditionsListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class DeleteFilterWatchConditionCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// DeleteFilterWatchCondition completion; the error is rethrown wrapped when Result is
        /// read.
        /// </summary>
        public DeleteFilterWatchConditionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAllPropertiesDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAllPropertiesDetails completion; the class holds no state of its own.
        /// </summary>
        public GetAllPropertiesDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveConditionCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveCondition completion; Result is valid only after a successful, uncancelled call.
        /// </summary>
        public SaveConditionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTargetPropertiesDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTargetPropertiesDetails completion; the typed reply comes from index 0.
        /// </summary>
        public GetTargetPropertiesDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAlertConditionsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAlertConditions completion; the four arguments are forwarded in order.
        /// </summary>
        public GetAlertConditionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetBhavCopyDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetBhavCopyData completion; a null results array fails only on reading Result.
        /// </summary>
        public GetBhavCopyDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RetrieveIndexInfoDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RetrieveIndexInfoDetails completion; Result is typed WebGenericResponse.
        /// </summary>
        public RetrieveIndexInfoDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// RetrieveMoreAndGlobalIndexInfoDetails completion; it pairs by name with the save class
        /// below.
        /// </summary>
        public RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// SaveMoreAndGlobalIndexInfoDetails completion; the same checked read applies.
        /// </summary>
        public SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetSecuirtyInfoCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetSecuirtyInfo completion; the name stands as spelled, and the arguments are forwarded.
        /// </summary>
        public GetSecuirtyInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetContractInfoCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetContractInfo completion; Result checks Error before Cancelled.
        /// </summary>
        public GetContractInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetBrokerMessagesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetBrokerMessages completion; the reply array is held by reference.
        /// </summary>
        public GetBrokerMessagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetExchangeMessagesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetExchangeMessages completion; only element 0 surfaces as Result.
        /// </summary>
        public GetExchangeMessagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetOrderMessagesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetOrderMessages completion; the base reports failure state.
        /// </summary>
        public GetOrderMessagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetOrderBookHistoryCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetOrderBookHistory completion; Result is cast on every access.
        /// </summary>
        public GetOrderBookHistoryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetBrokerInfoCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetBrokerInfo completion; no validation happens in the constructor.
        /// </summary>
        public GetBrokerInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetLimitsSetCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetLimitsSet completion; Result is the WebGenericResponse at index 0.
        /// </summary>
        public GetLimitsSetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetLimitsSetDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetLimitsSetDetails completion; shaped the same as GetLimitsSet.
        /// </summary>
        public GetLimitsSetDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetMarketMovementCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetMarketMovement completion; cancellation makes Result throw.
        /// </summary>
        public GetMarketMovementCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetMostActiveSecuritiesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetMostActiveSecurities completion; all arguments are passed through.
        /// </summary>
        public GetMostActiveSecuritiesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTopGainersLosersCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTopGainersLosers completion; an error surfaces as TargetInvocationException on read.
        /// </summary>
        public GetTopGainersLosersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetIndexDetailsCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetIndexDetails completion; element 0 is cast to WebGenericResponse.
        /// </summary>
        public GetIndexDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetMyConnectionInfoCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetMyConnectionInfo completion; userState round-trips to UserState.
        /// </summary>
        public GetMyConnectionInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetTradeHistoryCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetTradeHistory completion; further elements in results are never exposed.
        /// </summary>
        public GetTradeHistoryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetSellOfStocksListCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetSellOfStocksList completion; the name stands as written, with the usual forwarding.
        /// </summary>
        public GetSellOfStocksListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetFundsSummaryCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetFundsSummary completion; it is separate from the all-periodicities variant but built
        /// alike.
        /// </summary>
        public GetFundsSummaryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetDefaultPeriodicitySequenceCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetDefaultPeriodicitySequence completion; Result is checked before it is cast.
        /// </summary>
        public GetDefaultPeriodicitySequenceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPeriodicitesCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPeriodicites completion; the name stands as spelled, and T is WebGenericResponse.
        /// </summary>
        public GetPeriodicitesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetPeriodicitesForMarginReportCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetPeriodicitesForMarginReport completion; it has the same shape as GetPeriodicites.
        /// </summary>
        public GetPeriodicitesForMarginReportCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetFundsViewCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetFundsView completion; Result throws on a failed or cancelled call.
        /// </summary>
        public GetFundsViewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetAdvanceFundsViewCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetAdvanceFundsView completion; the arguments are forwarded unchanged.
        /// </summary>
        public GetAdvanceFundsViewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetSpanMarginCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetSpanMargin completion; the reply comes from results[0].
        /// </summary>
        public GetSpanMarginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetLinksMenuDetailCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetLinksMenuDetail completion; no members beyond the constructor.
        /// </summary>
        public GetLinksMenuDetailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetIndicesDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetIndicesData completion; its Result is typed WebGenericResponse.
        /// </summary>
        public GetIndicesDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class InsertIndicesDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// InsertIndicesData completion; a failed insert is visible through Error.
        /// </summary>
        public InsertIndicesDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class CheckSessionCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// CheckSession completion; its Result still throws if the check itself failed or was
        /// cancelled.
        /// </summary>
        public CheckSessionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetChartDataCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// GetChartData completion; the ChartDataParameters request type plays no part here, only
        /// the reply.
        /// </summary>
        public GetChartDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class GetFeedCompletedEventArgs : TradingWCFCompletedEventArgs<List<RSSItem>>
    {
        /// <summary>
        /// The one subclass typed as List&lt;RSSItem&gt; rather than WebGenericResponse, so Result
        /// casts element 0 to that list, and a null element yields a null list.
        /// </summary>
        public GetFeedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

    public partial class ValidateUserCompletedEventArgs : TradingWCFCompletedEventArgs<WebGenericResponse>
    {
        /// <summary>
        /// ValidateUser completion; it is read like the others, so a handler must check Error
        /// before trusting Result.
        /// </summary>
        public ValidateUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }

}
