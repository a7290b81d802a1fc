/*
 * Binds a ScripInfo model and asks it to load contract details for a scrip from the constructor or
 * the lookup. When the model raises evtBindContractInfo, the lookup is closed and the object it
 * passes becomes the data context. A scrip whose token is "-1" or "0" gets a message box instead
 * of a request.
 */
using System;
using System.Windows;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Contract details of a derivative (ScripInfo.LoadContractInfo), for the scrip passed in or
    /// the one chosen in the lookup.
    /// </summary>
    public partial class ContractInfo : FTUserControl
    {
        private ScripInfo objScripInfo = null;

        public ContractInfo(Scrip objScrip)
        {
            try
            {
                InitializeComponent();
                objScripInfo = new ScripInfo();
                this.DataContext = objScripInfo;
                this.ctlLookUp.evtAddScripHandler += new LookUp.AddScripHandler(ctlLookUp_evtAddScripHandler);
                objScripInfo.evtBindContractInfo += new ScripInfo.BindContractnfo(objScripInfo_evtBindContractInfo);

                // The lookup opens at start only when symbol lookup is configured ON and no scrip
                // was passed in.
                this.btnLookUp.IsChecked = (ConfigManager.SYMBOLLOOKUP_STATUS == "ON" && objScrip == null) ? true : false;

                if (objScrip != null)
                    PopulateScripDetails(objScrip);

                this.DefaultFocusElement = btnLookUp;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ContractInfo.cs", "ContractInfo", ex);
            }
        }

        private void objScripInfo_evtBindContractInfo(ScripInfo objContractInfo)
        {
            this.btnLookUp.IsChecked = false;
            // Clearing first makes bindings re-read even when the same ScripInfo instance comes
            // back, since assigning the current value raises no change.
            this.DataContext = null;
            this.DataContext = objContractInfo;
        }

        private void ctlLookUp_evtAddScripHandler(Scrip objScrip)
        {
            PopulateScripDetails(objScrip);
        }

        public void PopulateScripDetails(Scrip objScrip)
        {
            try
            {
                // A null scrip or ScripDet throws here and is only logged by the catch.
                if (objScrip.ScripDet.Token != "-1" && objScrip.ScripDet.Token != "0")
                {
                    // The panel fills its own detail object, not the caller's scrip.
                    objScripInfo.ScripDetail = new Scrip();
                    objScripInfo.ScripDetail.ScripDet = objScrip.ScripDet;
                    objScripInfo.LoadContractInfo(objScrip);
                }
                else
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL119"], "Contract Info", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ContractInfo.cs", "PopulateScripDetails", ex);
            }
        }

        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            // Focus returns to the control whenever the lookup ends up collapsed.
            this.ctlLookUp.ShowHide();
            if (this.ctlLookUp.Visibility == Visibility.Collapsed)
                Focus();
        }
    }
}
