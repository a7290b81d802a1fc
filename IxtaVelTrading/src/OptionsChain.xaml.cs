/*
 * Displays an options chain in three grids whose rows stay aligned: flexgrid1 and flexgrid2 are
 * bound to the call rows and flexgrid3 to the put rows of an OptionsChainBL instance, which is
 * also the DataContext. PopulateOptionsChain shows a progress bar and asks the business layer to
 * load scrips. When evtMWScripsLoaded fires, the grids are bound, market watch requests are sent
 * for the scrip and underlying keys, and column layouts built by SetMWColumnLayout are applied,
 * mirrored for the put grid. Scroll and selection handlers copy row positions between the grids. A
 * symbol search box fills a dropdown either from a locally held scrip list or from the
 * GetScripSymbols response, bolds the matched text, and commits the chosen symbol on click, Enter
 * or Tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media;
using C1.Silverlight.FlexGrid;
using C1.Silverlight;
using IxtaVel.Common;
using System.Linq;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Text;
using System.Windows.Media.Animation;

namespace IxtaVel.Trading
{
    public partial class OptionsChain : FTUserControl
    {
        #region Members

        private string _symbol = string.Empty;
        private string _text = string.Empty;
        /// <summary>
        /// Set by every key press in txtSymbol_KeyDown and reset at the end of every TextChanged
        /// and in ClearSymbolList, so the local list is rebuilt only when the text change follows a
        /// key press.
        /// </summary>
        private bool _BuildList = false;
        /// <summary>
        /// Upper bound on dropdown entries returned by BuildList; the equities branch splits it
        /// between symbol-prefix matches and company-name matches.
        /// </summary>
        private int _maxItems = 9;
        /// <summary>
        /// Last upper-cased search text. TextChanged compares against it to skip repeats, and
        /// ShowSymbols passes it to BuildItem as the string to highlight.
        /// </summary>
        private string text = string.Empty;
        /// <summary>
        /// Backing field of SelectedItem; holds the dropdown entry highlighted by the keyboard or
        /// mouse, or null after ClearSymbolList.
        /// </summary>
        private ContentControl _selectedItem = null;       
        /// <summary>
        /// Binding of flexgrid1 and flexgrid2 to CallsItems; bind1 binds flexgrid3 to PutItems.
        /// Both are created when the scrips load.
        /// </summary>
        private Binding bind;
        private Binding bind1;
        /// <summary>
        /// Both dictionaries are keyed by the same column id strings: dcMWColList gives the grid
        /// column name and dcMWColProps gives a property path. They are filled by GetMWColumnList.
        /// </summary>
        Dictionary<string, string> dcMWColList;
        Dictionary<string, string> dcMWColProps;
        /// <summary>
        /// A '#'-separated list of column ids, taken from the business layer on load or from the
        /// Column View dialog, and turned into grid layout XML by SetMWColumnLayout.
        /// </summary>
        public string ColumnLayout { get; set; }
        /// <summary>
        /// Reference to the business layer's loaded row list, stored after each successful load.
        /// </summary>
        ObservableCollection<MWData> MWScripList;
        /// <summary>
        /// Popup that shows validation messages when AddToBasket fails OptionsChainBL.Validate; it
        /// is anchored inside LayoutRoot.
        /// </summary>
        ValidationWindow vwSummary;
        /// <summary>
        /// Symbol last committed from the dropdown. TextChanged ignores text equal to it, so a
        /// committed symbol does not start a new search.
        /// </summary>
        private string _selectedText;
        /// <summary>
        /// Business layer that owns the criteria, the call and put collections and the market watch
        /// requests; it raises the three events wired in the constructor.
        /// </summary>
        private OptionsChainBL optionsChainBL;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for OptionChain
        /// </summary>
        public OptionsChain()
        {
            InitializeComponent();
            // Both the calls grid and the puts grid get multi-language support.
            this.flexgrid1.ApplyMultiLangSupport();
            this.flexgrid3.ApplyMultiLangSupport();
            // Must run before any SetMWColumnLayout call, because building a layout reads
            // dcMWColList.
            GetMWColumnList();
            progressBarMW.Hide();
            vwSummary = new ValidationWindow(LayoutRoot, 400, 150, "Options Chain");
            // Each grid gets its own MWCell factory with its own drag-drop manager.
            flexgrid1.CellFactory = new MWCell(new C1DragDropManager());
            flexgrid2.CellFactory = new MWCell(new C1DragDropManager());
            flexgrid3.CellFactory = new MWCell(new C1DragDropManager());
            // Scrolls to the last visible column of flexgrid1 before any data is bound.
            flexgrid1.ScrollIntoView(0, flexgrid1.Columns.Where(a => a.Visible).Count() - 1);

            // The business layer is the DataContext of both the control and the order entry grid,
            // so the bindings created on load (Source = DataContext) point at this same object.
            optionsChainBL = new OptionsChainBL();
            DataContext = optionsChainBL;
            gridOrderEntryGrid.DataContext = optionsChainBL;
            // These handlers drive the flow: scrips loaded binds the grids, stop-busy hides the
            // progress bar, and symbols completed feeds the search dropdown.
            optionsChainBL.evtMWScripsLoaded += new MarketWatch.MWScripsLoaded(optionsChainBL_evtMWScripsLoaded);
            optionsChainBL.evtStopBusyIndicator += new OptionsChainBL.StopBusyIndicator(optionsChainBL_evtStopBusyIndicator);
            optionsChainBL.GetScripSymbolsCompleted += new OptionsChainBL.GetScripSymbolsEvent(optionsChainBL_GetScripSymbolsCompleted);

        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the symbol search reply, a '#'-separated string of entries such as "ABC|Alpha
        /// Ltd#ABD|Beta Ltd", which gives two items; a reply without '#' becomes a single item.
        /// </summary>
        private void optionsChainBL_GetScripSymbolsCompleted(string strResponse)
        {
            try
            {
                List<string> items = new List<string>();

                // An empty reply goes straight to ShowSymbols with an empty list, which closes and
                // clears the dropdown whatever the focus.
                if (strResponse != string.Empty)
                {
                    if (strResponse.Contains("#"))
                    {
                        string[] Symbol = strResponse.Split('#');
                        // Copies the split entries into a list; each entry must contain a '|'
                        // because ShowSymbols reads the second field.
                        items = Symbol.Select(x => x).ToList();
                    }
                    else
                    {
                        items = new List<string>() { strResponse };
                    }
                    // The dropdown is opened only if the search box still has focus, so a reply
                    // that arrives after the user has left the box does not reopen it.
                    if (txtSymbol.IsFocused())
                        ShowSymbols(items);
                }
                else
                    ShowSymbols(items);
            }
            catch (Exception ex)
            {
                // Failures are logged and leave the dropdown unchanged.
                IxtaVel.Common.LogManager.WriteErrorLog("OptionsChain.xaml.cs", "optionsChainBL_GetScripSymbolsCompleted", ex);
            }
        }

        /// <summary>
        /// Loads the options chain for the given scrip.
        /// </summary>
        public void PopulateOptionsChain(Scrip scripDetails = null, string strLTP = null)
        {
            // Reloads only when the scrip's symbol or exchange differs from the current criteria;
            // passing the scrip already shown does nothing and shows no progress bar. The progress
            // bar is hidden later by evtStopBusyIndicator or evtMWScripsLoaded.
            if (scripDetails != null && (!(optionsChainBL.Criteria.Symbol == scripDetails.Symbol) || !(optionsChainBL.Criteria.Exchange == scripDetails.ExchangeName)))
            {
                progressBarMW.Show();
                optionsChainBL.PopulateOptionsScrip(scripDetails, strLTP);
            }
            // A null scrip always reloads, passing nulls to the business layer.
            if (scripDetails == null)
            {
                progressBarMW.Show();
                optionsChainBL.PopulateOptionsScrip(null, null);
            }
        }

        /// <summary>
        /// Raised by the business layer to end the busy state, for example after AddToBasket.
        /// </summary>
        private void optionsChainBL_evtStopBusyIndicator()
        {
            progressBarMW.Hide();
        }

        /// <summary>
        /// invoked when MarketWatch data is loaded
        /// </summary>
        void optionsChainBL_evtMWScripsLoaded()
        {
            // An empty result unbinds all three grids and reports that the symbol does not exist.
            if (optionsChainBL.MWScripList.Count <= 0)
            {
                progressBarMW.Hide();
                flexgrid1.ItemsSource = null;
                flexgrid2.ItemsSource = null;
                flexgrid3.ItemsSource = null;
                FTSLMessageBox.Show("Symbol does not exist.");
                
            }
            else
            {
                // The header text comes from the first loaded row's ScripDetail.
                tblockExchangeName.Text = optionsChainBL.MWScripList.FirstOrDefault().ScripDetail.ExchangeName;
                tblockSymbol.Text = optionsChainBL.MWScripList.FirstOrDefault().ScripDetail.Symbol;
                progressBarMW.Hide();
                
                // flexgrid1 and flexgrid2 share one binding to CallsItems, so both show the same
                // call rows and can be kept on the same row index.
                bind = new Binding();
                bind.Path = new PropertyPath("CallsItems");
                bind.Source = DataContext;
                bind.BindsDirectlyToSource = true;
                flexgrid1.SetBinding(C1.Silverlight.FlexGrid.C1FlexGrid.ItemsSourceProperty, bind);
                flexgrid2.SetBinding(C1.Silverlight.FlexGrid.C1FlexGrid.ItemsSourceProperty, bind);
                // flexgrid3 shows PutItems through a separate binding.
                bind1 = new Binding();
                bind1.Path = new PropertyPath("PutItems");
                bind1.Source = DataContext;
                bind1.BindsDirectlyToSource = true;
                flexgrid1.ScrollIntoView(0, flexgrid1.Columns.Count - 1);
                flexgrid3.SetBinding(C1.Silverlight.FlexGrid.C1FlexGrid.ItemsSourceProperty, bind1);

                // Sends market watch requests with argument 1 for both the option and the
                // underlying key sets. AddToBasket and btnClear send the same keys with argument
                // 2.
                optionsChainBL.SendMarketWatchRequest(optionsChainBL.ScripKey, 1);
                optionsChainBL.SendMarketWatchRequest(optionsChainBL.UnderlyingScripKey, 1);
                optionsChainBL.RegisterResponse();
                // The calls grid gets the layout in the given order. The puts grid gets it
                // reversed (order 2), after a reset to an empty layout, so the two sides mirror
                // each other.
                ColumnLayout = optionsChainBL.ColumnLayout;
                try
                {
                    if (ColumnLayout != null)
                    {
                        flexgrid1.ColumnLayout = SetMWColumnLayout(ColumnLayout);
                        try
                        {
                            flexgrid3.ColumnLayout = string.Empty;
                            flexgrid3.ColumnLayout = SetMWColumnLayout(ColumnLayout, 2);
                        }
                        catch { }
                    }
                }
                catch {
                    // If the flexgrid1 assignment throws, only the puts grid layout is retried.
                    flexgrid3.ColumnLayout = SetMWColumnLayout(ColumnLayout, 2);
                }
                MWScripList = optionsChainBL.MWScripList;
            }
        }

        /// <summary>
        /// flexgrid2 takes flexgrid1's full position because both show the same call rows.
        /// flexgrid3 takes only the vertical offset and keeps its own horizontal scroll.
        /// </summary>
        private void flexgrid1_ScrollPositionChanged(object sender, EventArgs e)
        {
            flexgrid2.ScrollPosition = (sender as C1.Silverlight.FlexGrid.C1FlexGrid).ScrollPosition;
            flexgrid3.ScrollPosition = new Point { X = flexgrid3.ScrollPosition.X, Y = (sender as C1.Silverlight.FlexGrid.C1FlexGrid).ScrollPosition.Y };
        }

        /// <summary>
        /// A scroll in flexgrid2 moves the other two grids vertically only; each keeps its own
        /// horizontal offset.
        /// </summary>
        private void flexgrid2_ScrollPositionChanged(object sender, EventArgs e)
        {
            flexgrid1.ScrollPosition = new Point { X = flexgrid1.ScrollPosition.X, Y = (sender as C1.Silverlight.FlexGrid.C1FlexGrid).ScrollPosition.Y };
            flexgrid3.ScrollPosition = new Point { X = flexgrid3.ScrollPosition.X, Y = (sender as C1.Silverlight.FlexGrid.C1FlexGrid).ScrollPosition.Y };
        }

        /// <summary>
        /// A scroll in flexgrid3 moves flexgrid1 vertically only, while flexgrid2 copies the whole
        /// position, horizontal offset included.
        /// </summary>
        private void flexgrid3_ScrollPositionChanged(object sender, EventArgs e)
        {
            flexgrid1.ScrollPosition = new Point { X = flexgrid1.ScrollPosition.X, Y = (sender as C1.Silverlight.FlexGrid.C1FlexGrid).ScrollPosition.Y };
            flexgrid2.ScrollPosition = (sender as C1.Silverlight.FlexGrid.C1FlexGrid).ScrollPosition;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: no expiry date, then a zero rate when
        /// UnderLying is 2, then OptionsChainBL.Validate. Only when all pass is the basket request
        /// sent.
        /// </summary>
        private void AddToBasket()
        {
            if (string.IsNullOrEmpty(optionsChainBL.Criteria.ExpiryDate))
            {
                FTSLMessageBox.Show("Symbol does not exist.");
                return;
            }

            if (optionsChainBL.Criteria.Rate == 0.0 && optionsChainBL.Criteria.UnderLying == 2)
            {
                FTSLMessageBox.Show("Please enter the valid Rate");
                return;
            }

            if (optionsChainBL.Validate())
            {
                // Before adding, the same argument-2 requests as btnClear are sent for each key
                // list that is non-null and non-empty.
                if (optionsChainBL.ScripKey != null && optionsChainBL.ScripKey.Count > 0)
                    optionsChainBL.SendMarketWatchRequest(optionsChainBL.ScripKey, 2);
                if (optionsChainBL.UnderlyingScripKey != null && optionsChainBL.UnderlyingScripKey.Count > 0)
                    optionsChainBL.SendMarketWatchRequest(optionsChainBL.UnderlyingScripKey, 2);
                progressBarMW.Show();
                optionsChainBL.AddToBasket();
            }
            else
            {
                // On a failed validation, the summary popup opens next to the Add to Basket
                // button.
                vwSummary.DisplayValidation(Anchor.BottomRight, btnAddtoBasket, Anchor.BottomRight, true, 0);
            }
        }

        #endregion

        #region Controls Event

        private void btnAddtoBasket_Click(object sender, RoutedEventArgs e)
        {
            AddToBasket();
        }

        private void ContextMenu_ItemClick(object sender, SourcedEventArgs e)
        {
            try
            {
                // The command is picked by the clicked menu item's header text. A source that is
                // not a C1MenuItem throws, and the error is logged.
                string strCommand = ((e.Source) as C1MenuItem).Header.ToString();

                switch (strCommand)
                {
                    case "Column View":
                        HandleColumnView();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "ContextMenu_ItemClick", ex);
            }
        }

        /// <summary>
        /// Opens menu "254" with the selected row's ScripDetail and false; nothing happens when no
        /// MWData row is selected.
        /// </summary>
        private void btnDervChain_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedMWRow() != null)
                MenuManager.InvokeMenu("254",
                    new object[] { SelectedMWRow().ScripDetail, false }, null);
        }

        /// <summary>
        /// Sends argument-2 requests for each non-empty key list, then clears the business layer's
        /// row list.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            if (optionsChainBL.ScripKey != null && optionsChainBL.ScripKey.Count > 0)
                optionsChainBL.SendMarketWatchRequest(optionsChainBL.ScripKey, 2);
            if (optionsChainBL.UnderlyingScripKey != null && optionsChainBL.UnderlyingScripKey.Count > 0)
                optionsChainBL.SendMarketWatchRequest(optionsChainBL.UnderlyingScripKey, 2);
            optionsChainBL.ClearMWScripList();
        }

        /// <summary>
        /// A click on a dropdown entry highlights it through SelectedItem and commits it straight
        /// away.
        /// </summary>
        void li_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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
                LogManager.WriteErrorLog("OrderEntry.cs", "li_MouseLeftButtonDown", ex);
            }
        }

        /// <summary>
        /// Builds one dropdown entry: a ContentControl whose Content is a horizontal StackPanel
        /// with the key (85 wide) and the text (200 wide). SelectedItem and CommitListSelection
        /// depend on this shape: Content is a StackPanel, Children[0] holds the symbol and
        /// Children[1] the name.
        /// </summary>
        FrameworkElement BuildItem(string search, string key, string text)
        {
            StackPanel sp = new StackPanel();
            ContentControl li = new ContentControl();
            try
            {
                sp.Orientation = Orientation.Horizontal;
                sp.Background = new SolidColorBrush(Colors.Transparent);
                sp.Children.Add(BuildSubItem(search, key, 85));
                sp.Children.Add(BuildSubItem(search, text, 200));
                li.MouseLeftButtonDown += li_MouseLeftButtonDown;
                li.Content = sp;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "BuildItem", ex);
            }
            return li;
        }

        /// <summary>
        /// Splits the text into runs so that each case-insensitive occurrence of search is bold.
        /// For example, text "NIFTYBANK" with search "NIFTY": pos 0 gives a bold "NIFTY" and i
        /// becomes 5; the next search returns -1, giving a plain "BANK".
        /// </summary>
        TextBlock BuildSubItem(string search, string text, double width)
        {
            TextBlock tb = new TextBlock();
            // The foreground comes from the application resource "Combobox_fore"; if that resource
            // is not a SolidColorBrush, the foreground is null.
            tb.Foreground = Application.Current.Resources["Combobox_fore"] as SolidColorBrush;
            try
            {
                // highlight the search text
                tb.Text = string.Empty;
                for (int i = 0; ; )
                {
                    int pos = text.IndexOf(search, i, StringComparison.InvariantCultureIgnoreCase);
                    if (pos < 0)
                    {
                        CreateRun(tb, false, text.Substring(i));
                        break;
                    }

                    // Plain text between the previous match and this one gets its own run; a match
                    // at i adds none.
                    if (pos > i)
                    {
                        CreateRun(tb, false, text.Substring(i, pos - i));
                    }

                    CreateRun(tb, true, text.Substring(pos, search.Length));
                    i = pos + search.Length;
                }

                // A fixed width keeps the symbol and name columns aligned across entries.
                tb.Width = width;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "BuildSubItem", ex);
            }
            return tb;
        }

        /// <summary>
        /// Each run copies this control's font family and size, so only the weight marks the match.
        /// </summary>
        void CreateRun(TextBlock tb, bool highlight, string text)
        {
            try
            {
                var run = new Run();
                run.Text = text;
                run.FontFamily = FontFamily;
                run.FontSize = FontSize;
                run.FontWeight = highlight ? FontWeights.Bold : FontWeights.Normal;
                tb.Inlines.Add(run);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "CreateRun", ex);
            }
        }

        private void txtSymbol_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skips blank text, text already processed, and the symbol just committed from the
            // list.
            if (txtSymbol.Text.Trim().Length > 0 && text != txtSymbol.Text && _selectedText!= txtSymbol.Text)
            {
                // Writes the upper-cased text back and puts the caret at the end, so typing
                // continues normally after the case change.
                text = txtSymbol.Text.ToUpper();

                txtSymbol.Text = text;
                txtSymbol.SelectionStart = txtSymbol.Text.Length;

                // With the flag "ON", matches come from the locally held ScripList, and only after
                // a key press and when that list has entries. Otherwise the symbol is sent to the
                // business layer, and the reply returns through
                // optionsChainBL_GetScripSymbolsCompleted.
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    if (_BuildList)
                    {
                        if (optionsChainBL.Criteria.ScripManagerObject.ScripList != null && optionsChainBL.Criteria.ScripManagerObject.ScripList.Count > 0)
                        {
                            ShowSymbols(BuildList(text));
                        }
                    }
                }
                else
                {
                    optionsChainBL.Criteria.ScripManagerObject.Symbol = text;
                    optionsChainBL.GetScripSymbols(optionsChainBL.Criteria.ScripManagerObject);
                }
            }
            _BuildList = false;
        }

        /// <summary>
        /// An empty list closes and clears the dropdown. Otherwise the entries are rebuilt from
        /// "symbol|name" items; an item without '|' throws here.
        /// </summary>
        private void ShowSymbols(List<string> items)
        {
			
            if (items.Count == 0)
            {
                ClearSymbolList();
            }
            else
            {
                listBox.Items.Clear();
                foreach (string item in items)
                {

                    string[] CompInfo = item.Split('|');
                    string symbol = CompInfo[0]; string compName = CompInfo[1];
                    // Only for EQUITIES does the entry show the company name; other instruments
                    // show the symbol with an empty second column.
                    if (optionsChainBL.Criteria.ScripManagerObject.Instrument == "EQUITIES")
                    {
                        listBox.Items.Add(BuildItem(text, symbol, compName));
                    }
                    else
                        listBox.Items.Add(BuildItem(text, symbol, string.Empty));
                }
                searchSymbols.IsDropDownOpen = true;
            }
        }
        /// <summary>
        /// True when the dropdown is forced above the box. KeyDown then starts keyboard navigation
        /// from the bottom of the list.
        /// </summary>
        public bool DropDownOpensUp
        {
            get
            {
                return searchSymbols.DropDownDirection == DropDownDirection.ForceAbove;
            }
            set
            {
                if (value)
                {
                    searchSymbols.DropDownDirection = DropDownDirection.ForceAbove;
                }
                else
                {
                    searchSymbols.DropDownDirection = DropDownDirection.ForceBelow;
                }
            }
        }

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Marks the coming TextChanged as caused by typing, so TextChanged may rebuild the
                // local list.
                _BuildList = true;

                int move = 0;
                switch (e.Key)
                {
                    case Key.Down:
                        move = 1;
                        break;
                    case Key.Up:
                        move = -1;
                        break;
                }
                // Without a highlighted entry, start sits just outside the list: Count when it
                // opens upward, -1 when it opens downward.
                int start;
                if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
                {
                    start = listBox.Items.IndexOf(_selectedItem);
                }
                else
                {
                    start = DropDownOpensUp ? listBox.Items.Count : -1;
                }

                // Clamps the move into the list. For example, with nothing selected and the list
                // below, Down gives -1+1=0 and Up gives max(0,-2)=0, so both pick the first entry.
                // Any other key (move 0) also highlights the first entry, or the last entry when
                // the list opens upward. With an empty list, next is -1 and nothing is selected.
                int next = Math.Min(Math.Max(0, start + move), listBox.Items.Count - 1);
                if (next >= 0 && next < listBox.Items.Count)
                {
                    SelectedItem = listBox.Items[next] as ContentControl;
                }

                switch (e.Key)
                {
                    // Enter and Tab commit the highlighted entry; Tab on blank text closes the
                    // list instead. Backspace on a single character closes the dropdown, as the
                    // box is about to become empty.
                    case Key.Enter:
                        CommitListSelection();
                        break;
                    case Key.Escape:
                        ClearSymbolList();
                        break;
                    case Key.Back:
                        if (txtSymbol.Text.Length == 1)
                            searchSymbols.IsDropDownOpen = false;
                        break;
                    case Key.Tab:
                        if (txtSymbol.Text.Trim() != string.Empty)
                            CommitListSelection();
                        else
                            ClearSymbolList();
                        break;

                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "txtSymbol_KeyDown", ex);
            }
        }

        /// <summary>
        /// Losing focus always closes and empties the dropdown.
        /// </summary>
        private void txtSymbol_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearSymbolList();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "txtSymbol_LostFocus", ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creating the MarketWatch Column List.
        /// </summary>
        public void GetMWColumnList()
        {
            // Both maps are keyed by the same column id strings. A duplicate Add throws, the error
            // is logged, and the entries after it are skipped.
            dcMWColList = new Dictionary<string, string>();
            dcMWColProps = new Dictionary<string, string>(); 
            try
            {
                dcMWColList.Add("1", "Exch.");
                dcMWColList.Add("43", "Instru.");
                dcMWColList.Add("32", "Series");
                dcMWColList.Add("31", "Symbol");
                dcMWColList.Add("35", "Opt.Type");
                dcMWColList.Add("2", "Buy.Qty");
                dcMWColList.Add("3", "Buy Prc");
                dcMWColList.Add("5", "Sell.Qty");
                dcMWColList.Add("6", "Sell Prc");
                dcMWColList.Add("8", "LTP");
                dcMWColList.Add("9", "LTQ");
                dcMWColList.Add("73", "LTT");
                dcMWColList.Add("74", "LUT");
                dcMWColList.Add("75", "Open Prc");
                dcMWColList.Add("77", "High Prc");
                dcMWColList.Add("78", "Low Prc");
                dcMWColList.Add("76", "Close Prc");
                dcMWColList.Add("88", "OI");
                dcMWColList.Add("99", "%Change");
                dcMWColList.Add("79", "Volume");
                dcMWColList.Add("80", "ATP");
                dcMWColList.Add("81", "Tot.Buy Qty");
                dcMWColList.Add("82", "Tot.Sell Qty");
                dcMWColList.Add("380", "DPR");
                dcMWColList.Add("393", "Net Chg(Rs.)");
                dcMWColList.Add("1001", "Scrip Desc");
                dcMWColList.Add("1003", "Alert");
                dcMWColList.Add("605", "Delta");
                dcMWColList.Add("607", "Theta");
                dcMWColList.Add("608", "Vega");
                dcMWColList.Add("609", "Rho");
                dcMWColList.Add("604", "TheoreticalPrice");
                dcMWColList.Add("610", "InTheMoney");
                dcMWColList.Add("606", "Gamma");
                dcMWColList.Add("602", "BuyVolatility");
                dcMWColList.Add("603", "SellVolatility");
                dcMWColList.Add("601", "ImpliedVolatility");
                dcMWColList.Add("499", "TER");


                // Property paths with a dot, such as "ScripDetail.Symbol", point into a nested
                // object of the row.
                dcMWColProps.Add("1", "ScripDetail.ExchangeName");
                dcMWColProps.Add("43", "ScripDetail.InstrumentName");
                dcMWColProps.Add("32", "ScripDetail.Series");
                dcMWColProps.Add("31", "ScripDetail.Symbol");

                dcMWColProps.Add("35", "ScripDetail.OptionType");
                dcMWColProps.Add("2", "BuyQty");
                dcMWColProps.Add("3", "BuyPrice");
                dcMWColProps.Add("5", "SellQty");
                dcMWColProps.Add("6", "SellPrice");
                dcMWColProps.Add("8", "LTP");
                dcMWColProps.Add("9", "LTQ");
                dcMWColProps.Add("73", "LTT");
                dcMWColProps.Add("74", "LUT");
                dcMWColProps.Add("75", "OpenPrice");
                dcMWColProps.Add("77", "HighPrice");
                dcMWColProps.Add("78", "LowPrice");
                dcMWColProps.Add("76", "ClosePrice");
                dcMWColProps.Add("88", "OpenInt");
                dcMWColProps.Add("99", "PercNetChange");
                dcMWColProps.Add("79", "Volume");
                dcMWColProps.Add("80", "ATP");
                dcMWColProps.Add("81", "TotalBuyQty");
                dcMWColProps.Add("82", "TotalSellQty");
                dcMWColProps.Add("380", "DPR");
                dcMWColProps.Add("393", "NetChangeInRs");
                dcMWColProps.Add("1001", "ScripDetail.MWSecurityDesc");
                dcMWColProps.Add("1003", "Alert");
                dcMWColProps.Add("607", "OCData.Theta");
                dcMWColProps.Add("608", "OCData.Vega");
                dcMWColProps.Add("609", "OCData.Rho");
                dcMWColProps.Add("602", "OCData.BuyVolatility");
                dcMWColProps.Add("603", "OCData.SellVolatility");
                dcMWColProps.Add("601", "OCData.ImpliedVolatility");
                dcMWColProps.Add("605", "OCData.Delta");
                dcMWColProps.Add("606", "OCData.Gamma");
                dcMWColProps.Add("610", "OCData.InTheMoney");
                dcMWColProps.Add("499", "TER");
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("MarketWatchUC.cs", "GetMWColumnList", ex);
            }
        }

        /// <summary>
        /// Builds the MarketWatch column layout from the given column list.
        /// </summary>
        /// <param name="ColumnLayout"></param>
        /// <param name="order"></param>
        public string SetMWColumnLayout(string ColumnLayout,int order = 1)
        {
            // Building a layout also makes all three grids visible.
            flexgrid1.Visibility = Visibility.Visible;
            flexgrid2.Visibility = Visibility.Visible;
            flexgrid3.Visibility = Visibility.Visible;
            string strColumnLayout = string.Empty;
            try
            {
                // Order 1 keeps the ids as given; any other value reverses them, which produces
                // the mirrored puts layout.
                string[] lstColumn = ColumnLayout.Split("#".ToCharArray());
                if (!(order == 1))
                    lstColumn = lstColumn.Reverse().ToArray();

                // The id "1003" (named "Alert" in dcMWColList) is dropped when neither the alert
                // nor the event scanner setting is "ON", when LoginMode is 1, or when the client
                // has neither the ALERT nor the ADVCHARTS facility. It then appears only as a
                // hidden column.
                if ((ConfigManager.CONST_ALERT_ALLOWED != "ON" && ConfigManager.CONST_EVENT_SCANNER_ALLOWED != "ON") || User.LoginMode == 1)
                {
                    lstColumn = lstColumn.Where(val => val != "1003").ToArray();
                }
                else if (ConfigManager.CONST_ALERT_ALLOWED == "ON" || ConfigManager.CONST_EVENT_SCANNER_ALLOWED == "ON")
                {
                    if (!CommonMethods.IsAllowedClientFacility("ALERT") &&
                        !CommonMethods.IsAllowedClientFacility("ADVCHARTS"))
                    {
                        lstColumn = lstColumn.Where(val => val != "1003").ToArray();
                    }
                }

                //Default
                string defaultArray = "1|43|32|31|35|2|3|5|6|8|9|73|74|75|77|78|76|88|99|79|80|81|82|380|393|1001|1003|601|602|603|605|607|608|609|604|606|610|499";

                // The XML lists the requested ids that dcMWColList knows first, visible and in the
                // requested order. It then lists every id from defaultArray not yet added, hidden
                // and in default order. Unknown ids are skipped.
                StringBuilder cNewColumn = new StringBuilder();
                cNewColumn.Append("<Columns>");
                // First set the show column
                Dictionary<string, string> dictColumnsLayout = new Dictionary<string, string>();

                for (int i = 0; i < lstColumn.Length; i++)
                {
                    try
                    {
                        if (dcMWColList.ContainsKey(lstColumn[i]))
                        {
                            // dictColumnsLayout records ids already emitted. A repeated id throws
                            // on Add, and the inner catch drops it, so only its first position
                            // counts.
                            dictColumnsLayout.Add(lstColumn[i], dcMWColList[lstColumn[i]]);
                            cNewColumn.Append("<Column ColumnName=\"" + dcMWColList[lstColumn[i]] + "\" Visible=\"True\" />");
                        }
                    }
                    catch { }
                }

                // Set the remaining column
                string[] rmCol = defaultArray.Split("|".ToCharArray());
                for (int i = 0; i < rmCol.Length; i++)
                {
                    try
                    {
                        if (!dictColumnsLayout.ContainsKey(rmCol[i]))
                        {
                            // For example, input "8#3" with order 2 reverses to "3","8": "Buy Prc"
                            // and "LTP" become visible, followed by all other default columns
                            // hidden.
                            cNewColumn.Append("<Column ColumnName=\"" + dcMWColList[rmCol[i]] + "\" Visible=\"False\" />");
                        }
                    }
                    catch { }
                }
                cNewColumn.Append("</Columns>");
                strColumnLayout = cNewColumn.ToString();
                return strColumnLayout;
            }
            catch (Exception ex)
            {
                // A null layout fails at Split; the error is logged and an empty string is
                // returned.
                IxtaVel.Common.LogManager.WriteErrorLog("MarketWatchUC.cs", "SetMWColumnLayout", ex);
                return strColumnLayout;
            }

        }

        /// <summary>
        /// Each ScripList entry is '|'-separated, with field 1 the symbol, field 6 the instrument
        /// and field 7 the security name. An entry with fewer than eight fields throws, and the
        /// catch returns whatever items were gathered so far.
        /// </summary>
        private List<string> BuildList(string text)
        {
            List<string> items = new List<string>();
            try
            {
                // Requires non-empty text, a list, and a non-empty first entry.
                if (text.Length > 0 && optionsChainBL.Criteria.ScripManagerObject.ScripList != null && optionsChainBL.Criteria.ScripManagerObject.ScripList.FirstOrDefault()!=string.Empty)
                {
                    if (optionsChainBL.Criteria.ScripManagerObject.Instrument == "EQUITIES")
                    {
                        // Symbol matches use StartsWith with the current culture and case. An
                        // entry with a blank instrument passes the instrument test, because its
                        // blank is compared with a blank.
                        IEnumerable<ScripDetails> scripDetailSymbols =
                        optionsChainBL.Criteria.ScripManagerObject.ScripList.Select(scripdetail => new
                         {
                             scripdetail,
                             scriparr = scripdetail.Split(new char[] { '|' }),
                         })
                        .Select(a => new ScripDetails()
                        {
                            Symbol = a.scriparr[1],
                            SecurityName = a.scriparr[7].Trim(),
                            InstrumentName = a.scriparr[6].Trim()
                        })
                        .Where(tblSymbols => tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 &&
                            tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : optionsChainBL.Criteria.ScripManagerObject.Instrument));

                        
                        IEnumerable<string> SymbolList = scripDetailSymbols.Select(tblSymbols => tblSymbols.Symbol + '|' + tblSymbols.SecurityName);
                        // Up to _maxItems distinct "symbol|name" strings whose symbol starts with
                        // the text.
                        items.AddRange(SymbolList.Distinct().Take(_maxItems).ToList());

                        int i = items.Count;

                        int j = _maxItems - i;

                        // Remaining slots go to entries whose name contains the text but whose
                        // symbol does not start with it. For example, 6 prefix matches leave j =
                        // 3.
                        if (i < _maxItems)
                        {
                            IEnumerable<ScripDetails> scripDetailCompanies =
                            optionsChainBL.Criteria.ScripManagerObject.ScripList.Select(scripdetail => new
                            {
                                scripdetail,
                                scriparr = scripdetail.Split(new char[] { '|' }),
                            })
                            .Select(a => new ScripDetails()
                            {
                                Symbol = a.scriparr[1],
                                SecurityName = a.scriparr[7].Trim(),
                                InstrumentName = a.scriparr[6].Trim()
                            })
                            .Where(tblCompanyDet => !tblCompanyDet.Symbol.StartsWith(text) && tblCompanyDet.Symbol.Length > 0 &&
                            tblCompanyDet.SecurityName.Contains(text) &&
                                tblCompanyDet.InstrumentName == (tblCompanyDet.InstrumentName == string.Empty ? string.Empty : optionsChainBL.Criteria.ScripManagerObject.Instrument));

                            IEnumerable<string> CompanyList = scripDetailCompanies.Select(tblCompanyDet => tblCompanyDet.Symbol + '|' + tblCompanyDet.SecurityName);
                            items.AddRange(CompanyList.Distinct().Take(j).ToList());
                        }
                    }
                    else
                    {
                        IEnumerable<ScripDetails> scripDetailSymbols =
                        optionsChainBL.Criteria.ScripManagerObject.ScripList.Select(scripdetail => new
                        {
                            scripdetail,
                            scriparr = scripdetail.Split(new char[] { '|' }),
                        })
                        .Select(a => new ScripDetails()
                        {
                            Symbol = a.scriparr[1],
                            SecurityName = a.scriparr[7].Trim(),
                            InstrumentName = a.scriparr[6].Trim()
                        })
                        .Where(tblSymbols => tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 &&
                            tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : optionsChainBL.Criteria.ScripManagerObject.Instrument));

                        // Outside equities, items carry an empty name ("symbol|"), so ShowSymbols
                        // can still split them.
                        IEnumerable<string> SymbolList = scripDetailSymbols.Select(tblSymbols => tblSymbols.Symbol + '|' + string.Empty);
                        items.AddRange(SymbolList.Distinct().Take(_maxItems).ToList());
                    }
                }
            }
            catch (Exception)
            {
            }
            return items;
        }
        #region Column View Handlers

        /// <summary>
        /// Opens a modal ColumnView with argument 6 and empty strings. The new layout arrives
        /// through evtColumnViewClose.
        /// </summary>
        private void HandleColumnView()
        {
            try
            {
                ColumnView objColumnView = new ColumnView(6, string.Empty, string.Empty);
                objColumnView.Position(Anchor.BottomRight, LayoutRoot, Anchor.BottomRight);
                objColumnView.evtColumnViewClose += new ColumnView.ColumnViewClose(objColumnView_evtColumnViewClose);
                objColumnView.ShowModal();

            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("StockView.cs", "HandleColumnView", ex);
            }
        }

        /// <summary>
        /// Only a true result applies the layout. It is applied the same way as on load: flexgrid1
        /// in the given order, flexgrid3 reset then reversed. The template, sort and freeze
        /// arguments are not used here.
        /// </summary>
        void objColumnView_evtColumnViewClose(bool bResult, string strTemplateName, string strColumnLayout, string strColumnSortOn, string strColumnFreezeOn, bool bIsDefaultTemplate)
        {
            try
            {
                if (bResult == true)
                {
                    ColumnLayout = strColumnLayout;
                    // This scroll uses the visible column count from before the new layout is
                    // applied.
                    flexgrid1.ScrollIntoView(0, flexgrid1.Columns.Where(a => a.Visible).Count() - 1);
                    try
                    {
                        if (ColumnLayout != null)
                        {
                            flexgrid1.ColumnLayout = SetMWColumnLayout(ColumnLayout);
                            try
                            {
                                flexgrid3.ColumnLayout = string.Empty;
                                flexgrid3.ColumnLayout = SetMWColumnLayout(ColumnLayout, 2);
                            }
                            catch { }
                        }
                    }
                    catch
                    {
                        flexgrid3.ColumnLayout = SetMWColumnLayout(ColumnLayout, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("DerivativeWatch.cs", "objColumnView_evtColumnViewClose", ex);
            }
        }
        #endregion

        #region Fill Scrip
        #region Find Procedures
        /// <summary>
        /// Selection moves around the cycle 1 to 3 to 2 to 1. Each handler sets the next grid only
        /// when its index differs, so the chain stops once all three match. Focus returns to
        /// flexgrid1.
        /// </summary>
        private void flexgrid3_SelectedItemChanged(object sender, EventArgs e)
        {
            if (flexgrid2.SelectedIndex != flexgrid3.SelectedIndex)
                flexgrid2.SelectedIndex = flexgrid3.SelectedIndex;
            flexgrid1.Focus();
        }

        private void flexgrid2_SelectedItemChanged(object sender, EventArgs e)
        {
            if (flexgrid1.SelectedIndex != flexgrid2.SelectedIndex)
                flexgrid1.SelectedIndex = flexgrid2.SelectedIndex;
            flexgrid1.Focus();
        }

        private void flexgrid1_SelectedItemChanged(object sender, EventArgs e)
        {
            if (flexgrid3.SelectedIndex != flexgrid1.SelectedIndex)
                flexgrid3.SelectedIndex = flexgrid1.SelectedIndex;
            flexgrid1.Focus();
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns null when no row is selected or when the selected item is not an MWData.
        /// </summary>
        public MWData SelectedMWRow()
        {
            if (flexgrid1.SelectedItem != null)
                return flexgrid1.SelectedItem as MWData;
            else
                return null;
        }

        private void btnGC_Click(object sender, RoutedEventArgs e)
        {
            // Asks the business layer to calculate the option Greeks from the underlying's market
            // watch response.
            optionsChainBL.CalcGreekForMWResponseOfUnderlyingToken();
        }

        #endregion
        /// <summary>
        /// Holder for the parsed scrip fields. In BuildList only Symbol, SecurityName and
        /// InstrumentName are filled.
        /// </summary>
        public class ScripDetails
        {
            public string Symbol { get; set; }
            public string SecurityName { get; set; }
            public string InstrumentName { get; set; }
            public string TokenNo { get; set; }
            public string MarketLot { get; set; }
            public string PriceTick { get; set; }
            public string ExpiryDate { get; set; }
            public string StrikePrice { get; set; }
            public string OptionType { get; set; }
            public string Series { get; set; }
            public string DecimalLocator { get; set; }
        }

        #region SearchBox
        #region Properties

        #region SelectedItem

        /// <summary>
        /// Gets and sets the selected listbox item.
        /// </summary>
        private ContentControl SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            // Clears the background of the previous entry, then paints the new entry with a fixed
            // opaque color. Both require Content to be a StackPanel, as built by BuildItem.
            set
            {
                if (_selectedItem != null)
                {
                    (_selectedItem.Content as StackPanel).Background = new SolidColorBrush(Colors.Transparent);
                }

                _selectedItem = value;

                if (value != null)
                {
                    (value.Content as StackPanel).Background = new SolidColorBrush(Color.FromArgb(255, 184, 209, 228));
                }
            }
        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Commit the selected item to the symbol box.
        /// </summary>
        private void CommitListSelection()
        {
            // Reads the symbol and the name from the entry's two TextBlocks and stores the name as
            // SecurityDesc, which is empty for non-equities. The text box is replaced only when
            // the symbol starts with the typed text (a case-sensitive test on the upper-cased
            // text). The list is cleared either way, and any exception is swallowed.
            try
            {
                if (_selectedItem != null)
                {
                    StackPanel Sp = (StackPanel)_selectedItem.Content;
                    if (Sp != null)
                    {
                        _symbol = ((Sp.Children[0] as TextBlock).Text);
                        optionsChainBL.Criteria.ScripManagerObject.SecurityDesc = (Sp.Children[1] as TextBlock).Text;

                        if (_symbol.StartsWith(txtSymbol.Text))
                        {
                            txtSymbol.Text = _symbol;
                            CommitSelection();
                            // Recording the committed text lets TextChanged skip this value, so
                            // the dropdown does not reopen for it.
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
        /// Clear the symbol list.
        /// </summary>
        private void ClearSymbolList()
        {
            // Closes the dropdown, forgets the highlight without repainting it (the entries are
            // discarded), empties the list, and cancels a pending local rebuild.
            searchSymbols.IsDropDownOpen = false;
            _selectedItem = null;
            listBox.Items.Clear();
            _BuildList = false;
        }
        #endregion
        #region Events

        #region Selection Event

        /// <summary>
        /// Selection event.
        /// </summary>
        public event EventHandler SelectionChange;

        /// <summary>
        /// Commit the selection.
        /// </summary>
        private void CommitSelection()
        {
            // Raises SelectionChange with empty EventArgs when a symbol is committed; exceptions
            // thrown by handlers are swallowed.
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
        #endregion
        #endregion
        #endregion
    }
}
