/*
 * Gives the shared library its own client for the trading service's operations, so it does not
 * need the module's generated proxy. The interface declares Begin/End pairs in the asynchronous
 * pattern, and ServiceResponse mirrors the reply type. Invoke reads the client endpoint from the
 * configuration, opens a new channel factory for each call and runs the caller's Begin delegate
 * with a callback. That callback calls End, closes or aborts the factory, and posts the reply to
 * the starting thread's synchronization context. FirstRow turns a successful reply's data set into
 * its first grid row.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;

namespace IxtaVel.Common
{
    /// <summary>
    /// The operations of the trading service that the shared library calls itself. Same contract
    /// name and configuration name as the module's TradingWCF, so the channel uses the module's
    /// client endpoint from the application settings.
    /// </summary>
    [ServiceContract(Name = "TradingAPI", ConfigurationName = "TradingWCF.TradingWCF")]
    public interface ICommonTradingService
    {
        /// <summary>
        /// With AsyncPattern each Begin/End pair is one service operation named without the prefix
        /// (here LoadScrips), so only the Begin method carries the attribute.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScrips(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndLoadScrips(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadScripSymbols(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndLoadScripSymbols(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginLoadIndexScrips(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndLoadIndexScrips(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndSaveUserOrderPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRestoreUserOrderPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndRestoreUserOrderPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndSaveUserPivotPointPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRestoreUserPivotPointPreferences(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndRestoreUserPivotPointPreferences(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginSaveMarketWatchProfile(string strRequest, string strOCToken, string strOCTransactionId, AsyncCallback callback, object asyncState);
        ServiceResponse EndSaveMarketWatchProfile(IAsyncResult result);

        /// <summary>Checks the sign-in details of the request; the reply tells whether they hold.</summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginValidateUser(string strRequest, AsyncCallback callback, object asyncState);
        /// <summary>
        /// The End methods take only the IAsyncResult that their Begin method returned to the
        /// callback.
        /// </summary>
        ServiceResponse EndValidateUser(IAsyncResult result);
    }

    /// <summary>The status and text parts of the service's WebGenericResponse.</summary>
    [DataContract(Name = "WebGenericResponse", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class ServiceResponse
    {
        /// <summary>
        /// The member names carry no Name setting, so they must match the service's member names
        /// exactly for the serializer to fill them.
        /// </summary>
        [DataMember]
        public bool ResponseStatus { get; set; }

        [DataMember]
        public string ResponseString { get; set; }

        [DataMember]
        public SLDataSet ResponseSLDataSet { get; set; }

        /// <summary>The first row of a successful reply's data set; null otherwise.</summary>
        public static GridDataRow FirstRow(ServiceResponse response)
        {
            // A failed status stands for no data even if a data set came back, so callers can
            // treat null as "nothing to show".
            if (response == null || !response.ResponseStatus || response.ResponseSLDataSet == null)
                return null;
            GridDataTable objTable = GridDataTable.GenerateGridDataTable(response.ResponseSLDataSet, false);
            // An empty table also gives null, through FirstOrDefault.
            return objTable == null ? null : objTable.lstGridDataRows.FirstOrDefault();
        }
    }

    /// <summary>
    /// Starts one operation on a new channel and hands the reply (null when the call failed) to
    /// the caller on the thread that started it, as the generated clients do.
    /// </summary>
    public static class CommonTradingService
    {
        public static void Invoke(Func<ICommonTradingService, AsyncCallback, IAsyncResult> begin,
            Func<ICommonTradingService, IAsyncResult, ServiceResponse> end, Action<ServiceResponse> completed)
        {
            // Captured before the call starts, because the callback below runs on whatever thread
            // completes the request, where Current may differ.
            SynchronizationContext context = SynchronizationContext.Current;
            // Left null until the factory exists, so the catch below aborts only a factory that
            // was actually built.
            ChannelFactory<ICommonTradingService> factory = null;
            ICommonTradingService channel;
            try
            {
                // The settings' client endpoint of the contract, with its binding configuration.
                System.ServiceModel.Configuration.ChannelEndpointElement objEndpoint = ((System.ServiceModel.Configuration.ClientSection)System.Configuration.ConfigurationManager.GetSection("system.serviceModel/client"))
                    .Endpoints.Cast<System.ServiceModel.Configuration.ChannelEndpointElement>().First(x => x.Contract == "TradingWCF.TradingWCF");
                // BasicHttpBinding built with the endpoint's bindingConfiguration name loads that
                // named binding section from the configuration.
                factory = new ChannelFactory<ICommonTradingService>(new BasicHttpBinding(objEndpoint.BindingConfiguration), new EndpointAddress(objEndpoint.Address));
                channel = factory.CreateChannel();
            }
            catch (Exception ex)
            {
                // Reached when CreateChannel throws after the factory was built; if no endpoint
                // names the contract, First throws and factory is still null.
                if (factory != null)
                    factory.Abort();
                LogManager.WriteErrorLog("CommonTradingService.cs", "Invoke", ex);
                // On this path the caller hears null synchronously, on its own thread, before any
                // request is sent.
                completed(null);
                return;
            }
            // The callers' begin delegates pass this callback as the AsyncCallback; SaveProfile,
            // for example, calls svc.BeginSaveMarketWatchProfile(..., cb, null).
            begin(channel, ar =>
            {
                // Stays null if End throws (a fault or timeout), which is the failure signal
                // completed receives.
                ServiceResponse response = null;
                try
                {
                    response = end(channel, ar);
                    // Closing happens only after End has read the reply; each call owns its
                    // factory, so nothing else uses it.
                    factory.Close();
                }
                catch (Exception ex)
                {
                    // Abort rather than Close, since a faulted channel's factory can throw again
                    // on Close.
                    factory.Abort();
                    LogManager.WriteErrorLog("CommonTradingService.cs", "Invoke", ex);
                }
                // With a context (a UI thread) the handler runs there; without one it runs on the
                // completing thread.
                if (context != null)
                    context.Post(_ => completed(response), null);
                else
                    completed(response);
            });
        }
    }
}
