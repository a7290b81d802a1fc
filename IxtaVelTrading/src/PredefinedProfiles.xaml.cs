using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Text;
using C1.Silverlight;
using IxtaVel.Trading.TradingWCF;

using IxtaVel.Common;

namespace IxtaVel.Trading
{
    public partial class PredefinedProfiles : C1Window
    {
        /// <summary>Class level declaration for the market watch view model. </summary>
        private MarketWatch _vmMarketWatch;

        /// <summary>Contains the name of the Selected Predefined Profile</summary>
        public string SelectedPredefinedPortFolio { get; set; }
        /// <summary>
        /// Holds only the rows ticked at the moment Load was pressed; it stays null until Load
        /// succeeds, so listeners should read it only after OnLoadPredefinedScrip fires.
        /// </summary>
        public ObservableCollection<MWData> PredefinedMWScripList { get; set; }
        public bool AllScripsSelected { get; set; }
        /// <summary>For Miltiple selection of index keys</summary>
        public List<ScripKey> PredefinedScripsKeys { get; set; }

        /// <summary>Raised once the selected scrips have been taken over.</summary>
        public event EventHandler OnLoadPredefinedScrip;


        /// <summary>Constructor.</summary>
        public PredefinedProfiles()
        {
            InitializeComponent();
            InitializePage();
        }


        /// <summary>Adding event handlers.</summary>
        private void InitializePage()
        {
            /// <summary>Initializing the view model.</summary>
            _vmMarketWatch = new MarketWatch(isDefaultFilter: false);
            this.DataContext = _vmMarketWatch;

            // Must be wired before any preview request; otherwise the grid never receives the
            // loaded page and the progress bar is never hidden.
            _vmMarketWatch.evtMWScripsLoaded += new MarketWatch.MWScripsLoaded(_vmMarketWatch_evtMWScripsLoaded);

            btnLoad.Click += new RoutedEventHandler(btnLoad_Click);
            btnPreview.Click += new RoutedEventHandler(btnPreview_Click);
            cbPredefinedProfiles.SelectedItemChanged += new EventHandler<PropertyChangedEventArgs<object>>(cbPredefinedProfiles_SelectedItemChanged);

            /// <summary>Loading each predefined profile names which are predefined by user.</summary>
            LoadPredefinedProfiles();

            // The header is set after the profile request is sent, but that request is
            // asynchronous, so the order has no effect on the combo box.
            this.Header = ConfigManager.PREDEFINED_SCREEN_TITLE;

            /// <summary>For enabling or disabling Load Button.</summary>
            btnLoad.IsEnabled = false;
        }

        /// <summary>Event handler for selection change in combo box.</summary>
        private void cbPredefinedProfiles_SelectedItemChanged(object sender, PropertyChangedEventArgs<object> e)
        {
            /// <summary>Getting the selected portfolio name.</summary>
            string sPortfolio = Convert.ToString(cbPredefinedProfiles.SelectedItem);

            // Clearing both the grid and the list means a preview of the old profile cannot be
            // loaded under the new profile's name.
            mwGrid.ItemsSource = null;
            _vmMarketWatch.MWScripList = null;

            // "Select" is the placeholder inserted at index 0 by the load handler, so this
            // comparison must use the same literal.
            btnPreview.IsEnabled = (sPortfolio != "Select");
            btnLoad.IsEnabled = false;
        }
        
        /// <summary>Shows the progress bar while new server data is requested.</summary>
        private void _vmMarketWatch_OnRequestNewServerData(object sender, EventArgs e)
        {
            progressBarMW.Show();
        }

        private void _vmMarketWatch_evtMWScripsLoaded()
        {
            mwGrid.ItemsSource = _vmMarketWatch.MWView;
            progressBarMW.Hide();
            // Load stays disabled for an empty profile, so at least one row exists before the user
            // can tick anything.
            btnLoad.IsEnabled = _vmMarketWatch.MWScripList.Count() > 0;
            UpdateTotalCount();
        }

        /// <summary>Preview button click.</summary>
        private void btnPreview_Click(object sender, RoutedEventArgs e)
        {
            /// <summary>Capturing the selected portfolio name.</summary>
            string sSelectedPreDefinedProfile = Convert.ToString(cbPredefinedProfiles.SelectedItem);

            /// <summary>Initializing again, so that the count is updated when another portfolio is selected.</summary>
            _vmMarketWatch.MWScripList = new ObservableCollection<MWData>();

            _vmMarketWatch.SelectedPredefinedProfile = sSelectedPreDefinedProfile;
            SelectedPredefinedPortFolio = sSelectedPreDefinedProfile;

            if (sSelectedPreDefinedProfile != "Select")
            {
                LoadProfileDetails(sSelectedPreDefinedProfile);
            }
            else
            {
                // The "Select" placeholder yields no list at all, which is different from the
                // empty list set above, and the scroll handler skips a null list.
                _vmMarketWatch.MWScripList = null;
            }
        }
        
        /// <summary>Load Button Click.</summary>
        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            /// <summary>Capturing the selected portfolio name.</summary>
            string sSelectedPreDefinedProfile = Convert.ToString(cbPredefinedProfiles.SelectedItem);

            if (sSelectedPreDefinedProfile != "Select")
            {
                /// <summary>At least one scrip has to be selected in the grid.</summary>
                if ((_vmMarketWatch.MWScripList != null) &&
                    (_vmMarketWatch.MWScripList.Where(x => x.IsSelected == true).Count() > 0))
                {
                     // The rows are copied into a new collection, so later changes to the view
                     // model's list do not alter what is handed over.
                     PredefinedMWScripList = new ObservableCollection<MWData>(
                                                _vmMarketWatch.MWScripList.Where(x => x.IsSelected == true));
                    AllScripsSelected = _vmMarketWatch.IsAllSelected;
                    // The window closes before the event is raised, so a handler can open another
                    // window without this pop-up still on top.
                    this.Close();

                    /// <summary>Event is being raised here so that, it should happen only after all scrips have been loaded.</summary>
                    if (OnLoadPredefinedScrip != null) { OnLoadPredefinedScrip(null, null); }

                }
                else
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL2260"], ConfigManager.PREDEFINED_SCREEN_TITLE,
                                        C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
                }
            } //If outermost IF end
        }
        
        /// <summary>Loads the portfolio details in grid.</summary>
        private void LoadProfileDetails(string oSelectedProfile)
        {
            _vmMarketWatch.LoadPredefinedScripList(oSelectedProfile, 1, ConfigManager.PREDEFINED_SCRIPS_PAGESIZE);
        }

        /// <summary>Loads each predefined profile names.</summary>
        private void LoadPredefinedProfiles()
        {
            /// <summary>Data needed to pass for the response</summary>
            try
            {
                /// <summary>Builder object to hold request parameters with delimitter.</summary>
                StringBuilder sb = new StringBuilder(); //Request Builder
                // The request is a pipe-terminated list of "tag=value" pairs, for example
                // "67=<id>|397=<code>|5015=<template>|"; the numeric tags must match what the
                // service expects.
                sb.Append(67 + "=" + User.UserId + "|");
                sb.Append(397 + "=" + User.UserCode + "|");
                sb.Append(5015 + "=" + User.SITemplateId + "|");
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.GetPredefinedIndexProfilesCompleted += new EventHandler<GetPredefinedIndexProfilesCompletedEventArgs>(objClient_GetPredefinedIndexProfilesCompleted);
                objClient.GetPredefinedIndexProfilesAsync(sb.ToString(), User.OCToken,
                                                        User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PredefinedProfiles.xaml.cs", "LoadPredefinedProfiles", ex);
            }
        }

        /// <summary>Event handler for the above method.</summary>
        private void objClient_GetPredefinedIndexProfilesCompleted(object sender, GetPredefinedIndexProfilesCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogManager.WriteErrorLog("PredefinedProfiles.xaml.cs", "objClient_GetPredefinedIndexProfilesCompleted", e.Error);
                return;
            }
            // Session validation runs before ResponseStatus is checked, so an expired session is
            // handled even when the service reports a failure.
            CommonMethods.ValidateSession(e.Result);

            /// <summary>Preformats the predefined profile into a list for binding.</summary>
            if (e.Result.ResponseStatus)
            {
                string sResponseString = e.Result.ResponseString;
                // Splitting on "|" keeps empty entries, so a trailing pipe in the response adds a
                // blank profile to the list.
                List<string> oListPredefinedProfiles = sResponseString.Split("|".ToCharArray()).ToList();
                oListPredefinedProfiles.Insert(0, "Select");
                cbPredefinedProfiles.ItemsSource = oListPredefinedProfiles;
                // Selecting the placeholder raises SelectedItemChanged, which disables Preview
                // until a real profile is chosen.
                cbPredefinedProfiles.SelectedItem = oListPredefinedProfiles[0];
            }
        }
        
        #region Supporting Methods
        private void chkAll_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chkAll = (CheckBox)sender;
            // The list is null until a preview runs, so the loop is skipped when there is no data.
            if (_vmMarketWatch.MWScripList != null)
            {
                foreach (var objMW in _vmMarketWatch.MWScripList)
                {
                    objMW.IsSelected = chkAll.IsChecked.Value;
                }
            }
        }

        private void mwGrid_ScrollPositionChanged(object sender, EventArgs e)
        {

            if (_vmMarketWatch.MWScripList != null)
            {
                /// <summary>Requests the next page of scrips from the last visible row.</summary>
                int currRemDataCount = mwGrid.ViewRange.Row2;
                _vmMarketWatch.GetNextMarketWatchPageFromServer(
                    currRemDataCount, ConfigManager.PREDEFINED_SCRIPS_PAGESIZE, _vmMarketWatch.MaxRecordsForPortfolio);
            }
        }

        private void ChkItem_Click(object sender, RoutedEventArgs e)
        {
            ((CheckBox)sender).GetBindingExpression(CheckBox.IsCheckedProperty).UpdateSource();
            // All-selected is true only when no loaded row is unticked; rows on pages not yet
            // fetched are not counted.
            _vmMarketWatch.IsAllSelected = !(_vmMarketWatch.MWScripList.Any(x => x.IsSelected == false));
        }

        private void UpdateTotalCount()
        {
            // For example, "Showing 50 of 230" after the first page; the first number grows as
            // pages load on scroll.
            lblTotalRowCount.Text = string.Format("Showing {0} of {1}",_vmMarketWatch.MWScripList.Count, _vmMarketWatch.MaxRecordsForPortfolio);
        }

        #endregion Supporting Methods
    }
}
