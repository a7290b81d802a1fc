/*
 * Dialog that collects alert settings for one instrument and submits them as a new or edited alert
 * through an AlertData object bound as the form's DataContext. One constructor starts an add,
 * either for a given scrip or, when none is given, through an embedded lookup whose ScripManager
 * supplies the instrument. The other constructor edits an existing AlertData. Submission runs as a
 * chain of asynchronous steps: primary validation, a bhav copy fetch, secondary validation when
 * the fetch completes, then an add or update call whose completion event broadcasts an
 * AlertResponse through the MVVM Light messenger. The closing handler detaches the handlers so the
 * AlertData no longer references the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight;

namespace IxtaVel.Trading
{
    public partial class AlertWindow : C1.Silverlight.C1Window
    {
        /// <summary>
        /// True only for the edit constructor; it is passed to primary validation and makes
        /// BuildAlertDataToAdd update instead of insert.
        /// </summary>
        bool updateAlert = false;
        AlertData alertData;
        /// <summary>
        /// Set only when the lookup control loads, so it stays null when the window was opened for
        /// a given scrip or for editing.
        /// </summary>
        ScripManager scripManager;

        /// <summary>
        /// Add mode. With a scrip the lookup is hidden and the instrument fields are copied at
        /// once; without one the lookup stays visible and the instrument is read from it at submit
        /// time.
        /// </summary>
        public AlertWindow(Scrip objScrip)
        {
            InitializeComponent();
            alertData = new AlertData();
            alertData.ScripData = new ScripKey();
            AlertLayout.DataContext = alertData;
            alertData.InsertAlertCompleted += new EventHandler<AlertEventArgs>(alertData_InsertAlertCompleted);
            alertData.FetchBhavCopyDataCompleted += new EventHandler<AlertEventArgs>(GetBhavCopyData);
            vsAlertErrors.Target = AlertLayout;
            // MessageBox is preselected as the default notification mode for a new alert.
            chklstModes.SelectedItems.Add("MessageBox");

            if (objScrip != null)
            {
                lkup.Visibility = System.Windows.Visibility.Collapsed;
                alertData.ScripData.MktSegId = objScrip.ScripDet.MktSegId;
                alertData.ScripData.Token = objScrip.ScripDet.Token;
                alertData.InstName = objScrip.InstrumentName;
                // A decimal locator of "0" is replaced by "100", which GetPriceFormatter(int)
                // turns into two decimals.
                if (objScrip.DecimalLocator == "0") { alertData.Decimals = "100"; }
                else { alertData.Decimals = objScrip.DecimalLocator; }
                alertData.PriceFormatter = GetPriceFormatter(objScrip.PriceFormat);
                alertData.Symbol = objScrip.Symbol;
            }
            else
            {
                // The lookup's ScripManager is only available as its DataContext once it has
                // loaded, so it is captured in lkup_Loaded rather than here.
                lkup.Loaded += new RoutedEventHandler(lkup_Loaded); 
                // The lookup's own submit and clear buttons are hidden, leaving the window's Add
                // and Clear buttons to act on its input.
                lkup.btnSubmit.Visibility = System.Windows.Visibility.Collapsed;
                lkup.btnClear.Visibility = System.Windows.Visibility.Collapsed;
            }
            Header = "Add Alert";
        }

        #region lkupSelection


        /// <summary>
        /// Takes the lookup's current price format and then follows later PriceFormatter changes,
        /// so the alert's price fields track whichever instrument is picked.
        /// </summary>
        void lkup_Loaded(object sender, RoutedEventArgs e)
        {
            scripManager = lkup.DataContext as ScripManager;
            alertData.PriceFormatter = scripManager.PriceFormatter;
            scripManager.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(scripManager_PropertyChanged);
        }

        void scripManager_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PriceFormatter")
            {
                alertData.PriceFormatter = scripManager.PriceFormatter;
            }
        }
        private void SetPriceFormatter(int intMktSegId, int iDecimalLocator)
        {
            try
            {
                if (intMktSegId == 11 || intMktSegId == 13 || intMktSegId == 38) { alertData.PriceFormatter = "F4"; }
                else if (scripManager.MarketSegID == 25 || scripManager.MarketSegID == 15 || scripManager.MarketSegID == 16 || scripManager.MarketSegID == 21 || scripManager.MarketSegID == 22)
                {
                    alertData.PriceFormatter = GetPriceFormatter(Convert.ToInt32(scripManager.DecimalLocator));
                }
                else
                    alertData.PriceFormatter = "F2";
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Derives an F-format from a decimal locator as its digit count less one, after capping it
        /// at 10000: 100 gives "100".Length - 1 = 2, so "F2"; 10000 or anything larger gives "F4";
        /// 0 would give "F0", so callers replace "0" with "100" before calling.
        /// </summary>
        private string GetPriceFormatter(int iDecimalLc)
        {
            if (iDecimalLc > 10000)
                iDecimalLc = 10000;
            string strPriceFormatter = "F2";
            try
            {
                strPriceFormatter = "F" + (iDecimalLc.ToString().Length - 1).ToString();
            }
            catch (Exception) { }
            return strPriceFormatter;
        }
        
        /// <summary>
        /// Maps a scrip's price format pattern to a numeric format: "0.0000" gives "F4"; "0.00" and
        /// any other text give "F2".
        /// </summary>
        private string GetPriceFormatter(string strPriceFormatter)
        {
            string strFormatter = "F2";
            try
            {
                if (strPriceFormatter == "0.00")
                    strFormatter = "F2";
                else if (strPriceFormatter == "0.0000")
                    strFormatter = "F4";
            }
            catch (Exception) { }
            return strFormatter;
        }

        #endregion

        /// <summary>
        /// Edit mode: the given AlertData is edited in place and bound directly, the lookup is
        /// hidden, and only this constructor listens for AlertModificationCompleted because only
        /// edits call UpdateAlert.
        /// </summary>
        public AlertWindow(AlertData objalertData)
        {
            InitializeComponent();
            lkup.Visibility = System.Windows.Visibility.Collapsed;
            updateAlert = true;
            alertData = objalertData;
            // As in add mode, "0" becomes "100"; Decimals must hold an integer string here, since
            // Convert.ToInt32 throws otherwise.
            if (alertData.Decimals == "0") alertData.Decimals = "100";            
            alertData.PriceFormatter = GetPriceFormatter(Convert.ToInt32(alertData.Decimals));

            AlertLayout.DataContext = alertData;
            alertData.InsertAlertCompleted += new EventHandler<AlertEventArgs>(alertData_InsertAlertCompleted);
            alertData.FetchBhavCopyDataCompleted += new EventHandler<AlertEventArgs>(GetBhavCopyData);
            alertData.AlertModificationCompleted += new EventHandler<AlertEventArgs>(alertData_AlertModificationCompleted);
            vsAlertErrors.Target = AlertLayout;
            // MessageBox mode is reselected only if the stored alert had it; otherwise the list
            // starts empty.
            if (alertData.MessageBoxMode) chklstModes.SelectedItems.Add("MessageBox");
            btnAddAlert.Content = "Update";
            Header = "Edit Alert";
        }

        /// <summary>
        /// Adds the Alert according to the User's Inputs Which are Validated
        /// </summary>
        /// <param name="sender">object btnAddAlert_Click.</param>
        /// <param name="e">RoutedEventArgs.</param>
        private void btnAddAlert_Click(object sender, RoutedEventArgs e)
        {
            // The progress bar stays shown across the asynchronous chain; each validation failure
            // and each completion handler hides it again.
            progressBarAlert.Show();
            // A visible lookup means add mode without a scrip, so the instrument is taken from the
            // lookup's current selection; this relies on lkup_Loaded having set scripManager.
            if (lkup.Visibility == System.Windows.Visibility.Visible)
            {
                alertData.ScripData.MktSegId = scripManager.MarketSegID;
                alertData.ScripData.Token = scripManager.TokenNo.ToString();
                alertData.Symbol = scripManager.Symbol;
                if (scripManager.DecimalLocator == "0") { alertData.Decimals = "100"; }
                else { alertData.Decimals = scripManager.DecimalLocator; }
                alertData.InstName = scripManager.Instrument;
            }
            // The mode selection is read at submit time, so the latest checklist state is what
            // gets sent.
            alertData.MessageBoxMode = chklstModes.SelectedItems.Contains("MessageBox");
            // Primary validation runs before any server call; when it reports errors the chain
            // stops here.
            alertData.CheckPrimaryValidations(updateAlert);
            if (alertData.HasErrors) { progressBarAlert.Hide(); }
            else GetBhavCopy();
        }
        private void GetBhavCopy()
        {
            alertData.GetBhavCopyData();
        }
        /// <summary>
        /// Completion of the fetch started by GetBhavCopy; secondary validation is only reached
        /// after a successful fetch, and only its success leads to the add or update call.
        /// </summary>
        private void GetBhavCopyData(object sender, AlertEventArgs e)
        {
            if (e.ResponseStatus)
            {
                alertData.CheckSecondaryValidations();
                if (alertData.HasErrors) { progressBarAlert.Hide(); }
                else BuildAlertDataToAdd();
            }
            else
            { progressBarAlert.Hide(); }
        }
        private void UpdateAlert()
        {
            alertData.UpdateAlert();
        }

        /// <summary>
        /// Successful edit: broadcasts an AlertResponse asking listeners to refresh, then sets
        /// DialogResult to OK. Exceptions are logged rather than rethrown.
        /// </summary>
        void alertData_AlertModificationCompleted(object sender, AlertEventArgs e)
        {
            try
            {
                if (e.ResponseStatus)
                {
                    progressBarAlert.Hide();
                    AlertResponse alertresponse = new AlertResponse();
                    alertresponse.NeedToRefresh = true;
                    Messenger.Default.Send<AlertResponse>(alertresponse);
                    
                    this.DialogResult = System.Windows.MessageBoxResult.OK;
                }
                else { progressBarAlert.Hide(); }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog("AlertWindow.cs", "alertData_AlertModificationCompleted", err);
            }
        }
        /// <summary>
        /// Adds or updates the Alert
        /// </summary>
        private void BuildAlertDataToAdd()
        {
            // updateAlert, fixed by the constructor, picks the update or the insert call; each
            // finishes through its own completion event.
            try
            {
                if (updateAlert) { UpdateAlert(); }
                else AddAlertData();
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog("AlertWindow.cs", "BuildAlertDataToAdd", err);
            }
        }
        /// <summary>
        /// Creates  Entry in the AlertManager Table
        /// </summary>

        private void AddAlertData()
        {
            alertData.AddAlert();
        }

        /// <summary>
        /// Event Raised When the Alert is Successfully Added to AlertManager.
        /// </summary>
        /// <param name="sender">object alertData_InsertAlertCompleted.</param>
        /// <param name="e">AlertEventArgs.</param>
        private void alertData_InsertAlertCompleted(object sender, AlertEventArgs e)
        {
            try
            {
                // On success the form is swapped for the add-more confirmation grid instead of
                // closing; the bound AlertData keeps its values.
                if (e.ResponseStatus)
                {
                    progressBarAlert.Hide();
                    AlertResponse alertresponse = new AlertResponse();
                    alertresponse.NeedToRefresh = true;
                    Messenger.Default.Send<AlertResponse>(alertresponse);
                    grdAddMoreAlert.Visibility = Visibility.Visible;
                    grdAddAlert.Visibility = Visibility.Collapsed;
                    Header = "Confirmation Message";

                }
                else
                { progressBarAlert.Hide(); }
            }
            catch (Exception err)
            {
                LogManager.WriteErrorLog("AlertWindow.cs", "alertData_InsertAlertCompleted", err);
            }
        }

        /// <summary>
        /// Any change resets the entered value to 0; only the "Use Value" choice shows, enables and
        /// focuses the numeric box.
        /// </summary>
        private void cbSelAlertDetails_SelectionChanged(object sender, C1.Silverlight.PropertyChangedEventArgs<object> e)
        {
            if (cbSelAlertDetails.SelectedItem == null) return;
            c1UseValue.Value = 0;
            if (cbSelAlertDetails.SelectedItem.ToString() == "Use Value")
            {
                c1UseValue.Visibility = System.Windows.Visibility.Visible;
                c1UseValue.IsEnabled = true;
                c1UseValue.Focus();
            }
            else
            {
                c1UseValue.Visibility = System.Windows.Visibility.Collapsed;
                c1UseValue.IsEnabled = false;
            }
        }

        #region Common Events

        /// <summary>
        /// Returns from the confirmation grid to the add form; the previous alert's bound values
        /// are not cleared here.
        /// </summary>
        private void btnAddAlert_Click_1(object sender, RoutedEventArgs e)
        {
            progressBarAlert.Hide();
            grdAddMoreAlert.Visibility = Visibility.Collapsed;
            grdAddAlert.Visibility = Visibility.Visible;
            Header = "Add Alert";
            this.Focus();
        }
        /// <summary>
        /// Upper-cases the remark as it is typed. The handler detaches itself before assigning
        /// Text, because that assignment raises TextChanged again and would recurse; the finally
        /// block reattaches it even if a step throws.
        /// </summary>
        private void txtRemark_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                txtRemark.TextChanged -= new TextChangedEventHandler(txtRemark_TextChanged);
                string strUppperCase = txtRemark.Text.ToUpper();
                txtRemark.Text = strUppperCase;
                // Assigning Text moves the caret, so it is put back at the end to let typing
                // continue.
                txtRemark.SelectionStart = txtRemark.Text.Length;
                if (alertData != null) alertData.Remark = strUppperCase;
            }
            finally
            {
                txtRemark.TextChanged += new TextChangedEventHandler(txtRemark_TextChanged);
            }

        }


        /// <summary>
        /// Suppresses Shift+D2 and two platform key codes (220 with Shift, 187 without Shift) so
        /// those characters never reach the remark; Enter submits the form as the Add button does.
        /// </summary>
        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.D2 && Keyboard.Modifiers == ModifierKeys.Shift)
                e.Handled = true;

            if ((e.PlatformKeyCode == 220 && Keyboard.Modifiers == ModifierKeys.Shift) || (e.PlatformKeyCode == 187 && Keyboard.Modifiers != ModifierKeys.Shift))
                e.Handled = true;

            if (e.Key == Key.Enter)
            {
                btnAddAlert_Click(sender, e);
            }

        }
        /// <summary>
        /// Resets the form inputs and restores the mode list to MessageBox only; bound errors are
        /// cleared only when present, and the lookup symbol only in lookup mode.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            txtRemark.Text = string.Empty;
            c1UseValue.Value = 0;
            chklstModes.SelectedItems.Clear();
            chklstModes.SelectedItems.Add("MessageBox");
            if (alertData.HasErrors) alertData.ClearErrors();
            if (lkup.Visibility == System.Windows.Visibility.Visible) lkup.txtSymbol.Text = string.Empty;
        }
        /// <summary>
        /// Enter in any field wired to this handler submits the form; exceptions from the submit
        /// path are swallowed.
        /// </summary>
        private void Enter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    btnAddAlert_Click(sender, e);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Escape cancels the dialog by setting DialogResult to Cancel.
        /// </summary>
        private void C1Window_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    this.DialogResult = System.Windows.MessageBoxResult.Cancel;
                }
            }
            catch (Exception) { }
        }

        #endregion

        /// <summary>
        /// Detaches the control handlers and those on the AlertData, which in edit mode comes from
        /// the caller and would otherwise keep this window reachable; both fields are then nulled,
        /// so no handler that uses them may run after closing.
        /// </summary>
        private void OnAlertWindowClosing(object sender, C1.Silverlight.CancelEventArgs e)
        {
            cbSelAlertDetails.SelectedItemChanged -= new EventHandler<C1.Silverlight.PropertyChangedEventArgs<object>>(cbSelAlertDetails_SelectionChanged);
            txtRemark.TextChanged -= new TextChangedEventHandler(txtRemark_TextChanged);
            txtRemark.KeyDown -= new System.Windows.Input.KeyEventHandler(txtRemark_KeyDown);
            this.KeyDown -= new KeyEventHandler(C1Window_KeyDown);
            lkup.Loaded-=new RoutedEventHandler(lkup_Loaded); 
            alertData.InsertAlertCompleted -= new EventHandler<AlertEventArgs>(alertData_InsertAlertCompleted);
            alertData.FetchBhavCopyDataCompleted -= new EventHandler<AlertEventArgs>(GetBhavCopyData);
            alertData.AlertModificationCompleted -= new EventHandler<AlertEventArgs>(alertData_AlertModificationCompleted);

            alertData = null;
            scripManager = null;
        }
        
    }
}
