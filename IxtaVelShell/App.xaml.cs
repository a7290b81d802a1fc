using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using IxtaVel.Common;
using IxtaVel.Trading;

namespace IxtaVel.Shell
{
    /// <summary>
    /// The start: loads the settings, the sign-in details, the messages and the menu list, hands
    /// the menus and operations of module "1" to the trading module, and opens the main window.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>The trading module's id, as ThirdPartyWidget names it to ServiceManager.</summary>
        public const string TradingModuleId = "1";

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            LoadSettings(typeof(User));
            LoadSettings(typeof(ConfigManager));
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            ConfigManager.LoadMessages(File.ReadAllLines(Path.Combine(strDir, "Messages.txt")));
            MenuManager.LoadMenus(File.ReadAllLines(Path.Combine(strDir, "Menus.txt")));
            RegisterTradingModule();
            StartTradingServiceStandIn(strDir);
            ServiceManager.InvokeOperation(TradingModuleId, "130", SignInTables.TradingPreferences(ConfigurationManager.AppSettings));

            MainWindow objWindow = new MainWindow();
            UIManager.UIMainContainer = objWindow.MainPanel;
            UIManager.UIContainers["MainPanel"] = objWindow.MainPanel;
            UIManager.UIContainers["OEPanel"] = objWindow.OEPanel;
            StartStreaming();
            objWindow.Show();
            new ScripMasterWindow(objWindow, 300, 200).DisplayWindow(C1.Silverlight.Anchor.Center, objWindow, C1.Silverlight.Anchor.Center, false, 0);
        }

        /// <summary>
        /// The stand-in of the trading service, on the TradingWCF endpoint's address, when the
        /// settings name its scrip folder.
        /// </summary>
        private static void StartTradingServiceStandIn(string strDir)
        {
            string strScripFolder = ConfigurationManager.AppSettings["TradingServiceStandIn.ScripFolder"];
            if (string.IsNullOrEmpty(strScripFolder))
                return;
            try
            {
                System.ServiceModel.Configuration.ClientSection objClient = (System.ServiceModel.Configuration.ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
                new IxtaVel.StandIn.TradingServiceStandIn(objClient.Endpoints[0].Address, Path.Combine(strDir, strScripFolder)).Start();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("App.xaml.cs", "StartTradingServiceStandIn", ex);
            }
        }

        /// <summary>An error on the UI thread is logged and the program keeps running.</summary>
        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            LogManager.WriteErrorLog("App.xaml.cs", "DispatcherUnhandledException", e.Exception);
            e.Handled = true;
        }

        private static void RegisterTradingModule()
        {
            MenuManager.MenuHandlers[TradingModuleId] = TradingMenuManager.InvokeMenu;
            ServiceManager.OperationHandlers[TradingModuleId] = TradingServiceManager.InvokeOperation;
        }

        /// <summary>
        /// The streaming connection: SBSBinaryComm.Initilize from the StreamingHost and
        /// StreamingPort settings (OCComm, the text channel, when User.IsSBSBinaryMode is off), and the Messenger requests of the screens joined to its
        /// Handle*Request methods; the subscriptions held before the channel came up are sent once
        /// it is (operation 101). DispatcherHelper runs the module's UI-thread sends on this (the UI) thread.
        /// </summary>
        private static void StartStreaming()
        {
            GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();
            string strHost = ConfigurationManager.AppSettings["StreamingHost"];
            int intPort = Convert.ToInt32(ConfigurationManager.AppSettings["StreamingPort"]);
            SocketComm objComm = User.IsSBSBinaryMode ? new SBSBinaryComm() : (SocketComm)new OCComm(strHost, intPort, "OC");
            objComm.evtChannelConnected += strChannelId => ServiceManager.InvokeOperation(TradingModuleId, "101", null);
            objComm.evtChannelConnectionFailed += strChannelId => LogManager.WriteErrorLog("App.xaml.cs", "StartStreaming", "channel " + strChannelId + ": connection failed");
            objComm.evtChannelDisconnected += strChannelId => LogManager.WriteErrorLog("App.xaml.cs", "StartStreaming", "channel " + strChannelId + ": disconnected");
            RequestStore.RegisterComm(objComm);
            // The channel's upkeep: a keep-alive every KeepAliveSeconds while it is connected.
            System.Windows.Threading.DispatcherTimer objKeepAlive = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(Convert.ToInt32(ConfigurationManager.AppSettings["KeepAliveSeconds"])) };
            objKeepAlive.Tick += (sender, e) => { if (objComm.IsConnected) GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new KeepAliveRequest()); };
            objKeepAlive.Start();
            objComm.Initilize(strHost, intPort, User.IsSBSBinaryMode ? "SBS" : "OC");
        }

        /// <summary>
        /// Sets each static property of the type from the appSetting "Type.Property", where one is
        /// given. Lists are "a,b"; dictionaries are "key=value;key=value", a list value "key=a,b".
        /// </summary>
        private static void LoadSettings(Type type)
        {
            foreach (PropertyInfo objProperty in type.GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                string strValue = ConfigurationManager.AppSettings[type.Name + "." + objProperty.Name];
                if (strValue != null)
                    objProperty.SetValue(null, ParseSetting(objProperty.PropertyType, strValue));
            }
        }

        private static object ParseSetting(Type type, string strValue)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                IDictionary dValues = (IDictionary)Activator.CreateInstance(type);
                Type[] arrTypes = type.GetGenericArguments();
                foreach (string strPair in strValue.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int iSep = strPair.IndexOf('=');
                    dValues[ParseSetting(arrTypes[0], strPair.Substring(0, iSep).Trim())] = ParseSetting(arrTypes[1], strPair.Substring(iSep + 1).Trim());
                }
                return dValues;
            }
            if (type == typeof(List<string>))
                return strValue.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            return Convert.ChangeType(strValue, type, CultureInfo.InvariantCulture);
        }
    }
}
