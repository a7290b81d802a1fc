/*
 * Shows one watch-list profile row with a radio button and save, lookup and remove buttons. The
 * constructor builds an MWProfile from its arguments and binds it to grdProfileList. The property
 * setters keep each button's visibility in step with its value. Clicks are forwarded to the public
 * events; the radio button's event carries this control and its profile, so a parent can tell
 * which row was chosen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class ProfileList : UserControl
    {
        #region Events

        /// <summary>
        /// Each event is raised only when at least one handler is attached; only evtProfileClick
        /// carries arguments.
        /// </summary>
        public event ProfileLookUpClick evtProfileLookUpClick;
        public event ProfileClick evtProfileClick;
        public event ProfileSave evtProfileSave;
        public event ProfileRemove evtProfileRemove;

        #endregion

        #region Delegates

        public delegate void ProfileLookUpClick();
        public delegate void ProfileClick(ProfileList objProfList,MWProfile objMWProfile);
        public delegate void ProfileSave();
        public delegate void ProfileRemove();

        #endregion

        #region Member Fields

        private string strProfId = string.Empty;
        private bool bIsSelected = false;
        /// <summary>
        /// Public field that also backs MarketWatchProfile. grdProfileList's data context captures
        /// the instance present during construction, so replacing it later does not rebind the
        /// grid.
        /// </summary>
        public MWProfile objMWProfile = null;

        #endregion

        #region Constructor
        public ProfileList(string strProfileId, string strProfileName, bool bIsSelected)
        {
            try
            {
                InitializeComponent();
                objMWProfile = new MWProfile();
                objMWProfile.ProfileId = strProfileId;
                objMWProfile.ProfileName = strProfileName;
                objMWProfile.IsSelected = bIsSelected;
                grdProfileList.DataContext = MarketWatchProfile;
                // Assigning through the properties rather than the fields runs their setters, so
                // the radio button, the button panel and the remove button match the arguments
                // from the start.
                IsSelected = bIsSelected;
                ProfileId = strProfileId;
               
               
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ProfileList.cs", "ProfileList", ex);
            }
        }
        #endregion

        #region Properties
        public string ProfileId
        {
            set
            {
                strProfId = value;
                // Profile id "100" hides the remove button and any other id shows it. AllowDelete
                // sets the same visibility, so whichever setter runs last decides.
                if (strProfId == "100")
                {
                    btnRemove.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnRemove.Visibility = Visibility.Visible;
                }
            }
            get
            {
                return strProfId;
            }
        }

        public bool IsSelected
        {
            set
            {
                bIsSelected = value;
                // Selecting a row checks its radio button and shows its button panel. The getter
                // returns the stored flag, which a user's click on the radio button does not
                // update.
                rbProfile.IsChecked = bIsSelected;
                if (bIsSelected)
                    grdProfButtons.Visibility = Visibility.Visible;
                else
                    grdProfButtons.Visibility = Visibility.Collapsed;
 
            }
            get
            {
                return bIsSelected;
            }
        }

        public MWProfile MarketWatchProfile
        {
            get
            {
                return objMWProfile;
            }
            set
            {
                objMWProfile = value;
            }
        }

        private bool _AllowSave = false;
        /// <summary>
        /// Whether allowed to save and create New Watch List
        /// </summary>
        public bool AllowSave
        {
            get
            {
                return _AllowSave;
            }
            set
            {
                _AllowSave = value;
                // Each Allow* flag starts false in its field, but visibility changes only when a
                // setter runs, so the XAML-defined visibility holds until then.
                btnSave.Visibility = (_AllowSave ? Visibility.Visible : Visibility.Collapsed);
            }
        }

        private bool _AllowLookUp = false;
        /// <summary>
        /// Whether allowed to look up scrips using this Watch List
        /// </summary>
        public bool AllowLookUp
        {
            get
            {
                return _AllowLookUp;
            }
            set
            {
                _AllowLookUp = value;
                btnLookup.Visibility = (_AllowLookUp ? Visibility.Visible : Visibility.Collapsed);
            }
        }

        private bool _AllowDelete = false;
        /// <summary>
        /// Whether allowed to delete Watch List
        /// </summary>
        public bool AllowDelete
        {
            get
            {
                return _AllowDelete;
            }
            set
            {
                _AllowDelete = value;
                btnRemove.Visibility = (_AllowDelete ? Visibility.Visible : Visibility.Collapsed);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Trigger the profile selected radio button event .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbProfile_Click(object sender, RoutedEventArgs e)
        {
            // Passes this control and its current objMWProfile, so the handler knows which row and
            // profile were clicked.
            if (evtProfileClick != null)
                evtProfileClick(this,objMWProfile);
        }

        /// <summary>
        /// Trigger the Lookup event .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookUp_Click(object sender, RoutedEventArgs e)
        {
            if (evtProfileLookUpClick != null)
                evtProfileLookUpClick();
        }

        /// <summary>
        /// Trigger Save Profile Event .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveProfile_Click(object sender, RoutedEventArgs e)
        {
            if (evtProfileSave != null)
                evtProfileSave();
        }

        /// <summary>
        /// Trigger the Profile Remove Event .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveProfile_Click(object sender, RoutedEventArgs e)
        {
            if (evtProfileRemove != null)
                evtProfileRemove();
        }
        #endregion
    }
}
