/*
 * Hosts one market watch screen, with a MarketWatch model as data context, a profile list, the
 * scrip lookup and a grid. The grid is a plain MarketWatchUC, or the one inside a
 * PivotPointWatchUI for the pivot page. Model events drive the screen: a loaded profile list
 * rebuilds the profile buttons and opens the first, and loaded rows rebind the grid and reapply
 * layout, sort and freeze. Loading registers for responses and messenger requests and starts the
 * rows' quotes; unloading stops them and unregisters. A closed screen with unsaved changes is the
 * exception: it keeps its work-item handler so the save manager's answers still arrive. Saving,
 * templates, profile order and predefined scrips go through modal windows.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using C1.Silverlight;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    /// <summary>
    /// The market watch screen (menu 201) and, with page source 7, the pivot point watch (menu
    /// 250): the user's profiles, the lookup that adds scrips and the grid of the selected
    /// profile's rows, whose quotes are subscribed while the screen is loaded.
    /// </summary>
    public partial class MarketWatchUI : FTUserControl
    {
        /// <summary>
        /// This page source selects the pivot watch and makes templates use column profile 7
        /// instead of 3.
        /// </summary>
        public const int PIVOT_POINT_PAGE = 7;

        private readonly MarketWatch marketWatch;
        /// <summary>
        /// Its string form also becomes the model's MWUId, which tags this screen's work items.
        /// </summary>
        private readonly int intPageSourceId;
        /// <summary>
        /// Whichever grid control is shown; every grid call below goes through it on both pages.
        /// </summary>
        private MarketWatchUC mwUC;
        private PivotPointWatchUI ppwUI;
        /// <summary>
        /// The button last opened; it is null until a profile opens or while none exist, and then
        /// save and remove do nothing.
        /// </summary>
        private ProfileList objSelectedProfile;

        public MarketWatchUI()
            : this(1, "Market Watch")
        {
        }

        public MarketWatchUI(int iPageSourceId, string strHeader)
        {
            InitializeComponent();
            intPageSourceId = iPageSourceId;
            tbHeader.Text = strHeader;
            marketWatch = new MarketWatch();
            DataContext = marketWatch;
            marketWatch.evtMWScripsLoaded += new MarketWatch.MWScripsLoaded(marketWatch_evtMWScripsLoaded);
            marketWatch.evtProfilesLoaded += new MarketWatch.ProfilesLoaded(marketWatch_evtProfilesLoaded);
            ctlLookup.PageSourceId = iPageSourceId;
            ctlLookup.evtAddScripHandler += new LookUp.AddScripHandler(ctlLookup_evtAddScripHandler);
            // The pivot page reuses the grid inside PivotPointWatchUI, so the same mwUC calls
            // serve both pages.
            if (iPageSourceId == PIVOT_POINT_PAGE)
            {
                ppwUI = new PivotPointWatchUI();
                mwUC = ppwUI.mktPPWatch;
                ccWatch.Content = ppwUI;
            }
            else
            {
                mwUC = new MarketWatchUC();
                ccWatch.Content = mwUC;
            }
            // The column maps are built once here, before any load can ask for a layout, sort or
            // freeze.
            mwUC.GetMWColumnList();
            DefaultFocusElement = mwUC.mwGrid;
            Loaded += new RoutedEventHandler(MarketWatchUI_Loaded);
            Unloaded += new RoutedEventHandler(MarketWatchUI_Unloaded);
        }

        /// <summary>The grid takes the focus.</summary>
        public void SetFocus()
        {
            mwUC.mwGrid.Focus();
        }

        private void MarketWatchUI_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Items and responses are told apart by page, e.g. "7" for the pivot watch.
                marketWatch.MWUId = Convert.ToString(intPageSourceId);
                marketWatch.RegisterResponse();
                // Unregistering first keeps repeated loads from adding a second WorkItem handler,
                // including one left registered by an unload that offered a save.
                Messenger.Default.Unregister<WorkItem>(this);
                Messenger.Default.Register<WorkItem>(this, ReceiveWorkItemSaveRequest);
                Messenger.Default.Register<ProfileSequenceRequest>(this, objReq => marketWatch.LoadProfileList());
                // The first load fetches the profiles; a later one only restarts the quotes
                // (request 1) for the rows already held.
                if (marketWatch.Profiles.Count == 0)
                    marketWatch.LoadProfileList();
                else
                    marketWatch.SendMarketWatchRequest(marketWatch.ScripKey, 1);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "MarketWatchUI_Loaded", ex);
            }
        }

        private void MarketWatchUI_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Request 2 for the same keys stops what Loaded started.
                marketWatch.SendMarketWatchRequest(marketWatch.ScripKey, 2);
                marketWatch.UnRegisterResponse();
                Messenger.Default.Unregister<ProfileSequenceRequest>(this);
                // A tab switch also unloads the screen; a closed one has left its panel: its changes are offered
                // to the save manager, whose items come after the unload.
                UIEntity objUIEntity = UIManager.UIEntityList.FirstOrDefault(a => a.UIControl.Content == this);
                // When the save is offered the WorkItem handler stays registered, and the next
                // load removes it before registering again.
                if (objUIEntity != null && !objUIEntity.UIContainer.Items.Contains(objUIEntity.UIControl) && (marketWatch.IsProfileModified || marketWatch.IsTemplateModified))
                    objProfList_evtProfileSave();
                else
                    Messenger.Default.Unregister<WorkItem>(this);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "MarketWatchUI_Unloaded", ex);
            }
        }

        private void marketWatch_evtProfilesLoaded()
        {
            // The buttons are rebuilt from scratch on every profile load, so the old selection
            // goes away with them.
            spProfiles.Children.Clear();
            objSelectedProfile = null;
            foreach (MWProfile objProfile in marketWatch.Profiles)
            {
                ProfileList objProfList = new ProfileList(objProfile.ProfileId, objProfile.ProfileName, false);
                objProfList.AllowSave = objProfList.AllowLookUp = true;
                // Profile "100" gets no delete option; on save it counts as a new profile, as "0"
                // does.
                objProfList.AllowDelete = objProfile.ProfileId != "100";
                objProfList.evtProfileClick += new ProfileList.ProfileClick(objProfList_evtProfileClick);
                objProfList.evtProfileLookUpClick += new ProfileList.ProfileLookUpClick(ctlLookup.ShowHide);
                objProfList.evtProfileSave += new ProfileList.ProfileSave(objProfList_evtProfileSave);
                objProfList.evtProfileRemove += new ProfileList.ProfileRemove(objProfList_evtProfileRemove);
                spProfiles.Children.Add(objProfList);
            }
            // The first button is opened as if clicked, which loads its rows; with no profiles
            // nothing is selected and no rows are loaded here.
            ProfileList objFirst = spProfiles.Children.OfType<ProfileList>().FirstOrDefault();
            if (objFirst != null)
                objProfList_evtProfileClick(objFirst, objFirst.MarketWatchProfile);
        }

        private void objProfList_evtProfileClick(ProfileList objProfList, MWProfile objMWProfile)
        {
            // Exactly one button is marked, by reference comparison with the clicked one.
            foreach (ProfileList objEntry in spProfiles.Children.OfType<ProfileList>())
                objEntry.IsSelected = objEntry == objProfList;
            objSelectedProfile = objProfList;
            marketWatch.LoadProfileScrips(objMWProfile.ProfileId);
        }

        /// <summary>
        /// The changes (the profile's rows, a new profile, the column template) go to the save
        /// manager as work items; what it saves comes back through ReceiveWorkItemSaveRequest.
        /// </summary>
        private void objProfList_evtProfileSave()
        {
            // With no profile open there is nothing to save, including when this is called from
            // Unloaded.
            if (objSelectedProfile == null)
                return;
            try
            {
                MWProfile objProfile = objSelectedProfile.MarketWatchProfile;
                // Ids "0" and "100" always produce a profile item, even when unchanged, and are
                // later saved under "-1".
                bool bIsNewProfile = objProfile.ProfileId == "0" || objProfile.ProfileId == "100";
                if (marketWatch.IsProfileModified || bIsNewProfile)
                    WorkItemManager.AddToList(new WorkItem { UId = marketWatch.MWUId, ItemId = objProfile.ProfileId, Type = "Profile", Name = objProfile.ProfileName, IsSelected = true, MaxLength = 8 });
                if (marketWatch.IsTemplateModified)
                    WorkItemManager.AddToList(new WorkItem { UId = marketWatch.MWUId, ItemId = marketWatch.TemplateId, Type = "Column View", Name = marketWatch.TemplateId, IsSelected = true, MaxLength = 8 });
                // The count covers the manager's whole list for this screen id; an empty list
                // means no window.
                if (WorkItemManager.GetList(marketWatch.MWUId).Count == 0)
                    return;
                SaveItemManager objSaveItemManager = new SaveItemManager(marketWatch.MWUId);
                objSaveItemManager.MWProfileListCount = marketWatch.ScripKey.Count;
                objSaveItemManager.Position(Anchor.MiddleCenter, LayoutRoot, Anchor.MiddleCenter);
                objSaveItemManager.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "objProfList_evtProfileSave", ex);
            }
        }

        /// <summary>Saves what the save manager sends for this screen: a new profile joins the profile list.</summary>
        private void ReceiveWorkItemSaveRequest(WorkItem objWorkItem)
        {
            try
            {
                // Every screen registered for WorkItem receives each message, so items with
                // another screen id are ignored.
                if (objWorkItem.UId != marketWatch.MWUId)
                    return;
                if (objWorkItem.Type == "Profile")
                {
                    bool bIsNewProfile = objWorkItem.ItemId == "0" || objWorkItem.ItemId == "100";
                    // A new profile is saved with "-1" as its id, and once the save succeeds the
                    // profile list is reloaded so it appears there.
                    marketWatch.MWProfile.SaveProfile(bIsNewProfile ? "-1" : objWorkItem.ItemId, objWorkItem.Name.Trim(), marketWatch.ScripKey, marketWatch.TemplateId, marketWatch.ColumnLayout,
                        bSaved => { if (bSaved && bIsNewProfile) marketWatch.LoadProfileList(); });
                    // This is cleared as soon as the save is sent, not when its callback reports
                    // the result.
                    marketWatch.IsProfileModified = false;
                }
                else if (objWorkItem.Type == "Column View")
                {
                    BL.ColumnView objColumnView = new BL.ColumnView();
                    // This is the same template family btnColumnView_Click uses: 7 for the pivot
                    // watch, 3 otherwise.
                    objColumnView.ColumnProfileId = intPageSourceId == PIVOT_POINT_PAGE ? 7 : 3;
                    objColumnView.ProfileName = string.Empty;
                    objColumnView.TemplateName = objWorkItem.Name;
                    objColumnView.SortColumnId = marketWatch.MWProfile.SortColumnOn;
                    objColumnView.ColumnFreezeId = marketWatch.MWProfile.ColumnFreezeTill;
                    objColumnView.IsDefault = marketWatch.IsDefaultTemplate;
                    objColumnView.SaveTemplateForItemManager(marketWatch.ColumnLayout);
                    // The saved name becomes the current template in both the profile and the
                    // model.
                    marketWatch.MWProfile.TemplateId = marketWatch.TemplateId = objWorkItem.Name;
                    marketWatch.IsTemplateModified = false;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "ReceiveWorkItemSaveRequest", ex);
            }
        }

        private void objProfList_evtProfileRemove()
        {
            if (objSelectedProfile == null)
                return;
            try
            {
                StringBuilder sb = new StringBuilder();
                // The request is key=value pairs, each ended by '|'; the first two keys come from
                // QTInputs.
                sb.Append((int)CommonConstants.QTInputs.UserID + "=" + User.UserId + "|");
                sb.Append((int)CommonConstants.QTInputs.SItemplateID + "=" + User.SITemplateId + "|");
                sb.Append("5016=" + objSelectedProfile.ProfileId + "|");
                TradingWCFClient objClient = new TradingWCFClient();
                objClient.RemoveMarketWatchProfileCompleted += new EventHandler<RemoveMarketWatchProfileCompletedEventArgs>(objClient_RemoveMarketWatchProfileCompleted);
                // The profile id also travels as the user state, so the completion handler knows
                // which id to drop from the user's list.
                objClient.RemoveMarketWatchProfileAsync(sb.ToString(), User.OCToken, User.OCTransactionId, objSelectedProfile.ProfileId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "objProfList_evtProfileRemove", ex);
            }
        }

        private void objClient_RemoveMarketWatchProfileCompleted(object sender, RemoveMarketWatchProfileCompletedEventArgs e)
        {
            // A transport error is only logged, and the profiles on screen stay as they were.
            if (e.Error != null)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "objClient_RemoveMarketWatchProfileCompleted", e.Error);
                return;
            }
            // The session is checked on every result before the status is read.
            CommonMethods.ValidateSession(e.Result);
            if (e.Result.ResponseStatus)
            {
                // The rows' quotes are stopped once here; the next profile's load then finds no keys to stop again.
                marketWatch.SendMarketWatchRequest(marketWatch.ScripKey, 2);
                marketWatch.ScripKey.Clear();
                User.ProfileList.Remove(Convert.ToString(e.UserState));
                // Reloading rebuilds the buttons and opens the first remaining profile.
                marketWatch.LoadProfileList();
            }
            else
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "objClient_RemoveMarketWatchProfileCompleted", e.Result.ResponseString);
        }

        private void ctlLookup_evtAddScripHandler(Scrip obj)
        {
            // The grid is refreshed only when AddScrip reports an addition.
            if (marketWatch.AddScrip(obj))
                marketWatch.OnMWScripsLoaded();
        }

        /// <summary>Shows the rows (the pivot watch first loads their pivot data and its columns) in the profile's layout, sort and frozen columns.</summary>
        private void marketWatch_evtMWScripsLoaded()
        {
            try
            {
                // The rows are bound first because MWSortData reads ItemsSource and does nothing
                // without it.
                mwUC.mwGrid.ItemsSource = marketWatch.MWView;
                if (ppwUI != null)
                    ppwUI.LoadPPW(marketWatch);
                // The layout is set before the freeze because FrozenColumns counts the visible
                // columns that the layout puts first.
                mwUC.mwGrid.ColumnLayout = mwUC.SetMWColumnLayout(marketWatch.ColumnLayout);
                mwUC.MWSortData(marketWatch.MWProfile.SortColumnOn);
                mwUC.MWFreezeData(marketWatch.MWProfile.ColumnFreezeTill, marketWatch.ColumnLayout);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "marketWatch_evtMWScripsLoaded", ex);
            }
        }

        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Each keystroke hands the text to the model at once.
            marketWatch.FilterText = txtFilter.Text;
        }

        private void btnRemoveScrip_Click(object sender, RoutedEventArgs e)
        {
            // With no selection, or a selection that is not an MWData row, null is passed.
            marketWatch.RemoveScrip(mwUC.mwGrid.SelectedItem as MWData);
        }

        /// <summary>The market watch's column templates (column profile 3, the pivot watch's 7); the one chosen is applied to the grid.</summary>
        private void btnColumnView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no profile open, the window gets an empty profile name.
                string strProfileName = objSelectedProfile == null ? string.Empty : objSelectedProfile.MarketWatchProfile.ProfileName;
                ColumnView objColumnView = new ColumnView(intPageSourceId == PIVOT_POINT_PAGE ? 7 : 3, strProfileName, marketWatch.TemplateId);
                objColumnView.Position(Anchor.MiddleCenter, LayoutRoot, Anchor.MiddleCenter);
                objColumnView.evtColumnViewClose += new ColumnView.ColumnViewClose(objColumnView_evtColumnViewClose);
                objColumnView.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "btnColumnView_Click", ex);
            }
        }

        private void objColumnView_evtColumnViewClose(bool bResult, string strTemplateName, string strColumnLayout, string strColumnSortOn, string strColumnFreezeOn, bool bIsDefaultTemplate)
        {
            if (!bResult)
                return;
            // Template, default flag, sort and freeze go to both the profile and the model, so a
            // later save and the refresh below agree.
            marketWatch.MWProfile.TemplateId = marketWatch.TemplateId = strTemplateName;
            marketWatch.MWProfile.IsDefaultTemplate = marketWatch.IsDefaultTemplate = bIsDefaultTemplate;
            marketWatch.MWProfile.SortColumnOn = strColumnSortOn;
            marketWatch.MWProfile.ColumnFreezeTill = strColumnFreezeOn;
            // An empty layout keeps the current one, so only template, sort and freeze change.
            if (!string.IsNullOrEmpty(strColumnLayout))
                marketWatch.MWProfile.ColumnLayout = marketWatch.ColumnLayout = strColumnLayout;
            // This makes the next profile save, or an unload on close, offer the template to the
            // save manager.
            marketWatch.IsTemplateModified = true;
            // Layout, sort and freeze are reapplied to the rows now shown.
            marketWatch_evtMWScripsLoaded();
        }

        /// <summary>The order of the user's profiles; once saved, the screens take the list again (ProfileSequenceRequest).</summary>
        private void btnProfileSequence_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProfileSequence objProfileSequence = new ProfileSequence();
                objProfileSequence.Position(Anchor.MiddleCenter, LayoutRoot, Anchor.MiddleCenter);
                objProfileSequence.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "btnProfileSequence_Click", ex);
            }
        }

        /// <summary>The scrips ticked in a predefined profile are added to the watch.</summary>
        private void btnPredefined_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PredefinedProfiles objPredefined = new PredefinedProfiles();
                // The window raises its event with no sender, so the handler is given the window.
                objPredefined.OnLoadPredefinedScrip += (s, args) => LoadPredefinedScrips(objPredefined);
                objPredefined.Position(Anchor.MiddleCenter, LayoutRoot, Anchor.MiddleCenter);
                objPredefined.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MarketWatchUI.xaml.cs", "btnPredefined_Click", ex);
            }
        }

        private void LoadPredefinedScrips(PredefinedProfiles objPredefined)
        {
            if (objPredefined.PredefinedMWScripList == null)
                return;
            bool bAdded = false;
            foreach (MWData row in objPredefined.PredefinedMWScripList)
                bAdded |= marketWatch.AddScrip(row.ScripDetail);
            if (bAdded)
                marketWatch.OnMWScripsLoaded();
        }
    }
}
