/*
 * A symbol-lookup control: typed text is upper-cased and matched either against the manager's
 * local ScripList or through a server request whose '#'-separated reply arrives in
 * objScripInfo_GetScripSymbolsCompleted, and both paths end in ShowSymbols, which fills a
 * drop-down list of highlighted rows. Arrow keys, Enter, Tab and mouse clicks move and commit the
 * highlighted row, copying its description into the manager and raising SelectionChange. The
 * ScripManager created on the first Loaded is the DataContext and the shared state for every step;
 * the submit path validates it, copies its values into a new Scrip and raises evtAddScripHandler.
 * Which search path runs depends on ConfigManager.ISOLATEDSTORAGEFLAG being "ON".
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
using GalaSoft.MvvmLight.Command;
using C1.Silverlight;
using System.IO.IsolatedStorage;
using TradingXAP.WCFService;
using TradingXAP.ScripWCFService;
using System.Windows.Controls.Primitives;
using System.ServiceModel;
using IxtaVel.Common;


namespace IxtaVel.Trading
{
    public partial class LookUp : UserControl
    {
        public delegate void AddScripHandler(Scrip obj);
        /// <summary>
        /// Raised by AddScrip with the Scrip built from the current selection; it is not raised
        /// when validation fails or the Scrip cannot be built.
        /// </summary>
        public event AddScripHandler evtAddScripHandler;
        /// <summary>
        /// Read when the manager is created on the first Loaded, where a value above zero picks the
        /// ScripManager(int) constructor, and in AddScrip, where 1 selects the focus target after
        /// adding; setting it after the first load does not replace the manager.
        /// </summary>
        public int PageSourceId
        {
            get
            {
                return intPageSourceId;
            }
            set
            {
                intPageSourceId = value;
            }
        }
        
        #region VARIABLES
        /// <summary>
        /// Created once in LookUp_Loaded and kept across unloads; the handlers below dereference
        /// it, so they depend on Loaded having run first.
        /// </summary>
        ScripManager objScripInfo = null;
        /// <summary>
        /// Rebuilt on the Loaded that follows each Unloaded, since Unloaded cleans it up and sets
        /// it to null.
        /// </summary>
        private ValidationWindow vwSummary;
        private bool isLoaded = false;
        bool _updating = false;
        string _text = string.Empty;
        string _symbol = string.Empty;
        string _securityDesc = string.Empty;
        string _code = string.Empty;
        /// <summary>
        /// Text of the last committed selection; txtSymbol_TextChanged does not search while the
        /// box still holds it.
        /// </summary>
        string _selectedText;
        /// <summary>
        /// Caps how many distinct matches BuildList returns.
        /// </summary>
        int _maxItems = 10;
        int intPageSourceId = 0;
        ContentControl _selectedItem = null;
        #endregion

        #region PROPERTIES
        public bool AutoClose
        {
            get
            {
                return searchSymbols.AutoClose;
            }
            set
            {
                searchSymbols.AutoClose = value;
            }
        }

        public double DropDownHeight
        {
            get
            {
                return searchSymbols.DropDownHeight;
            }
            set
            {
                searchSymbols.DropDownHeight = value;
            }
        }

        public C1.Silverlight.DropDownDirection DropDownDirection
        {
            get
            {
                return searchSymbols.DropDownDirection;
            }
            set
            {
                searchSymbols.DropDownDirection = value;
            }
        }

        /// <summary>
        /// Reads true only for ForceAbove; any other direction, including one set through
        /// DropDownDirection, reads false, and setting false forces the list below.
        /// </summary>
        public bool DropDownOpensUp
        {
            get
            {
                return searchSymbols.DropDownDirection == C1.Silverlight.DropDownDirection.ForceAbove;
            }
            set
            {
                if (value)
                {
                    searchSymbols.DropDownDirection = C1.Silverlight.DropDownDirection.ForceAbove;
                }
                else
                {
                    searchSymbols.DropDownDirection = C1.Silverlight.DropDownDirection.ForceBelow;
                }
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
        }

        ///
        /// Fires when the selection changes without losing focus.
        /// 
        public event EventHandler SelectionChange;

        /// <summary>
        /// Moving the highlight first resets the previous row to the Transparent resource brush,
        /// then paints the new row with a fixed ARGB brush. Rows must be ContentControls whose
        /// Content is a StackPanel, as BuildItem makes them, or the cast yields null and the setter
        /// throws.
        /// </summary>
        private ContentControl SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (_selectedItem != null)
                {
                    (_selectedItem.Content as StackPanel).Background = new SolidColorBrush((Color)Application.Current.Resources["Transparent"]);
                }

                _selectedItem = value;

                if (value != null)
                {
                    (value.Content as StackPanel).Background = new SolidColorBrush(Color.FromArgb(255, 184, 209, 228));
                }
            }
        }
        #endregion

        #region METHODS
        public LookUp()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(LookUp_Loaded);
            this.Unloaded += new RoutedEventHandler(LookUp_UnLoaded);
        }

        #region EVENTS
        
        /// <summary>
        /// Loaded can fire again whenever the control is put back into the visual tree; the
        /// isLoaded flag makes the manager be created only once, and the handlers and validation
        /// window are attached again after an unload.
        /// </summary>
        private void LookUp_Loaded(object sender, RoutedEventArgs e)
        {
             try
             {
                 if (!isLoaded)
                 {
                     // Set before anything else so the fallback index in txtSymbol_KeyDown treats
                     // the list as opening downward.
                     DropDownOpensUp = false;
                     if (PageSourceId > 0)
                         objScripInfo = new ScripManager(PageSourceId);
                     else
                         objScripInfo = new ScripManager();
                     this.DataContext = objScripInfo;
                     vwSummary = new ValidationWindow(LayoutRoot, 400, 300, ConfigManager.dMsgMaster["NNSL96"]);
                     isLoaded = true;
                     // Handlers are attached only here and in the branch below and removed in
                     // LookUp_UnLoaded, so each load cycle holds one subscription per event; a
                     // second Loaded without an Unloaded in between enters neither branch.
                     ScripMaster.evtSMCompleteHandler += new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
                     objScripInfo.GetScripSymbolsCompleted += new ScripManager.GetScripSymbolsEvent(objScripInfo_GetScripSymbolsCompleted);
                     c1Exch.Focus();
                 }
                 else if (vwSummary == null)
                 {
                     vwSummary = new ValidationWindow(LayoutRoot, 400, 300, ConfigManager.dMsgMaster["NNSL96"]);
                     ScripMaster.evtSMCompleteHandler += new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
                     objScripInfo.GetScripSymbolsCompleted += new ScripManager.GetScripSymbolsEvent(objScripInfo_GetScripSymbolsCompleted);
                 }

             }
             catch (Exception ex)
             {
                 LogManager.WriteErrorLog("LookUp.cs", "LookUp_Loaded", ex);
             }

        }

        /// <summary>
        /// Splits the reply on '#' into one entry per match; a reply without '#' is a single entry.
        /// Example: "A|B|C#D|E|F" gives two entries. Each entry needs at least three '|'-separated
        /// parts because ShowSymbols reads indexes 0 to 2; an entry with fewer throws, and the
        /// exception is logged here.
        /// </summary>
        private void objScripInfo_GetScripSymbolsCompleted(string strResponse)
        {
            try
            {
                List<string> searchScrips = new List<string>();
                if (strResponse != string.Empty)
                {
                    if (strResponse.Contains("#"))
                    {
                        string[] strScripArray = strResponse.Split('#');
                        searchScrips = strScripArray.Select(x => x).ToList();
                    }
                    else
                        searchScrips = new List<string> { strResponse };

                    // A non-empty reply is shown only while the symbol box still has focus, so a
                    // reply arriving after the user has left does not reopen the list; an empty
                    // reply always closes it.
                    if (txtSymbol.IsFocused())
                        ShowSymbols(searchScrips);
                }
                else
                    ShowSymbols(searchScrips);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LookUp.xaml.cs", "objScripInfo_GetScripSymbolsCompleted", ex);
            }
        }
        private void ScripMaster_evtSMCompleteHandler()
        {
            // With the local-search flag ON, completion of the scrip master triggers LoadScrips
            // for the manager's current MarketSegID; with the flag off the event is ignored.
            if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
            objScripInfo.LoadScrips(Convert.ToString(objScripInfo.MarketSegID));

        }

        /// <summary>
        /// Unsubscribing with a new delegate works because delegate removal matches by target and
        /// method. isLoaded stays true, so a later Loaded keeps the manager and subscribes again.
        /// </summary>
        private void LookUp_UnLoaded(object sender, RoutedEventArgs e)
        {
            if (vwSummary != null)
                vwSummary.CleanUp();
            // Nulling the window is what makes the next Loaded take its second branch and rebuild
            // it.
            vwSummary = null;
            ScripMaster.evtSMCompleteHandler -= new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
            objScripInfo.GetScripSymbolsCompleted -= new ScripManager.GetScripSymbolsEvent(objScripInfo_GetScripSymbolsCompleted);
        }

        #region Scrip Search
        
        /// <summary>
        /// Commits the highlighted row. Its three TextBlocks hold code, symbol and description in
        /// that order (see ShowSymbols), and the description is copied into
        /// objScripInfo.SecurityDesc even if the row is then rejected. The row is accepted only
        /// when the typed text is a prefix of the symbol or code or appears in the description; in
        /// every case the drop-down closes. Nothing happens when no row is highlighted.
        /// </summary>
        private void CommitListSelection()
        {
            if (_selectedItem != null)
            {
                StackPanel c = (StackPanel)_selectedItem.Content;
                if (c != null)
                {
                    _updating = true;
                        // display text with actual case
                    _code = (c.Children[0] as TextBlock).Text;
                    _symbol = (c.Children[1] as TextBlock).Text;
                    _securityDesc = objScripInfo.SecurityDesc = (c.Children[2] as TextBlock).Text;
                    // Example: typed "AB" accepts symbol "ABC" or description "XAB LTD"; the
                    // comparisons are case-sensitive, so a row whose symbol is "abc" is rejected.
                    if (_symbol.StartsWith(txtSymbol.Text) || _securityDesc.Contains(txtSymbol.Text) || _code.StartsWith(txtSymbol.Text))
                    {
                        txtSymbol.Text = _symbol;
                        _updating = false;

                        // commit
                        CommitSelection();
                        // Later TextChanged events do not search while the box still holds this
                        // committed text.
                        _selectedText = txtSymbol.Text;
                        // select all
                        txtSymbol.Select(0, txtSymbol.Text.Length);
                    }

                    // close popup
                    searchSymbols.IsDropDownOpen = false;
                }
            }
        }

        private void CommitSelection()
        {
            // fire event
            if (SelectionChange != null)
            {
                SelectionChange(this, new EventArgs());
            }
        }

        #region Automatic Search Newely Fatched Scrips from Server on Change of InputText

        /// <summary>
        /// Searches the manager's local ScripList, where each entry is a '|'-separated line whose
        /// index 0 is read as the code, 1 the symbol, 6 the instrument and 7 the security name; an
        /// entry with fewer than eight parts throws. Returns at most _maxItems distinct
        /// "symbol|name|code" strings, or an empty list for empty text or a null list.
        /// </summary>
        private List<string> BuildList(string text)
        {
            var lstSymbol = new List<string>();
            if (text.Length > 0)
            {
                if (objScripInfo.ScripList != null)
                {
                    // Only the first entry is checked: a list whose first line is empty is skipped
                    // as a whole, while an empty list passes the check and yields no rows.
                    if (objScripInfo.ScripList.FirstOrDefault() != string.Empty)
                    {
                        // For EQUITIES a row matches on symbol prefix, on name substring, or on
                        // code prefix; because && binds tighter than ||, the instrument test
                        // applies only to the code branch. That test passes when the entry's
                        // instrument is blank or equals the selected instrument. All comparisons
                        // are case-sensitive, and the text arrives upper-cased from
                        // txtSymbol_TextChanged.
                        if (objScripInfo.Instrument == "EQUITIES")
                        {
                            var SearchItem = (from scripdetail in objScripInfo.ScripList
                                              let scriparr = scripdetail.Split('|')
                                              select new ScripDetails
                                              {
                                                  code = scriparr[0],
                                                  Symbol = scriparr[1],
                                                  SecurityName = scriparr[7].Trim(),
                                                  InstrumentName = scriparr[6].Trim(),
                                              })
                                             .Where(tblSymbols => tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 ||
                                                                  tblSymbols.SecurityName.Contains(text) && tblSymbols.SecurityName.Length > 0 ||
                                                                  tblSymbols.code.StartsWith(text) && tblSymbols.code.Length > 0 && tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : objScripInfo.Instrument)
                                            )
                                             .OrderByDescending(tblSymbols => tblSymbols.Symbol.StartsWith(text) ? 1 : 0)
                                             .Select(x => x.Symbol + "|" + x.SecurityName + "|" + x.code);

                            // Symbol-prefix matches are sorted ahead of name and code matches
                            // before duplicates are dropped and the list is cut to ten. Example:
                            // for "AB", symbol "ABC" sorts before a row matched only by the name
                            // "XAB LTD".
                            lstSymbol.AddRange(SearchItem.Distinct()
                                                         .Take(_maxItems)
                                                         .ToList());
                        }
                        else
                        {
                            // Other instruments match only by symbol prefix and exact instrument;
                            // name and code are left empty, so ShowSymbols shows just the symbol
                            // column.
                            var SearchItem = (from scripdetail in objScripInfo.ScripList
                                              let scriparr = scripdetail.Split('|')
                                              select new ScripDetails
                                              {
                                                  Symbol = scriparr[1],
                                                  SecurityName = scriparr[7].Trim(),
                                                  InstrumentName = scriparr[6].Trim(),
                                              })
                                             .Where(tblSymbols => tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0  && tblSymbols.InstrumentName == objScripInfo.Instrument)
                                             .Select(x => x.Symbol + "|" + string.Empty + "|" + string.Empty);
                            lstSymbol.AddRange(SearchItem.Distinct()
                                                        .Take(_maxItems)
                                                        .ToList());
                        }
                    }
                }
            }
            return lstSymbol;
        }

        #endregion
        /// <summary>
        /// Last search term, upper-cased; compared with the box so the same text is not searched
        /// twice.
        /// </summary>
        private string text = string.Empty;
        private void txtSymbol_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The three checks skip blank input, text already searched and the committed
            // selection. Writing the upper-cased text back can raise TextChanged again, but that
            // call finds text equal to the box and stops. Example: typing "ab" stores "AB", shows
            // "AB" with the caret at the end, and searches once.
            if (txtSymbol.Text.Trim().Length > 0 && text != txtSymbol.Text && _selectedText != txtSymbol.Text)
            {
                text = txtSymbol.Text.ToUpper();
                txtSymbol.Text = text;
                txtSymbol.SelectionStart = txtSymbol.Text.Length;
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    #region Search with Local Staic Scrips
                    // Local search needs a loaded ScripList; when it is null or empty, typing
                    // shows nothing new and the list is left as it was.
                    if (objScripInfo.ScripList != null && objScripInfo.ScripList.Count > 0)//***Changed for ISOLATED SATORAGE
                    {
                        ShowSymbols(BuildList(text));
                    }
                    #endregion
                }
                else
                {
                    // With the flag off the search goes to the server through the manager, and its
                    // results arrive later in objScripInfo_GetScripSymbolsCompleted.
                    objScripInfo.Symbol = text;
                    objScripInfo.GetScripSymbols(objScripInfo);//***Changed for ISOLATED SATORAGE
                }
            }
            // Clearing the box resets the search term, so typing the same text again searches
            // anew.
            if (txtSymbol.Text.Trim().Length == 0)
                text = "";
        }

        /// <summary>
        /// An empty result closes the drop-down; otherwise the list is rebuilt from scratch and
        /// opened, but only while the box is not blank. Clearing the items detaches any highlighted
        /// row, which txtSymbol_KeyDown detects with its Contains check.
        /// </summary>
        private void ShowSymbols(List<string> items)
        {
            if (items.Count == 0)
            {
                searchSymbols.IsDropDownOpen = false;
            }

            // load items

            else
            {
                if (txtSymbol.Text.Trim().Length > 0)
                {
                    listBox.Items.Clear();
                    foreach (var item in items)
                    {
                        // The local names are shifted against their content: for a BuildList entry
                        // "ABC|ABC LTD|123", code is "ABC" (the symbol), key is "ABC LTD" (the
                        // name) and text is "123" (the code). BuildItem receives code 123, key ABC
                        // and text ABC LTD, so the columns read code, symbol, name, the order
                        // CommitListSelection expects. this.text is the search term used for
                        // highlighting, not the local text.
                        var result = item.Split("|".ToCharArray());
                        var code = result[0];
                        var key = result[1];
                        var text = result[2];
                        // Non-equity rows pass an empty code and name, and the empty code gives
                        // that column zero width.
                        if (objScripInfo.Instrument == "EQUITIES")
                            listBox.Items.Add(BuildItem(this.text, text, code, key));
                        else
                            listBox.Items.Add(BuildItem(this.text, string.Empty, code, string.Empty));
                    }
                    searchSymbols.IsDropDownOpen = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Up and Down move the highlight by one; every other key has offset 0 but still runs the
        /// index step, so it re-highlights the current row or, when no valid row is highlighted,
        /// the first row (the last when the list opens upward).
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // navigate items
            int offset = 0;
            switch (e.Key)
            {
                case Key.Down:
                    offset = +1;
                    break;
                case Key.Up:
                    offset = -1;
                    break;
            }

            int currentIndex;
            if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
            {
                currentIndex = listBox.Items.IndexOf(_selectedItem);
            }
            else
            {
                // Starting outside the list makes the first Down land on index 0 and, for an
                // upward list, the first Up land on the last row. Example with 5 rows: opening
                // down, -1 + 1 = 0; opening up, 5 - 1 = 4.
                currentIndex = DropDownOpensUp ? listBox.Items.Count : -1;
            }

            // load new selection
            int newIndex = Math.Min(Math.Max(0, currentIndex + offset), listBox.Items.Count - 1);
            // With an empty list the clamp gives Math.Min(0, -1) = -1, so this check leaves the
            // highlight unchanged.
            if (newIndex >= 0 && newIndex < listBox.Items.Count)
            {
                SelectedItem = listBox.Items[newIndex] as ContentControl;
            }



            // commit input
            switch (e.Key)
            {
                // Because the index step runs first, Enter with nothing highlighted commits the
                // first row.
                case Key.Enter:
                    if (txtSymbol.Text.Trim() != string.Empty)
                        CommitListSelection();
                    break;
                case Key.Escape:
                    searchSymbols.IsDropDownOpen = false;
                    break;
                // Backspace on a single character is about to empty the box, and TextChanged does
                // not search blank text, so the list is closed here.
                case Key.Back:
                    if (txtSymbol.Text.Length == 1)
                        searchSymbols.IsDropDownOpen = false;
                    break;
                case Key.Tab:
                    searchSymbols.IsDropDownOpen = false;
                    if (txtSymbol.Text.Trim() != string.Empty)
                        CommitListSelection();
                    break;
            }

            // Prevent moving cursor to beginning/end when navigating.
            if (e.Key == Key.Down || e.Key == Key.Up)
                e.Handled = true;
        }

        private void txtSymbol_LostFocus(object sender, RoutedEventArgs e)
        {
            searchSymbols.IsDropDownOpen = false;

        }

        /// <summary>
        /// A click highlights and commits the row in one step, using the same acceptance test as
        /// Enter.
        /// </summary>
        private void li_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectedItem = sender as ContentControl;

            if (SelectedItem != null)
            {
                CommitListSelection();
            }
        }
        /// <summary>
        /// Builds one row as a ContentControl around a horizontal StackPanel of three columns 70,
        /// 120 and 200 wide; the first column shrinks to width 0 when code is empty. The click
        /// handler is attached per row, and the child order is what CommitListSelection reads by
        /// index.
        /// </summary>
        private FrameworkElement BuildItem(string search, string code, string key, string text)
        {
            // create panel
            StackPanel pnl = new StackPanel();
            pnl.Orientation = Orientation.Horizontal;
            pnl.Background = new SolidColorBrush((Color)Application.Current.Resources["Transparent"]);
            pnl.Children.Add(BuildSubItem(search, code, code != string.Empty ? 70 : 0));
            pnl.Children.Add(BuildSubItem(search, key, (double)120));
            pnl.Children.Add(BuildSubItem(search, text, (double)200));
            // wrap
            ContentControl li = new ContentControl();
            li.MouseLeftButtonDown += li_MouseLeftButtonDown;
            li.Content = pnl;

            // and return
            return li;
        }

        /// <summary>
        /// Splits text into runs around each case-insensitive occurrence of search, making matches
        /// bold. Example: search "AB" in "XABYab" gives "X", bold "AB", "Y", bold "ab", then an
        /// empty trailing run, since Substring at the end returns an empty string.
        /// </summary>
        private TextBlock BuildSubItem(string search, string text, double width)
        {
            TextBlock tb = new TextBlock();
            tb.Foreground = (Application.Current.Resources["Combobox_fore"] as SolidColorBrush);
            tb.Text = string.Empty;

            // build result
            for (int position = 0; ;)
            {
                int index = text.IndexOf(search, position, StringComparison.InvariantCultureIgnoreCase);
                if (index < 0)
                {
                    CreateRun(tb, false, text.Substring(position));
                    break;
                }
                if (index > position)
                {
                    CreateRun(tb, false, text.Substring(position, index - position));
                }
                CreateRun(tb, true, text.Substring(index, search.Length));
                position = index + search.Length;
            }
            // The fixed width keeps columns aligned across rows.
            tb.Width = width;
            return tb;
        }


        /// <summary>
        /// Runs take the control's font family and size so highlighted and plain parts line up.
        /// </summary>
        private void CreateRun(TextBlock tb, bool highlight, string text)
        {
            Run r = new Run();
            r.Text = text;
            r.FontFamily = this.FontFamily;
            r.FontSize = this.FontSize;
            r.FontWeight = highlight ? FontWeights.Bold : FontWeights.Normal;
            tb.Inlines.Add(r);
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            ValidateAndCalculateScrip();
        }

        /// <summary>
        /// Validation is done by the manager; on failure the summary window is shown centred on the
        /// submit button and no Scrip is built. Exceptions are logged under the btnSubmit_Click
        /// name.
        /// </summary>
        private void ValidateAndCalculateScrip()
        {
            try
            {
                if (objScripInfo.ValidateScrip())
                    AddScrip();
                else
                {
                    vwSummary.DisplayValidation(Anchor.MiddleCenter, btnSubmit, Anchor.MiddleCenter, true, 0);
                }

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LookUp.cs", "btnSubmit_Click", ex);
            }
        }

        /// <summary>
        /// Lets a host run the same validate-and-add path as the submit button.
        /// </summary>
        public void CalculateScrip()
        {
            ValidateAndCalculateScrip();
        }

        public void ShowHideButtons(bool isvisible)
        {
            btnSubmit.Visibility = isvisible ? Visibility.Visible : Visibility.Collapsed;
            btnClear.Visibility = isvisible ? Visibility.Visible : Visibility.Collapsed;
        }
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objScripInfo.ClearFields();
            txtSymbol.Focus();
        }
        /// <summary>
        /// Gives a host the same behaviour as the clear button.
        /// </summary>
        public void Clear()
        {
            objScripInfo.ClearFields();
            txtSymbol.Focus();

        }
        /// <summary>
        /// Projection of one '|'-separated ScripList line; BuildList and FetchUnderLyingToken each
        /// fill only the members they compare.
        /// </summary>
        public class ScripDetails
        {
            public string code { get; set; }
            public string Symbol { get; set; }
            public string SecurityName { get; set; }
            public string InstrumentName { get; set; }
            public string AssetTokenNo { get; set; }
            public string ExpDateValue { get; set; }
            public string OptionType { get; set; }
            public string StrikePrice { get; set; }
            public string DecimalLocator { get; set; }
        }
        /// <summary>
        /// Copies the manager's current selection into a new Scrip and raises evtAddScripHandler
        /// with it. A conversion failure in the strike step throws before the event is raised, so
        /// the error is logged and no Scrip is sent.
        /// </summary>
        private void AddScrip()
        {
            Scrip obj = new Scrip();

            try
            {
                obj.ScripDet.MktSegId = objScripInfo.MarketSegID;
                obj.ScripDet.Token = Convert.ToString(objScripInfo.TokenNo);
                obj.Symbol = objScripInfo.Symbol;
                obj.Series = objScripInfo.Series;
                obj.InstrumentName = objScripInfo.Instrument;
                obj.ExpiryDate = objScripInfo.ExpiryDate;
                obj.ISIN = objScripInfo.ISIN;
                obj.MarketLot = objScripInfo.MarketLot;
                obj.OptionType = objScripInfo.OptionType;
                obj.PriceTick = objScripInfo.PriceTick;
                obj.DecimalLocator = objScripInfo.DecimalLocator;

                // The strike is scaled by DecimalLocator, both parsed as numbers: strike "25.5"
                // with locator "100" becomes "2550". An empty strike stays empty; a non-numeric
                // strike or locator throws.
                obj.StrikePrice = objScripInfo.StrikePrice != string.Empty ? Convert.ToString(Convert.ToDouble(objScripInfo.StrikePrice) * Convert.ToDouble(objScripInfo.DecimalLocator)) : string.Empty;

                // The description is built from obj as filled so far; the values assigned below
                // are not yet set when FormatScripDescForMW runs.
                obj.MWSecurityDesc = TradingMethods.FormatScripDescForMW(obj);
                obj.ISIN = objScripInfo.ISIN;
                obj.SPOS = objScripInfo.SPOS;
                obj.IsGlobal = objScripInfo.IsGlobal;
                obj.AssetToken = objScripInfo.AssetToken;
                obj.Spread = objScripInfo.Spread;
                obj.FIILimit = objScripInfo.FIILimit;
                obj.NRILimit = objScripInfo.NRILimit;
                obj.FIIFlag = objScripInfo.FIIFlag;
                obj.MARGINFLAG = objScripInfo.MARGINFLAG;
                // C plus the one-based position of the expiry, or empty; see
                // GetContractCodeFromExpiry.
                obj.ContractCode = GetContractCodeFromExpiry();

                if (this.evtAddScripHandler != null)
                    this.evtAddScripHandler(obj);

                // Instruments containing FUT or OPT keep their fields after adding; all others are
                // cleared.
                if (!objScripInfo.Instrument.Contains("FUT") && !objScripInfo.Instrument.Contains("OPT"))
                    objScripInfo.ClearFields();

                // Page source 1 moves focus for the next entry: to the expiry combo for futures
                // and options, to the symbol box otherwise.
                if (PageSourceId == 1)
                {
                    if (objScripInfo.Instrument.Contains("FUT") || objScripInfo.Instrument.Contains("OPT"))
                    {
                        c1ExpDate.Focus();
                    }
                    else
                    {
                        txtSymbol.Focus();
                    }
                }
            }

            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LookUp.cs", "AddScrip", ex);
            }
        }

        /// <summary>
        /// Finds the ScripList entry for the selected symbol, expiry, option type and strike and
        /// returns its asset token at index 12, or an empty string when inputs are missing, nothing
        /// matches or anything throws. When several entries match, the loop keeps the last one.
        /// </summary>
        string FetchUnderLyingToken()
        {
            var strResult = string.Empty;
            try
            {

                // ExpiryDate and StrikePrice must be non-null, since their Length is read; null
                // values reach the catch and give an empty string.
                if (objScripInfo.Symbol != null && objScripInfo.Symbol != string.Empty && objScripInfo.ExpiryDate.Length > 0 && objScripInfo.StrikePrice.Length > 0)
                {
                    // The expiry is compared by key: ExpiryDatesList holds key/value pairs, and
                    // the key whose value equals the selected ExpiryDate is matched against index
                    // 4. A blank instrument or option type in an entry matches any selection. The
                    // strike must equal, as text, the selected strike times the entry's locator,
                    // where a locator of "0" is replaced by "100": strike 25.5 with locator 100
                    // must match "2550".
                    var scripSearch = (from scripdetail in objScripInfo.ScripList
                                       let scriparr = scripdetail.Split('|')
                                       select new ScripDetails
                                       {
                                           InstrumentName = scriparr[6].Trim(),
                                           ExpDateValue = scriparr[4].Trim(),
                                           Symbol = scriparr[1].Trim(),
                                           OptionType = scriparr[2].Trim(),
                                           StrikePrice = scriparr[3].Trim(),
                                           DecimalLocator = scriparr[10].Trim() != "0" ? scriparr[10].Trim() : "100",
                                           AssetTokenNo = scriparr[12].Trim()
                                       })
           .Where(tblScrips => tblScrips.InstrumentName == (tblScrips.InstrumentName == string.Empty ? string.Empty : objScripInfo.Instrument) &&
                               tblScrips.Symbol == objScripInfo.Symbol &&
                              tblScrips.ExpDateValue == objScripInfo.ExpiryDatesList.FirstOrDefault(x => x.Value == objScripInfo.ExpiryDate).Key &&
                              tblScrips.OptionType == (tblScrips.OptionType != string.Empty ? objScripInfo.OptionType : string.Empty) &&
                              tblScrips.StrikePrice == (tblScrips.StrikePrice != string.Empty ? Convert.ToString(Convert.ToDouble(objScripInfo.StrikePrice) * Convert.ToInt32(tblScrips.DecimalLocator)) : string.Empty));

                    foreach (var x in scripSearch)
                    {
                        strResult = x.AssetTokenNo;
                    }
                }
                return strResult;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns "C" plus the one-based index of the selected expiry in ExpiryList, so the third
        /// expiry gives "C3". A null list or an expiry not in it gives an empty string.
        /// </summary>
        private string GetContractCodeFromExpiry()
        {
            string strContractCode = string.Empty;
            if (objScripInfo.ExpiryList != null)
            {
                int index = objScripInfo.ExpiryList.IndexOf(objScripInfo.ExpiryDate);
                if (index == -1)
                    return strContractCode;
                else
                    strContractCode = string.Format("C{0}", index + 1);

            }
            return strContractCode;
        }

        /// <summary>
        /// Toggles the control. Showing makes it visible, sets InstEnDis true and forces a layout
        /// pass before focusing the exchange combo; hiding clears the manager's fields first, then
        /// collapses the control and sets InstEnDis false. c1Inst is focused first on every call.
        /// </summary>
        public void ShowHide()
        {
            try
            {
                c1Inst.Focus();
                if (this.Visibility == Visibility.Collapsed)
                {
                    this.Visibility = Visibility.Visible;
                    objScripInfo.InstEnDis = true;
                    this.UpdateLayout();
                    c1Exch.Focus();
                }
                else if (this.Visibility == Visibility.Visible)
                {
                    objScripInfo.ClearFields();
                    this.Visibility = Visibility.Collapsed;
                    objScripInfo.InstEnDis = false;
                }
               
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LookUp.xaml.cs", "ShowHide", ex);
            }
        }
        #endregion

        #endregion

    }
}
