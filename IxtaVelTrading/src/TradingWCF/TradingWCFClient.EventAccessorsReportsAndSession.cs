namespace IxtaVel.Trading.TradingWCF {
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        /// <summary>
        /// Occurs when the GetBrokerInfo operation completes.
        /// </summary>
        public event System.EventHandler<GetBrokerInfoCompletedEventArgs> GetBrokerInfoCompleted {
            // Each event stores its handlers in its own backing delegate field, named after the
            // event; the completion path for GetBrokerInfo must raise this same field, or
            // subscribers added here are never called.
            add { getBrokerInfoCompleted += value; }
            // Removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets it to null, so whatever raises it has to test for null first.
            remove { getBrokerInfoCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetLimitsSet operation completes.
        /// </summary>
        public event System.EventHandler<GetLimitsSetCompletedEventArgs> GetLimitsSetCompleted {
            // The add and remove accessors of one event must name the same field; pairing
            // GetLimitsSetCompleted's add with one field and its remove with another would leave
            // handlers that can never be unsubscribed.
            add { getLimitsSetCompleted += value; }
            remove { getLimitsSetCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetLimitsSetDetails operation completes.
        /// </summary>
        public event System.EventHandler<GetLimitsSetDetailsCompletedEventArgs> GetLimitsSetDetailsCompleted {
            // GetLimitsSetDetails gets a separate field from GetLimitsSet so that a subscriber to
            // one operation is not called when the other completes.
            add { getLimitsSetDetailsCompleted += value; }
            remove { getLimitsSetDetailsCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetMarketMovement operation completes.
        /// </summary>
        public event System.EventHandler<GetMarketMovementCompletedEventArgs> GetMarketMovementCompleted {
            add { getMarketMovementCompleted += value; }
            remove { getMarketMovementCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetMostActiveSecurities operation completes.
        /// </summary>
        public event System.EventHandler<GetMostActiveSecuritiesCompletedEventArgs> GetMostActiveSecuritiesCompleted {
            add { getMostActiveSecuritiesCompleted += value; }
            remove { getMostActiveSecuritiesCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetTopGainersLosers operation completes.
        /// </summary>
        public event System.EventHandler<GetTopGainersLosersCompletedEventArgs> GetTopGainersLosersCompleted {
            add { getTopGainersLosersCompleted += value; }
            remove { getTopGainersLosersCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetIndexDetails operation completes.
        /// </summary>
        public event System.EventHandler<GetIndexDetailsCompletedEventArgs> GetIndexDetailsCompleted {
            // Any new operation needs a field no other event already uses.
            add { getIndexDetailsCompleted += value; }
            remove { getIndexDetailsCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetMyConnectionInfo operation completes.
        /// </summary>
        public event System.EventHandler<GetMyConnectionInfoCompletedEventArgs> GetMyConnectionInfoCompleted {
            add { getMyConnectionInfoCompleted += value; }
            remove { getMyConnectionInfoCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetTradeHistory operation completes.
        /// </summary>
        public event System.EventHandler<GetTradeHistoryCompletedEventArgs> GetTradeHistoryCompleted {
            add { getTradeHistoryCompleted += value; }
            remove { getTradeHistoryCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetSellOfStocksList operation completes.
        /// </summary>
        public event System.EventHandler<GetSellOfStocksListCompletedEventArgs> GetSellOfStocksListCompleted {
            add { getSellOfStocksListCompleted += value; }
            remove { getSellOfStocksListCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetFundsSummary operation completes.
        /// </summary>
        public event System.EventHandler<GetFundsSummaryCompletedEventArgs> GetFundsSummaryCompleted {
            add { getFundsSummaryCompleted += value; }
            remove { getFundsSummaryCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetDefaultPeriodicitySequence operation completes.
        /// </summary>
        public event System.EventHandler<GetDefaultPeriodicitySequenceCompletedEventArgs> GetDefaultPeriodicitySequenceCompleted {
            add { getDefaultPeriodicitySequenceCompleted += value; }
            remove { getDefaultPeriodicitySequenceCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetPeriodicites operation completes.
        /// </summary>
        public event System.EventHandler<GetPeriodicitesCompletedEventArgs> GetPeriodicitesCompleted {
            add { getPeriodicitesCompleted += value; }
            remove { getPeriodicitesCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetPeriodicitesForMarginReport operation completes.
        /// </summary>
        public event System.EventHandler<GetPeriodicitesForMarginReportCompletedEventArgs> GetPeriodicitesForMarginReportCompleted {
            // GetPeriodicitesForMarginReport has its own field apart from GetPeriodicites, so
            // margin-report screens and general periodicity listeners are notified independently.
            add { getPeriodicitesForMarginReportCompleted += value; }
            remove { getPeriodicitesForMarginReportCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetFundsView operation completes.
        /// </summary>
        public event System.EventHandler<GetFundsViewCompletedEventArgs> GetFundsViewCompleted {
            add { getFundsViewCompleted += value; }
            remove { getFundsViewCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetAdvanceFundsView operation completes.
        /// </summary>
        public event System.EventHandler<GetAdvanceFundsViewCompletedEventArgs> GetAdvanceFundsViewCompleted {
            add { getAdvanceFundsViewCompleted += value; }
            remove { getAdvanceFundsViewCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetSpanMargin operation completes.
        /// </summary>
        public event System.EventHandler<GetSpanMarginCompletedEventArgs> GetSpanMarginCompleted {
            add { getSpanMarginCompleted += value; }
            remove { getSpanMarginCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetLinksMenuDetail operation completes.
        /// </summary>
        public event System.EventHandler<GetLinksMenuDetailCompletedEventArgs> GetLinksMenuDetailCompleted {
            add { getLinksMenuDetailCompleted += value; }
            remove { getLinksMenuDetailCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetIndicesData operation completes.
        /// </summary>
        public event System.EventHandler<GetIndicesDataCompletedEventArgs> GetIndicesDataCompleted {
            add { getIndicesDataCompleted += value; }
            remove { getIndicesDataCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the InsertIndicesData operation completes.
        /// </summary>
        public event System.EventHandler<InsertIndicesDataCompletedEventArgs> InsertIndicesDataCompleted {
            // InsertIndicesData gets its own field like the read operations, so a listener on
            // GetIndicesData is not called when an insert completes.
            add { insertIndicesDataCompleted += value; }
            remove { insertIndicesDataCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the CheckSession operation completes.
        /// </summary>
        public event System.EventHandler<CheckSessionCompletedEventArgs> CheckSessionCompleted {
            // Adding the same handler twice makes it run twice per CheckSession completion, and
            // one remove takes away only one copy, so subscribers should pair each add with a
            // remove.
            add { checkSessionCompleted += value; }
            remove { checkSessionCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetChartData operation completes.
        /// </summary>
        public event System.EventHandler<GetChartDataCompletedEventArgs> GetChartDataCompleted {
            add { getChartDataCompleted += value; }
            remove { getChartDataCompleted -= value; }
        }
        /// <summary>
        /// Occurs when the GetFeed operation completes.
        /// </summary>
        public event System.EventHandler<GetFeedCompletedEventArgs> GetFeedCompleted {
            // The accessors just combine delegates and leave thread handling to whatever raises
            // the field.
            add { getFeedCompleted += value; }
            remove { getFeedCompleted -= value; }
        }
    }
}
