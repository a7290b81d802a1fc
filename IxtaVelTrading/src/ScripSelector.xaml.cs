/*
 * Provides a symbol search box whose drop-down lists matching scrips as the user types, and turns
 * the chosen scrip and entered order details into a Scrip object for listeners. Matches come from
 * the locally held scrip list when ConfigManager.ISOLATEDSTORAGEFLAG is "ON", and from an
 * asynchronous TradingWCF call otherwise; both paths end in ShowSymbols, which builds three-column
 * rows. A selection is committed by Enter, Tab or a mouse click through CommitListSelection, which
 * raises SelectionChange. The add and get buttons fill the four numerator and denominator
 * properties, validate through the ScripManager held in objScripInfo, and raise evtAddScripHandler
 * or evtGetScripHandler with the built Scrip. objScripInfo is created on the first Loaded event,
 * so the other handlers expect Loaded to have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using IxtaVel.Common;
using System.Text;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    public partial class ScripSelector : FTUserControl
    {
        /// <summary>
        /// Validation popup used by the add and get handlers; it is cleaned up and nulled on
        /// Unloaded and rebuilt on the next Loaded.
        /// </summary>
        private ValidationWindow vwSummary;
        /// <summary>
        /// Text written into the box by the last committed selection; txtSymbol_TextChanged skips
        /// the lookup while the box still holds exactly this text.
        /// </summary>
        private string _selectedText;

        #region Constructor
        public ScripSelector()
        {
            InitializeComponent();
            // Loaded and Unloaded can fire more than once as the control moves in and out of the
            // visual tree, so both handlers keep track of what has already been built.
            this.Loaded += new RoutedEventHandler(LookUp_Loaded);
            this.Unloaded += new RoutedEventHandler(LookUp_UnLoaded);
        }
        #endregion


        // <summary>
        /// Page Load event to create instance of various objects.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookUp_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The ScripManager and DataContext are set up only on the first load, so bindings
                // and entered values survive a later unload and reload.
                if (!isLoaded)
                {
                    DropDownOpensUp = false;                                      
                  
                    // PageSourceId is passed through to ScripManager only when a positive value
                    // was set before loading; otherwise the parameterless constructor is used.
                    if (PageSourceId > 0) // 22 is for equity Scrip Selector.
                        objScripInfo = new ScripManager(PageSourceId);
                    else 
                        objScripInfo = new ScripManager();

                    // The XAML bindings of this control read and write the fields of objScripInfo
                    // through this DataContext.
                    base.DataContext = objScripInfo;                    
                                        
                    vwSummary = new ValidationWindow(LayoutRoot, 400.0, 300.0, ConfigManager.dMsgMaster["NNSL96"]);                   

                    isLoaded = true;
                    // Removed on Unloaded and subscribed again on the next load.
                    ScripMaster.evtSMCompleteHandler += new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
                }
                else if (vwSummary == null)
                {
                    // On a reload only the pieces that Unloaded removed are rebuilt: the
                    // validation window and the scrip master subscription.
                    vwSummary = new ValidationWindow(LayoutRoot, 400.0, 300.0, ConfigManager.dMsgMaster["NNSL96"]);
                    ScripMaster.evtSMCompleteHandler += new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
                }
            }
            catch(Exception exp)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("LookUp.cs", "LookUp_Loaded", exp);               
            }
        }

        /// <summary>
        /// When the scrip master signals completion, the scrips for the current market segment are
        /// reloaded, with the segment id passed as a string.
        /// </summary>
        void ScripMaster_evtSMCompleteHandler()
        {
            objScripInfo.LoadScrips(Convert.ToString(objScripInfo.MarketSegID));
        }
       
        // <summary>
        /// Page UnLoaded event to unload objects.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookUp_UnLoaded(object sender, RoutedEventArgs e)
        {
            // vwSummary is cleared here and made again on the next load.
            if (vwSummary != null)
                vwSummary.CleanUp();

            vwSummary = null;

            // Detaching here keeps the static ScripMaster event from holding this control and
            // calling into it while it is unloaded.
            ScripMaster.evtSMCompleteHandler -= new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
        }

        /// <summary>
        /// Close the List of symbols list automatically we click on any of the items.
        /// </summary>
        public Boolean AutoClose
        {
            // These properties forward directly to the searchSymbols drop-down, so they can be set
            // from the hosting page.
            get { return this.searchSymbols.AutoClose; }
            set { this.searchSymbols.AutoClose = value; }
        }

        public double DropDownHeight
        {
            get { return this.searchSymbols.DropDownHeight; }
            set { this.searchSymbols.DropDownHeight = value; }
        }

        public C1.Silverlight.DropDownDirection DropDownDirection
        {
            get { return this.searchSymbols.DropDownDirection; }
            set { this.searchSymbols.DropDownDirection = value; }
        }

        public bool DropDownOpensUp
        {
            // True only for ForceAbove; setting false picks ForceBelow rather than automatic
            // placement, and txtSymbol_KeyDown uses this flag to decide which end of the list the
            // first arrow press lands on.
            get { return this.searchSymbols.DropDownDirection == C1.Silverlight.DropDownDirection.ForceAbove; }
            set
            {
                if (value)
                {
                    this.searchSymbols.DropDownDirection = C1.Silverlight.DropDownDirection.ForceAbove;
                }
                else
                {
                    this.searchSymbols.DropDownDirection = C1.Silverlight.DropDownDirection.ForceBelow;
                }
            }
        }

        /// <summary>
        /// Scrip data and entry state shared by every handler; null until the first Loaded event.
        /// </summary>
        private ScripManager objScripInfo = null;
        private Boolean _updating = false;
        private string _text = string.Empty;
        private string _code = string.Empty;
        private string _symbol = string.Empty;
        private String _securityDesc = string.Empty;
        /// <summary>
        /// Upper bound on the number of rows that BuildList returns.
        /// </summary>
        private int _maxItems = 10;
        private bool isLoaded = false;

        public string Text
        {
            get { return _text; }
        }

        private int intPageSourceId = 0;
        public int PageSourceId
        {
            get { return intPageSourceId; }
            set { intPageSourceId = value; }
        }

        public event EventHandler SelectionChange;

        /// <summary>
        /// List row currently highlighted for keyboard or mouse selection; it is set only through
        /// SelectedItem so that the highlight follows it.
        /// </summary>
        private ContentControl _selectedItem = null;

        private ContentControl SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Each row's Content is the StackPanel made by BuildItem; the previous row is
                // returned to the transparent resource colour before the new row gets the fixed
                // highlight colour.
                if (_selectedItem != null)
                {
                    var old = _selectedItem.Content as StackPanel;                    
                    old.Background = new SolidColorBrush((Color)Application.Current.Resources["Transparent"]);
                }

                _selectedItem = value;

                if (value != null)
                {
                    var curr = value.Content as StackPanel;                    
                    curr.Background = new SolidColorBrush(Color.FromArgb(255, 184, 209, 228));
                }
            }
        }
        ///The denominator for price. E.g. if price is to be shown as $15/32, then set this to 32
        /// and the numerator is to be set to 15.
        [DefaultValue(1)]
        public int PriceNumerator { set; get; }
        ///The denominator for price. E.g. if price is to be shown as $15/32, then set this to 32
        /// and the numerator is to be set to 15.
        [DefaultValue(1)]
        public int PriceDenominator { set; get; }
        ///The denominator for price. E.g. if qty is to be shown as $15/32, then set this to 32
        /// and the numerator is to be set to 15.
        [DefaultValue(1)]
        public int GenNumerator { set; get; }
        ///The denominator for price. E.g. if qty is to be shown as $15/32, then set this to 32
        /// and the numerator is to be set to 15.
        [DefaultValue(1)]
        public int GenDenominator { set; get; }

        /// <summary>
        /// To select a scrip from the List of Symbols drop-down 
        /// </summary>
        private void CommitListSelection()
        {
            // Rows hold code, symbol and description in columns 0, 1 and 2, in the order BuildItem
            // added them.
            if (_selectedItem != null)
            {
                var sp = _selectedItem.Content as StackPanel;
                if (sp != null)
                {
                    _updating = true;

                    _code = (sp.Children[0] as TextBlock).Text;
                    _symbol = (sp.Children[1] as TextBlock).Text;
                    // The description is also pushed into objScripInfo, so the bound scrip data
                    // reflects the chosen row.
                    _securityDesc = objScripInfo.SecurityDesc = (sp.Children[2] as TextBlock).Text;

                    // The row is taken only if the typed text still prefixes the symbol or code,
                    // or appears in the description; otherwise the drop-down just closes and the
                    // box keeps what was typed.
                    if (_symbol.StartsWith(txtSymbol.Text) || _securityDesc.Contains(txtSymbol.Text)
                        || _code.StartsWith(txtSymbol.Text))
                    {
                        txtSymbol.Text = _symbol;
                        _updating = false;
                        CommitSelection();                        
                        // Recording the committed text stops the text change caused by this
                        // selection from starting another lookup, and selecting all the text lets
                        // the next keystroke replace it.
                        _selectedText = txtSymbol.Text;
                        txtSymbol.Select(0, txtSymbol.Text.Length);
                    }

                    this.searchSymbols.IsDropDownOpen = false;                   
                }
            }
        }
        ///<summary>
        ///Commitment handler. When we select 
        ///</summary>
        private void CommitSelection()
        {
            // Listeners are told only after the text box already shows the chosen symbol.
            if (SelectionChange != null)
            {
                SelectionChange(this, new EventArgs());
            }
        }        

        string text = string.Empty;
        /// <summary>
        /// Row holder used by the LINQ queries in BuildList and RetrieveScripNumDenominators; every
        /// field is a string taken directly from a pipe-split record.
        /// </summary>
        public class ScripDetails
        {
            ///<summary>
            /// To store the scrip Id
            ///<summary>
            private string _Code;
            public string code
            {
                set { _Code = value; }
                get { return _Code; }
            }
            ///<summary>
            /// To store the Symbol name
            ///<summary>
            private string _Symbol;
            public string Symbol
            {
                set { _Symbol = value; }
                get { return _Symbol; }
            }
            private string _SecurityName;
            public string SecurityName
            {
                set { _SecurityName = value; }
                get { return _SecurityName; }
            }
            private string _InstrumentName;
            public string InstrumentName
            {
                set { _InstrumentName = value; }
                get { return _InstrumentName; }
            }
            private string _Token;
            public string Token
            {
                set { _Token = value; }
                get { return _Token; }
            }

            private string _PriceNumerator;
            public string PriceNumerator
            {
                set { this._PriceNumerator = value; }
                get { return _PriceNumerator; }
            }

            private string _PriceDenominator;
            public string PriceDenominator
            {
                set { this._PriceDenominator = value; }
                get { return _PriceDenominator; }
            }

            private string _GenNumerator;
            public string GenNumerator
            {
                set { this._GenNumerator = value; }
                get { return _GenNumerator; }
            }

            private string _GenDenominator;
            public string GenDenominator
            {
                set { this._GenDenominator = value; }
                get { return _GenDenominator; }
            }
        }
         //Delegate to Add Scrip Info

        public delegate void AddScripHandler(Scrip obj);
        /// <summary>
        /// Raised by AddScrip_Click with the built Scrip once ValidateAddScrip passes.
        /// </summary>
        public event AddScripHandler evtAddScripHandler;

        //Delegate to Get Scrip Info
        public delegate void GetScripHandler(Scrip obj);
        /// <summary>
        /// Raised by GetScripClicked with the built Scrip once ValidateGetScrip passes.
        /// </summary>
        public event GetScripHandler evtGetScripHandler;

        /// <summary>
        /// Filters the local scrip list, made of pipe-separated records with code at index 0,
        /// symbol at 1, instrument at 6 and name at 7, into "first|second|third" strings for
        /// ShowSymbols; empty text or an empty list gives an empty result.
        /// </summary>
        private List<string> BuildList(string text)
        {
            var items = new List<string>();


            if (text.Length > 0 && objScripInfo.ScripList != null && objScripInfo.ScripList.FirstOrDefault() != string.Empty)
            {
                if (objScripInfo.Instrument == "EQUITIES")
                {
                    // For equities a record matches on symbol prefix, code prefix or a name
                    // substring, and its instrument must be blank or equal the current instrument;
                    // symbol-prefix matches sort first and the output order is symbol, name, code.
                    var tblSymbols = objScripInfo.ScripList
                                 .Select(scripdetail => new { scriparr = scripdetail.Split('|') })
                                 .Select(a => new ScripDetails { code = a.scriparr[0], Symbol = a.scriparr[1], SecurityName = a.scriparr[7].Trim(), InstrumentName = a.scriparr[6].Trim() })
                                 .Where(tblSymbols => (tblSymbols.Symbol.StartsWith(text) || tblSymbols.SecurityName.Contains(text) || tblSymbols.code.StartsWith(text))
                                     && tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : objScripInfo.Instrument))
                                 .OrderByDescending(tblSymbols => tblSymbols.Symbol.StartsWith(text) ? 1 : 0)
                                 .Select(tblSymbols => tblSymbols.Symbol + "|" + tblSymbols.SecurityName + "|" + tblSymbols.code);

                    //Compiled list of distinct matching text and symbol, ordered by symbols starting with the entered text first.
                    items.AddRange(tblSymbols.Distinct().ToList().Take(_maxItems));
                }
                else
                {
                    // Other instruments match only on a non-empty symbol prefix with an exact
                    // instrument match, and yield "symbol||", so only the symbol column shows
                    // text.
                    var tblSymbols = objScripInfo.ScripList
                                 .Select(scripdetail => new { scriparr = scripdetail.Split('|') })
                                 .Select(a => new ScripDetails { Symbol = a.scriparr[1], SecurityName = a.scriparr[7].Trim(), InstrumentName = a.scriparr[6].Trim() })
                    .Where(tblSymbols => (tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == objScripInfo.Instrument))
                    .Select(tblSymbols => tblSymbols.Symbol + "|" + string.Empty + "|" + string.Empty);

                    //Compiled list of distinct symbols starting with the entered text.
                    items.AddRange(tblSymbols.Distinct().ToList().Take(_maxItems));
                }
            }

            return items;
        }

        ///<summary>
        ///Text change event. Handles when we type a new text in the List of symbols search box
        ///</summary>
        private void txtSymbol_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A lookup runs only for non-blank text that differs from both the last searched text
            // and the last committed selection, so the uppercase write-back below, which changes
            // the text again, does not start a second lookup.
            if (txtSymbol.Text.Trim().Length > 0 && text != txtSymbol.Text && _selectedText != txtSymbol.Text)
            {
                // Text is uppercased before matching and the caret is moved to the end, because
                // assigning Text would otherwise leave the caret at the start while the user
                // types.
                text = txtSymbol.Text.ToUpper();
                txtSymbol.Text = text;                
                txtSymbol.SelectionStart = txtSymbol.Text.Length;

                // With isolated storage on, matching is done in memory against the downloaded
                // list, and nothing happens while that list is still empty.
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    if (objScripInfo.ScripList != null && objScripInfo.ScripList.Count > 0)
                    {
                        ShowSymbols(BuildList(text));
                    }
                }
                else
                {
                    //Process message and web service call
                    objScripInfo.Symbol = text;
                    // The request is a pipe-separated set of "fieldId=value" pairs keyed by the
                    // integer values of MessageFields: template id, segment, instrument and the
                    // typed symbol.
                    StringBuilder sbSendMsg = new StringBuilder();

                    sbSendMsg.Append(((int)MessageFields.Filler) + "=" + User.SITemplateId);
                    sbSendMsg.Append("|");
                    sbSendMsg.Append(((int)MessageFields.MktSegId) + "=" + objScripInfo.MarketSegID);
                    sbSendMsg.Append("|");
                    sbSendMsg.Append(((int)MessageFields.Instrument) + "=" + objScripInfo.Instrument);
                    sbSendMsg.Append("|");
                    sbSendMsg.Append(((int)MessageFields.Symbol) + "=" + objScripInfo.Symbol);
                    // A new client and completion subscription are made for each qualifying
                    // keystroke, so responses can arrive out of order; each one that arrives
                    // repopulates the list.
                    TradingWCFClient client = new TradingWCFClient();
                    client.LoadScripSymbolsCompleted += new EventHandler<LoadScripSymbolsCompletedEventArgs>(client_LoadScripSymbolsCompleted);
                    client.LoadScripSymbolsAsync(sbSendMsg.ToString(), User.OCToken, User.OCTransactionId);
                }
            }
            // Clearing the text also resets the last searched text, so typing the same letters
            // again starts a fresh lookup.
            if (txtSymbol.Text.Trim().Length == 0)
                text = "";
        }

        void client_LoadScripSymbolsCompleted(object sender, LoadScripSymbolsCompletedEventArgs e)
        {
            try
            {
                // The session check runs on every result before the response status is read.
                CommonMethods.ValidateSession(e.Result);

                if (e.Result.ResponseStatus)
                {
                    // Build Symbols list.                  
                    string symbols = e.Result.ResponseString;
                    List<string> items = new List<string>();

                    // The response is a '#'-separated list of rows in the same three-field pipe
                    // format that ShowSymbols expects; a string without '#' is treated as one row.
                    if (symbols != string.Empty)
                    {
                        if (symbols.Contains("#"))
                        {
                            string[] arrSymbols = symbols.Split('#');
                            items = arrSymbols.Select(x => x).ToList();
                        }
                        else
                            items = new List<string> { symbols };

                        // Rows are shown only while the box still has focus, so a late reply does
                        // not reopen the list after the user has moved on; an empty reply always
                        // closes it.
                        if (txtSymbol.IsFocused())
                            ShowSymbols(items);

                    }
                    else
                        ShowSymbols(items);
                }
            }
            catch (Exception exp)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("ScripSelector.xaml.cs", "client_LoadScripSymbolsCompleted", exp);
            }
        }

        /// <summary>
        /// An empty list closes the drop-down; otherwise the list box is rebuilt only while the box
        /// still has non-blank text.
        /// </summary>
        private void ShowSymbols(List<string> items)
        {
            if (items.Count == 0)
            {
                this.searchSymbols.IsDropDownOpen = false;
            }
            else
            {
                if (txtSymbol.Text.Trim().Length > 0)
                {
                    // populate the list box with the items that match
                    // the selection text.
                    listBox.Items.Clear();
                   
                    foreach (string item in items)
                    {
                        // For equities the three fields arrive as symbol, name, code, and this
                        // argument order makes BuildItem lay the columns out as code, symbol,
                        // name, which is the order CommitListSelection reads; other instruments
                        // show only the symbol, in the middle column.
                        var scripDetails = item.Split("|".ToCharArray());

                        var code = scripDetails[0];
                        var symbol = scripDetails[1];
                        var scripName = scripDetails[2];

                        if (objScripInfo.Instrument == "EQUITIES")
                            listBox.Items.Add(BuildItem(text, scripName, code, symbol));
                        else
                            listBox.Items.Add(BuildItem(text, string.Empty, code, string.Empty));
                    }

                    this.searchSymbols.IsDropDownOpen = true;                    
                }
            }
        }

        ///<summary>
        ///Key Down event for the List of Symbols search box.
        ///
        ///Process the commitment of a text selection
        ///</summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the highlight by one; any other key keeps the current one, or
            // highlights the first row if none is highlighted.
            var selected = 0;
            switch (e.Key)
            {
                case Key.Down:
                    selected = 1;
                    break;
                case Key.Up:
                    selected = -1;
                    break;
            }

            //change the selection in the pop up list box before removing it.
            var currSelectedIndex = -1;

            if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
            {
                currSelectedIndex = listBox.Items.IndexOf(_selectedItem);
            }
            else
            {
                // With no highlighted row the start sits just outside the list: -1 when it opens
                // down, Count when it opens up, so the first arrow press lands on the row nearest
                // the text box.
                currSelectedIndex = DropDownOpensUp ? listBox.Items.Count : -1;
            }

            // Example with 5 rows and no highlight opening up: 5 + (-1) = 4, the last row; opening
            // down and pressing Down gives -1 + 1 = 0. With no rows Count - 1 is -1, and the range
            // check below skips the assignment.
            var newIndex = Math.Min(Math.Max(0, currSelectedIndex + selected), listBox.Items.Count - 1);

            if (newIndex >= 0 && newIndex < listBox.Items.Count)
            {
                SelectedItem = listBox.Items[newIndex] as ContentControl;
            }
               
            // The highlight is moved before these keys are handled, so Enter and Tab commit the
            // row just highlighted.
            switch (e.Key)
            {
                case Key.Enter:
                    if (txtSymbol.Text.Trim() != string.Empty)
                        CommitListSelection();
                    return;

                 case Key.Escape:
                    
                    this.searchSymbols.IsDropDownOpen = false;
                    return;

                // A Backspace with one character left closes the list, since the box is about to
                // be empty.
                case Key.Back:
                    if (txtSymbol.Text.Length == 1)
                        this.searchSymbols.IsDropDownOpen = false;
                    return;

                // Tab closes the list and then commits; CommitListSelection closes it again, which
                // changes nothing.
                case Key.Tab:
                    this.searchSymbols.IsDropDownOpen = false;
                    if (txtSymbol.Text.Trim() != string.Empty)
                        CommitListSelection();
                    return;
            }            

            // Marking arrow keys as handled stops the text box from also moving its caret.
            if (e.Key == Key.Up || e.Key == Key.Down)
                e.Handled = true;
        }

        ///<summary>
        ///Lose Focus event. Handles losing the focus of the Lsit of Symbols search box.
        ///</summary>
        private void txtSymbol_LostFocus(object sender, RoutedEventArgs e)
        {
            this.searchSymbols.IsDropDownOpen = false;
        }

        /// <summary>
        /// To select scrip to be loaded on selected Scrip label property.
        /// </summary>
        private void li_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking a row highlights it and commits it immediately.
            SelectedItem = sender as ContentControl;

            if (SelectedItem != null)
            {
                CommitListSelection();                
            }

        }
        ///<summary>
        ///Builds the visual (stacked) control used by the scrip and symbol lists.
        ///
        ///</summary>
        private FrameworkElement BuildItem(string search, string code, string key, string text)
        {
            // Builds a row of three TextBlocks with widths 70, 120 and 200; the first is 0 wide
            // when its text is empty, which hides that column for non-equity rows.
            var sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;
            sp.Background = new SolidColorBrush((Color)Application.Current.Resources["Transparent"]);
            sp.Children.Add(BuildSubItem(search, code, code != string.Empty ? 70 : 0));
            sp.Children.Add(BuildSubItem(search, key, 120));
            sp.Children.Add(BuildSubItem(search, text, 200));

            var cc = new ContentControl();
            // Each row gets its own click handler, which passes that row as sender.
            cc.MouseLeftButtonDown += new MouseButtonEventHandler(li_MouseLeftButtonDown);
            cc.Content = sp;
            return cc;
        }

        ///<summary>
        ///Builds symbol and scrip items, coloring strings that match search.
        ///</summary>
        private TextBlock BuildSubItem(string search, string text, double width)
        {
            // Splits the text into Runs, bolding every case-insensitive match of the search text
            // and leaving the rest normal.
            var tb = new TextBlock();
            tb.Foreground = Application.Current.Resources["Combobox_fore"] as SolidColorBrush;
            tb.Text = string.Empty;

            var i = 0;
            while (true)
            {
                // Example: text "INFOSYS" and search "INF" give j = 0, no leading run, a bold
                // "INF" and i = 3; the next search finds nothing and adds the normal run "OSYS".
                var j = text.IndexOf(search, i, StringComparison.InvariantCultureIgnoreCase);
                if (j < 0)
                {
                    CreateRun(tb, false, text.Substring(i));
                    break;
                }

                if (j > i)
                {
                    CreateRun(tb, false, text.Substring(i, j - i));
                }

                // The bold run takes the original characters from text, so the row keeps their
                // case rather than that of the typed input.
                CreateRun(tb, true, text.Substring(j, search.Length));
                i = j + search.Length;
            }

            tb.Width = width;
            return tb;
        }

        /// <summary>
        /// To Create a text block control with all the specified properties
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="highlight"></param>
        /// <param name="text"></param>
        private void CreateRun(TextBlock tb, bool highlight, string text)
        {
            var run = new Run();
            run.Text = text;
            // Runs copy the control's font family and size so list rows match the rest of the
            // control.
            run.FontFamily = base.FontFamily;
            run.FontSize = base.FontSize;
            run.FontWeight = highlight ? FontWeights.Bold : FontWeights.Normal;
            tb.Inlines.Add(run);
        }

        /// <summary>
        /// To Save the details entered in the lookup window and coonvert into scrip object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddScrip_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only segments listed as having lots read their numerators and denominators from
                // the segment file; the rest get 1 for all four.
                if (TradingMethods.GetMktSegmentsHavingLots().Contains(Convert.ToString(objScripInfo.MarketSegID)))
                    RetrieveScripNumDenominators();
                else SetDefaultDenominators();

                if (objScripInfo.ValidateAddScrip())
                {
                    Scrip objScrip = AddScrip();

                    if (objScrip != null)
                    {
                        if (evtAddScripHandler != null)
                            evtAddScripHandler(objScrip);
                    }
                }
                else
                {
                    // A failed validation shows the summary window centred on the button panel.
                    vwSummary.DisplayValidation(C1.Silverlight.Anchor.MiddleCenter, spButtonsPanel,
                        C1.Silverlight.Anchor.MiddleCenter, true, 0);
                }
            }
            catch (Exception exp)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("LookUp.cs", "btnSubmit_Click", exp);
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Focus goes back to the symbol box so a new search can be typed right away.
            objScripInfo.ClearAllFields();
            txtSymbol.Focus();
        }

        /// <summary>
        /// To Get the denominators as sent by EOD file from MW by reading the downloaded file.
        /// </summary>
        private void RetrieveScripNumDenominators()
        {
            //Get the file contents.
            var scripListFromSegment = ISManager<List<string>>.RetrieveScripList(objScripInfo.MarketSegID + "-Segment.txt");
            // All four values are first reset to 1, so a missing file, an empty symbol or no token
            // match leaves the defaults in place.
            SetDefaultDenominators();
            // Reset to 1; a matching row in the segment file overrides these.
            if (scripListFromSegment != null && !string.IsNullOrEmpty(objScripInfo.Symbol))
            {
                // Segment file records are pipe-separated with the token at index 0 and the price
                // and general numerator and denominator at indexes 21 to 24, matched against the
                // current TokenNo.
                var tblScrips = scripListFromSegment
                                 .Select(scripdetail => new { scriparr = scripdetail.Split('|') })
                                 .Select(a => new ScripDetails { Token = a.scriparr[0], PriceNumerator = a.scriparr[21], PriceDenominator = a.scriparr[22], GenNumerator = a.scriparr[23], GenDenominator = a.scriparr[24] })
                                 .Where(tblScrips => tblScrips.Token == Convert.ToString(objScripInfo.TokenNo));
                
                // The query is deferred, so Count and the loop each re-read the list; when several
                // rows match the token, the last one sets the values.
                if (tblScrips.Count() > 0)
                {
                   
                    foreach (ScripDetails tblScrip in tblScrips)
                    {
                        // An empty field falls back to 1, while a non-numeric field makes
                        // Convert.ToInt32 throw, and the calling click handler logs that
                        // exception.
                        PriceNumerator = tblScrip.PriceNumerator != string.Empty ? Convert.ToInt32(tblScrip.PriceNumerator) : 1;
                        PriceDenominator = tblScrip.PriceDenominator != string.Empty ? Convert.ToInt32(tblScrip.PriceDenominator) : 1;
                        GenNumerator = tblScrip.GenNumerator != string.Empty ? Convert.ToInt32(tblScrip.GenNumerator) : 1;
                        GenDenominator = tblScrip.GenDenominator != string.Empty ? Convert.ToInt32(tblScrip.GenDenominator) : 1;
                    }
           
                }
            }
        }

        // <summary>
        /// To convert the details entered in the lookup window into Scrip object
        /// </summary>
        private Scrip AddScrip()
        {
            // Copies the scrip data from objScripInfo into a new Scrip; any exception is logged
            // and null is returned, which the callers treat as no scrip and raise no event.
            Scrip objScrip = new Scrip();

            try
            {
                // Static details
                objScrip.ScripDet.MktSegId = objScripInfo.MarketSegID;
                objScrip.ScripDet.Token = Convert.ToString(objScripInfo.TokenNo);

                objScrip.Symbol = objScripInfo.Symbol;
                objScrip.Series = objScripInfo.Series;
                objScrip.InstrumentName = objScripInfo.Instrument;
                objScrip.ExpiryDate = objScripInfo.ExpiryDate;
                objScrip.ISIN = objScripInfo.ISIN;
                objScrip.MarketLot = objScripInfo.MarketLot;
                objScrip.OptionType = objScripInfo.OptionType;
                objScrip.OrderType = objScripInfo.OrderSide;
                objScrip.Quantity = objScripInfo.Quantity;
                objScrip.Price = objScripInfo.Price;
                objScrip.ProductType = objScripInfo.ProductType;
                objScrip.PriceTick = objScripInfo.PriceTick;
                objScrip.DecimalLocator = objScripInfo.DecimalLocator;
                // The strike price is scaled by the decimal locator, for example "12.5" with
                // locator "100" becomes "1250"; an empty strike stays empty.
                objScrip.StrikePrice = objScripInfo.StrikePrice != string.Empty ?
                                        Convert.ToString(Convert.ToDouble(objScripInfo.StrikePrice) * Convert.ToDouble(objScripInfo.DecimalLocator)) : string.Empty;

                // The formatted description is built from fields already copied onto objScrip, so
                // it must come after them.
                objScrip.MWSecurityDesc = TradingMethods.FormatScripDescForMW(objScrip);

                // assign ISIN for SCHEME Penny stocks Oder Window.
                objScrip.ISIN = objScripInfo.ISIN;
                objScrip.SPOS = objScripInfo.SPOS;
                objScrip.IsGlobal = objScripInfo.IsGlobal;
                // A zero, for example from properties never set, is stored as 1 so that none of
                // these values reaches the Scrip as zero.
                objScrip.PriceNumerator = PriceNumerator == 0 ? 1 : PriceNumerator;
                objScrip.PriceDenominator = PriceDenominator == 0 ? 1 : PriceDenominator;
                objScrip.GenNumerator = GenNumerator == 0 ? 1 : GenNumerator;
                objScrip.GenDenominator = GenDenominator == 0 ? 1 : GenDenominator;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("LookUp.cs", "AddScrip", ex);
                return null;
            }

            return objScrip;
        }
        /// <summary>
        /// Toggles the control between Collapsed and Visible; when it is shown, the layout is
        /// updated before focusing the symbol box.
        /// </summary>
        public void ShowHide()
        {
            try
            {
                if (this.Visibility == Visibility.Collapsed)
                {
                    this.Visibility = Visibility.Visible;
                    this.UpdateLayout();

                    txtSymbol.Focus();
                }
                else if (this.Visibility == Visibility.Visible)
                    this.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("LookUp.xaml.cs", "ShowHide", ex);
            }
        }   

        /// <summary>
        /// Method to get the scrip details on checking the duplicate scrip status of the entered scrip.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetScripClicked(object sender, RoutedEventArgs e)
        {
            // Works like AddScrip_Click but validates with ValidateGetScrip and raises
            // evtGetScripHandler.
            try
            {
                if (TradingMethods.GetMktSegmentsHavingLots().Contains(Convert.ToString(objScripInfo.MarketSegID)))
                    RetrieveScripNumDenominators();
                else SetDefaultDenominators();

                if (objScripInfo.ValidateGetScrip())
                {

                    Scrip objScrip = AddScrip();

                    if (objScrip != null)
                    {
                        if (evtGetScripHandler != null)
                            evtGetScripHandler(objScrip);
                    }
                }
                else
                {
                    vwSummary.DisplayValidation(C1.Silverlight.Anchor.MiddleCenter, spButtonsPanel,
                        C1.Silverlight.Anchor.MiddleCenter, true, 0);
                }
            }
            catch (Exception exp)
            {
                LogManager.WriteErrorLog("LookUp.cs", "btnSubmit_Click", exp);
            }
        }


        /// <summary>
        /// Resets all four ratio properties to 1, the value used when no segment file entry
        /// applies.
        /// </summary>
        private void SetDefaultDenominators()
        {
            PriceNumerator = 1;
            PriceDenominator = 1;
            GenNumerator = 1;
            GenDenominator = 1;
        }
    }
}
