/*
 * Builds a panel of hyperlink buttons from link rows returned by the trading service. The
 * constructor starts a session check through a Calculator, and GetLinks calls the service only
 * when that check reports true. The service is called asynchronously with the user's template id,
 * token and transaction id. Its completion handler validates the session, stores the returned data
 * set in dsSLLinks and raises evtLinksLoaded. That handler walks table "0" and adds one button per
 * row to stkPnlLinks. The request, completion and link-building steps log errors rather than
 * rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    public partial class Links : FTUserControl
    {
        Calculator objCalculator = null;
        public Links()
        {
            InitializeComponent();
            objCalculator = new Calculator();
            objCalculator.evChkSession += new Calculator.ChkSession(objCalculator_evChkSession);
            objCalculator.CheckSession();
            evtLinksLoaded += new LinksLoaded(Links_evtLinksLoaded);
        }

        void objCalculator_evChkSession(bool bResult)
        {
            if (bResult == true)
                GetLinks();
        }

        SLDataSet dsSLLinks = null;

        private delegate void LinksLoaded();
        private event LinksLoaded evtLinksLoaded;

        void Links_evtLinksLoaded()
        {
            try
            {
                if (dsSLLinks != null && dsSLLinks.Tables["0"].Rows.Count > 0)
                {


                    // Each row is a dictionary from column name to value, passed unchanged to
                    // CreateLinks.
                    foreach (Dictionary<string, object> objDataRow in dsSLLinks.Tables["0"].Rows.Values)
                    {
                        CreateLinks(objDataRow);
                    }

                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Links.xaml.cs", "Links_evtLinksLoaded", ex);
            }
        }

        private void GetLinks()
        {
            try
            {
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetLinksMenuDetailCompleted += new EventHandler<GetLinksMenuDetailCompletedEventArgs>(objClient_GetLinksMenuDetailCompleted);
                objClient.GetLinksMenuDetailAsync(User.SITemplateId, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Links.xaml.cs", "GetLinks", ex);
            }
        }

        void objClient_GetLinksMenuDetailCompleted(object sender, GetLinksMenuDetailCompletedEventArgs e)
        {
            try
            {
                // ValidateSession runs before the data set is read. If it throws, the catch logs
                // the error and neither dsSLLinks nor the event is touched.
                CommonMethods.ValidateSession(e.Result);

                dsSLLinks = e.Result.ResponseSLDataSet;
                if (evtLinksLoaded != null)
                    evtLinksLoaded();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Links.xaml.cs", "objClient_GetLinksMenuDetailCompleted", ex);
            }
        }

        private void CreateLinks(Dictionary<string,object> objDataRow)
        {
            try
            {
                HyperlinkButton hlBtn = new HyperlinkButton();
                hlBtn.Content = Convert.ToString(objDataRow["sName"]);
                hlBtn.TargetName = Convert.ToString(objDataRow["sTarget"]);
                // The Uri constructor throws on text that is not a valid absolute URI. The catch
                // then logs the error and skips only this row, so buttons already added stay in
                // place.
                hlBtn.NavigateUri = new Uri(Convert.ToString(objDataRow["sNavigateURL"]));
                // The as cast yields null when the "ForeWhite" resource is not a Brush.
                hlBtn.Foreground = Application.Current.Resources["ForeWhite"] as Brush;
                hlBtn.Margin = new Thickness(5, 5, 5, 5);
                stkPnlLinks.Children.Add(hlBtn);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Links.xaml.cs", "CreateLinks", ex);
            }
        }
    }
}
