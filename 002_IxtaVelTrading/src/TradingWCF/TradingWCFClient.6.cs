namespace IxtaVel.Trading.TradingWCF {
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF {
        
        /// <summary>
        /// Occurs when the GetBrokerInfo operation completes.
        /// </summary>
        public event System.EventHandler<GetBrokerInfoCompletedEventArgs> GetBrokerInfoCompleted {
            // Each event stores its handlers in its own backing delegate field (xu here, then xv,
            // xw and so on in order); the completion path for GetBrokerInfo must raise this same
            // field, or subscribers added here are never called.
            add { xu += value; }
            // Removing a handler that was never added leaves the field unchanged, and removing the
            // last one sets it to null, so whatever raises it has to test for null first.
            remove { xu -= value; }
        }
        /// <summary>
        /// Occurs when the GetLimitsSet operation completes.
        /// </summary>
        public event System.EventHandler<GetLimitsSetCompletedEventArgs> GetLimitsSetCompleted {
            // The add and remove accessors of one event must name the same field; pairing
            // GetLimitsSetCompleted's add with one field and its remove with another would leave
            // handlers that can never be unsubscribed.
            add { xv += value; }
            remove { xv -= value; }
        }
        /// <summary>
        /// Occurs when the GetLimitsSetDetails operation completes.
        /// </summary>
        public event System.EventHandler<GetLimitsSetDetailsCompletedEventArgs> GetLimitsSetDetailsCompleted {
            // GetLimitsSetDetails gets a separate field from GetLimitsSet so that a subscriber to
            // one operation is not called when the other completes.
            add { xw += value; }
            remove { xw -= value; }
        }
        /// <summary>
        /// Occurs when the GetMarketMovement operation completes.
        /// </summary>
        public event System.EventHandler<GetMarketMovementCompletedEventArgs> GetMarketMovementCompleted {
            add { xx += value; }
            remove { xx -= value; }
        }
        /// <summary>
        /// Occurs when the GetMostActiveSecurities operation completes.
        /// </summary>
        public event System.EventHandler<GetMostActiveSecuritiesCompletedEventArgs> GetMostActiveSecuritiesCompleted {
            add { xy += value; }
            remove { xy -= value; }
        }
        /// <summary>
        /// Occurs when the GetTopGainersLosers operation completes.
        /// </summary>
        public event System.EventHandler<GetTopGainersLosersCompletedEventArgs> GetTopGainersLosersCompleted {
            add { xz += value; }
            remove { xz -= value; }
        }
        /// <summary>
        /// Occurs when the GetIndexDetails operation completes.
        /// </summary>
        public event System.EventHandler<GetIndexDetailsCompletedEventArgs> GetIndexDetailsCompleted {
            // The field sequence continues with ya after xz; any new operation needs a field no
            // other event already uses.
            add { ya += value; }
            remove { ya -= value; }
        }
        /// <summary>
        /// Occurs when the GetMyConnectionInfo operation completes.
        /// </summary>
        public event System.EventHandler<GetMyConnectionInfoCompletedEventArgs> GetMyConnectionInfoCompleted {
            add { yb += value; }
            remove { yb -= value; }
        }
        /// <summary>
        /// Occurs when the GetTradeHistory operation completes.
        /// </summary>
        public event System.EventHandler<GetTradeHistoryCompletedEventArgs> GetTradeHistoryCompleted {
            add { yc += value; }
            remove { yc -= value; }
        }
        /// <summary>
        /// Occurs when the GetSellOfStocksList operation completes.
        /// </summary>
        public event System.EventHandler<GetSellOfStocksListCompletedEventArgs> GetSellOfStocksListCompleted {
            add { yd += value; }
            remove { yd -= value; }
        }
        /// <summary>
        /// Occurs when the GetFundsSummary operation completes.
        /// </summary>
        public event System.EventHandler<GetFundsSummaryCompletedEventArgs> GetFundsSummaryCompleted {
            add { ye += value; }
            remove { ye -= value; }
        }
        /// <summary>
        /// Occurs when the GetDefaultPeriodicitySequence operation completes.
        /// </summary>
        public event System.EventHandler<GetDefaultPeriodicitySequenceCompletedEventArgs> GetDefaultPeriodicitySequenceCompleted {
            add { yf += value; }
            remove { yf -= value; }
        }
        /// <summary>
        /// Occurs when the GetPeriodicites operation completes.
        /// </summary>
        public event System.EventHandler<GetPeriodicitesCompletedEventArgs> GetPeriodicitesCompleted {
            add { yg += value; }
            remove { yg -= value; }
        }
        /// <summary>
        /// Occurs when the GetPeriodicitesForMarginReport operation completes.
        /// </summary>
        public event System.EventHandler<GetPeriodicitesForMarginReportCompletedEventArgs> GetPeriodicitesForMarginReportCompleted {
            // GetPeriodicitesForMarginReport has its own field apart from GetPeriodicites, so
            // margin-report screens and general periodicity listeners are notified independently.
            add { yh += value; }
            remove { yh -= value; }
        }
        /// <summary>
        /// Occurs when the GetFundsView operation completes.
        /// </summary>
        public event System.EventHandler<GetFundsViewCompletedEventArgs> GetFundsViewCompleted {
            add { yi += value; }
            remove { yi -= value; }
        }
        /// <summary>
        /// Occurs when the GetAdvanceFundsView operation completes.
        /// </summary>
        public event System.EventHandler<GetAdvanceFundsViewCompletedEventArgs> GetAdvanceFundsViewCompleted {
            add { yj += value; }
            remove { yj -= value; }
        }
        /// <summary>
        /// Occurs when the GetSpanMargin operation completes.
        /// </summary>
        public event System.EventHandler<GetSpanMarginCompletedEventArgs> GetSpanMarginCompleted {
            add { yk += value; }
            remove { yk -= value; }
        }
        /// <summary>
        /// Occurs when the GetLinksMenuDetail operation completes.
        /// </summary>
        public event System.EventHandler<GetLinksMenuDetailCompletedEventArgs> GetLinksMenuDetailCompleted {
            add { yl += value; }
            remove { yl -= value; }
        }
        /// <summary>
        /// Occurs when the GetIndicesData operation completes.
        /// </summary>
        public event System.EventHandler<GetIndicesDataCompletedEventArgs> GetIndicesDataCompleted {
            add { ym += value; }
            remove { ym -= value; }
        }
        /// <summary>
        /// Occurs when the InsertIndicesData operation completes.
        /// </summary>
        public event System.EventHandler<InsertIndicesDataCompletedEventArgs> InsertIndicesDataCompleted {
            // InsertIndicesData gets its own field like the read operations, so a listener on
            // GetIndicesData is not called when an insert completes.
            add { yn += value; }
            remove { yn -= value; }
        }
        /// <summary>
        /// Occurs when the CheckSession operation completes.
        /// </summary>
        public event System.EventHandler<CheckSessionCompletedEventArgs> CheckSessionCompleted {
            // Adding the same handler twice makes it run twice per CheckSession completion, and
            // one remove takes away only one copy, so subscribers should pair each add with a
            // remove.
            add { yo += value; }
            remove { yo -= value; }
        }
        /// <summary>
        /// Occurs when the GetChartData operation completes.
        /// </summary>
        public event System.EventHandler<GetChartDataCompletedEventArgs> GetChartDataCompleted {
            add { yp += value; }
            remove { yp -= value; }
        }
        /// <summary>
        /// Occurs when the GetFeed operation completes.
        /// </summary>
        public event System.EventHandler<GetFeedCompletedEventArgs> GetFeedCompleted {
            // GetFeedCompleted uses the last field in the sequence, yq; the accessors just combine
            // delegates and leave thread handling to whatever raises the field.
            add { yq += value; }
            remove { yq -= value; }
        }
    }
}
