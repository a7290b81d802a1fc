/*
 * Shows a user's purchase power summary in text labels. The constructor and btnRefresh_Click both
 * show the progress bar and send the same request. They rely on reports_GetPurchasePowerCompleted
 * to fill the labels and hide the bar. Only the first returned row is read, and each figure is
 * formatted to two decimals. Booked profit or loss and balance are coloured by sign. The opening
 * figure is either computed from deposits or taken from a limit, depending on RetainMultiplier.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class PurchasePower : FTUserControl
    {
        Reports reports = null;
        GridDataTable grdDT = null;

        public PurchasePower()
        {
            InitializeComponent();
            
            // If creating Reports or sending the request throws, the error is logged and the
            // progress bar shown below is hidden again.
            try
            {
                reports = new Reports();
                progressBarSubmit.Show();
                reports.GetPurchasePowerCompleted+=new EventHandler<ReportEventArgs>(reports_GetPurchasePowerCompleted);
                reports.GetPurchasePowerForUser(User.UserId, User.SITemplateId, User.OCToken);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PurchasePower.cs", "PurchasePower", ex);
                progressBarSubmit.Hide();
            }
        }

        void reports_GetPurchasePowerCompleted(object sender, ReportEventArgs e)
        {
            
            try
            {
                

                grdDT = e.BindableGridDataTable;

               


                
                // An empty row list leaves every label as it was, and the finally block still
                // hides the bar.
                if (grdDT.lstGridDataRows.Count > 0)
                {
                    
                    GridDataRow objRow = grdDT.lstGridDataRows[0];
                    double dValue;
                    // TryParse means a non-numeric field leaves only its own label unchanged and
                    // does not stop the others. dValue is reused for every field.
                    if (double.TryParse(Convert.ToString(objRow["Deposit"]), out dValue))
                        lblCashDepositValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    if (double.TryParse(Convert.ToString(objRow["Holdingvalue"]), out dValue))
                        lblShareDepositValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    if (double.TryParse(Convert.ToString(objRow["TotalDepositHolding"]), out dValue))
                        lblCaptionTotalDepositValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    if (double.TryParse(Convert.ToString(objRow["Multiplier"]), out dValue))
                        lblMultiplierValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    if (double.TryParse(Convert.ToString(objRow["SalesAgainstDelivery"]), out dValue))
                        lblSaleAgDelValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    
                    if (double.TryParse(Convert.ToString(objRow["BookedPL"]), out dValue))
                    {
                        lblBookProfitLossValue.Text = TradingMethods.FormatNumber(dValue, 2);
                        // Zero and positive values pick the Yellow resource brush and negative
                        // ones Red; for example, -150.5 selects Red.
                        string sColorKey = (dValue >= 0 ? "Yellow" : "Red");
                        lblBookProfitLossValue.Foreground = Application.Current.Resources[sColorKey] as SolidColorBrush;
                    }


                    if (double.TryParse(Convert.ToString(objRow["Pending"]), out dValue))
                        lblPendingOrderValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    if (double.TryParse(Convert.ToString(objRow["Purchase"]), out dValue))
                        lblPurchaseValue.Text = TradingMethods.FormatNumber(dValue, 2);

                    if (double.TryParse(Convert.ToString(objRow["Balance"]), out dValue))
                    {
                        lblBalancePurchasePowerValue.Text = TradingMethods.FormatNumber(dValue, 2);
                        string sColorKey = (dValue >= 0 ? "Yellow" : "Red");
                        lblBalancePurchasePowerValue.Foreground = Application.Current.Resources[sColorKey] as SolidColorBrush;
                    }

                    
                    // Unlike the parsing above, these conversions throw on non-numeric text. That
                    // jumps to the catch and leaves the opening figure unset.
                    double dTotalDepositHolding = Convert.ToDouble(Convert.ToString(objRow["TotalDepositHolding"]));
                    double dMultiplier = Convert.ToDouble(Convert.ToString(objRow["Multiplier"]));
                    double dHoldingValue = Convert.ToDouble(Convert.ToString(objRow["Holdingvalue"]));
                    int iRetainMultiplier = Convert.ToInt32(Convert.ToString(objRow["RetainMultiplier"]));
                    double dLimit = Convert.ToDouble(Convert.ToString(objRow["nIMLimit"]));

                    double dOpeningPP = 0;
                    
                    // With RetainMultiplier 0, a total of 100000, a multiplier of 4 and holdings
                    // of 150000 give 400000 - 150000 = 250000. A value of 1 shows nIMLimit
                    // instead, and any other value leaves the caption and value unchanged.
                    if (iRetainMultiplier == 0)
                    {
                        lblCaptionOpeningPP.Text = "Opening Purchase Power";
                        dOpeningPP = (dTotalDepositHolding * dMultiplier) - dHoldingValue;
                        lblOpeningPPValue.Text = TradingMethods.FormatNumber(dOpeningPP, 2);
                    }
                    else if (iRetainMultiplier == 1)
                    {
                        lblCaptionOpeningPP.Text = "Limits Set";
                        dOpeningPP = dLimit;
                        lblOpeningPPValue.Text = TradingMethods.FormatNumber(dOpeningPP, 2);
                    }

                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PurchasePower.cs", "reports_GetPurchasePowerCompleted", ex);
            }
            finally
            {
                // Runs on success, on a caught error and on an empty table, so the bar is hidden
                // in each case.
                progressBarSubmit.Hide();
            }
        }

        
        /// <summary>
        /// This reuses the Reports instance and the handler subscribed in the constructor, so a
        /// click adds no second subscription.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            progressBarSubmit.Show();
            reports.GetPurchasePowerForUser(User.UserId, User.SITemplateId, User.OCToken);
        }
    }
}
