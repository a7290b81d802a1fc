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
			add { wy += value; }
			remove { wy -= value; }
		}

		public event EventHandler<DeleteAlertCompletedEventArgs> DeleteAlertCompleted
		{
			add { wz += value; }
			remove { wz -= value; }
		}

		public event EventHandler<DeleteAlertsCompletedEventArgs> DeleteAlertsCompleted
		{
			add { xa += value; }
			remove { xa -= value; }
		}

		public event EventHandler<GetAlertsLogCompletedEventArgs> GetAlertsLogCompleted
		{
			add { xb += value; }
			remove { xb -= value; }
		}

		public event EventHandler<StartEventScannerCompletedEventArgs> StartEventScannerCompleted
		{
			add { xc += value; }
			remove { xc -= value; }
		}

		public event EventHandler<StartFilterWatchCompletedEventArgs> StartFilterWatchCompleted
		{
			add { xd += value; }
			remove { xd -= value; }
		}

		public event EventHandler<GetConditionsListCompletedEventArgs> GetConditionsListCompleted
		{
			add { xe += value; }
			remove { xe -= value; }
		}

		public event EventHandler<DeleteFilterWatchConditionCompletedEventArgs> DeleteFilterWatchConditionCompleted
		{
			add { xf += value; }
			remove { xf -= value; }
		}

		public event EventHandler<GetAllPropertiesDetailsCompletedEventArgs> GetAllPropertiesDetailsCompleted
		{
			add { xg += value; }
			remove { xg -= value; }
		}

		public event EventHandler<SaveConditionCompletedEventArgs> SaveConditionCompleted
		{
			add { xh += value; }
			remove { xh -= value; }
		}

		public event EventHandler<GetTargetPropertiesDetailsCompletedEventArgs> GetTargetPropertiesDetailsCompleted
		{
			add { xi += value; }
			remove { xi -= value; }
		}

		public event EventHandler<GetAlertConditionsCompletedEventArgs> GetAlertConditionsCompleted
		{
			add { xj += value; }
			remove { xj -= value; }
		}

		public event EventHandler<GetBhavCopyDataCompletedEventArgs> GetBhavCopyDataCompleted
		{
			add { xk += value; }
			remove { xk -= value; }
		}

		public event EventHandler<RetrieveIndexInfoDetailsCompletedEventArgs> RetrieveIndexInfoDetailsCompleted
		{
			add { xl += value; }
			remove { xl -= value; }
		}

		public event EventHandler<RetrieveMoreAndGlobalIndexInfoDetailsCompletedEventArgs> RetrieveMoreAndGlobalIndexInfoDetailsCompleted
		{
			add { xm += value; }
			remove { xm -= value; }
		}

		public event EventHandler<SaveMoreAndGlobalIndexInfoDetailsCompletedEventArgs> SaveMoreAndGlobalIndexInfoDetailsCompleted
		{
			add { xn += value; }
			remove { xn -= value; }
		}

		public event EventHandler<GetSecuirtyInfoCompletedEventArgs> GetSecuirtyInfoCompleted
		{
			add { xo += value; }
			remove { xo -= value; }
		}

		public event EventHandler<GetContractInfoCompletedEventArgs> GetContractInfoCompleted
		{
			add { xp += value; }
			remove { xp -= value; }
		}

		public event EventHandler<GetBrokerMessagesCompletedEventArgs> GetBrokerMessagesCompleted
		{
			add { xq += value; }
			remove { xq -= value; }
		}

		public event EventHandler<GetExchangeMessagesCompletedEventArgs> GetExchangeMessagesCompleted
		{
			add { xr += value; }
			remove { xr -= value; }
		}

		public event EventHandler<GetOrderMessagesCompletedEventArgs> GetOrderMessagesCompleted
		{
			add { xs += value; }
			remove { xs -= value; }
		}

		public event EventHandler<GetOrderBookHistoryCompletedEventArgs> GetOrderBookHistoryCompleted
		{
			add { xt += value; }
			remove { xt -= value; }
		}
    }
}
