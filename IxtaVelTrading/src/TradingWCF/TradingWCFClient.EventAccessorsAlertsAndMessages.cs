using System;
using System.Diagnostics;
using System.Windows;
using System.Net.Browser;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
namespace IxtaVel.Trading.TradingWCF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TradingWCFClient : System.ServiceModel.ClientBase<TradingWCF>, TradingWCF
    {

		public event EventHandler<GetAlertDataForSpecificScripCompletedEventArgs> GetAlertDataForSpecificScripCompleted
		{
			add { getAlertDataForSpecificScripCompleted += value; }
			remove { getAlertDataForSpecificScripCompleted -= value; }
		}

		public event EventHandler<DeleteAlertCompletedEventArgs> DeleteAlertCompleted
		{
			add { deleteAlertCompleted += value; }
			remove { deleteAlertCompleted -= value; }
		}

		public event EventHandler<DeleteAlertsCompletedEventArgs> DeleteAlertsCompleted
		{
			add { deleteAlertsCompleted += value; }
			remove { deleteAlertsCompleted -= value; }
		}

		public event EventHandler<GetAlertsLogCompletedEventArgs> GetAlertsLogCompleted
		{
			add { getAlertsLogCompleted += value; }
			remove { getAlertsLogCompleted -= value; }
		}

		public event EventHandler<StartEventScannerCompletedEventArgs> StartEventScannerCompleted
		{
			add { startEventScannerCompleted += value; }
			remove { startEventScannerCompleted -= value; }
		}

		public event EventHandler<StartFilterWatchCompletedEventArgs> StartFilterWatchCompleted
		{
			add { startFilterWatchCompleted += value; }
			remove { startFilterWatchCompleted -= value; }
		}

		public event EventHandler<GetConditionsListCompletedEventArgs> GetConditionsListCompleted
		{
			add { getConditionsListCompleted += value; }
			remove { getConditionsListCompleted -= value; }
		}

		public event EventHandler<DeleteFilterWatchConditionCompletedEventArgs> DeleteFilterWatchConditionCompleted
		{
			add { deleteFilterWatchConditionCompleted += value; }
			remove { deleteFilterWatchConditionCompleted -= value; }
		}

		public event EventHandler<GetAllPropertiesDetailsCompletedEventArgs> GetAllPropertiesDetailsCompleted
		{
			add { getAllPropertiesDetailsCompleted += value; }
			remove { getAllPropertiesDetailsCompleted -= value; }
		}

		public event EventHandler<SaveConditionCompletedEventArgs> SaveConditionCompleted
		{
			add { saveConditionCompleted += value; }
			remove { saveConditionCompleted -= value; }
		}

		public event EventHandler<GetTargetPropertiesDetailsCompletedEventArgs> GetTargetPropertiesDetailsCompleted
		{
			add { getTargetPropertiesDetailsCompleted += value; }
			remove { getTargetPropertiesDetailsCompleted -= value; }
		}

		public event EventHandler<GetAlertConditionsCompletedEventArgs> GetAlertConditionsCompleted
		{
			add { getAlertConditionsCompleted += value; }
			remove { getAlertConditionsCompleted -= value; }
		}

		public event EventHandler<GetBhavCopyDataCompletedEventArgs> GetBhavCopyDataCompleted
		{
			add { getBhavCopyDataCompleted += value; }
			remove { getBhavCopyDataCompleted -= value; }
		}

		public event EventHandler<RetrieveIndexInfoDetailsCompletedEventArgs> RetrieveIndexInfoDetailsCompleted
		{
			add { retrieveIndexInfoDetailsCompleted += value; }
			remove { retrieveIndexInfoDetailsCompleted -= value; }
		}

		public event EventHandler<RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs> RetrieveMoreAndGlobalIndexInfoDetailsCompleted
		{
			add { retrieveMoreAndGlobalIndexInfoDetailsCompleted += value; }
			remove { retrieveMoreAndGlobalIndexInfoDetailsCompleted -= value; }
		}

		public event EventHandler<SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs> SaveMoreAndGlobalIndexInfoDetailsCompleted
		{
			add { saveMoreAndGlobalIndexInfoDetailsCompleted += value; }
			remove { saveMoreAndGlobalIndexInfoDetailsCompleted -= value; }
		}

		public event EventHandler<GetSecuirtyInfoCompletedEventArgs> GetSecuirtyInfoCompleted
		{
			add { getSecuirtyInfoCompleted += value; }
			remove { getSecuirtyInfoCompleted -= value; }
		}

		public event EventHandler<GetContractInfoCompletedEventArgs> GetContractInfoCompleted
		{
			add { getContractInfoCompleted += value; }
			remove { getContractInfoCompleted -= value; }
		}

		public event EventHandler<GetBrokerMessagesCompletedEventArgs> GetBrokerMessagesCompleted
		{
			add { getBrokerMessagesCompleted += value; }
			remove { getBrokerMessagesCompleted -= value; }
		}

		public event EventHandler<GetExchangeMessagesCompletedEventArgs> GetExchangeMessagesCompleted
		{
			add { getExchangeMessagesCompleted += value; }
			remove { getExchangeMessagesCompleted -= value; }
		}

		public event EventHandler<GetOrderMessagesCompletedEventArgs> GetOrderMessagesCompleted
		{
			add { getOrderMessagesCompleted += value; }
			remove { getOrderMessagesCompleted -= value; }
		}

		public event EventHandler<GetOrderBookHistoryCompletedEventArgs> GetOrderBookHistoryCompleted
		{
			add { getOrderBookHistoryCompleted += value; }
			remove { getOrderBookHistoryCompleted -= value; }
		}
    }
}
