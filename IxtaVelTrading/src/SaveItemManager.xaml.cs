using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using C1.Silverlight;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class SaveItemManager : C1Window
    {
        /// <summary>
        /// Work items for this window only, taken from WorkItemManager by the window's unique id;
        /// the list is also what Cancel and a successful save hand back to RemoveFromList.
        /// </summary>
        List<WorkItem> lstWorkItems;
        string mktWtchUID;

        public ProfileList objProfList { get; set; }
        public MWProfile objMWProfile { get; set; }
        public WorkItemStatus WorkItemStatus { get; set; }
        public int MWProfileListCount { get; set; }
        
        /// <summary>
        /// Constructor of this class.
        /// </summary>
        /// <param name="UId">Unique id of the window from which this object is called</param>
        public SaveItemManager(string UId)
        {

            InitializeComponent();

            // The id is kept because OK filters the shared save list by it, so items belonging to
            // other windows are never validated or sent.
            mktWtchUID = UId;  
            
            // Get the list of WorkItem for passed in UId.
            lstWorkItems = WorkItemManager.GetList(mktWtchUID);
            // A null or empty list skips the name reset, and the items control is then bound to
            // that null or empty list.
            if (lstWorkItems != null && lstWorkItems.Count > 0)
            {
                foreach (WorkItem objWorkItem in lstWorkItems)
                {
                    // If the market watch is not saved then reset its name to empty so as user is enforced to give a new name.
                    if (objWorkItem.Type == "Profile" && objWorkItem.UId == UId && (objWorkItem.ItemId == "0" || objWorkItem.ItemId == "100"))
                        objWorkItem.Name = string.Empty;
                }
            }

            // Unknown until the user chooses OK or Cancel, so callers can tell a closed dialog
            // apart from an explicit save or cancel.
            this.WorkItemStatus = WorkItemStatus.Unknown;
            // Bind the list collection.
            itemsControlSaveItems.ItemsSource = lstWorkItems;
        }

        /// <summary>
        /// cancel button enough logic to cancel This save item manger popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The items are removed from the shared manager list before closing, so a later dialog
            // for the same window does not see them again.
            WorkItemManager.RemoveFromList(lstWorkItems);
            this.WorkItemStatus = WorkItemStatus.NotSaved;

            this.DialogResult = MessageBoxResult.Cancel;
        }

        /// <summary>
        /// Ok button click to save the data enough logic to validate and save in database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Errors from an earlier attempt are cleared so the summary lists only the
                // problems of this click.
                validationsummary.Errors.Clear();

                // Only letters, digits, underscore, ampersand and hyphen are allowed; because of
                // the star quantifier an empty name also matches, so emptiness is checked on its
                // own.
                Regex rg = new Regex(@"^[A-Za-z0-9_&-]*$");
                bool blIsValidationFailed = false;

                //Order collection by field named "Type"
                List<WorkItem> lstOrderedWorkItems = WorkItemManager.LstOfWorkItemsToSave.Where(a => a.IsSelected && a.UId == mktWtchUID).OrderBy(t => t.Type).ToList();

                // Nothing selected for this window counts as a validation failure, so the dialog
                // stays open.
                if (lstOrderedWorkItems.Count == 0)
                {
                    validationsummary.Errors.Add(new ValidationSummaryItem() { MessageHeader = "Profile", Message = ConfigManager.dMsgMaster["NNSL302"] });
                    blIsValidationFailed = true;
                }

                // Every check runs for every item without stopping early, so the summary shows all
                // problems at once.
                foreach (WorkItem workItem in lstOrderedWorkItems)
                {
                    // Validate if the user has provided a valid name. If not then highlight the info icon.
                    if (workItem.Type == "Profile")
                    {
                        if (string.IsNullOrEmpty(workItem.Name))
                        {
                            validationsummary.Errors.Add(new ValidationSummaryItem() { MessageHeader = workItem.Type, Message = ConfigManager.dMsgMaster["NNSL105"] });
                            blIsValidationFailed = true;
                        }

                        // Trim is called on the name here even when the empty check above has just
                        // failed; a null name would throw and drop into the catch below, which
                        // only logs.
                        if (!rg.IsMatch(workItem.Name.Trim()))
                        {
                            validationsummary.Errors.Add(new ValidationSummaryItem() { MessageHeader = workItem.Type, Message = ConfigManager.dMsgMaster["NNSL195"] });
                            blIsValidationFailed = true;
                        }

                        // Only unsaved profiles are checked against the user's existing profile
                        // names; an already saved profile keeps its name without a duplicate
                        // check.
                        if (workItem.ItemId == "0" || workItem.ItemId == "100")
                        {
                           KeyValuePair<string, string> kpr = User.ProfileList.FirstOrDefault(x => x.Value == workItem.Name.Trim());
                           // FirstOrDefault on a KeyValuePair returns the default pair, whose
                           // Value is null, so a non-null Value means the name is already taken.
                           if (kpr.Value != null) //If Profile List Id  is found to be exists then we should not allowed to save this profile list
                           {
                               validationsummary.Errors.Add(new ValidationSummaryItem() { MessageHeader = workItem.Type, Message = ConfigManager.dMsgMaster["PR5"] });
                               blIsValidationFailed = true;
                           }
                        }
                        // MWProfileListCount is set by the caller; a count above the configured
                        // per-profile limit blocks the save, while a count equal to the limit is
                        // allowed.
                        if (MWProfileListCount > ConfigManager.SCRIPS_PERPROFILE_COUNT)
                        {
                            validationsummary.Errors.Add(new ValidationSummaryItem() { MessageHeader = workItem.Type, Message = ConfigManager.dMsgMaster["NNSL117"] + ConfigManager.SCRIPS_PERPROFILE_COUNT.ToString()});
                            blIsValidationFailed = true;
                        }

                    }
                    // Validate if the user has provided a valid name. If not then highlight the info icon.
                    if (workItem.Type == "Column View")
                    {
                        if (string.IsNullOrEmpty(workItem.Name))
                        {
                            validationsummary.Errors.Add(new ValidationSummaryItem() { MessageHeader = workItem.Type, Message = ConfigManager.dMsgMaster["NNSL106"] });
                            blIsValidationFailed = true;
                        }
                    }
                }

                // Messages are sent only when every selected item passed, so no receiver gets part
                // of a save.
                if (!blIsValidationFailed)
                {
                    List<WorkItem> lstOfSelectedItems = new List<WorkItem>();
                    // Get all the selected items, send a message and then remove it from the list.
                    foreach (WorkItem workItem in lstOrderedWorkItems)
                    {
                        if (workItem.IsSelected)
                        {
                            
                            // Receivers registered for WorkItem do the actual saving; items go out
                            // sorted by Type.
                            Messenger.Default.Send<WorkItem>(workItem);
                            lstOfSelectedItems.Add(workItem);
                        }
                    }
					// Cleanup happens after all sends, so receivers still find the items in the
					// shared list while they handle the message.
					WorkItemManager.RemoveFromList(lstWorkItems);

                    this.WorkItemStatus = WorkItemStatus.Saved;

                    MELBERENMessageBox.Show("Changes saved successfully", "Save Your Profile", C1.Silverlight.C1MessageBoxButton.OK, C1.Silverlight.C1MessageBoxIcon.Tick);
                    this.DialogResult = MessageBoxResult.OK;
                }
                
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, which leaves the dialog open with
                // WorkItemStatus unchanged.
                LogManager.WriteErrorLog("SaveItemManager.cs", "OKButton_Click", ex);
            }
        }

        /// <summary>
        /// name change event fired when ever text is chnage in the text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tboxWorkSpaceName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // change the profile name string to upper format
            TextBox txtbox = sender as TextBox;
            // Setting Text from inside TextChanged raises the event again; the second pass sees
            // text that is already upper case, so nothing more changes.
            string strName = txtbox.Text.ToUpper();
            txtbox.Text = strName;
            // The caret is moved to the end because replacing the text would otherwise put it back
            // at the start while the user types.
            txtbox.SelectionStart = txtbox.Text.Length;
        }

        /// <summary>
        ///  window key down fired when esc pressed to close popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void C1Window_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    // Escape leaves the status as Unknown, unlike the Cancel button, which sets
                    // NotSaved and removes the window's items from the shared list.
                    this.WorkItemStatus = WorkItemStatus.Unknown;
                    this.DialogResult = MessageBoxResult.Cancel;
                }
            }
            catch (Exception)
            {
            }
        }

        private void SaveItemManager_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
	}
}
