/*
 * Shows security details for one scrip, chosen either through the constructor or through the
 * embedded lookup control. A scrip from either source goes through PopulateScripDetails, which
 * refuses placeholder tokens and otherwise copies the scrip into the bound ScripInfo and asks it
 * to load details. When that ScripInfo raises its bind event, the handler unchecks the lookup
 * toggle and makes the supplied ScripInfo the new data context. Errors in each step are logged
 * rather than thrown.
 */
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using IxtaVel.Concurrency;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Security information user control
    /// </summary>
    public partial class SecurityInfo : FTUserControl
    {
        #region Private Member

        /// <summary>
        /// Bound as DataContext, and replaced as a whole when the bind event delivers another
        /// ScripInfo.
        /// </summary>
        private ScripInfo objScripInfo = null;
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SecurityInfo class.
        /// </summary>
        public SecurityInfo(Scrip objScrip = null)
        {
            try
            {
                InitializeComponent();
                objScripInfo = new ScripInfo();
                this.DataContext = objScripInfo; //Set the dataContext
                this.ctlLookUp.evtAddScripHandler += new LookUp.AddScripHandler(ctlLookUp_evtAddScripHandler);
                objScripInfo.evtBindSecurityInfo += new ScripInfo.BindSecurityInfo(objScripInfo_evtBindSecurityInfo);

                // The lookup opens on start only when the configured lookup status is exactly "ON"
                // and no scrip was passed in, so a preselected scrip shows its details directly.
                this.btnLookUp.IsChecked = (ConfigManager.SYMBOLLOOKUP_STATUS == "ON" && objScrip == null) ? true : false;

                if (objScrip != null)
                    PopulateScripDetails(objScrip);

                this.DefaultFocusElement = btnLookUp;

            }
            catch (System.Exception ex)
            {
                LogManager.WriteErrorLog("SecurityInfo.cs", "SecurityInfo", ex);
            }
        }

        #endregion

        #region Private Methods

        private void objScripInfo_evtBindSecurityInfo(ScripInfo objScripInfo)
        {
            this.btnLookUp.IsChecked = false;
            PopulateScripInfoDetails(objScripInfo);
        }

        private void ctlLookUp_evtAddScripHandler(Scrip objScrip)
        {
            try
            {
                PopulateScripDetails(objScrip);
            }
            catch (System.Exception ex)
            {
                LogManager.WriteErrorLog("SecurityInfo.cs", "SecurityInfo", ex);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populate script details
        /// </summary>
        /// <param name="objScrip">object of Scrip</param>
        public void PopulateScripDetails(Scrip objScrip)
        {
            try
            {
                // Tokens "-1" and "0" are refused with an information message; nothing is loaded
                // and the current details stay on screen.
                if (objScrip.ScripDet.Token != "-1" && objScrip.ScripDet.Token != "0")
                {
                    // The new Scrip receives only ScripDet and MWSecurityDesc, so other fields of
                    // the caller's scrip are not shown through ScripDetail.
                    objScripInfo.ScripDetail = new Scrip();
                    objScripInfo.ScripDetail.ScripDet = objScrip.ScripDet;
                    objScripInfo.ScripDetail.MWSecurityDesc = objScrip.MWSecurityDesc;
                    objScripInfo.LoadSecurityInfo(objScrip);
                }
                else
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL119"], "Security Info", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                LogManager.WriteErrorLog("SecurityInfo.cs", "PopulateScripDetails", ex);
            }
        }

        /// <summary>
        /// Populate security details
        /// </summary>
        /// <param name="objSecurityInfo">object of ScripInfo</param>
        private void PopulateScripInfoDetails(ScripInfo objSecurityInfo)
        {
            try
            {
                objScripInfo.ScripDetail = objSecurityInfo.ScripDetail;
                // ScripDetail is first written onto the old instance, then the field and
                // DataContext are pointed at the incoming one so the view rebinds to it.
                objScripInfo = objSecurityInfo;
                this.DataContext = objScripInfo;
            }
            catch (System.Exception ex)
            {
                LogManager.WriteErrorLog("SecurityInfo.cs", "PopulateScripInfoDetails", ex);
            }
        }

        #endregion

        #region Event Handlers
        private void btnLookUp_Checked(object sender, RoutedEventArgs e)
        {
            this.ctlLookUp.ShowHide();
            // ShowHide toggles the lookup; focus returns to this control only when the lookup
            // ended up collapsed.
            if (this.ctlLookUp.Visibility == Visibility.Collapsed)
                Focus();
        }


        #endregion
    }
}
