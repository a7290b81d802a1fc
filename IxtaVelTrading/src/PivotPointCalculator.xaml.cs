using System;
using System.Windows;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Pivot levels of one scrip (PivotPointData): from a watch row's pivot data, from the
    /// previous day's prices of the scrip chosen in the lookup, or from prices typed in.
    /// </summary>
    public partial class PivotPointCalculator : FTUserControl
    {
        PivotPointData objPPData = new PivotPointData();
        ValidationWindow winvalidation;

        /// <summary>Empty; the lookup opens at start when the setting says so and no watch row is given.</summary>
        public PivotPointCalculator(bool bFromWatch)
        {
            InitializeComponent();
            winvalidation = new ValidationWindow(LayoutRoot, 450, 200, "Pivot Point Calculator");
            DataContext = objPPData;
            ctlLookUp.evtAddScripHandler += new LookUp.AddScripHandler(ctlLookUp_evtAddScripHandler);
            btnLookUp.IsChecked = (ConfigManager.SYMBOLLOOKUP_STATUS == "ON" && !bFromWatch);
            DefaultFocusElement = btnLookUp;
        }

        /// <summary>A copy of a watch row's pivot data, with its scrip and last traded price.</summary>
        public PivotPointCalculator(PivotPointData ppData, Scrip objScrip, decimal dLTP) : this(true)
        {
            if (ppData != null)
            {
                objPPData.CalculationMethod = ppData.CalculationMethod;
                objPPData.PPFormula = ppData.PPFormula;
                objPPData.SynchWithMWData(ppData);
            }
            ShowScrip(objScrip);
            if (objScrip != null)
                txtLTP.Text = "LTP: " + dLTP.ToString(objScrip.PriceFormat);
        }

        void ShowScrip(Scrip objScrip)
        {
            txtScrip.Text = objScrip == null ? string.Empty : objScrip.Symbol + " " + objScrip.InstrumentName;
            txtLTP.Text = string.Empty;
        }

        void ctlLookUp_evtAddScripHandler(Scrip objScrip)
        {
            try
            {
                ShowScrip(objScrip);
                objPPData.LoadPPDataForSpecifiedScrip(objScrip, bLoaded =>
                {
                    if (bLoaded)
                        btnLookUp.IsChecked = false;
                });
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PivotPointCalculator.cs", "ctlLookUp_evtAddScripHandler", ex);
            }
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objPPData.CheckPrimaryValidations();
                if (objPPData.HasErrors)
                    winvalidation.DisplayValidation(Anchor.Bottom, btnCalculate, Anchor.Bottom, true, 0);
                else
                    objPPData.CalculatePP();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PivotPointCalculator.cs", "btnCalculate_Click", ex);
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objPPData.Reset();
            objPPData.Clear();
            objPPData.ClearErrors();
            // Clear leaves the midpoints, so the level rows are emptied rather than rebuilt; a new
            // list, since a watch row's list is shared after SynchWithMWData.
            objPPData.PPGridViewDataCollection = new System.Collections.Generic.List<PPGridViewData>();
            icPPLevels.GetBindingExpression(System.Windows.Controls.ItemsControl.ItemsSourceProperty).UpdateTarget();
        }

        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            ctlLookUp.ShowHide();
            if (ctlLookUp.Visibility == Visibility.Collapsed)
                Focus();
        }
    }
}
