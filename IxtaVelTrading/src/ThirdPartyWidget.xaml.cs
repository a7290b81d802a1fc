/*
 * Hosts a user control that is loaded at runtime from a package named in configuration, and links
 * it to the trading app through the MvvmLight messenger. On Loaded it registers for touchline
 * requests, touchline responses and order entry requests, parses the configured package and class
 * name, and starts the asynchronous load. When loading completes, it passes the user ID to the
 * class by reflection and adds an instance to LayoutRoot. Touchline start and stop requests from
 * the hosted control go through RequestStore_API's counting, and server responses are copied into
 * ResponseStore_API's cached objects and republished. On Unloaded it stops subscriptions and
 * unregisters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Reflection;
using IxtaVel.Common;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using IxtaVel.API;

namespace IxtaVel.Trading
{
    public partial class ThirdPartyWidget : FTUserControl
    {
        /// <summary>
        /// Package name and class name parsed from configuration. Both stay empty if the setting
        /// has no '|' separator.
        /// </summary>
        string dynamicXAPName = string.Empty;
        string dynamicXAPClass = string.Empty;
        /// <summary>
        /// Set by the load completion handler; SetUserId and instance creation read it after that.
        /// </summary>
        Assembly thirdPartyAssm = null;

        public ThirdPartyWidget()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ThirdPartyWidget_Loaded);
            Unloaded += new RoutedEventHandler(ThirdPartyWidget_Unloaded);
        }

        void ThirdPartyWidget_Unloaded(object sender, RoutedEventArgs e)
        {
            // Passes every key in the request list with a stop operation. This lowers each count
            // by one and returns only scrips whose last subscription ends. Example: with A at 1
            // and B at 3, only A gets a stop sent and B is left at 2. ToList takes a copy because
            // the call removes entries from the dictionary.
            RequestStore_API.SendTouchLineRequest(RequestStore_API.GetTouchLineScripList(2, RequestStore_API.dcTouchLineScripList.Keys.ToList()), 2);

            Messenger.Default.Unregister<MultiTouchLineRequest_API>(this, HandleTouchLineRequest);
            Messenger.Default.Unregister<MultiTouchLineResponse>(this, HandleTouchLineResponse);
            Messenger.Default.Unregister<OrderEntryRequest_API>(this, HandleOrderEntryRequest);
        }

        void ThirdPartyWidget_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are registered before the load starts, so the hosted control can send
            // messages as soon as it exists.
            Messenger.Default.Register<MultiTouchLineRequest_API>(this, HandleTouchLineRequest);
            Messenger.Default.Register<MultiTouchLineResponse>(this, HandleTouchLineResponse);
            Messenger.Default.Register<OrderEntryRequest_API>(this, HandleOrderEntryRequest);

            CreateXAPList();
            LoadUserControl();
        }

        /// <summary>
        /// This method handles the buy or sell button click request from 
        /// 3rd party dynamic widget
        /// </summary>
        /// <param name="objOERequest"></param>
        private void HandleOrderEntryRequest(OrderEntryRequest_API objOERequest)
        {
            // Only the exact string BUY takes the buy operation. Any other side value, including
            // lowercase buy, takes the sell operation.
            if (objOERequest.OrderSide == "BUY")
                ServiceManager.InvokeOperation("1", "112",
                    new object[] { "1001", "BUY", "OrderType", null });
            else
                ServiceManager.InvokeOperation("1", "113",
                    new object[] { "1001", "SELL", "OrderType", null });
        }

        /// <summary>
        /// This methdo retrieves the TouchLine list from the RequestStore or sends the new requests to server 
        /// based on the operation type(Start/Stop)
        /// </summary>
        /// <param name="objTouchLineRequest_API"></param>
        private void HandleTouchLineRequest(MultiTouchLineRequest_API objTouchLineRequest_API)
        {
            MultiTouchLineRequest objTouchLineRequest = new MultiTouchLineRequest();
            List<ScripKey> lstTouchLine = new List<ScripKey>();

            foreach (ScripKey_API objScrip in objTouchLineRequest_API.ScripList)
            {
                ScripKey key = new ScripKey
                {
                    MktSegId = objScrip.MktSegId,
                    Token = objScrip.Token
                };

                lstTouchLine.Add(key);
            }
            // The counter returns only scrips whose subscription state changes. On a start it also
            // rebroadcasts cached responses for scrips that are already subscribed.
            objTouchLineRequest.ScripList = RequestStore_API.GetTouchLineScripList(objTouchLineRequest_API.OperationType, lstTouchLine);
            objTouchLineRequest.OperationType = objTouchLineRequest_API.OperationType;

            // Skips the server message when nothing changed, for example a start for scrips
            // another widget already watches, or a stop that only lowered a count.
            if(objTouchLineRequest.ScripList.Count > 0)
                Messenger.Default.Send<MultiTouchLineRequest>(objTouchLineRequest);
        }

        /// <summary>
        /// This method sets the Touchline response to the 3rd party dynamic widget
        /// </summary>
        /// <param name="objTouchLineResponse"></param>
        private void HandleTouchLineResponse(MultiTouchLineResponse objTouchLineResponse)
        {
            // Returns null once the scrip is no longer subscribed, so responses that arrive after
            // the final stop are dropped.
            MultiTouchLineResponse_API objTouchLineResponse_API = 
                ResponseStore_API.GetTouchLineResponseObject(objTouchLineResponse.Scrip, objTouchLineResponse.DecimalLocator.ToString());

            if (objTouchLineResponse_API != null)
            {
                // Copies the prices onto the cached object in place, so the same instance is
                // republished here and later handed to new subscribers by RequestStore_API.
                objTouchLineResponse_API.LTP = objTouchLineResponse.LTP;
                objTouchLineResponse_API.HighPrice = objTouchLineResponse.HighPrice;
                objTouchLineResponse_API.LowPrice = objTouchLineResponse.LowPrice;
                objTouchLineResponse_API.OpenPrice = objTouchLineResponse.OpenPrice;
                objTouchLineResponse_API.ClosePrice = objTouchLineResponse.ClosePrice;
                objTouchLineResponse_API.Volume = objTouchLineResponse.Volume;

                Messenger.Default.Send<MultiTouchLineResponse_API>(objTouchLineResponse_API);
            }
        }
        
        private void LoadUserControl()
        {
            LoadXap loadxap = new LoadXap();
            loadxap.LoadXapCompleted += new EventHandler<LoadXapCompletedEventArgs>(loadxap_LoadXapCompleted);
            // The configured package name is the only entry. It is an empty string if the
            // configuration did not supply one.
            loadxap.LoadXapAsync(new List<string>() { dynamicXAPName }, null);
        }

        void loadxap_LoadXapCompleted(object sender, LoadXapCompletedEventArgs e)
        {
            // Only the first loaded assembly is used.
            thirdPartyAssm = e.Assemblies[0];

            // Runs before the instance is created, so GetUserId has already been called when the
            // control is constructed.
            SetUserId();

            // CreateInstance gives null for an unknown type name, and the cast gives null when the
            // object is not a UserControl.
            UserControl userControlImpl = thirdPartyAssm.CreateInstance(dynamicXAPClass) as UserControl;
            LayoutRoot.Children.Add(userControlImpl);
        }

        /// <summary>
        /// This method sets the User ID to the dynamic XAP 
        /// </summary>
        private void SetUserId()
        {
            try
            {
                Type objType = thirdPartyAssm.GetType(dynamicXAPClass);

                // A null target makes this a static call to GetUserId, with the user ID as its one
                // argument. A missing type or method throws here and is only logged, so loading
                // goes on.
                objType.InvokeMember("GetUserId", BindingFlags.InvokeMethod, null, null, new object[] { User.UserId });
            }
            catch (Exception ex) 
            { 
                LogManager.WriteErrorLog("ThirdPartyWidget.cs", "SetUserId", ex); 
            }
        }

        private void CreateXAPList()
        {
            if (!string.IsNullOrEmpty(ConfigManager.DYNAMIC_XAP_NAME))
            {
                // Expects the form name|class. For example, "a|b" gives package a and class b,
                // extra parts are ignored, and a value with no '|' leaves both fields empty.
                string[] xapName = ConfigManager.DYNAMIC_XAP_NAME.Split(new char[] { '|' });

                if (xapName.Length > 1)
                {
                    dynamicXAPName = xapName[0];
                    dynamicXAPClass = xapName[1];
                }
            }
        }
    }
    
}
