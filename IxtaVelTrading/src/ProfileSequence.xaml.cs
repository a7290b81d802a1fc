using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using C1.Silverlight;
using IxtaVel.Trading;
using IxtaVel.Trading.BL;
using IxtaVel.Common;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.Trading
{
    /// <summary>
    /// This class defines profile sequence UI
    /// </summary>
    public partial class ProfileSequence : C1Window
    {
        public delegate void ProfileSequenceClose(bool bResult);
        public event ProfileSequenceClose evtProfileSequenceClose;

        IxtaVel.Trading.BL.ProfileSequence objProfileSequence = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProfileSequence()
        {
            try
            {
                InitializeComponent();

                objProfileSequence = new IxtaVel.Trading.BL.ProfileSequence();
                // Subscribed in the constructor and removed in Closing, so each window receives
                // exactly one save-completed callback chain.
                objProfileSequence.evtProfileSequenceSaveCompleted += new IxtaVel.Trading.BL.ProfileSequence.ProfileSequenceSaveCompleted(objProfileSequence_evtProfileSequenceSaveCompleted);

                this.lstProfiles.ItemsSource = objProfileSequence.ProfileList;
                GrdVsSummary.Visibility = Visibility.Collapsed;
            }
            catch(Exception ex)
            {
                LogManager.WriteErrorLog("ProfileSequence.cs", "ProfileSequence", ex);
            }
		}

        /// <summary>
        /// Call back from list box, when user instiates drag and drop
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">Eventargs</param>
        private void OnItemDropped(object sender, ItemDroppedEventArgs e)
        {
            try
            {
                // Either index is -1 when the drag did not start on an item or did not end on one.
                // Such drops are ignored.
                if (e.SourceIndex != -1 && e.DropIndex != -1)
                {
                    // Remove item from original position
                    objProfileSequence.ProfileList.RemoveAt(e.SourceIndex);

                    // After removing the item, the drop index may have changed.
                    if (e.SourceIndex < e.DropIndex)
                        e.DropIndex--;

                    // Add the item at the new position.
                    objProfileSequence.ProfileList.Insert(e.DropIndex, e.SourceItem.DataContext as ProfileSeq);

                    // The layout is updated first so that the item at its new index has a
                    // container before it is scrolled to and selected.
                    lstProfiles.UpdateLayout();
                    // Example: moving index 1 to a drop index of 4 removes the item, so 4 becomes
                    // 3 and the item is inserted and selected at index 3.
                    lstProfiles.ScrollIntoView(objProfileSequence.ProfileList[e.DropIndex]);
                    lstProfiles.SelectedItem = objProfileSequence.ProfileList[e.DropIndex];
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProfileSequence.cs", "OnItemDropped", ex);
            }
        }

		/// <summary>
        /// Call to save profile sequence.
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event args</param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With a null or empty list nothing is saved and an error is shown in the
                // validation tray instead.
                if (objProfileSequence.ProfileList != null && objProfileSequence.ProfileList.Count > 0)
                {
                    progressBarProfSeq.Show();
                    // The save completes asynchronously. The progress bar stays up until the
                    // completed event hides it.
                    objProfileSequence.SaveProfileSequence();
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL214"]);
                }
            }
            catch (Exception ex)
            {
                // If starting the save throws, the completed event may never fire, so the progress
                // bar is hidden here.
                progressBarProfSeq.Hide();
                LogManager.WriteErrorLog("ProfileSequence.cs", "btnSave_Click", ex);
            }
        }

        /// <summary>
        /// Event call back from profile sequence saved event
        /// It hides the progress bar, shows a message on successful save of profile sequence to db and closes the window
        /// </summary>
        /// <param name="bResult">Result</param>
        private void objProfileSequence_evtProfileSequenceSaveCompleted(bool bResult)
        {
            try
            {
                progressBarProfSeq.Hide();
				
                // On failure the window stays open with the progress bar hidden and no message, so
                // the user can retry or cancel.
                if (bResult)
                {
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL213"], "Profile Sequence", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);

                    // Other views are notified to reload the sequence before the window closes
                    // with OK.
                    Messenger.Default.Send<ProfileSequenceRequest>(new ProfileSequenceRequest());
                    // Setting DialogResult closes the window, which runs ProfileSequence_Closing.
                    this.DialogResult = MessageBoxResult.OK;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProfileSequence.cs", "objProfileSequence_evtProfileSequenceSaveCompleted", ex);
            }
        }

        /// <summary>
        /// Event handler for click on cancel button
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">args</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = MessageBoxResult.Cancel;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Show Error message
        /// </summary>
        /// <param name="strErrorMsg">Error Messages</param>
        private void ShowErrorMessage(string strErrorMsg)
        {
            try
            {
                // Errors are cleared first so the tray shows only the latest message.
                vsProfileSeq.Errors.Clear();
                GrdVsSummary.Visibility = Visibility.Visible;
                ValidationSummaryItem summaryItem = new ValidationSummaryItem();
                summaryItem.Message = strErrorMsg;
                vsProfileSeq.Errors.Add(summaryItem);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Event handler for close of error tray
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">args</param>
        private void btnVsProfileSeq_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                vsProfileSeq.Errors.Clear();
                GrdVsSummary.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex )
            {
                LogManager.WriteErrorLog("ProfileSequence.cs", "btnVsProfileSeq_Click", ex);                
            }
        }

        /// <summary>
        /// Event handler for profile sequence window closing event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">args</param>
        private void ProfileSequence_Closing(object sender, C1.Silverlight.CancelEventArgs e)
        {
            try
            {
                // An OK close is blocked while validation errors are showing, and the tray is made
                // visible again. A cancel still closes.
                if (vsProfileSeq.Errors.Count > 0 && this.DialogResult == MessageBoxResult.OK)
                {
                    GrdVsSummary.Visibility = Visibility.Visible;
                    e.Cancel = true;
                }
                else
                {
                    GrdVsSummary.Visibility = Visibility.Collapsed;
                    bool bResult = false;

                    // Any result other than OK is reported as false.
                    if (this.DialogResult == MessageBoxResult.OK)
                        bResult = true;
                    else if (this.DialogResult == MessageBoxResult.Cancel)
                        bResult = false;

                    if (evtProfileSequenceClose != null)
                        evtProfileSequenceClose(bResult);

                    // The list source is detached and the save handler removed so that the
                    // business object no longer calls back into a closed window.
                    this.lstProfiles.ItemsSource = null;
                    // Removing a newly built delegate works because delegate removal matches on
                    // target and method, not on the instance.
                    objProfileSequence.evtProfileSequenceSaveCompleted -= new IxtaVel.Trading.BL.ProfileSequence.ProfileSequenceSaveCompleted(objProfileSequence_evtProfileSequenceSaveCompleted);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProfileSequence.cs", "ProfileSequence_Closing", ex);
            }
        }

        /// <summary>
        /// Event handler for key down event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">args</param>
        private void ProfileSequence_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape behaves like Cancel and goes through the same closing path.
                if (e.Key == Key.Escape)
                {
                    this.DialogResult = MessageBoxResult.Cancel;
                }
            }
            catch (Exception) { }
        }
    }
}
