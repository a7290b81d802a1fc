/*
 * Shows the derivative contracts of a chosen underlying scrip in a market-watch grid. It also
 * offers a symbol search box with autocomplete, a right-click menu that opens trading screens for
 * the selected row, and profile and column-template saving. Typed text becomes suggestions, built
 * either from the local scrip list in dervWatch or from a server lookup. Submit validates and
 * loads the chain, and the scrips-loaded event then binds the grid to dervWatch.MWView, applies
 * the layout and subscribes the contracts and underlying. The business object dervWatch is the
 * DataContext and holds the state every handler shares, while objProfile and the
 * TemplateId/ColumnLayout properties are kept in step with it. Loaded and Unloaded pair up
 * messenger registration, response registration and subscription codes 1 and 2, and saves travel
 * through WorkItemManager and the Messenger back to this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using C1.Silverlight;
using IxtaVel.Common;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Data;


namespace IxtaVel.Trading
{
    public partial class DerivativeWatch : FTUserControl
    {
        /// <summary>
        /// Created in BindEvents and assigned to dervWatch.MWProfile in the constructor; its
        /// sort-column and freeze values are applied when scrips load, and the Column View close
        /// handler overwrites them.
        /// </summary>
        Profile objProfile;
        /// <summary>
        /// Business object created in BindEvents and set as the DataContext; it holds the scrip
        /// lists, keys, template values and the MWView the grid shows, so it is null until
        /// BindEvents has run.
        /// </summary>
        BL.DerivativeWatch dervWatch;
        /// <summary>
        /// Binding to MWView on dervWatch, built once in the constructor and re-applied to the
        /// grid's ItemsSource each time a chain finishes loading.
        /// </summary>
        Binding bind;
        #region Global variables
        /// <summary>
        /// Dock tab hosting this control, looked up by SetMarketWatchHeader and released on unload.
        /// </summary>
        FTSLDockTabItem objDTItem;
        /// <summary>
        /// Validation popup shown at the Submit button when dervWatch.Validate fails.
        /// </summary>
        ValidationWindow vwSummary;

        /// <summary>
        /// Copied from dervWatch when scrips load and replaced when Column View closes; passed to
        /// SaveProfile.
        /// </summary>
        public string TemplateId { get; set; }
        /// <summary>
        /// Kept equal to dervWatch.ColumnLayout and objProfile.ColumnLayout; an empty or null value
        /// leaves the grid layout unchanged.
        /// </summary>
        public string ColumnLayout { get; set; }

        #region NetNetADVSearch

        private string _text = string.Empty;
        /// <summary>
        /// The suggestion currently highlighted; assign it through SelectedItem so the old item
        /// loses its highlight, except in ClearSymbolList, which discards the items anyway.
        /// </summary>
        private ContentControl _selectedItem = null;
        private bool _updating = false;
        /// <summary>
        /// Symbol text read from the last committed suggestion.
        /// </summary>
        private string _symbol = String.Empty;
        /// <summary>
        /// Set on every key down in the search box and cleared after each handled text change, so
        /// in local-list mode suggestions are rebuilt only for typed changes and not for text the
        /// code writes into the box.
        /// </summary>
        private bool _BuildList = false;
        /// <summary>
        /// Upper bound on distinct symbols returned by BuildList.
        /// </summary>
        private int _maxItems = 9;
        /// <summary>
        /// Last upper-cased search text; TextChanged compares against it to ignore its own
        /// write-back, and BuildItem uses it as the term to bold.
        /// </summary>
        private string text = string.Empty;
        /// <summary>
        /// Text committed from the list; TextChanged skips box text equal to it, so committing a
        /// symbol does not start a new search.
        /// </summary>
        string _selectedText = null;
        #endregion

        #endregion

        #region Constructor
        public DerivativeWatch()
        {
            try
            {
                InitializeComponent();
                // The same handler is unregistered and registered again in Loaded, which keeps it
                // attached only once.
                Messenger.Default.Register<WorkItem>(this, ReceiveWorkItemSaveRequest);
                vwSummary = new ValidationWindow(LayoutRoot, 400, 150, "Derivative Watch");
                // When no tab entry holds this control yet, the lookup throws inside
                // SetMarketWatchHeader and the header stays unset.
                SetMarketWatchHeader("Derivative Watch");
                progressBarMW.Hide();
                // Must run before the lines below, because it creates dervWatch and makes it the
                // DataContext that the binding source and MWProfile assignment read.
                BindEvents();
                // The binding is stored rather than applied here; it is attached to the grid only
                // after scrips have loaded.
                bind = new Binding();
                bind.Path = new PropertyPath("MWView");
                bind.Source = this.DataContext;
                bind.BindsDirectlyToSource = true;
                dervWatch.MWProfile = objProfile;
                // The grid receives focus by default; the scrips-loaded handler sets this again
                // after rebinding.
                DefaultFocusElement = MktWatchGridView.mwGrid as Control;
                // The six extra columns, their id-to-name and id-to-path dictionaries, and the
                // extra layout string are all set on the grid view before GetMWColumnList is
                // called.
                BuildDWColumn();
                GetDWColumnList();
                MktWatchGridView.MWExtraColLayout = SetDWColumnLayout();
                MktWatchGridView.GetMWColumnList();
                // Only the value "N" starts the filter toggle unchecked; any other value,
                // including empty, checks it.
                if (ConfigManager.DEFAULT_TOGGLE_FILTER == "N")
                    tglFilterSettings.IsChecked = false;
                else
                    tglFilterSettings.IsChecked = true;
                // The option chain button appears only when the client facility check passes for
                // this facility name.
                if (CommonMethods.IsAllowedClientFacility("GREEKWATCH"))
                    btnOptChain.Visibility = Visibility.Visible;
                else
                    btnOptChain.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", "DerivativeWatch", ex);
            }
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// Loads the chain for a scrip passed in from elsewhere; a scrip dervWatch already holds is
        /// ignored and no progress bar is shown.
        /// </summary>
        public void PopulateDerivativeWatch(Scrip scripDetails)
        {
            try
            {
                if (!dervWatch.IsExistingScrip((Scrip)scripDetails))
                {
                    // The progress bar is hidden again by maketWatch_evtMWScripsLoaded once the
                    // load completes, or in the catch below if the call throws.
                    progressBarMW.Show();
                    dervWatch.LoadDerivativeChainData((Scrip)scripDetails);
                }
            }
            catch (Exception)
            {
                progressBarMW.Hide();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Creates the profile and business object and wires the two dervWatch events this control
        /// reacts to; the constructor depends on it for every later use of dervWatch.
        /// </summary>
        private void BindEvents()
        {
            try
            {
                objProfile = new Profile();
                dervWatch = new BL.DerivativeWatch();
                this.DataContext = dervWatch;
                // Fires when a chain load finishes; the handler binds the grid and subscribes the
                // loaded keys.
                dervWatch.evtMWScripsLoaded += new MarketWatch.MWScripsLoaded(maketWatch_evtMWScripsLoaded);
                // Fires with the server's symbol lookup response when the local scrip list is not
                // in use.
                dervWatch.GetScripSymbolsCompleted += new BL.DerivativeWatch.GetScripSymbolsEvent(dervWatch_GetScripSymbolsCompleted);

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }

        }


        #region Search Autofill

        /// <summary>
        /// Turns a '#'-separated response into suggestion strings; for example "ABC|x#ABD|y" gives
        /// "ABC|x" and "ABD|y", and ShowSymbols later reads fields 0 and 1 of each after splitting
        /// on '|'.
        /// </summary>
        private void dervWatch_GetScripSymbolsCompleted(string strResponse)
        {
            try
            {
                List<string> items = new List<string>();
                if (strResponse != string.Empty)
                {
                    if (strResponse.Contains("#"))
                    {
                        string[] arrayValue = strResponse.Split(new char[] { '#' });
                        items = arrayValue.Select(x => x).ToList();
                    }
                    else
                        items = new List<string>() { strResponse };

                    // Suggestions from a non-empty response open only while the search box still
                    // has focus; an empty response always reaches ShowSymbols and closes the list.
                    if (txtSymbol.IsFocused())
                        ShowSymbols(items);
                }
                else
                    ShowSymbols(items);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.xaml.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// This and the next three properties forward to the searchSymbols drop-down button.
        /// </summary>
        public bool AutoClose
        {
            get { return (searchSymbols as C1DropDownButton).AutoClose; }
            set { (searchSymbols as C1DropDownButton).AutoClose = value; }
        }

        public double DropDownHeight
        {
            get { return (searchSymbols as C1DropDownButton).DropDownHeight; }
            set { (searchSymbols as C1DropDownButton).DropDownHeight = value; }
        }

        public DropDownDirection DropDownDirection
        {
            get { return (searchSymbols as C1DropDownButton).DropDownDirection; }
            set { (searchSymbols as C1DropDownButton).DropDownDirection = value; }
        }

        /// <summary>
        /// Reads true only for ForceAbove; setting false forces the list below rather than
        /// restoring automatic placement.
        /// </summary>
        public bool DropDownOpensUp
        {
            get { return (searchSymbols as C1DropDownButton).DropDownDirection == DropDownDirection.ForceAbove; }
            set
            {
                if (value)
                {
                    (searchSymbols as C1DropDownButton).DropDownDirection = DropDownDirection.ForceAbove;
                }
                else
                {
                    (searchSymbols as C1DropDownButton).DropDownDirection = DropDownDirection.ForceBelow;
                }
            }
        }

        public string Text
        {
            get { return _text; }
        }

        /// <summary>
        /// Raised by CommitSelection after a suggestion is written into the search box.
        /// </summary>
        public event EventHandler SelectionChange;

        /// <summary>
        /// The setter clears the background of the previous item and gives the new one a fixed
        /// highlight colour; each item's Content is expected to be the StackPanel built in
        /// BuildItem.
        /// </summary>
        ContentControl SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem != null)
                {
                    (_selectedItem.Content as StackPanel).Background = new SolidColorBrush(Colors.Transparent);
                }

                _selectedItem = value;

                if (value != null)
                {
                    (value.Content as StackPanel).Background = new SolidColorBrush(Color.FromArgb(0xff, 184, 209, 228));
                }
            }
        }

        /// <summary>
        /// Writes the highlighted suggestion into the box and closes the list; the symbol is read
        /// from the first TextBlock of the item's panel.
        /// </summary>
        void CommitListSelection()
        {
            try
            {
                if (_selectedItem != null)
                {
                    StackPanel spanel = _selectedItem.Content as StackPanel;
                    if (spanel != null)
                    {
                        _updating = true;
                        _symbol = (spanel.Children[0] as TextBlock).Text;
                        // Commits only when the suggestion extends what is typed: with "REL"
                        // typed, "RELIANCE" is written into the box, but the list still closes
                        // when it does not match.
                        if (_symbol.StartsWith(txtSymbol.Text))
                        {
                            txtSymbol.Text = _symbol;
                            _updating = false;
                            CommitSelection();
                            // Recording the committed text makes the TextChanged raised by the
                            // assignment above a no-op, and the text is then selected so the next
                            // keystroke replaces it.
                            _selectedText = txtSymbol.Text;
                            txtSymbol.Select(0, txtSymbol.Text.Length);

                        }
                        ClearSymbolList();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Closes the drop-down, empties the list and clears the selection and the rebuild flag
        /// together so a later key press starts from no highlighted item.
        /// </summary>
        void ClearSymbolList()
        {
            (searchSymbols as C1DropDownButton).IsDropDownOpen = false;
            _selectedItem = null;
            listBox.Items.Clear();
            _BuildList = false;
        }

        /// <summary>
        /// Notifies SelectionChange subscribers, if any.
        /// </summary>
        void CommitSelection()
        {
            try
            {
                if (SelectionChange != null)
                {
                    SelectionChange(this, new EventArgs());
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Filters the pipe-separated entries in dervWatch.ScripList by field 1 (symbol) and field
        /// 6 (instrument, trimmed). For example, with text "NI" and Instrument "FUTIDX", an entry
        /// whose fields 1 and 6 are "NIFTY" and " FUTIDX " yields "NIFTY|", and at most _maxItems
        /// distinct results are kept.
        /// </summary>
        List<string> BuildList(string text)
        {
            List<string> items = new List<string>();
            try
            {
                // Skipped for empty text, a null list or a list whose first entry is empty; the
                // comparison is case-sensitive, which works because the search text is upper-cased
                // first.
                if (text.Length > 0 && dervWatch.ScripList != null && dervWatch.ScripList.FirstOrDefault() != String.Empty)
                {
                    // An entry with an empty instrument passes the instrument test, and any other
                    // instrument must equal dervWatch.Instrument. An entry with fewer than seven
                    // fields throws, and the catch returns an empty list. The trailing "|" gives
                    // ShowSymbols a second field.
                    items.AddRange(dervWatch.ScripList.Select(x => x).Select(scripdetail => new { scripdetail, scriparr = scripdetail.Split('|') })
                        .Select(a => new { Symbol = a.scriparr[1], InstrumentName = a.scriparr[6].Trim() })
                        .Where(tblSymbols => tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == ((tblSymbols.InstrumentName == string.Empty) ? string.Empty : dervWatch.Instrument))
                        .Select(tblSymbols => tblSymbols.Symbol + "|" + string.Empty).Distinct().Take(_maxItems).ToList());
                }
            }
            catch (Exception)
            {

            }
            return items;
        }


        /// <summary>
        /// Drives autocomplete from typing, either filtering the local scrip list or asking the
        /// server, whose reply arrives in dervWatch_GetScripSymbolsCompleted.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The three checks stop blank input, the handler's own upper-case write-back and a
            // just-committed symbol from triggering another search.
            if (txtSymbol.Text.Trim().Length > 0 && text != txtSymbol.Text && _selectedText != txtSymbol.Text)
            {
                text = txtSymbol.Text.ToUpper();
                // Writing the upper-cased text raises TextChanged again, for example "rel" becomes
                // "REL", but that second call sees text equal to the box and does nothing; the
                // caret is then moved to the end.
                txtSymbol.Text = text;
                txtSymbol.SelectionStart = txtSymbol.Text.Length;
                // With the flag "ON", suggestions come from the local list and are built only for
                // keystroke-driven changes; otherwise every qualifying change starts a server
                // lookup.
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    if (_BuildList && dervWatch.ScripList != null && dervWatch.ScripList.Count > 0)
                    {
                        ShowSymbols(BuildList(text));
                    }
                }
                else
                {
                    dervWatch.Symbol = text;
                    dervWatch.GetScripSymbols(dervWatch);
                }
                // Cleared so that a later change made by code is not treated as typed.
                _BuildList = false;
            }
            // Emptying the box closes the suggestion list, whichever branch ran above.
            if (txtSymbol.Text.Trim().Length == 0)
            {
                (searchSymbols as C1DropDownButton).IsDropDownOpen = false;
            }
        }

        /// <summary>
        /// An empty list closes the drop-down through ClearSymbolList; otherwise each "symbol|name"
        /// string becomes an item and the drop-down opens.
        /// </summary>
        void ShowSymbols(List<string> items)
        {
            if (items.Count == 0)
            {
                ClearSymbolList();
            }
            else
            {
                listBox.Items.Clear();
                foreach (string scriplist in items)
                {
                    string[] tScripList = scriplist.Split("|".ToCharArray());
                    string symbol = tScripList[0];
                    string displayName = tScripList[1];

                    // Only the symbol is shown; the second column gets an empty string, and the
                    // current search text is bolded inside it.
                    listBox.Items.Add(BuildItem(text, symbol, string.Empty));
                }

                (searchSymbols as C1DropDownButton).IsDropDownOpen = true;
            }
        }

        /// <summary>
        /// Moves the highlight with the arrow keys, and then Enter commits, Escape closes the list,
        /// and Tab commits or closes.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Marks the coming text change as typed so TextChanged may rebuild local
                // suggestions.
                _BuildList = true;

                int delta = 0;
                switch (e.Key)
                {
                    case Key.Down:
                        delta = 1;
                        break;
                    case Key.Up:
                        delta = -1;
                        break;
                }

                int start;
                if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
                {
                    start = listBox.Items.IndexOf(_selectedItem);
                }
                else
                {
                    // With nothing highlighted, the start sits just before the first item, or just
                    // past the last when the list opens above.
                    start = DropDownOpensUp ? listBox.Items.Count : -1;
                }

                // Clamped to the list: with no selection, opening below and Down pressed, -1+1
                // gives item 0. With no arrow key, delta 0 still gives item 0, so the first
                // suggestion is highlighted on any key. With an empty list the result is -1 and
                // nothing is selected.
                int index = Math.Min(Math.Max(0, start + delta), listBox.Items.Count - 1);
                if (index >= 0 && index < listBox.Items.Count)
                {
                    SelectedItem = listBox.Items[index] as ContentControl;
                }

                switch (e.Key)
                {
                    case Key.Enter:
                        CommitListSelection();
                        break;
                    case Key.Escape:
                        ClearSymbolList();
                        break;
                    case Key.Tab:
                        // Tab commits only when the box has text; otherwise it just closes the
                        // list.
                        if (txtSymbol.Text.Trim() != string.Empty)
                            CommitListSelection();
                        else
                            ClearSymbolList();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Leaving the box always discards the suggestions and the highlight.
        /// </summary>
        private void txtSymbol_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearSymbolList();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Clicking a suggestion highlights and commits it in one step.
        /// </summary>
        private void li_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                SelectedItem = sender as ContentControl;
                if (SelectedItem != null)
                {
                    CommitListSelection();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Builds one suggestion as a horizontal panel holding two fixed-width text blocks, the key
        /// and the text, inside a clickable ContentControl; CommitListSelection later reads the
        /// first block back as the symbol.
        /// </summary>
        FrameworkElement BuildItem(string search, string key, string text)
        {
            StackPanel spanel = new StackPanel();
            ContentControl li = new ContentControl();
            try
            {
                spanel.Orientation = Orientation.Horizontal;
                spanel.Background = new SolidColorBrush(Colors.Transparent);

                spanel.Children.Add(BuildSubItem(search, key, 85));
                spanel.Children.Add(BuildSubItem(search, text, 200));

                li.MouseLeftButtonDown += new MouseButtonEventHandler(li_MouseLeftButtonDown);
                li.Content = spanel;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
            return li;
        }

        /// <summary>
        /// Splits text into runs and bolds each case-insensitive match of search. For search "RE"
        /// and text "RELRE", the runs are bold "RE", then plain "L", then bold "RE", then an empty
        /// plain tail, after which the width is fixed.
        /// </summary>
        TextBlock BuildSubItem(string search, string text, double width)
        {
            TextBlock tbitem = new TextBlock();
            tbitem.Foreground = (Application.Current.Resources["Combobox_fore"] as SolidColorBrush);
            try
            {
                tbitem.Text = string.Empty;
                int pos = 0;

                while (true)
                {
                    int npos = text.IndexOf(search, pos, StringComparison.InvariantCultureIgnoreCase);

                    if (npos < 0)
                    {
                        // No further match, so the remainder from pos is added as one plain run
                        // and the loop ends.
                        CreateRun(tbitem, false, text.Substring(pos));
                        break;
                    }
                    else
                    {
                        if (npos > pos)
                        {
                            CreateRun(tbitem, false, text.Substring(pos, npos - pos));
                        }
                        // The matched slice is taken from the original text, so its casing is kept
                        // even though matching ignores case.
                        CreateRun(tbitem, true, text.Substring(npos, search.Length));
                        pos = npos + search.Length;
                    }
                }
                tbitem.Width = width;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
            return tbitem;
        }

        /// <summary>
        /// Adds one run in the control's font family and size, bold when highlighted.
        /// </summary>
        void CreateRun(TextBlock tb, bool highlight, string text)
        {
            try
            {
                Run r = new Run();
                r.Text = text;
                r.FontFamily = this.FontFamily;
                r.FontSize = this.FontSize;
                r.FontWeight = highlight ? FontWeights.Bold : FontWeights.Normal;
                tb.Inlines.Add(r);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }

        }
        #endregion
        #region Private Functions

        /// <summary>
        /// Opens the modal save manager for this window's id only when work items are queued; with
        /// none queued it does nothing.
        /// </summary>
        void LoadWorkItemManager()
        {
            try
            {
                if (WorkItemManager.LstOfWorkItemsToSave != null && WorkItemManager.LstOfWorkItemsToSave.Count > 0)
                {
                    SaveItemManager objWorkItemManager = new SaveItemManager(dervWatch.MWUId);
                    objWorkItemManager.Position(Anchor.MiddleCenter, UIManager.UIMainContainer, Anchor.MiddleCenter);
                    objWorkItemManager.ShowModal();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Queues a profile save item keyed by this window's id and opens the manager; the chosen
        /// name comes back in the WorkItem received by ReceiveWorkItemSaveRequest.
        /// </summary>
        void objProfList_evtProfileSave()
        {
            WorkItemManager.AddToList(new WorkItem
            {
                UId = dervWatch.MWUId,
                ItemId = "100",
                Type = "Profile",
                Name = string.Empty,
                IsSelected = true,
                MaxLength = 8
            });
            LoadWorkItemManager();
        }
        /// <summary>
        /// Saves the current contract keys as a profile under the given name, together with the
        /// current template and column layout.
        /// </summary>
        void Profile_Save(string strProfileName)
        {
            try
            {
                try
                {
                    // An empty key list warns and returns, while a null list goes on to
                    // SaveProfile; the finally block below still runs on this early return.
                    if (dervWatch.ScripKey != null && dervWatch.ScripKey.Count == 0)
                    {
                        FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL116"], "Market Watch", C1MessageBoxButton.OK, C1MessageBoxIcon.Warning);
                        return;
                    }

                    //Saving the scrips list to the profile
                    string strProfileSeqNo = "-1";
                    // "-1" is passed as the profile sequence number.
                    objProfile.SaveProfile(strProfileSeqNo, strProfileName, dervWatch.ScripKey, TemplateId, ColumnLayout);
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                }
            }
            finally
            {
                // Both modified flags are cleared whether the save succeeded, threw or returned
                // early.
                dervWatch.IsProfileModified = false;
                dervWatch.IsTemplateModified = false;
            }
        }
        /// <summary>
        /// Saves the current column layout, sort and freeze settings as a template named by the
        /// work item.
        /// </summary>
        void Template_Save(string strTemplateId)
        {
            try
            {
                try
                {
                    //Saving to ColumnView - Column Layout & Sort ColumnView 
                    BL.ColumnView objColumnView = new BL.ColumnView();
                    // The same column profile id 8 is passed to the ColumnView dialog in
                    // HandleColumnView.
                    objColumnView.ColumnProfileId = 8;
                    objColumnView.ProfileName = string.Empty;
                    objColumnView.TemplateName = strTemplateId;
                    objColumnView.SortColumnId = dervWatch.MWProfile.SortColumnOn;
                    objColumnView.ColumnFreezeId = dervWatch.MWProfile.ColumnFreezeTill;
                    objColumnView.IsDefault = dervWatch.IsDefaultTemplate;
                    objColumnView.SaveTemplateForItemManager(ColumnLayout);

                    // The template id is copied into all three holders only after
                    // SaveTemplateForItemManager returns without throwing.
                    dervWatch.TemplateId = objProfile.TemplateId = TemplateId = strTemplateId;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                }
            }
            finally
            {
                // Only the template flag is cleared here; the profile flag is left as it was.
                dervWatch.IsTemplateModified = false;
            }
        }

        /// <summary>
        /// Appends six extra grid columns bound to DervWatchData properties. Their names match the
        /// values in GetDWColumnList and must stay in step with those dictionaries and the layout
        /// string.
        /// </summary>
        private void BuildDWColumn()
        {
            #region Column for Fair Price
            C1.Silverlight.FlexGrid.Column fgcFairval = new C1.Silverlight.FlexGrid.Column();
            fgcFairval.Binding = new Binding("DervWatchData.FairValue") { };
            fgcFairval.ColumnName = "Fair Value";
            fgcFairval.Header = "Fair Value";
            fgcFairval.Foreground = Application.Current.Resources["ForeWhite"] as SolidColorBrush;
            this.MktWatchGridView.mwGrid.Columns.Add(fgcFairval);
            #endregion
            #region Column for Open Interest Percent
            C1.Silverlight.FlexGrid.Column fgcOIPercent = new C1.Silverlight.FlexGrid.Column();
            fgcOIPercent.Binding = new Binding("DervWatchData.PercOpenInt") { };
            fgcOIPercent.ColumnName = "%OI";
            fgcOIPercent.Header = "%OI";
            fgcOIPercent.Foreground = Application.Current.Resources["ForeWhite"] as SolidColorBrush;
            this.MktWatchGridView.mwGrid.Columns.Add(fgcOIPercent);
            #endregion
            #region Column for High Open Interest
            C1.Silverlight.FlexGrid.Column fgcHighOI = new C1.Silverlight.FlexGrid.Column();
            fgcHighOI.Binding = new Binding("DervWatchData.HighOpenInt") { };
            fgcHighOI.ColumnName = "High OI";
            fgcHighOI.Header = "High OI";
            fgcHighOI.Foreground = Application.Current.Resources["ForeWhite"] as SolidColorBrush;
            this.MktWatchGridView.mwGrid.Columns.Add(fgcHighOI);
            #endregion
            #region Column for Low Open Interest
            C1.Silverlight.FlexGrid.Column fgcLowOI = new C1.Silverlight.FlexGrid.Column();
            fgcLowOI.Binding = new Binding("DervWatchData.LowOpenInt") { };
            fgcLowOI.ColumnName = "Low OI";
            fgcLowOI.Header = "Low OI";
            fgcLowOI.Foreground = Application.Current.Resources["ForeWhite"] as SolidColorBrush;
            this.MktWatchGridView.mwGrid.Columns.Add(fgcLowOI);
            #endregion
            #region Column for Previous Close
            C1.Silverlight.FlexGrid.Column fgcPrevClose = new C1.Silverlight.FlexGrid.Column();
            fgcPrevClose.Binding = new Binding("DervWatchData.PrevClose") { };
            fgcPrevClose.ColumnName = "Prev. Close";
            fgcPrevClose.Header = "Prev. Close";
            fgcPrevClose.Foreground = Application.Current.Resources["ForeWhite"] as SolidColorBrush;
            this.MktWatchGridView.mwGrid.Columns.Add(fgcPrevClose);
            #endregion
            #region Column for Value(in lacs)
            C1.Silverlight.FlexGrid.Column fgcValue = new C1.Silverlight.FlexGrid.Column();
            fgcValue.Binding = new Binding("DervWatchData.Value") { };
            fgcValue.ColumnName = "Value (in lacs)";
            fgcValue.Header = "Value (in lacs)";
            fgcValue.Foreground = Application.Current.Resources["ForeWhite"] as SolidColorBrush;
            this.MktWatchGridView.mwGrid.Columns.Add(fgcValue);
            #endregion
        }

        /// <summary>
        /// Maps the six column ids to display names and to binding paths for the grid view; the ids
        /// are the same ones listed in SetDWColumnLayout.
        /// </summary>
        public void GetDWColumnList()
        {
            // Fresh dictionaries are created on each call, so calling it again does not fail on
            // duplicate keys.
            MktWatchGridView.MWExtraColList = new Dictionary<string, string>();
            MktWatchGridView.MWExtraColProps = new Dictionary<string, string>();
            try
            {
                MktWatchGridView.MWExtraColList.Add("716", "Fair Value");
                MktWatchGridView.MWExtraColList.Add("465", "%OI");
                MktWatchGridView.MWExtraColList.Add("466", "High OI");
                MktWatchGridView.MWExtraColList.Add("467", "Low OI");
                MktWatchGridView.MWExtraColList.Add("468", "Value (in lacs)");
                MktWatchGridView.MWExtraColList.Add("469", "Prev. Close");

                MktWatchGridView.MWExtraColProps.Add("716", "DervWatchData.FairValue");
                MktWatchGridView.MWExtraColProps.Add("465", "DervWatchData.PercOpenInt");
                MktWatchGridView.MWExtraColProps.Add("466", "DervWatchData.HighOpenInt");
                MktWatchGridView.MWExtraColProps.Add("467", "DervWatchData.LowOpenInt");
                MktWatchGridView.MWExtraColProps.Add("468", "DervWatchData.Value");
                MktWatchGridView.MWExtraColProps.Add("469", "DervWatchData.PrevClose");

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Builds the extra-column layout passed to the grid view; the result is
        /// "|716||465||466||467||468||469", with no separator after the last id.
        /// </summary>
        private string SetDWColumnLayout()
        {
            string columnlayout = "|716|";
            columnlayout += "|465|";
            columnlayout += "|466|";
            columnlayout += "|467|";
            columnlayout += "|468|";
            columnlayout += "|469";
            return columnlayout;
        }

        /// <summary>
        /// Sets the header of the dock tab whose content is this control; when no entry matches,
        /// FirstOrDefault yields null, reading UIControl throws, and the empty catch leaves the
        /// header unchanged.
        /// </summary>
        private void SetMarketWatchHeader(string HeaderName)
        {
            try
            {
                objDTItem = ((IxtaVel.Common.UIManager.UIEntityList.FirstOrDefault(a => (a.UIControl is FTSLDockTabItem && (a.UIControl as FTSLDockTabItem).Content == this)).UIControl) as FTSLDockTabItem);
                if (objDTItem != null)
                    objDTItem.Header = HeaderName;
            }
            catch { 
            }
        }
        #endregion
        #region EVE_evtMWScripsLoaded
        /// <summary>
        /// Runs when a chain load finishes; with scrips present it rebinds and formats the grid and
        /// subscribes, and otherwise it reports the symbol as missing.
        /// </summary>
        private void maketWatch_evtMWScripsLoaded()
        {
            try
            {
                if (dervWatch.MWScripList.Count > 0)
                {
                    progressBarMW.Hide();
                    TemplateId = dervWatch.TemplateId;
                    ColumnLayout = dervWatch.ColumnLayout;
                    // Detaching the source and clearing the view's filter before rebinding makes
                    // the grid pick up the newly loaded MWView unfiltered.
                    MktWatchGridView.mwGrid.ItemsSource = null;
                    if (dervWatch.MWView != null)
                        dervWatch.MWView.Filter = null;

                    if (MktWatchGridView.mwGrid.ItemsSource == null)
                    {
                        MktWatchGridView.mwGrid.SetBinding(C1.Silverlight.FlexGrid.C1FlexGrid.ItemsSourceProperty, bind);
                    }

                    // Layout, then sort, then freeze are applied in that order from the template
                    // values just copied and from objProfile.
                    if (ColumnLayout != null)
                        MktWatchGridView.mwGrid.ColumnLayout = MktWatchGridView.SetMWColumnLayout(ColumnLayout);

                    MktWatchGridView.MWSortData(objProfile.SortColumnOn);
                    MktWatchGridView.MWFreezeData(objProfile.ColumnFreezeTill, ColumnLayout);
                    MktWatchGridView.mwGrid.ScrollIntoView(MktWatchGridView.mwGrid.SelectedIndex, 0);
                    DefaultFocusElement = MktWatchGridView.mwGrid as Control;
                    // Subscribes with code 1 for both the contracts and their underlying, matching
                    // the code 2 sent in Submit and Unloaded.
                    dervWatch.SendMarketWatchRequest(dervWatch.ScripKey, 1);
                    dervWatch.SendMarketWatchRequest(dervWatch.UnderlyingScripKey, 1);
                }
                else
                {
                    // The progress bar is hidden on both branches, so a load that finds no scrips
                    // does not leave it running.
                    progressBarMW.Hide();
                    FTSLMessageBox.Show("Symbol does not exist.");
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region EVE_MouseRightButtonDown
        /// <summary>
        /// Hit-tests the elements under the mouse in root coordinates so the right-clicked row is
        /// selected before the menu acts on it.
        /// </summary>
        private void mwGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var visualList = VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), this);
            MktWatchGridView.RowSelectionOnRightClick(visualList);
        }
        #endregion
        #region EVE_ContextMenu_OffsetChanged

        /// <summary>
        /// Repeats the row selection at the point where the menu opens, using its offset relative
        /// to the grid.
        /// </summary>
        private void MWContextMenu_OffsetChanged(object sender, EventArgs e)
        {
            try
            {
                var a = sender as C1ContextMenu;
                GeneralTransform mwb = MktWatchGridView.mwGrid.TransformToVisual(Application.Current.RootVisual);
                Point mwpoint = mwb.Transform(new Point(0, 0));
                // The grid origin is moved into root coordinates and the offset is added; for
                // example, an origin of (100,50) and an offset of (20,30) hit-test (120,80).
                List<UIElement> list = new List<UIElement>(VisualTreeHelper.FindElementsInHostCoordinates(new Point(a.Offset.X + mwpoint.X, a.Offset.Y + mwpoint.Y), this));
                MktWatchGridView.RowSelectionOnRightClick(list);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }


        #endregion
        #region EVE_ContextMenu_Opened
        /// <summary>
        /// Prepares menu items each time the menu opens: Column View shown, Combined Depth by
        /// config, and the chart label changed when advanced charts are not allowed.
        /// </summary>
        private void MWContextMenu_Opened(object sender, EventArgs e)
        {
            try
            {
                colView.Visibility = Visibility.Visible;
                if (ConfigManager.COMBINEDDEPTH_STATUS == "ON")
                    combinedDepth.Visibility = Visibility.Visible;
                else
                    combinedDepth.Visibility = Visibility.Collapsed;

                if (!CommonMethods.IsAdvancedChartAllowed())
                {
                    // The renamed header still reaches HandleAdvChart, because ItemClick maps
                    // "Basic Chart" to it as well.
                    advCharts.Header = "Basic Chart";
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", "MWContextMenu_ItemPrepared", ex);
            }
        }

        #endregion
        #region EVE_ContextMenu_ItemClick
        /// <summary>
        /// Dispatches on the clicked item's header text, so a header must match one of these
        /// strings exactly; any other header does nothing.
        /// </summary>
        private void MWContextMenu_ItemClick(object sender, SourcedEventArgs e)
        {
            try
            {
                string strHeader = ((e.Source as C1MenuItem).Header).ToString();
                switch (strHeader)
                {
                    case "Buy":
                        HandleOE("BUY");
                        break;
                    case "Sell":
                        HandleOE("SELL");
                        break;
                    case "Best Five":
                        HandleBest5();
                        break;
                    case "Combined Depth":
                        HandleCombinedDepth();
                        break;
                    case "Charts":
                        HandleChart();
                        break;
                    case "advCharts":
                    case "Advance Charts":
                    case "Basic Chart":
                        HandleAdvChart();
                        break;
                    case "Scrip / Contract Info":
                        HandleScripInfo();
                        break;
                    case "Save Profile":
                        objProfList_evtProfileSave();
                        break;
                    case "Column View":
                        HandleColumnView();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        /// <summary>
        /// Returns the grid row held by MWKeyBehavior, or null when nothing is selected or the
        /// object is not an MWData.
        /// </summary>
        public MWData SelectedMWRow()
        {
            return MWKeyBehavior.SelectedObject as MWData;
        }

        /// <summary>
        /// Opens order entry for the selected row with the given side, prefilled from its bid, ask,
        /// quantities, LTP and close. With no selected row, the dereference throws and the catch
        /// logs it.
        /// </summary>
        private void HandleOE(string orderSide)
        {
            try
            {
                MWData selectedRow = SelectedMWRow();
                OrderEntryRequest objOERequest = new OrderEntryRequest(selectedRow.ScripDetail, orderSide, Convert.ToString(selectedRow.BuyPrice), Convert.ToString(selectedRow.SellPrice), Convert.ToString(selectedRow.BuyQty), Convert.ToString(selectedRow.SellQty), Convert.ToString(selectedRow.LTP), Convert.ToString(selectedRow.ClosePrice), false, string.Empty, 0, string.Empty);
                // For these market segment ids, and for rows marked global, a message is shown
                // instead of opening order entry.
                if (objOERequest.MarketSegID == 6 || objOERequest.MarketSegID == 8 || objOERequest.MarketSegID == 10 || objOERequest.MarketSegID == 12
                    || objOERequest.MarketSegID == 14 || objOERequest.MarketSegID == 39 || objOERequest.MarketSegID == 28)
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1MessageBoxButton.OK);
                }
                else if (SelectedMWRow().ScripDetail.IsGlobal == "1")
                {
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL267"], ConfigManager.dMsgMaster["NNSL89"], C1MessageBoxButton.OK);
                }
                else
                {
                    // The order entry menu is chosen from the segment, instrument and spread flag
                    // of the request.
                    string strMenuId = OrderManager.GetOEMenuId(objOERequest.MarketSegID, objOERequest.Instrument, objOERequest.IsSpread);
                    objOERequest.PageSource = 1.ToString();
                    MenuManager.InvokeMenu(strMenuId, new object[] { orderSide, objOERequest }, null);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// This and the next two handlers open a fixed menu id with the selected row's scrip detail
        /// and false; with no selected row, the call throws and the catch logs it.
        /// </summary>
        private void HandleBest5()
        {
            try
            {
                MenuManager.InvokeMenu("1003", new object[] { SelectedMWRow().ScripDetail, false }, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void HandleCombinedDepth()
        {
            try
            {
                MenuManager.InvokeMenu("1009", new object[] { SelectedMWRow().ScripDetail, false }, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void HandleChart()
        {
            try
            {
                MenuManager.InvokeMenu("1004", new object[] { SelectedMWRow().ScripDetail, false }, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Opens the chart menu with the scrip detail and 2, or shows a message when the selected
        /// row has no scrip detail.
        /// </summary>
        private void HandleAdvChart()
        {
            try
            {
                if (SelectedMWRow().ScripDetail != null)
                    MenuManager.InvokeMenu("227", new object[] { SelectedMWRow().ScripDetail, 2 }, null);
                else
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL273"], "ADVANCE CHARTS", C1MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        private void HandleScripInfo()
        {
            try
            {
                // Rows in segments 1, 3, 15, 17, 31 and 32 open menu "211", and all other segments
                // open "212".
                if (SelectedMWRow().ScripDetail.ScripDet.MktSegId == 1
                    || SelectedMWRow().ScripDetail.ScripDet.MktSegId == 3
                    || SelectedMWRow().ScripDetail.ScripDet.MktSegId == 15
                    || SelectedMWRow().ScripDetail.ScripDet.MktSegId == 17
                    || SelectedMWRow().ScripDetail.ScripDet.MktSegId == 31
                    || SelectedMWRow().ScripDetail.ScripDet.MktSegId == 32)
                {
                    MenuManager.InvokeMenu("211", new object[] { SelectedMWRow().ScripDetail }, null);
                }
                else
                {
                    MenuManager.InvokeMenu("212", new object[] { SelectedMWRow().ScripDetail }, null);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Opens the modal column view dialog for column profile 8 with the current profile name
        /// and template; its close event applies the chosen settings.
        /// </summary>
        private void HandleColumnView()
        {
            try
            {
                ColumnView objColumnView = new ColumnView(8, objProfile.ProfileName, objProfile.TemplateId);
                objColumnView.Position(Anchor.MiddleCenter, LayoutRoot, Anchor.MiddleCenter);
                objColumnView.evtColumnViewClose += new ColumnView.ColumnViewClose(objColumnView_evtColumnViewClose);
                objColumnView.ShowModal();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Applies the dialog's results only when it was confirmed, and ignores a cancel.
        /// </summary>
        private void objColumnView_evtColumnViewClose(bool bResult, string strTemplateName, string strColumnLayout, string strColumnSortOn, string strColumnFreezeOn, bool bIsDefaultTemplate)
        {
            try
            {
                if (bResult)
                {
                    // The template, default flag, layout, sort and freeze settings are copied into
                    // dervWatch, objProfile and this control so later saves and reloads all see
                    // the same values.
                    dervWatch.TemplateId = objProfile.TemplateId = TemplateId = strTemplateName;
                    dervWatch.IsDefaultTemplate = dervWatch.MWProfile.IsDefaultTemplate = bIsDefaultTemplate;
                    objProfile.SortColumnOn = strColumnSortOn;
                    objProfile.ColumnFreezeTill = strColumnFreezeOn;
                    dervWatch.ColumnLayout = objProfile.ColumnLayout = ColumnLayout = strColumnLayout; 

                    // An empty layout leaves the grid's current layout in place, while sort and
                    // freeze are applied regardless.
                    if (!string.IsNullOrEmpty(ColumnLayout))
                        MktWatchGridView.mwGrid.ColumnLayout = MktWatchGridView.SetMWColumnLayout(ColumnLayout);

                    MktWatchGridView.MWSortData(strColumnSortOn);
                    MktWatchGridView.MWFreezeData(strColumnFreezeOn, ColumnLayout);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Records this window's menu id as the id that save work items are matched against; when
        /// no tab entry holds this control, the lookup throws and is logged.
        /// </summary>
        private void DerivativeWatch_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                dervWatch.MWUId = UIManager.UIEntityList.FirstOrDefault(a => (a.UIControl is FTSLDockTabItem && (a.UIControl as FTSLDockTabItem).Content != null && (a.UIControl as FTSLDockTabItem).Content == this)).MenuId;
                // Unloading detaches the save handler, so it is attached again here, once.
                Messenger.Default.Unregister<WorkItem>(this, ReceiveWorkItemSaveRequest);
                Messenger.Default.Register<WorkItem>(this, ReceiveWorkItemSaveRequest);
                // When the control is loaded again with contracts already held, it re-registers
                // for responses and subscribes again to the contracts and the underlying.
                if (dervWatch.ScripKey != null && dervWatch.ScripKey.Count > 0)
                {
                    dervWatch.RegisterResponse();
                    dervWatch.SendMarketWatchRequest(dervWatch.ScripKey, 1);
                    dervWatch.SendMarketWatchRequest(dervWatch.UnderlyingScripKey, 1);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Undoes Loaded and the subscriptions: it stops save messages, sends code 2 for the
        /// contracts and the underlying, unregisters responses and releases the tab reference.
        /// </summary>
        private void DerivativeWatch_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Messenger.Default.Unregister<WorkItem>(this, ReceiveWorkItemSaveRequest);
                dervWatch.SendMarketWatchRequest(dervWatch.ScripKey, 2);
                dervWatch.SendMarketWatchRequest(dervWatch.UnderlyingScripKey, 2);
                dervWatch.UnRegisterResponse();
                objDTItem = null;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Handles broadcast save requests for this window only, matched by type and window id, and
        /// passes the item's Name as the profile name or template id.
        /// </summary>
        private void ReceiveWorkItemSaveRequest(WorkItem objWorkItem)
        {
            if (objWorkItem.Type == "Profile" && objWorkItem.UId == this.dervWatch.MWUId)
            {
                Profile_Save(objWorkItem.Name);
            }
            if (objWorkItem.Type == "Column View" && objWorkItem.UId == this.dervWatch.MWUId)
            {
                Template_Save(objWorkItem.Name);
            }
        }

        #region EVE_btnSubmit
        /// <summary>
        /// Validates the inputs held in dervWatch, then replaces the current chain; a failed
        /// validation shows the summary popup at the button.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dervWatch.Validate())
                {
                    // The contracts and underlying currently shown are sent code 2 before the new
                    // chain loads, and the scrips-loaded handler later subscribes the new keys
                    // with code 1.
                    dervWatch.SendMarketWatchRequest(dervWatch.ScripKey, 2);
                    dervWatch.SendMarketWatchRequest(dervWatch.UnderlyingScripKey, 2);
                    progressBarMW.Show();
                    dervWatch.LoadDerivativeChainData();
                    // Input fields are cleared right after the load is started, without waiting
                    // for it to complete.
                    dervWatch.ClearFields();
                }
                else
                {
                    vwSummary.DisplayValidation(Anchor.MiddleCenter, btnSubmit, Anchor.MiddleCenter, true, 0);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                progressBarMW.Hide();
            }
        }
        #endregion

        private void btnOptChain_Click(object sender, RoutedEventArgs e)
        {
            // The option chain opens only after a scrip has been chosen and a grid row selected,
            // whose LTP it reads.
            if (dervWatch.SelectedScrip != null && SelectedMWRow() != null)
            {
                // The chosen scrip, the selected row's LTP and false are passed to the option
                // chain menu.
                MenuManager.InvokeMenu("257", new object[] { dervWatch.SelectedScrip,SelectedMWRow().LTP, false }, null);
            }
        }
        #endregion
    }
}
