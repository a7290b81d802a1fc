/*
 * Keeps a basket of orders. A symbol search box suggests scrips, either from a local scrip list or
 * from a server lookup. An entry form bound to the working order `objOEParams` adds new rows or
 * saves an edited row. The grid shows `ScripItem` rows, and exchange checkboxes or a select-all
 * box can set which rows are selected. Submitting sends each selected order through the Messenger,
 * after an optional OTP check. `HandleOrderEntryRequest` then removes every row that comes back
 * and updates the success and failure counts. `objOEParams` is replaced after every successful add
 * or save and on each order type or side change, so its event handlers are attached again to each
 * new instance.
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
using System.Collections.ObjectModel;
using IxtaVel.Common;
using IxtaVel.Trading.BL;
using C1.Silverlight;
using C1.Silverlight.DataGrid;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.Trading.TradingWCF;

namespace IxtaVel.Trading
{
    public partial class BulkOrderEntry : FTUserControl
    {
      
        /// <summary>
        /// Both Export and Export Errors use this dialog. `FilterIndex` 1 preselects the CSV
        /// filter.
        /// </summary>
        private SaveFileDialog dlg = new SaveFileDialog() { DefaultExt = "csv", Filter = "CSV Files (*.csv)|*.csv|All files (*.*)|*.*", FilterIndex = 1 };
        private OpenFileDialog opendlg = new OpenFileDialog();
        /// <summary>
        /// Maps each checkbox label to its segment id, stored as a string. The selection handler
        /// converts the id with `Convert.ToInt32` and compares it with each order's `MapMktSegID`.
        /// It is filled once, from the constructor, so `Add` never sees a duplicate key.
        /// </summary>
        public Dictionary<string, string> CheckBoxItems = new Dictionary<string, string>();
        string strContents = string.Empty;    
        /// <summary>
        /// True from `buttonEdit_Click` until the next successful save, order type or side change,
        /// or form clear. While it is true, `objOEParams_evOrderRequest` replaces the existing
        /// basket row instead of appending a new one.
        /// </summary>
        private bool IsEdit = false;
        /// <summary>
        /// Counts imported orders dropped because the basket was full. Reset at the start of each
        /// import.
        /// </summary>
        private int discardedaslimitexceeded = 0;
        /// <summary>
        /// Counts orders that came back through `HandleOrderEntryRequest` during one submit.
        /// `PlaceOrders` resets it.
        /// </summary>
        private int successfulorderspaced = 0;
        private Authentication objAuth = null;
        /// <summary>
        /// Upper bound on the number of suggestions both `BuildList` overloads return, after
        /// duplicates are removed.
        /// </summary>
        private int _maxItems = 10;
        private int importedOrders = 0;
        private ValidationWindow vwLogin = null;
        bool _updating = false;
        private string _code = string.Empty;
        private string _securityDesc = string.Empty;
        private string _symbol = string.Empty;
        private string _text = string.Empty;
        /// <summary>
        /// Set on every key press in the symbol box and cleared after use. In local-list mode, only
        /// a `TextChanged` that follows a real keystroke rebuilds the suggestions; programmatic
        /// `Text` assignments do not.
        /// </summary>
        private bool _BuildList = false;
        /// <summary>
        /// Last upper-cased search text. `TextChanged` compares the box against it to ignore the
        /// extra event raised when the upper-cased text is written back.
        /// </summary>
        private string text = string.Empty;
        /// <summary>
        /// Working order bound to `gridOrderEntryGrid`. During an edit it is the same object as the
        /// basket row's `Order`, so form changes go straight into that row.
        /// </summary>
        Order objOEParams = null;
        public ObservableCollection<ScripItem> Items { get; set; }
        /// <summary>
        /// Imported rows that failed `VerifyFields`, scrip lookup, or `validate`. Exported with an
        /// Error column.
        /// </summary>
        ObservableCollection<IxtaVel.Trading.BL.BulkOrderEntry> OrdersWithErrors;
        /// <summary>
        /// Imported orders that passed verification but had errors when their order request ran.
        /// </summary>
        ObservableCollection<Order> OrdersWithErrorsInOrderEntry;
        public event EventHandler SelectionChange;
        /// <summary>
        /// Symbol text last committed from the list. `TextChanged` skips it so that committing a
        /// choice does not reopen the dropdown.
        /// </summary>
        private string _selectedText = null;
        ContentControl _selectedItem = null;
        /// <summary>
        /// The setter moves the highlight: the previous item's panel goes transparent and the new
        /// one is painted light blue. Both casts assume the `StackPanel` content that `BuildItem`
        /// creates. `ClearSymbolList` writes `_selectedItem` directly and skips the repaint, since
        /// the items are removed anyway.
        /// </summary>
        ContentControl SelectedItem {
            get { return _selectedItem; }
            set 
            { 
                if(_selectedItem != null)
                {
                    (_selectedItem.Content as StackPanel).Background = new SolidColorBrush(Colors.Transparent);
                }
                _selectedItem = value; 
                if(value != null)
                {
                    (value.Content as StackPanel).Background = new SolidColorBrush(Color.FromArgb(255, 184, 209, 228));                                             
                }
            }
        }

        /// <summary>
        /// Creates the working SPOT/BUY order before binding the form to it. It then binds the grid
        /// to `Items`, builds the exchange checklist from the user's allowed segments, and shows
        /// the configured basket limit as both the total and the remaining count.
        /// </summary>
        public BulkOrderEntry()
        {
            InitializeComponent();

            vwLogin = new ValidationWindow(LayoutRoot, 400, 300, ConfigManager.dMsgMaster["NNSL89"]);
            OrdersWithErrors = new ObservableCollection<IxtaVel.Trading.BL.BulkOrderEntry>();
            OrdersWithErrorsInOrderEntry = new ObservableCollection<Order>();
            objOEParams = OrderManager.CreateBulkOrder("SPOT", "BUY");
            // When the SPOT order offers no exchanges, the order type combo moves to its second
            // entry.
            if (objOEParams.ExchangeList.Count == 0) c1cboxlOrderType.SelectedIndex = 1;
            Items = new ObservableCollection<ScripItem>();
            OrderBasketDataGrid.ItemsSource = Items;
            gridOrderEntryGrid.DataContext = objOEParams;

            // `objAuth` stays null unless second-level authentication is on. Its completion event
            // continues the submit through `objAuth_evtAuthenticationCompleteEvent`.
            if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == "ON")
            {
                objAuth = new Authentication();
                objAuth.evtAuthenticationCompleteEvent += new Authentication.AuthenticationCompleteEvent(objAuth_evtAuthenticationCompleteEvent);
            }

            ShowExchangeCheckbox(User.AllowedSegments);
            tboxtotalentriesallowed.Text = ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID.ToString();
            tboxentriesremaining.Text = ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID.ToString();

            Loaded += new RoutedEventHandler(BulkOrderEntry_Loaded);
            Unloaded += new RoutedEventHandler(BulkOrderEntry_Unloaded);
            exchangeCheckList.OnSelectionChanged += new SelectionChangedEventHandler(exchangeCheckList_SelectionChanged);
        }

        /// <summary>
        /// Server symbol results are only used when isolated storage is off, so the handler is
        /// attached only in that mode.
        /// </summary>
        private void BulkOrderEntry_Loaded(object sender, RoutedEventArgs e)
        {
            if (ConfigManager.ISOLATEDSTORAGEFLAG == "OFF")
                objOEParams.GetSymbolsCompleted += new EventHandler<LoadScripSymbolsCompletedEventArgs>(objOEParams_GetSymbolsCompleted);
        }

        /// <summary>
        /// Clears every row's selection, then selects each row whose `MapMktSegID` equals any
        /// checked segment value. For example, with only the box valued "2" checked, exactly the
        /// rows with `MapMktSegID` 2 end up selected. `ScripItem` raises no change notifications,
        /// so setting `ItemsSource` to null and back forces the grid to redraw the checkboxes.
        /// </summary>
        private void exchangeCheckList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckedListBox checkList = sender as CheckedListBox;
            foreach (var sitem in Items)
            {
                sitem.IsSelected = false;
            }
            if (checkList.SelectedItems.Count > 0)
            {
                foreach (KeyValuePair<string, string> item in checkList.SelectedItems)
                {
                    foreach (var sitem in Items.Where(a => a.Order.MapMktSegID == Convert.ToInt32(item.Value)))
                    {
                        sitem.IsSelected = true;
                    }
                }
            }
            OrderBasketDataGrid.ItemsSource = null;
            OrderBasketDataGrid.ItemsSource = Items;
        }

        /// <summary>
        /// Unregisters the Messenger handler so a hidden control stops removing rows and counting
        /// results. It also detaches the symbol result handler attached on Loaded.
        /// </summary>
        private void BulkOrderEntry_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister<OrderEntryRequest>(this, HandleOrderEntryRequest);
            if (ConfigManager.ISOLATEDSTORAGEFLAG == "OFF")
                objOEParams.GetSymbolsCompleted -= new EventHandler<LoadScripSymbolsCompletedEventArgs>(objOEParams_GetSymbolsCompleted);
        }

        /// <summary>
        /// Adds one checklist entry for each segment id in the allowed list, in the order written
        /// here. Ids not listed get no checkbox, and labels appear only for ids the user is
        /// allowed.
        /// </summary>
        private void ShowExchangeCheckbox(List<string> AllowedExchanges)
        {
            if (AllowedExchanges.Contains("1")) CheckBoxItems.Add("NSE CASH", "1");
            if (AllowedExchanges.Contains("2")) CheckBoxItems.Add("NSE DERIVATIVES", "2");
            if (AllowedExchanges.Contains("4")) CheckBoxItems.Add("BSE DERIVATIVES", "4");
            if (AllowedExchanges.Contains("8")) CheckBoxItems.Add("BSE CASH", "8");
            if (AllowedExchanges.Contains("16")) CheckBoxItems.Add("MCX FUTURES", "16");
            if (AllowedExchanges.Contains("64")) CheckBoxItems.Add("NCDEX FUTURES", "64");
            if (AllowedExchanges.Contains("256")) CheckBoxItems.Add("NSEL SPTCOM", "256");
            if (AllowedExchanges.Contains("1024")) CheckBoxItems.Add("MCXSX CURRENCY", "1024");
            if (AllowedExchanges.Contains("512")) CheckBoxItems.Add("MCXSX CASH", "512");
            if (AllowedExchanges.Contains("4096")) CheckBoxItems.Add("MCXSX DERIVATIVES", "4096");
            if (AllowedExchanges.Contains("8192")) CheckBoxItems.Add("DSE EQUITIES", "8192");
            if (AllowedExchanges.Contains("16384")) CheckBoxItems.Add("NMCE FUTURES", "16384");
            if (AllowedExchanges.Contains("2048")) CheckBoxItems.Add("NSECDS", "2048");
            if (AllowedExchanges.Contains("268435456")) CheckBoxItems.Add("BSECDS", "268435456");
            if (AllowedExchanges.Contains("1048576")) CheckBoxItems.Add("ADX CASH", "1048576");
            if (AllowedExchanges.Contains("524288")) CheckBoxItems.Add("DFM CASH", "524288");
            if (AllowedExchanges.Contains("65536")) CheckBoxItems.Add("DGCX", "65536");
            if (AllowedExchanges.Contains("2097152")) CheckBoxItems.Add(Constants.C_S_GBOT_FUTURES_DESC, "2097152");
            if (AllowedExchanges.Contains("536870912")) CheckBoxItems.Add("NSE-OTS", "536870912");
            exchangeCheckList.ItemsSource = CheckBoxItems;
        }

        /// <summary>
        /// Reads the code, symbol and description from the three `TextBlock`s that `BuildItem`
        /// placed in the selected item, in that order. Only when the choice still matches what is
        /// typed does it write the symbol into the box, raise `SelectionChange`, remember
        /// `_selectedText` so `TextChanged` ignores that write, and select the text. In every case
        /// the order is marked Manual and the list is closed. Any exception is discarded.
        /// </summary>
        private void CommitListSelection()
        {
            try
            {
                if (_selectedItem != null)
                {
                    StackPanel sp = (StackPanel)_selectedItem.Content;

                    if (sp != null)
                    {
                        _updating = true;
                        _code = (sp.Children[0] as TextBlock).Text;
                        _symbol = (sp.Children[1] as TextBlock).Text;
                        // `SecurityDesc` is set on the working order before the match test, so it
                        // changes even when the symbol box is left alone.
                        _securityDesc = objOEParams.SecurityDesc = (sp.Children[2] as TextBlock).Text;

                        // Uses the same three tests as the equities branch of `BuildList`: symbol
                        // prefix, description substring, or code prefix.
                        if (_symbol.StartsWith(txtSymbol.Text) || _securityDesc.Contains(txtSymbol.Text) || _code.StartsWith(txtSymbol.Text))
                        {
                            txtSymbol.Text = _symbol;
                            _updating = false;
                            CommitSelection();
                            _selectedText = txtSymbol.Text;
                            txtSymbol.Select(0, txtSymbol.Text.Length);
                        }

                        objOEParams.OrderMode = "Manual";
 
                        ClearSymbolList();
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Closes the dropdown, drops the current item and empties the list. Clearing `_BuildList`
        /// means the next local rebuild needs a fresh keystroke.
        /// </summary>
        private void ClearSymbolList()
        {
            searchSymbols.IsDropDownOpen = false;
            _selectedItem = null;
            listBox.Items.Clear();
            _BuildList = false;
        }

        /// <summary>
        /// Raises `SelectionChange` for outside listeners. Exceptions thrown by subscribers are
        /// discarded, so a failing listener does not stop the commit.
        /// </summary>
        private void CommitSelection()
        {
            try
            {
                if (SelectionChange != null)
                {
                    SelectionChange(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {

            }
        }
               
        /// <summary>
        /// Local search over `ScripList`, whose entries are pipe-separated: field 0 is the code, 1
        /// the symbol, 6 the instrument and 7 the security name. Equities rows match on symbol
        /// prefix, name substring or code prefix, and prefix matches are sorted first; results look
        /// like "symbol|name|code". Other instruments match on symbol prefix only and return
        /// "symbol||". A row with an empty instrument always passes the instrument test; otherwise
        /// its instrument must equal the working order's. Exceptions leave the list empty.
        /// </summary>
        private List<string> BuildList(string text)
        {
            List<string> strContain = new List<string>();

            try
            {

                // An empty `ScripList` passes this check because `FirstOrDefault` returns null,
                // which is not equal to `string.Empty`; the query then simply finds nothing.
                if (text.Length > 0 && objOEParams.ScripList != null && objOEParams.ScripList.FirstOrDefault() != string.Empty)
                {
                    if (objOEParams.Instrument == "EQUITIES")
                    {
                        var qrySymbols = from scripdetail in objOEParams.ScripList
                                         let scriparr = scripdetail.Split('|')
                                         select new ScripDetails()
                                         {
                                             code = scriparr[0],
                                             Symbol = scriparr[1],
                                             SecurityName = scriparr[7].Trim(),
                                             InstrumentName = scriparr[6].Trim()
                                         } into tblSymbols
                                         where ((tblSymbols.Symbol.StartsWith(text) || tblSymbols.SecurityName.Contains(text) || tblSymbols.code.StartsWith(text)) && tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : objOEParams.Instrument))
                                         orderby tblSymbols.Symbol.StartsWith(text) ? 1 : 0 descending
                                         select tblSymbols.Symbol + "|" + tblSymbols.SecurityName + "|" + tblSymbols.code;

                        // `Distinct` runs before `Take`, so repeated rows do not use up the
                        // `_maxItems` slots.
                        strContain.AddRange(qrySymbols.Distinct().Take(_maxItems).ToList());

                    }
                    else
                    {
                        var qrySymbols = from scripdetail in objOEParams.ScripList
                                         let scriparr = scripdetail.Split('|')
                                         select new ScripDetails()
                                         {
                                             Symbol = scriparr[1],
                                             SecurityName = scriparr[7].Trim(),
                                             InstrumentName = scriparr[6].Trim()
                                         } into tblSymbols
                                         where (((tblSymbols.Symbol.StartsWith(text) && tblSymbols.Symbol.Length > 0 && tblSymbols.InstrumentName == (tblSymbols.InstrumentName == string.Empty ? string.Empty : objOEParams.Instrument))))
                                         select tblSymbols.Symbol + "|" + string.Empty + "|" + string.Empty;

                        // Entries keep three pipe-separated parts even with the last two empty,
                        // because `ShowSymbols` reads indexes 1 and 2 of every entry.
                        strContain.AddRange(qrySymbols.Distinct().Take(_maxItems).ToList());

                    }
                }


            }
            catch (Exception ex)
            {

            }

            return strContain;
            
        }

        /// <summary>
        /// Upper-cases the typed text, writes it back and moves the caret to the end. Writing it
        /// back raises this event again, and that second pass is skipped because the text now
        /// equals `text`. In local mode the list is rebuilt only after a keystroke. Otherwise a
        /// server lookup starts, and its result arrives in `objOEParams_GetSymbolsCompleted`. An
        /// empty box closes the dropdown and resets `text`, so typing the same string again
        /// triggers a new search.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, TextChangedEventArgs e)
        {
 
            if (txtSymbol.Text.Trim().Length > 0 && text != txtSymbol.Text && _selectedText != txtSymbol.Text)
            {
                 // Example: typing "inf" stores "INF" and sets the box to "INF". The nested event
                 // sees `text == txtSymbol.Text` and returns without a second search.
                 text= txtSymbol.Text.ToUpper();

                 txtSymbol.Text = text;
                 txtSymbol.SelectionStart = txtSymbol.Text.Length;
                

                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    if (_BuildList && objOEParams.ScripList != null && objOEParams.ScripList.Count > 0)
                    {
                        ShowSymbols(BuildList(text));                           
                    }
                    _BuildList = false;
                }
                else
                {
                    // Removing before adding keeps exactly one subscription, even though Loaded
                    // also attached this handler. The working order may also have been replaced
                    // since then.
                    objOEParams.GetSymbolsCompleted -= new EventHandler<LoadScripSymbolsCompletedEventArgs>(objOEParams_GetSymbolsCompleted);
                    objOEParams.GetSymbolsCompleted += new EventHandler<LoadScripSymbolsCompletedEventArgs>(objOEParams_GetSymbolsCompleted);
                    objOEParams.GetScripSymbols(text);
                }
            }

            if (txtSymbol.Text.Trim().Length == 0)
            {
                searchSymbols.IsDropDownOpen = false;
                text = "";
            }
        }

        /// <summary>
        /// Turns each "symbol|description|code" entry into a three-column list item. For non-equity
        /// orders the code and description columns are left empty. An empty result closes and
        /// clears the list. The dropdown opens only while the box still holds text, because results
        /// can arrive after the box was cleared.
        /// </summary>
        private void ShowSymbols(List<string> lstIitems)
        {
            List<string> strRow = lstIitems;
            string code;
            string key;
            string description;

            if (strRow.Count == 0)
            {
                ClearSymbolList();
            }
            else
            {
                if (txtSymbol.Text.Trim().Length > 0)
                {
                    listBox.Items.Clear();

                    foreach (string item in strRow)
                    {
                        string[] arrItem = item.Split("|".ToCharArray());
                        key = arrItem[0];  // display text  
                        description = arrItem[1]; // description
                        code = arrItem[2]; // code
                        if (objOEParams.Instrument == "EQUITIES")
                            listBox.Items.Add(BuildItem(text, code, key, description));
                        else
                            listBox.Items.Add(BuildItem(text, string.Empty, key, string.Empty));
                    }

                    searchSymbols.IsDropDownOpen = true;
                }
            }
        }

        /// <summary>
        /// Checks the session, then splits a successful response on '#' into entries; a response
        /// without '#' becomes one entry. Non-empty results are shown only while the symbol box has
        /// focus, so results that arrive after focus moved away do not reopen the list. An empty
        /// response is passed on as an empty list, which closes it. Failures are logged.
        /// </summary>
        private void objOEParams_GetSymbolsCompleted(Object sender, LoadScripSymbolsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus == true)
                {
                    string resp = e.Result.ResponseString ;
                    List<string> list = new List<string>() ;
                    if (resp != string.Empty)
                    {
                        if (resp.Contains("#"))
                        {
                            list = resp.Split(new char[] { '#' }).Select(x => x).ToList();
                        }
                        else
                            list = new List<string>() { resp };

                        if (txtSymbol.IsFocused()) ShowSymbols(list);
                    }
                    else
                        ShowSymbols(list);
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("BulkOrderEntry.xaml.cs", "objOEParams_GetSymbolsCompleted", ex);
            }
        }

        /// <summary>
        /// Up and Down move the highlight by one, clamped to the list. Enter commits the
        /// highlighted item, Escape closes the list, and Tab commits when text is present. Any
        /// other key leaves the offset at 0, so it keeps the current highlight. With nothing
        /// highlighted, it highlights the first item, because -1 is clamped to 0.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Normal entry to this method is when a user presses a character key or backspace
                //We Should set the flag on at this point.
                _BuildList = true;

                int i = 0;
                switch (e.Key)
                {
                    case Key.Down:
                        i = 1;
                        break;
                    case Key.Up:
                        i = -1;
                        break;
                }

                int selectedIndex;
                if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
                {
                    selectedIndex = listBox.Items.IndexOf(_selectedItem);
                }
                else
                {
                    // With no current item, the start position sits just outside the list on the
                    // side the dropdown opens from. The first arrow press then lands on the
                    // nearest end.
                    selectedIndex = DropDownOpensUp ? listBox.Items.Count : -1;
                }
                // Example with 5 items and nothing highlighted, opening down: Down gives
                // min(max(0, -1+1), 4) = 0, the first item. Opening up, the start is 5 and Up
                // gives min(max(0, 4), 4) = 4, the last item. With an empty list the upper bound
                // is -1, so the index is -1 and the range check below skips the assignment.
                int index = Math.Min(Math.Max(0, (selectedIndex + i)), (listBox.Items.Count - 1));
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
                        if(txtSymbol.Text.Trim() != string.Empty) CommitListSelection();
                        else ClearSymbolList();
                        break;
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "txtSymbol_KeyDown", ex);
            }
        }

        /// <summary>
        /// Leaving the symbol box always closes and empties the suggestion list.
        /// </summary>
        private void txtSymbol_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                ClearSymbolList();
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "txtSymbol_LostFocus", ex);
            }
        }

        /// <summary>
        /// Handler attached to each list item by `BuildItem`. A click highlights the item and
        /// commits it immediately.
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
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "li_MouseLeftButtonDown", ex);
            }
        }

        /// <summary>
        /// Lays out one suggestion as a horizontal panel of three columns: code (70 wide, or 0 when
        /// there is no code, which hides it), symbol (120) and description (200). Click handling is
        /// attached to the wrapping `ContentControl`. `CommitListSelection` relies on this child
        /// order.
        /// </summary>
        private FrameworkElement BuildItem(string search, string code, string key, string text)
        {
            StackPanel sp = new StackPanel();
            ContentControl cc = new ContentControl();

            try
            {

                sp.Orientation = Orientation.Horizontal;
                sp.Background = new SolidColorBrush(Colors.Transparent);
                sp.Children.Add(BuildSubItem(search, code, (code != string.Empty) ? 70 : 0)); // code
                sp.Children.Add(BuildSubItem(search, key, 120));  // symbol
                sp.Children.Add(BuildSubItem(search, text, 200)); // description

                cc.MouseLeftButtonDown += new MouseButtonEventHandler(li_MouseLeftButtonDown);
                cc.Content = sp;
            }
            catch(Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "BuildItem", ex);
            }
            return cc;
        }

        /// <summary>
        /// Splits `text` into runs and makes each case-insensitive occurrence of `search` bold.
        /// Example with search "INF" and text "INFOSYS INFRA": bold "INF", normal "OSYS ", bold
        /// "INF", then normal "RA". The width is set after the runs are built. On an exception the
        /// partly built block is still returned.
        /// </summary>
        private TextBlock BuildSubItem(string search, string text, double width)
        {
            TextBlock tb = new TextBlock { Foreground = Application.Current.Resources["Combobox_fore"] as SolidColorBrush }; 
            try
            {
                tb.Text = string.Empty;
                int i = 0;
                while (true)
                {
                    // `i` advances past each match, so overlapping occurrences are not highlighted
                    // twice.
                    int j = text.IndexOf(search, i, StringComparison.InvariantCultureIgnoreCase);
                    if (j < 0)
                    {
                        CreateRun(tb, false, text.Substring(i));
                        break;
                    }
                    if (j > i)
                    {
                        CreateRun(tb, false, text.Substring(i, j - i));
                    }
                    CreateRun(tb, true, text.Substring(j, search.Length));
                    i = j + search.Length;
                }
                tb.Width = width;
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "BuildSubItem", ex);
            }
            return tb;
        }

        /// <summary>
        /// Copies the control's own font family and size, so highlighted and plain parts differ
        /// only in weight.
        /// </summary>
        private void CreateRun(TextBlock tb, bool highlight, string text)
        {
            try
            {
                Run run = new Run { Text = text, FontFamily = FontFamily, FontSize = FontSize, FontWeight = highlight ? FontWeights.Bold : FontWeights.Normal };
                tb.Inlines.Add(run);
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "CreateRun", ex);
            }
        }
 
        /// <summary>
        /// Sets every row to the checkbox state; an unchecked or indeterminate (null) box counts as
        /// false. The grid is then rebound, because `ScripItem` does not notify changes.
        /// </summary>
        private void SelectAll_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;
            foreach (var sitem in Items)
            {
                sitem.IsSelected = chkBox.IsChecked == true ? true : false;
            }
            OrderBasketDataGrid.ItemsSource = null;
            OrderBasketDataGrid.ItemsSource = Items;
        }

        /// <summary>
        /// Runs only for rows whose details are visible. The detail control receives the grid row
        /// in `Tag` and the row's `Order` as its data context before `PopuateOrder` fills it.
        /// </summary>
        private void OrderBasketDataGrid_LoadedRowDetailsPresenter(object sender, DataGridRowDetailsEventArgs e)
        {
            if (e.Row.DetailsVisibility == Visibility.Visible)
            {
                var grid = e.DetailsElement as BulkOrderEntryItem;
                grid.Tag = e.Row;
                var Order = (e.Row.DataItem as ScripItem).Order;
                grid.DataContext = Order;
                grid.PopuateOrder(Order);
            }
        }

        /// <summary>
        /// Builds a fresh working order: order type index 0 means SPOT and anything else
        /// DERIVATIVES; side index 0 means BUY and anything else SELL. The form is rebound and any
        /// edit in progress is ended. The margin-plus callback is attached before `MarginPlusCalc`
        /// so it can receive the result. The null check skips the whole step while either combo box
        /// does not exist yet.
        /// </summary>
        private void c1cboxlOrderType_SelectedIndexChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            if (c1OrderSide != null && c1cboxlOrderType != null)
            {
                objOEParams = OrderManager.CreateBulkOrder(c1cboxlOrderType.SelectedIndex == 0 ? "SPOT" : "DERIVATIVES", c1OrderSide.SelectedIndex == 0 ? "BUY" : "SELL");
                gridOrderEntryGrid.DataContext = objOEParams;
                if (IsEdit)
                {
                    IsEdit = false;
                    btnAddtoBasket.Content = "Add";
                }
                objOEParams.evMarginPlusVal += new Order.MarginPlusValidations(objOEParams_evMarginPlusVal);
                objOEParams.MarginPlusCalc();
            }
        }

        /// <summary>
        /// Stops listening for submit results, then hides both status panels. Next it normalises
        /// the order: `OFSMargin` is cleared unless the user category is 5 and the exchange is the
        /// one named in the test, and a NaN price becomes 0 for non-spread orders. Finally it
        /// attaches the result handler and sends the order request. `objOEParams_evOrderRequest`
        /// carries on when the request completes.
        /// </summary>
        private void btnAddtoBasket_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister<OrderEntryRequest>(this, HandleOrderEntryRequest);
            stackPanelOrderStatus.Visibility = Visibility.Collapsed;
            stackPanelImportStatus.Visibility = Visibility.Collapsed;
            if (!(User.OdinCategory == 5))
            {
                objOEParams.OFSMargin = "";
            }
            else
            {
                if (objOEParams.Exchange != "NSE-OTS")
                    objOEParams.OFSMargin = "";
            }
            if (double.IsNaN(objOEParams.Price) && !objOEParams.IsSpread)
                objOEParams.Price = 0;
            // Attached before `SendOrderRequest` so the completion cannot be missed. The handler
            // detaches itself.
            objOEParams.evOrderRequest += new Order.OrderRequest(objOEParams_evOrderRequest);
            if (objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                objOEParams.evMarginPlusVal += new Order.MarginPlusValidations(objOEParams_evMarginPlusVal);
            objOEParams.SendOrderRequest();
        }

        /// <summary>
        /// On validation errors it focuses the first field in error and shows the validation
        /// window. Otherwise it appends a new row when under the limit, or in edit mode puts a new
        /// `ScripItem` in place of the row holding this order. It then starts a fresh working order
        /// with the same `OFSMargin` and price normalisation and rebinds the form. Exceptions are
        /// logged.
        /// </summary>
        private void objOEParams_evOrderRequest(Order order)
        {
            try
            {
                objOEParams.evOrderRequest -= new Order.OrderRequest(objOEParams_evOrderRequest);
                if (objOEParams.HasErrors)
                {
                    List<string> errorFields = objOEParams.GetErrorFieldList("OrderEntry");
                    if (errorFields != null && errorFields.Count > 0)
                        SetDefaultFocusElement(errorFields[0]);
                    vwLogin.DisplayValidation(Anchor.Center, this, Anchor.Center, true, 0);
                }
                else
                {
                    if (!IsEdit)
                    {
                        // Example with a limit of 50: at 49 rows the order is added and the
                        // remaining count shows 50 - 50 = 0; at 50 rows the limit message appears
                        // instead.
                        if (Items.Count < ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID)
                        {
                            Items.Add(new ScripItem() { Order = objOEParams, IsSelected = false });
                            tboxentriesremaining.Text = (ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID - Items.Count).ToString();
                        }
                        else
                            FTSLMessageBox.Show("Max number of Bulk Order Entries is " + ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID.ToString(), "Limit Exceeded", C1MessageBoxButton.OK);
                    }
                    else
                    {
                        // Finds the row by reference to the working order. If that row was removed
                        // during the edit, `First` throws and the catch logs it.
                        Items.Replace(Items.First(a => a.Order == objOEParams), new ScripItem() { Order = objOEParams, IsSelected = false });
                        btnAddtoBasket.Content = "Add";
                    }
                    IsEdit = false;
                    objOEParams = OrderManager.CreateBulkOrder(c1cboxlOrderType.SelectedIndex == 0 ? "SPOT" : "DERIVATIVES", c1OrderSide.SelectedIndex == 0 ? "BUY" : "SELL");
                    if (!(User.OdinCategory == 5))
                    {
                        objOEParams.OFSMargin = "";
                    }
                    else
                    {
                        if (objOEParams.Exchange != "NSE-OTS")
                            objOEParams.OFSMargin = "";
                    }
                    if (double.IsNaN(objOEParams.Price))
                        objOEParams.Price = 0;
                    gridOrderEntryGrid.DataContext = objOEParams;
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "objOE_evOrderRequest", ex);
            }
        }

        /// <summary>
        /// Detaches itself so each calculation is reported once. A failed check with errors focuses
        /// the first field in error, shows the validation window and re-enables the Add button. A
        /// passing check moves focus to the price box.
        /// </summary>
        private void objOEParams_evMarginPlusVal(bool bVal)
        {
            objOEParams.evMarginPlusVal -= new Order.MarginPlusValidations(objOEParams_evMarginPlusVal);
            if (!bVal)
            {
                if (objOEParams.HasErrors)
                {
                    List<string> errorFields = objOEParams.GetErrorFieldList("OrderEntry");
                    if (errorFields != null && errorFields.Count > 0)
                        SetDefaultFocusElement(errorFields[0]);
                    vwLogin.DisplayValidation(Anchor.Center, this, Anchor.Center, true, 0);
                    EnDisSubmit(true);
                }
            }
            else
            {
                c1Price.Focus();
            }
        }

        /// <summary>
        /// Maps a property name reported by validation to the control that edits it. Names not
        /// listed leave the current default focus element as it is.
        /// </summary>
        private void SetDefaultFocusElement(string sPropertyName)
        {
            switch (sPropertyName)
            {
                case "OrderSide":
                    DefaultFocusElement = c1OrderSide;
                    break;
                case "Exchange":
                    DefaultFocusElement = c1Exch;
                    break;
                case "Instrument":
                    DefaultFocusElement = c1Inst;
                    break;
                case "Symbol":
                    DefaultFocusElement = txtSymbol;
                    break;
                case "Series":
                    DefaultFocusElement = c1Series;
                    break;
                case "ExpiryDate":
                    DefaultFocusElement = c1ExpDate;
                    break;
                case "StrikePrice":
                    DefaultFocusElement = c1StrikePrice;
                    break;
                case "OptionType":
                    DefaultFocusElement = c1OptionType;
                    break;
                case "OrderType":
                    DefaultFocusElement = c1OrdType;
                    break;
                case "Price":
                    DefaultFocusElement = c1Price;
                    break;
                case "TriggerPrice":
                    DefaultFocusElement = c1TrigPrice;
                    break;
                case "ProductType":
                    DefaultFocusElement = c1ProdType;
                    break;
                case "Days":
                    DefaultFocusElement = txtDays;
                    break;
            }
        }

        /// <summary>
        /// Sets whether the Add button is enabled and, in both cases, returns focus to the symbol
        /// box.
        /// </summary>
        private void EnDisSubmit(bool bFlag)
        {
            try
            {
                btnAddtoBasket.IsEnabled = bFlag;
                txtSymbol.Focus();
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "EnDisSubmit", ex);
            }
        }

        /// <summary>
        /// Asks for confirmation only when at least one row is selected. `SubmitOrders` receives
        /// the answer. With no selection an OK-only message is shown. Exceptions are discarded.
        /// </summary>
        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            try { 
            if (Items.Where(a => a.IsSelected).Count() > 0)
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL260"], ConfigManager.dMsgMaster["NNSL261"], C1MessageBoxButton.YesNo, SubmitOrders);
            else
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL262"], ConfigManager.dMsgMaster["NNSL261"], C1MessageBoxButton.OK);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Acts only on Yes. An OTP dialog is opened only when second-level authentication is on
        /// and the user is transaction-level; every other case places the orders at once.
        /// </summary>
        private void SubmitOrders(MessageBoxResult result)
        {
            if (result == MessageBoxResult.Yes)
            {
                if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == "ON")
                {
                    if (User.IsTransLevel)
                    {
                        SecondLevelAuth obj2FA = new SecondLevelAuth();
                        obj2FA.Position(Anchor.Center, UIManager.UIMainContainer, Anchor.Center);
                        obj2FA.Closed += new EventHandler(obj2FA_Closed);
                        obj2FA.ShowModal();
                    }
                    else
                    {
                        PlaceOrders();
                    }
                }
                else
                    PlaceOrders();
            }
        }

        /// <summary>
        /// Takes the selected rows that have an order. Both the total and the failed counters start
        /// at that count; the failed count falls as results arrive in `HandleOrderEntryRequest`,
        /// which recomputes it from the rows still selected. Each order's final form is sent
        /// through the Messenger, with the handler registered before the send. An exception is
        /// logged and the loop moves on to the next order.
        /// </summary>
        private void PlaceOrders()
        {
            List<ScripItem> Orders = Items.Where(a => a.Order != null && a.IsSelected).ToList();
            successfulorderspaced = 0;
            tboxtotalOrdersPlaced.Text = Orders.Count.ToString();
            tboxfailedPlacedOrders.Text = Orders.Count.ToString();
            foreach (var order in Orders)
            {
                stackPanelImportStatus.Visibility = Visibility.Collapsed;
                stackPanelOrderStatus.Visibility = Visibility.Visible;
                try
                {
                    Messenger.Default.Register<OrderEntryRequest>(this, HandleOrderEntryRequest);
                    Messenger.Default.Send(order.Order.FillFinalOrder());
                }
                catch (Exception ex)
                {
                    IxtaVel.Common.LogManager.WriteErrorLog("BulkOrderEntry.cs", "btnSubmit_Click", ex);
                }
            }        
        }
        /// <summary>
        /// Matches an echoed request to the first selected row with equal symbol, exchange,
        /// instrument, token, strike, expiry and side. Quantity, trigger price and disclosed
        /// quantity also match when both sides are NaN. A match is removed and counted. Either way,
        /// the success, failed and remaining counters are refreshed.
        /// </summary>
        private void HandleOrderEntryRequest(OrderEntryRequest objOrderEntryRequest)
        {

            ScripItem Orders = null;
            // For the two exchanges named here with validity FOK, FAK or AON, the request's
            // `Validity` is compared with the row's `FillType` and `Days` directly. Otherwise it
            // is compared with the row's `Validity`, and for GTM or GTW rows `GTMDays` as text is
            // compared with `Days`.
            if((objOrderEntryRequest.Exchange == "DFM" || objOrderEntryRequest.Exchange == "ADX") && (objOrderEntryRequest.Validity == "FOK" || objOrderEntryRequest.Validity == "FAK" || objOrderEntryRequest.Validity == "AON"))
            {
                Orders = Items.Where(a => a.IsSelected).Where(b =>

                b.Order.Symbol == objOrderEntryRequest.Symbol
                       && b.Order.Exchange == objOrderEntryRequest.Exchange
                       && b.Order.Instrument == objOrderEntryRequest.Instrument
                       && (double.IsNaN(b.Order.Quantity) && double.IsNaN(objOrderEntryRequest.Quantity) || b.Order.Quantity == objOrderEntryRequest.Quantity)
                       && b.Order.TokenNo == objOrderEntryRequest.TokenNo && b.Order.StrikePrice == objOrderEntryRequest.StrikePrice
                       && (double.IsNaN(b.Order.TriggerPrice) && double.IsNaN(objOrderEntryRequest.TriggerPrice) || b.Order.TriggerPrice == objOrderEntryRequest.TriggerPrice)
                       && (double.IsNaN(b.Order.DiscQty) && double.IsNaN(objOrderEntryRequest.DiscQty) || b.Order.DiscQty == objOrderEntryRequest.DiscQty)
                       && b.Order.FillType == objOrderEntryRequest.Validity
                       && b.Order.Days == objOrderEntryRequest.Days
                       && b.Order.ExpiryDate == objOrderEntryRequest.ExpiryDate
                       && b.Order.OrderSide == objOrderEntryRequest.OrderSide).FirstOrDefault();
            }
            else
            {
                Orders = Items.Where(a => a.IsSelected).Where(b =>
                b.Order.Symbol == objOrderEntryRequest.Symbol
                       && b.Order.Exchange == objOrderEntryRequest.Exchange
                       && b.Order.Instrument == objOrderEntryRequest.Instrument
                       && (double.IsNaN(b.Order.Quantity) && double.IsNaN(objOrderEntryRequest.Quantity) || b.Order.Quantity == objOrderEntryRequest.Quantity)
                       && b.Order.TokenNo == objOrderEntryRequest.TokenNo && b.Order.StrikePrice == objOrderEntryRequest.StrikePrice
                       && (double.IsNaN(b.Order.TriggerPrice) && double.IsNaN(objOrderEntryRequest.TriggerPrice) || b.Order.TriggerPrice == objOrderEntryRequest.TriggerPrice)
                       && (double.IsNaN(b.Order.DiscQty) && double.IsNaN(objOrderEntryRequest.DiscQty) || b.Order.DiscQty == objOrderEntryRequest.DiscQty)
                       && b.Order.Validity == objOrderEntryRequest.Validity
                       && (b.Order.Validity != "GTM" && b.Order.Validity != "GTW" ? b.Order.Days == objOrderEntryRequest.Days : b.Order.GTMDays.ToString() == objOrderEntryRequest.Days)
                       && b.Order.ExpiryDate == objOrderEntryRequest.ExpiryDate
                       && b.Order.OrderSide == objOrderEntryRequest.OrderSide).FirstOrDefault();
            }
            if(Orders != null)
            {
                Items.Remove(Orders);

                successfulorderspaced++;
            }

            tboxsuccesfullyplacedOrders.Text = successfulorderspaced.ToString();
            tboxfailedPlacedOrders.Text = Items.Where(a => a.IsSelected).Count().ToString();
            tboxentriesremaining.Text = (ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID - Items.Count).ToString();

        }

        /// <summary>
        /// A non-empty message reopens the OTP dialog showing that message, so the user can retry.
        /// An empty message counts as success and continues to placement.
        /// </summary>
        private void objAuth_evtAuthenticationCompleteEvent(string strAuthMsg, bool bHideRegenerate)
        {
            if (strAuthMsg != string.Empty)
            {
                SecondLevelAuth obj2FA = new SecondLevelAuth();
                obj2FA.Position(Anchor.Center, UIManager.UIMainContainer, Anchor.Center);
                obj2FA.DisplayValidation(strAuthMsg);
                obj2FA.Closed += new EventHandler(obj2FA_Closed);
                obj2FA.ShowModal();
            }
            else
            {
                ConfirmOrderAfter2FA(true);
            }
        }

        /// <summary>
        /// OK sends the entered OTP token for checking, and the result comes back through
        /// `objAuth_evtAuthenticationCompleteEvent`. Closing any other way re-enables the Add
        /// button.
        /// </summary>
        void obj2FA_Closed(object sender, EventArgs e)
        {
            SecondLevelAuth obj2FA = sender as SecondLevelAuth;
            if (obj2FA != null && obj2FA.DialogResult == MessageBoxResult.OK)
            {
                objAuth.AuthenticateUser(obj2FA.OTPToken, false, "", "", false);
            }
            else
            {
                EnDisSubmit(true);
            }
        }

        /// <summary>
        /// On success, orders are placed only when `LoginMode` is 2; in other login modes nothing
        /// further happens. On failure the Add button is re-enabled.
        /// </summary>
        private void ConfirmOrderAfter2FA(bool isSuccess)
        {
            try
            {
                if (isSuccess)
                {
                    if (User.LoginMode == 2)
                    {
                        PlaceOrders();
                    }
                }
                else
                {
                    EnDisSubmit(true);
                }
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("OrderEntry.cs", "ConfirmOrderAfter2FA", ex);
            }
        }

        /// <summary>
        /// Deletes the selected rows after a Yes answer, handled by `DeleteOrder`. With no
        /// selection it shows an OK-only message. The Delete key also calls this with null
        /// arguments.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            if (Items.Where(a => a.IsSelected).Count() > 0)
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL263"], ConfigManager.dMsgMaster["NNSL264"], C1MessageBoxButton.YesNo, DeleteOrder);
            else
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL262"], ConfigManager.dMsgMaster["NNSL264"], C1MessageBoxButton.OK);
        }

        /// <summary>
        /// Copies the selected rows into a list first, because removing from `Items` while
        /// enumerating it would throw. The remaining-entries count is updated only after a Yes.
        /// </summary>
        private void DeleteOrder(MessageBoxResult result)
        {
            if (result == MessageBoxResult.Yes)
            {
                List<ScripItem> Orders = Items.Where(a => a.IsSelected).ToList();
                foreach (var Order in Orders)
                    Items.Remove(Order);
            tboxentriesremaining.Text = (ConfigManager.CONST_MAX_BULKORDERALLWOEDINGRID - Items.Count).ToString();
            }
        }

        /// <summary>
        /// Passes through to the search dropdown's `AutoClose`.
        /// </summary>
        public bool AutoClose
        {
            get { return searchSymbols.AutoClose; }
            set { searchSymbols.AutoClose = value; }
        }

        /// <summary>
        /// Passes through to the search dropdown's height.
        /// </summary>
        public double DropDownHeight
        {
            get { return searchSymbols.DropDownHeight; }
            set { searchSymbols.DropDownHeight = value; }
        }

        /// <summary>
        /// Passes through to the search dropdown's opening direction, which `DropDownOpensUp` also
        /// sets.
        /// </summary>
        public C1.Silverlight.DropDownDirection DropDownDirection
        {
            get { return searchSymbols.DropDownDirection; }
            set { searchSymbols.DropDownDirection = value; }
        }

        /// <summary>
        /// True only for `ForceAbove`; setting false forces opening below. `txtSymbol_KeyDown`
        /// reads it to choose where arrow navigation starts.
        /// </summary>
        public bool DropDownOpensUp
        {
            get
            {
                return searchSymbols.DropDownDirection == C1.Silverlight.DropDownDirection.ForceAbove;
            }
            set
            {
                if (value == true)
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

        /// <summary>
        /// For margin-plus orders whose margin check succeeded: in modify mode the trigger price is
        /// validated. Otherwise the limit price is validated only when it was entered before the
        /// trigger price.
        /// </summary>
        private void c1Price_LostFocus(object sender, RoutedEventArgs e)
        {
            if (objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
            {
                if (objOEParams.MPSuccessFailure)
                {
                    if (objOEParams.ModifyFlag)
                        objOEParams.ValidateTrigPrMarginPlus();
                    else
                    {
                        if (objOEParams.MPIsLimitPrEnteredFirst)
                            objOEParams.ValidateLimitPrMarginPlus();
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of the price handler: modify mode validates the trigger price, and otherwise it
        /// is validated only when the limit price was not entered first.
        /// </summary>
        private void c1TrigPrice_LostFocus(object sender, RoutedEventArgs e)
        {
            if (objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
            {
                if (objOEParams.MPSuccessFailure)
                {
                    if (objOEParams.ModifyFlag)
                        objOEParams.ValidateTrigPrMarginPlus();
                    else
                    {
                        if (!objOEParams.MPIsLimitPrEnteredFirst)
                            objOEParams.ValidateTrigPrMarginPlus();
                    }
                }
            }
        }


        private void checkBoxSelectMarketSegments_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;
            bool bChecked = chkBox.IsChecked == true ? true : false;
        }

        /// <summary>
        /// The checkbox `Tag` holds a segment id as text. Only rows in that segment follow the
        /// checkbox; other rows keep their selection, unlike the exchange checklist handler, which
        /// clears all rows first.
        /// </summary>
        private void checkboxSegment_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;
            int tag = Convert.ToInt32((chkBox.Tag as string));
            foreach (var sitem in Items.Where(a => a.Order.MapMktSegID == tag))
            {
                sitem.IsSelected = chkBox.IsChecked == true ? true : false;
            }
            OrderBasketDataGrid.ItemsSource = null;
            OrderBasketDataGrid.ItemsSource = Items;
        }

        /// <summary>
        /// Loads the clicked row into the form. The combo boxes are set first, then `objOEParams`
        /// becomes the row's own order and `IsEdit` is turned on. Any combo change handler
        /// therefore runs before edit mode starts and cannot cancel it. An empty `FillType` is
        /// shown as "Select". The Add button becomes Save.
        /// </summary>
        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            c1OrderSide.SelectedIndex = (btn.DataContext as ScripItem).Order.OrderSide == "BUY" ? 0 : 1;
            c1cboxlOrderType.SelectedIndex = (btn.DataContext as ScripItem).Order.Instrument == "EQUITIES" ? 0 : 1;
            objOEParams = (btn.DataContext as ScripItem).Order;
            if (string.IsNullOrEmpty(objOEParams.FillType)) objOEParams.FillType = "Select";
            gridOrderEntryGrid.DataContext = objOEParams;
            IsEdit = true;
            btnAddtoBasket.Content = "Save";

        }

        /// <summary>
        /// The Delete key anywhere in the layout runs the same confirm-and-delete path as the
        /// delete button.
        /// </summary>
        private void LayoutRoot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
                buttonClear_Click(null, null);
        }

        /// <summary>
        /// Resets both combos to their first entries. In edit mode the change handler is called
        /// directly, so a fresh order replaces the row's order even when the indexes did not
        /// change. Fields are cleared afterwards unless the order is in modify mode.
        /// </summary>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            c1cboxlOrderType.SelectedIndex = 0;
            c1OrderSide.SelectedIndex = 0;
            if (IsEdit) c1cboxlOrderType_SelectedIndexChanged(null, null);

            if (!objOEParams.ModifyFlag)
                objOEParams.ClearOrder();

        }



    }
}
