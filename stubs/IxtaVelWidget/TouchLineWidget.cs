// Stand-in for a third-party widget (menu 268, ThirdPartyWidget), using the IxtaVel.API contract as
// an outside party would: it asks for the touchline of the scrip in the settings Widget.MktSegId
// and Widget.Token (MultiTouchLineRequest_API), shows the last traded price of the
// MultiTouchLineResponse_API replies, and its Buy button sends an OrderEntryRequest_API.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.API;

namespace IxtaVel.Widget
{
    public class TouchLineWidget : UserControl
    {
        static string strUserId;

        readonly ScripKey_API objScrip = new ScripKey_API
        {
            MktSegId = Convert.ToInt32(ConfigurationManager.AppSettings["Widget.MktSegId"]),
            Token = ConfigurationManager.AppSettings["Widget.Token"]
        };
        readonly TextBlock txtLTP = new TextBlock { Margin = new Thickness(5) };

        /// <summary>ThirdPartyWidget hands over the signed-in user before it makes the control.</summary>
        public static void GetUserId(string strId)
        {
            strUserId = strId;
        }

        public TouchLineWidget()
        {
            Button btnBuy = new Button { Content = "Buy", Margin = new Thickness(5) };
            btnBuy.Click += (s, e) => Messenger.Default.Send(new OrderEntryRequest_API { MktSegId = objScrip.MktSegId, Token = objScrip.Token, OrderSide = "BUY" });
            StackPanel objPanel = new StackPanel { Orientation = Orientation.Horizontal };
            objPanel.Children.Add(new TextBlock { Text = strUserId + " " + objScrip.MktSegId + "/" + objScrip.Token, Margin = new Thickness(5) });
            objPanel.Children.Add(txtLTP);
            objPanel.Children.Add(btnBuy);
            Content = objPanel;

            Loaded += (s, e) =>
            {
                Messenger.Default.Register<MultiTouchLineResponse_API>(this, OnTouchLine);
                Messenger.Default.Send(new MultiTouchLineRequest_API { OperationType = 1, ScripList = new List<ScripKey_API> { objScrip } });
            };
            Unloaded += (s, e) => Messenger.Default.Unregister<MultiTouchLineResponse_API>(this);
        }

        void OnTouchLine(MultiTouchLineResponse_API objResponse)
        {
            if (objResponse.ScripKey != null && objResponse.ScripKey.MktSegId == objScrip.MktSegId && objResponse.ScripKey.Token == objScrip.Token)
                Dispatcher.BeginInvoke(new Action(() => txtLTP.Text = objResponse.LTP.ToString(objResponse.PriceFormat)));
        }
    }
}
