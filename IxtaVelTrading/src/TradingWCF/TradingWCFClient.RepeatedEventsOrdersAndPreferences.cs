/*
 * Declares the completion events a caller can subscribe to on the trading service client, one
 * event per asynchronous service operation, covering preference save and restore, funds, margins,
 * order books and market lookups. Each event is a field-like C# event, so a handler added with +=
 * is invoked only for completions signalled after it was added, and callers should therefore
 * subscribe before starting the matching call.
 */
namespace IxtaVel.Trading.TradingWCF {
    using System;
    using System.Xml.Serialization;
    
    
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<IxtaVel.Trading.TradingWCF.TradingWCF>, IxtaVel.Trading.TradingWCF.TradingWCF {
    
        /// <summary>
        /// Handlers receive the client as sender plus an event-args object typed to this single
        /// operation.
        /// </summary>
        public event System.EventHandler<GetOptionsScripCompletedEventArgs> GetOptionsScripCompleted;

        /// <summary>
        /// Save and Restore events for each preference kind are separate, so a handler on the save
        /// event is not called when a restore finishes.
        /// </summary>
        public event System.EventHandler<SaveUserMWPreferencesCompletedEventArgs> SaveUserMWPreferencesCompleted;

        public event System.EventHandler<RestoreUserMWPreferencesCompletedEventArgs> RestoreUserMWPreferencesCompleted;

        public event System.EventHandler<SaveUserOrderPreferencesCompletedEventArgs> SaveUserOrderPreferencesCompleted;

        public event System.EventHandler<RestoreUserOrderPreferencesCompletedEventArgs> RestoreUserOrderPreferencesCompleted;

        public event System.EventHandler<SaveUserPivotPointPreferencesCompletedEventArgs> SaveUserPivotPointPreferencesCompleted;

        public event System.EventHandler<RestoreUserPivotPointPreferencesCompletedEventArgs> RestoreUserPivotPointPreferencesCompleted;

        public event System.EventHandler<SaveUserOptionsChainPreferencesCompletedEventArgs> SaveUserOptionsChainPreferencesCompleted;

        public event System.EventHandler<RestoreUserOptionsChainPreferencesCompletedEventArgs> RestoreUserOptionsChainPreferencesCompleted;

        /// <summary>
        /// Only one event covers every periodicity, so one handler sees the whole summary result.
        /// </summary>
        public event System.EventHandler<GetFundsSummaryForAllPeriodicitiesCompletedEventArgs> GetFundsSummaryForAllPeriodicitiesCompleted;

        public event System.EventHandler<GetCRPMarginsForScripCompletedEventArgs> GetCRPMarginsForScripCompleted;

        public event System.EventHandler<GetSPOSStatusForMCXSXEQCompletedEventArgs> GetSPOSStatusForMCXSXEQCompleted;

        public event System.EventHandler<GetMultiLegOrderBookCompletedEventArgs> GetMultiLegOrderBookCompleted;

        public event System.EventHandler<GetCurrentServerDateTimeCompletedEventArgs> GetCurrentServerDateTimeCompleted;

        public event System.EventHandler<GetQueryStampIdsCompletedEventArgs> GetQueryStampIdsCompleted;

        public event System.EventHandler<GetExchangeMasterCompletedEventArgs> GetExchangeMasterCompleted;

        public event System.EventHandler<GetPurchasePowerForUserCompletedEventArgs> GetPurchasePowerForUserCompleted;

        public event System.EventHandler<GetUserHoldingsByTokenCompletedEventArgs> GetUserHoldingsByTokenCompleted;

        public event System.EventHandler<GetTradeTickerDetailsCompletedEventArgs> GetTradeTickerDetailsCompleted;

        public event System.EventHandler<GetScripDecimalLocatorCompletedEventArgs> GetScripDecimalLocatorCompleted;

        /// <summary>
        /// This and GetPurchasePowerForUserCompleted are distinct events with distinct args types,
        /// so each needs its own handler.
        /// </summary>
        public event System.EventHandler<GetPurchasePowerForOECompletedEventArgs> GetPurchasePowerForOECompleted;
    }
}
