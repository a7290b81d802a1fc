/*
 * Code-behind for a panel that edits pivot point preferences. The constructor builds a
 * PivotPointPreferences object from the shared UserTradingPreferences value and makes it the data
 * context. Saving validates, asks for confirmation and calls SavePivotPointPreferences, whose
 * outcome arrives later through evtSaveUserPPPreferences. That handler publishes a new
 * PivotPointPreferences built from the edited one on success and shows a message either way.
 * Restoring defaults shows a progress bar, queues the restore on the dispatcher and hides the bar
 * when evtRestorePPPreferences fires.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Text;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class UserPivotPointPreferences : UserControl
    {
        #region "Variables"

        PivotPointPreferences objPivotPointPref;
        StringBuilder objSB;

        #endregion

        #region "Constructor"

        public UserPivotPointPreferences()
        {
            InitializeComponent();
            objPivotPointPref = new PivotPointPreferences(UserTradingPreferences.PivotPointPreference);
            this.DataContext = objPivotPointPref;
            // The save handler is attached on Loaded and detached on Unloaded, so once the panel
            // leaves the tree the preferences object no longer calls back into it through that
            // event.
            this.Loaded += new RoutedEventHandler(UserPivotPointPreferences_Loaded);
            this.Unloaded += new RoutedEventHandler(UserPivotPointPreferences_Unloaded);
        }

        private void UserPivotPointPreferences_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.objPivotPointPref != null)
                this.objPivotPointPref.evtSaveUserPPPreferences += new PivotPointPreferences.SaveUserPivotPointPreferences(objPivotPointPref_evtSaveUserPivotPointPreferences);
        }

        private void UserPivotPointPreferences_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a fresh delegate instance works because delegates compare equal when their
            // target and method match.
            if (this.objPivotPointPref != null)
                this.objPivotPointPref.evtSaveUserPPPreferences -= new PivotPointPreferences.SaveUserPivotPointPreferences(objPivotPointPref_evtSaveUserPivotPointPreferences);
        }

        #endregion

        #region "Events Trigger"

        /// <summary>
        /// To Save Preferences
        /// </summary>
        /// <param name="isSuccess"></param>
        private void objPivotPointPref_evtSaveUserPivotPointPreferences(bool isSuccess)
        {
            if (isSuccess)
            {
                // On success, a copy of the edited object becomes the shared preference, so later
                // edits in this panel do not change it until the next save.
                UserTradingPreferences.PivotPointPreference = new PivotPointPreferences(this.objPivotPointPref);
                // HandleClose runs when the message box closes and returns focus through
                // UIManager.
                MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL221"], ConfigManager.dMsgMaster["NNSL243"], HandleClose);
            }
            else
                MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL222"], ConfigManager.dMsgMaster["NNSL243"], HandleClose);
        }

        /// <summary>
        /// To Save Preferences
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Validation runs before the prompt, so a form with errors shows no confirmation
                // and nothing is saved.
                this.objPivotPointPref.CheckPrimaryValidations();
                if (!this.objPivotPointPref.HasErrors)
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL319"], ConfigManager.dMsgMaster["NNSL243"],
                        C1MessageBoxButton.YesNo, (result) =>
                        {
                            // Only Yes saves; No leaves the edits in the data context unsaved.
                            if (System.Windows.MessageBoxResult.Yes == result)
                            {
                                objPivotPointPref.SavePivotPointPreferences();
                            }
                        });
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown while validating or opening the prompt are logged, not shown.
                // Exceptions inside the answer callback happen later and fall outside this try.
                LogManager.WriteErrorLog("UserPivotPointPreferences.xaml.cs", "btnSave_Click", ex);
            }
        }

        /// <summary>
        /// To Close the Preference Form
        /// </summary>
        /// <param name="objRes"></param>
        private void HandleClose(System.Windows.MessageBoxResult objRes)
        {
            UIManager.SetFocus();
        }

        #endregion

        /// <summary>
        /// To Load Defaults
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestoreDefaults_Click(object sender, RoutedEventArgs e)
        {
            // The restore handler is added on every click and removes itself when the restore
            // event fires, so it stays attached only while a restore is pending.
            objPivotPointPref.evtRestorePPPreferences += new PivotPointPreferences.RestorePPPreferences(objPivotPointPref_evtRestorePivotPointPreferencese);
            try
            {

                this.progressBarPref.Visibility = Visibility.Visible;
                // BeginInvoke queues the restore to run after this click handler returns, so the
                // progress bar's visibility change is applied before the restore starts.
                Dispatcher.BeginInvoke((Action)objPivotPointPref.RestorePivotPointPreferences);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UserPivotPointPreferences.xaml.cs", "btnRestoreDefaults_Click", ex);
            }

        }

        /// <summary>
        /// To handle the triggered Event
        /// </summary>
        private void objPivotPointPref_evtRestorePivotPointPreferencese()
        {
            // Detaching first means a later restore event from this object does not run this
            // handler unless another click has subscribed it again.
            objPivotPointPref.evtRestorePPPreferences -= new PivotPointPreferences.RestorePPPreferences(objPivotPointPref_evtRestorePivotPointPreferencese);
            this.progressBarPref.Visibility = Visibility.Collapsed;
        }     
    }
}
