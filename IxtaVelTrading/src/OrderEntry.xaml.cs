/*
 * Drives an order-entry panel around one Order object: the constructor builds it through
 * OrderManager, binds it as DataContext and subscribes to its events, while InitializeComponent
 * looks up and wires the XAML controls. Typing in the symbol box fills a suggestion drop-down,
 * either from the order's local scrip list or from a server search answered in
 * objOEParams_GetSymbolsCompleted, and committing a row puts the symbol into the box. Submitting
 * disables the button and asks the order to send a request. objOE_evOrderRequest then checks
 * validation errors and optional second-level authentication, and SetOrderAlertsByPreference shows
 * alert popups driven by the user's preferences. _AlertCntr counts passed checks and popups
 * answered Yes, ConfirmOrder proceeds only when that count reaches 8, and SubmitOrder hands the
 * final request to the MvvmLight messenger; refusals and errors re-enable Submit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using C1.Silverlight;
using IxtaVel.Common;
using IxtaVel.Trading.TradingWCF;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Inherits FTUserControl, which supplies the DefaultFocusElement property assigned by
    /// SetDefaultFocusElement and SetDefaultFocusOnPrice. One Order instance serves the control for
    /// its whole lifetime and is cleared, not replaced, between submissions.
    /// </summary>
    public class OrderEntry : FTUserControl
    { 

        #region Controls
        /// <summary>
        /// These fields are filled by InitializeComponent, which looks each one up by name in the
        /// loaded XAML. They are null until it runs, so nothing may touch them before the
        /// constructor has called it.
        /// </summary>
        internal BoolToVisibilityConverter boolToVisibilityConverter;
        internal Grid LayoutRoot;
        internal System.Windows.Shapes.Rectangle BuyRec;
        internal System.Windows.Shapes.Rectangle SellRec;
        internal StackPanel spADX;
        internal StackPanel spLinks;
        internal HyperlinkButton lnkPurchase;
        internal HyperlinkButton lnkNetPos;
        internal HyperlinkButton lnkHoldings;
        internal Button lnkQtyCal;
        internal StackPanel stkADXInfo;
        internal StackPanel stackPanel4;
        internal CheckBox chkIsPrivate;
        internal CheckBox chkIsValueBased;
        internal Label lblLTP1;
        internal Label lblLTPVal1;
        internal Label lblBuy;
        internal Label lblBuyValue;
        internal Label lblSell;
        internal Label lblSellVal;
        internal Label lblPerNet;
        internal Label lblPerNetVal;
        internal Label lblDPR;
        internal Label lblDPRVal;
        internal StackPanel stackPanel1;
        internal StackPanel stkOrderSide;
        internal Label lblOrderSide;
        internal C1ComboBox c1OrderSide;
        internal StackPanel stkExch;
        internal Label lblExch;
        internal C1ComboBox c1Exch;
        internal StackPanel stkInst;
        internal Label lblInst;
        internal C1ComboBox c1Inst;
        internal StackPanel stkSymbol;
        internal Label lblSymbol;
        internal C1DropDown searchSymbols;
        internal C1TextBoxBase txtSymbol;
        internal ItemsControl listBox;
        internal StackPanel stkSeries;
        internal Label lblSeries;
        internal C1ComboBox c1Series;
        internal StackPanel stkExpiryDate;
        internal Label lblExpDate;
        internal C1ComboBox c1ExpDate;
        internal StackPanel stkStrikePrice;
        internal Label lblStkPrice;
        internal C1ComboBox c1StrikePrice;
        internal StackPanel stkOptionType;
        internal Label lblOptionType;
        internal C1ComboBox c1OptionType;
        internal StackPanel stkOrderType;
        internal Label lblOrdtype;
        internal C1ComboBox c1OrdType;
        internal StackPanel stkFillType;
        internal Label lblFillType;
        internal C1ComboBox c1FillType;
        internal StackPanel stackPanel2;
        internal StackPanel stkQty;
        internal Label lblQtyLot;
        internal C1NumericBox c1Qty;
        internal StackPanel stkPrice;
        internal Label lblPrice;
        internal C1NumericBox c1Price;
        internal StackPanel stkOrderValue;
        internal Label lblOrderValue;
        internal C1NumericBox c1OrderValue;
        internal StackPanel stkDiscQty;
        internal Label lblDiscQtyLot;
        internal C1NumericBox c1DiscQty;
        internal StackPanel stkTrigPrice;
        internal Label lblTrigPrice;
        internal C1NumericBox c1TrigPrice;
        internal StackPanel stkProductType;
        internal Label lblProdType;
        internal C1ComboBox c1ProdType;
        internal StackPanel stkMarginPlusInfo;
        internal System.Windows.Controls.Primitives.ToggleButton toggleButton;
        internal Grid ModeBubble;
        internal Microsoft.Expression.Controls.Callout callout;
        internal StackPanel stkValidity;
        internal Label lblValidity;
        internal C1ComboBox c1Validity;
        internal StackPanel stkDays;
        internal Label lblDays;
        internal FTSLMaskedTextbox txtDays;
        internal StackPanel stkTime;
        internal Label lblTime;
        internal C1ComboBox c1HH;
        internal C1ComboBox c1MM;
        internal C1ComboBox c1SS;
        internal StackPanel stkProt;
        internal Label lblProtPerc;
        internal System.Windows.Controls.Primitives.ToggleButton toggleButtonProtPerc;
        internal Grid ModeBubbleProtPerc;
        internal Microsoft.Expression.Controls.Callout calloutProtPerc;
        internal C1NumericBox c1ProtPerc;
        internal StackPanel stkSettlor;
        internal Label lblSettlor;
        internal FTSLMaskedTextbox txtSettlor;
        internal StackPanel stkCOL;
        internal Label lblCOL;
        internal CheckBox chkCOL;
        internal System.Windows.Controls.Primitives.ToggleButton toggleButtonCOL;
        internal Grid ModeBubbleCOL;
        internal Microsoft.Expression.Controls.Callout calloutCOL;
        internal StackPanel stkCutOff;
        internal Label lblCutOff;
        internal CheckBox chkIsCutOff;
        internal StackPanel stkOFSMargin;
        internal Label lblOFSMargin;
        internal C1ComboBox c1OFSMargin;
        internal Button btnGeneric;
        internal Button btnSubmit;
        internal Button btnClear;
        internal StackPanel stkMarginPlus;
        internal Label lblOrdtypeMP;
        internal C1ComboBox c1OrdTypeMP;
        internal Label lblLimitPrice;
        internal C1NumericBox c1LimitPrice;
        internal Label lblTrigPriceMP;
        internal C1NumericBox c1TrigPriceMP;
        internal Label lblLTP;
        internal Label lblLTPVal;
        internal Label lblBlank;
        internal Label lblLPR;
        internal Label lblLPRLow;
        internal Label lblHiphen;
        internal Label lblLPRHigh;
        internal Label lblBlank1;
        internal Label lblTPR;
        internal Label lblTPRLow;
        internal Label lblHiphen2;
        internal Label lblTPRHigh;
        internal Label lblBlank2;

        /// <summary>
        /// Guards InitializeComponent so the XAML is loaded and looked up only once per instance; a
        /// second call returns at once.
        /// </summary>
        private bool _contentLoaded;
        #endregion

        #region Local Variables
        #region private

        /// <summary>
        /// The single Order that the XAML binds to through DataContext and whose events drive
        /// validation, authentication and submission. It is created once in the constructor and
        /// reset with ClearOrder after each send.
        /// </summary>
        private Order objOEParams = null;

        private bool _updating = false;

        private string _text = string.Empty;

        /// <summary>
        /// _symbol, _code and _securityDesc hold the three columns of the last drop-down row
        /// committed by CommitListSelection; the description is also copied into the order's
        /// SecurityDesc.
        /// </summary>
        private string _symbol = string.Empty;

        private string _code = string.Empty;


        private string _securityDesc = string.Empty;


        /// <summary>
        /// Upper bound on the suggestions BuildList returns, applied after Distinct, so at most 10
        /// unique rows reach the drop-down.
        /// </summary>
        private int _maxItems = 10;

        /// <summary>
        /// Set on every key press in the symbol box and read by the following TextChanged in
        /// isolated-storage mode, so the local list is rebuilt only for changes that came from
        /// typing. TextChanged and ClearSymbolList reset it.
        /// </summary>
        private bool _BuildList = false;
        /// <summary>
        /// Counts alert checks that passed plus popups answered Yes for the current submission.
        /// FillAndPlaceOrder resets it to 0, and ConfirmOrder acts only on the Yes that brings it
        /// to exactly 8.
        /// </summary>
        private int _AlertCntr = 0;

        /// <summary>
        /// Created only when second-level authentication is ON at construction; its two events are
        /// handled by objAuth_evtSetAuthentication and objAuth_evtAuthenticationCompleteEvent.
        /// </summary>
        Authentication objAuth = null;

        /// <summary>
        /// Window built over LayoutRoot at 400 by 300 that shows the order's validation errors when
        /// a submission fails its checks.
        /// </summary>
        private ValidationWindow vwLogin;

        #endregion
        #region public
        /// <summary>
        /// Indicates the Numerator value of Price tick size
        /// </summary>        
        [DefaultValue(1)]
        public int PriceNumerator { get; set; }

        /// <summary>
        /// Indicates the Denominator value of Price tick size
        /// </summary>
        [DefaultValue(1)]
        public int PriceDenominator { get; set; }

        /// <summary>
        /// Indicates the Numerator value of LotSize 
        /// </summary>
        [DefaultValue(1)]
        public int GenNumerator { get; set; }

        /// <summary>
        /// Indicates the Denominator value of LotSize 
        /// </summary>
        [DefaultValue(1)]
        public int GenDenominator { get; set; }

        #endregion
        #endregion

        #region Private data and properties
        /// <summary>
        /// Drop-down row currently highlighted by keyboard or mouse. It is normally set through
        /// SelectedItem so the highlight follows, but ClearSymbolList nulls it directly because the
        /// rows are discarded at the same time.
        /// </summary>
        private ContentControl _selectedItem = null;

        /// <summary>
        /// Last search text seen by txtSymbol_TextChanged, already upper-cased. Comparing against
        /// it keeps the handler from reacting to its own write of the upper-cased text.
        /// </summary>
        private string text = string.Empty;

        /// <summary>
        /// Symbol last committed into the box. TextChanged ignores text equal to it, so a committed
        /// symbol doesn't start a new search.
        /// </summary>
        private string _selectedText;
        #endregion

        #region Constructor
        /// <summary>
        /// Class Contructor
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strSide"></param>
        public OrderEntry(string strType, string strSide)
        {
            // Any exception during construction is logged and swallowed, so the control can still
            // exist with the order or the later subscriptions unset.
            try
            {
                // InitializeComponent must run first: the ValidationWindow needs LayoutRoot, and
                // the SPOT branch hides stack panels that exist only after the XAML lookup.
                InitializeComponent();
                vwLogin = new ValidationWindow(LayoutRoot, 400, 300, ConfigManager.dMsgMaster["NNSL89"]);
                objOEParams = OrderManager.CreateOrder(strType, strSide);
                // Binding the order as DataContext lets the XAML fields read and write its
                // properties directly.
                this.DataContext = objOEParams;


                // For SPOT orders the expiry, strike and option-type panels are hidden directly
                // and the day field through the order's flag. The series field stays visible
                // except on DFM and ADX; every other order type hides it.
                if (strType == "SPOT")
                {
                    stkExpiryDate.Visibility = Visibility.Collapsed;
                    stkStrikePrice.Visibility = Visibility.Collapsed;
                    stkOptionType.Visibility = Visibility.Collapsed;
                    objOEParams.IsDayFieldVisible = "Collapsed";

                    if (objOEParams.Exchange != "DFM" && objOEParams.Exchange != "ADX")
                        objOEParams.IsSeriesFieldVisible = true;
                    else
                        objOEParams.IsSeriesFieldVisible = false;
                }
                else
                {
                    objOEParams.IsSeriesFieldVisible = false;
                }
                // Each order event maps to one handler here: evOrderRequest to the validation and
                // alert flow, evConfirmOrd to SubmitOrder, evMarginPlusVal to error display, and
                // evFetchSPOSForMCXSXEQ to FillAndPlaceOrder.
                objOEParams.evOrderRequest += new Order.OrderRequest(objOE_evOrderRequest);
                //Subscribe for evConfirmOrd event
                objOEParams.evConfirmOrd += new Order.ConfirmRefreshModeOrd(objOEParams_evConfirmOrd);
                objOEParams.evMarginPlusVal += new Order.MarginPlusValidations(objOEParams_evMarginPlusVal);
                //Subscribe for evSPOSMCXSXEQ event
                objOEParams.evFetchSPOSForMCXSXEQ += new Order.FetchSPOSMCXSXEQ(objOEParams_evFetchSPOSForMCXSXEQ);
                // The authentication helper exists only when this setting is ON. The code that
                // calls into objAuth runs from this setting's ON branch in objOE_evOrderRequest or
                // from dialogs opened by the helper's own events.
                if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == "ON")
                {
                    objAuth = new Authentication();
                    objAuth.evtSetAuthentication += new Authentication.SetAuthenticationEvent(objAuth_evtSetAuthentication);
                    objAuth.evtAuthenticationCompleteEvent += new Authentication.AuthenticationCompleteEvent(objAuth_evtAuthenticationCompleteEvent);
                }



                // Loaded and Unloaded pair up the server-search subscription, so a control that is
                // removed and re-added doesn't collect duplicate handlers.
                this.Loaded += new RoutedEventHandler(OrderEntry_Loaded);
                this.Unloaded += new RoutedEventHandler(OrderEntry_UnLoaded);
                // This is a static event, so ScripMaster holds a reference to this control. When
                // the scrip master finishes loading, the local scrip list is reloaded in
                // isolated-storage mode.
                ScripMaster.evtSMCompleteHandler += new ScripMaster.ScripMasterCompleteHandler(ScripMaster_evtSMCompleteHandler);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "OrderEntry", ex);
            }
        }
        #endregion
        #region Order Binding Operations
        /// <summary>
        /// Form Loaded Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OrderEntry_Loaded(object sender, EventArgs e)
        {
            // A purchase-power lookup starts only for new orders. Modify orders skip it, and
            // lnkQtyCal_Click uses their OrderValue instead.
            if (!objOEParams.ModifyFlag)
                objOEParams.GetPurchasePowerForQauntityByPrice();

            // Server search results are needed only when symbols aren't kept in isolated storage,
            // so the completion handler is attached just in that mode.
            if (ConfigManager.ISOLATEDSTORAGEFLAG == "OFF")
                objOEParams.GetSymbolsCompleted += new EventHandler<LoadScripSymbolsCompletedEventArgs>(objOEParams_GetSymbolsCompleted);
        }
        /// <summary>
        /// Event when Spread/FutureSpread is changed
        /// </summary>
        void objOEParams_evFetchSPOSForMCXSXEQ()
        {
                // For market segment 15, btnSubmit_Click calls FetchSPOSStatusForMCXSXEQ instead
                // of FillAndPlaceOrder. This handler is where FillAndPlaceOrder is reached once
                // the order raises evFetchSPOSForMCXSXEQ.
                FillAndPlaceOrder();
        }

        /// <summary>
        /// Symbols list loaded event from Scrip master
        /// </summary>
        void ScripMaster_evtSMCompleteHandler()
        {
            // The market segment id is passed in its string form. In server-search mode nothing is
            // reloaded here.
            if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                objOEParams.LoadScrips(Convert.ToString(objOEParams.MarketSegID));
        }

        /// <summary>
        /// Form Unloaded Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OrderEntry_UnLoaded(object sender, EventArgs e)
        {

            // Market-watch responses are unregistered only when the order is in Manual mode, which
            // CommitListSelection sets, and a scrip key is present.
            if (objOEParams.OrderMode == "Manual")
            {
                if (objOEParams.SelectedScripKey != null)
                    objOEParams.UnRegisterMWResponse();
            }

            // Removing a freshly created delegate works because delegate equality compares target
            // and method, so this detaches the handler added in OrderEntry_Loaded.
            if (ConfigManager.ISOLATEDSTORAGEFLAG == "OFF")
                objOEParams.GetSymbolsCompleted -= new EventHandler<LoadScripSymbolsCompletedEventArgs>(objOEParams_GetSymbolsCompleted);
        }

        /// <summary>
        /// AuthenticationSetEvent
        /// </summary>
        /// <param name="bAuthStatus"></param>
        void objAuth_evtSetAuthentication(bool bAuthStatus)
        {
            // false skips the OTP dialog and goes straight to the preference alerts. true opens
            // the modal second-factor dialog, whose Closed handler authenticates with the entered
            // token or re-enables Submit.
            if (!bAuthStatus)
            {
                SetOrderAlertsByPreference();
            }
            else
            {
                SecondLevelAuth obj2FA = new SecondLevelAuth();
                obj2FA.Position(C1.Silverlight.Anchor.Center, UIManager.UIMainContainer, C1.Silverlight.Anchor.Center);
                obj2FA.Closed += new EventHandler(obj2FA_Closed);
                obj2FA.ShowModal();
            }
        }

        /// <summary>
        /// Only the failure case does anything. With errors present, focus moves to the first
        /// failing field, the validation window opens and Submit is re-enabled. A failure without
        /// errors, or a success, leaves the UI as it is.
        /// </summary>
        void objOEParams_evMarginPlusVal(bool bVal)
        {
            if (!bVal)
            {
                if (objOEParams.HasErrors)
                {
                    List<string> lstFields = objOEParams.GetErrorFieldList("OrderEntry");
                    if (lstFields != null && lstFields.Count > 0)
                        SetDefaultFocusElement(lstFields[0]);
                    vwLogin.DisplayValidation(C1.Silverlight.Anchor.Center, this, C1.Silverlight.Anchor.Center, true, 0);
                    EnDisSubmit(true);
                    return;
                }
            }
            else
            {

            }
        }
        #endregion
        #region Symbol search

        #region Properties

        /// <summary>
        /// AutoClose, DropDownHeight and DropDownDirection forward straight to the searchSymbols
        /// drop-down and hold no state of their own.
        /// </summary>
        public bool AutoClose
        {
            get
            {
                return this.searchSymbols.AutoClose;
            }
            set
            {
                this.searchSymbols.AutoClose = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum height of the dropdown (drop-down) portion of the control
        /// when the drop-down is displayed. 
        /// </summary>
        public double DropDownHeight
        {
            get
            {
                return this.searchSymbols.DropDownHeight;
            }
            set
            {
                this.searchSymbols.DropDownHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the drop-down
        /// opens up or down.
        /// </summary>
        public DropDownDirection DropDownDirection
        {
            get
            {
                return this.searchSymbols.DropDownDirection;
            }
            set
            {
                this.searchSymbols.DropDownDirection = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the drop-down portion of the control
        /// opens up or down. 
        /// </summary>
        /// <returns>True if the drop-down portion of the control opens up. False if the 
        /// drop-down portion of the control opens down.</returns>
        /// <remarks>Use the DropDownDirection property to allow the control to automatically 
        /// determine the appropriate orientation for the drop-down portion.</remarks>
        public bool DropDownOpensUp
        {
            // Reports true only for ForceAbove. Setting false always writes ForceBelow, so any
            // other direction set earlier is replaced.
            get
            {
                return DropDownDirection == DropDownDirection.ForceAbove;
            }
            set
            {
                if (value)
                {
                    this.searchSymbols.DropDownDirection = DropDownDirection.ForceAbove;
                }
                else
                {
                    this.searchSymbols.DropDownDirection = DropDownDirection.ForceBelow;
                }
            }
        }

        /// <summary>
        /// Gets the text that is shown in the combobox.
        /// </summary>
        public string Text
        {
            get { return _text; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Event fired when the user selects an item from the list.
        /// </summary>
        public event EventHandler SelectionChange;
        #endregion

        #region Properties
        /// <summary>
        /// The setter unhighlights the old row and highlights the new one by painting its
        /// StackPanel background with a fixed ARGB colour. Each row's content must be a StackPanel,
        /// as BuildItem builds it.
        /// </summary>
        private ContentControl SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // remove highlight from previously selected item
                if (_selectedItem != null)
                {
                    (_selectedItem.Content as StackPanel).Background = new SolidColorBrush(Colors.Transparent);
                }

                _selectedItem = value;

                // highlight newly selected item
                if (value != null)
                {
                    (value.Content as StackPanel).Background = new SolidColorBrush(Color.FromArgb(255, 184, 209, 228));
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the highlighted row's three TextBlocks in the column order BuildItem creates:
        /// code, symbol, description. The symbol goes into the box only if the row still matches
        /// the typed text by the equity rules BuildList uses. The order is switched to Manual mode
        /// and the list is closed in either case, and exceptions are swallowed.
        /// </summary>
        private void CommitListSelection()
        {
            try
            {
                if (_selectedItem != null)
                {
                    // get panel containing out pieces
                    StackPanel p = _selectedItem.Content as StackPanel;
                    if (p != null)
                    {
                        _updating = true;

                        _code = (p.Children[0] as TextBlock).Text;
                        _symbol = (p.Children[1] as TextBlock).Text;
                        _securityDesc = objOEParams.SecurityDesc = (p.Children[2] as TextBlock).Text;

                        // Example: with "AB" typed, a row with symbol "ABCD" passes the prefix
                        // test, and a row that matched only through its description passes through
                        // Contains.
                        if (_symbol.StartsWith(txtSymbol.Text) ||
                            _securityDesc.Contains(txtSymbol.Text) || _code.StartsWith(txtSymbol.Text))
                        {
                            // Writing the symbol fires txtSymbol_TextChanged before _selectedText
                            // is updated a few steps later.
                            txtSymbol.Text = _symbol;
                            _updating = false;

                            // commit selection
                            CommitSelection();
                            // Recording the committed text makes later TextChanged calls ignore
                            // it. Selecting all of it lets the next keystroke replace the whole
                            // symbol.
                            _selectedText = txtSymbol.Text;
                            txtSymbol.Select(0, txtSymbol.Text.Length);
                        }

                        objOEParams.OrderMode = "Manual";

                        // hide search results
                        ClearSymbolList();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears Search list
        /// </summary>
        private void ClearSymbolList()
        {
            // hide search results
            this.searchSymbols.IsDropDownOpen = false;
            // The highlight is not reset through SelectedItem because the rows it would repaint
            // are cleared next. _BuildList is also lowered so a later text change doesn't rebuild
            // the list without a key press.
            _selectedItem = null;
            listBox.Items.Clear();
            _BuildList = false;
        }

        /// <summary>
        /// Change text in textbox attached to combobox and fire SelectionCommitted event
        /// </summary>
        private void CommitSelection()
        {
            // Raises SelectionChange for outside listeners. An exception thrown by a listener is
            // swallowed here, so it can't abort the commit.
            try
            {
                if (SelectionChange != null)
                {
                    SelectionChange(this, new EventArgs());
                }
            }
            catch (Exception) { }
        }

        /// <remarks>
        /// Verify code that applies additional filters if required.
        /// </remarks>
        private List<string> BuildList(string text)
        {
            // Each scrip record is a pipe-separated string: field 0 is the code, 1 the symbol, 6
            // the instrument name and 7 the security name, so every record needs at least eight
            // fields. Nothing is searched for empty text, a null list, or a list whose first entry
            // is empty. Any exception leaves the returned list empty.
            List<string> objList = new List<string>();
            IEnumerable<string> query;
            try
            {
                if (text.Length > 0 && this.objOEParams.ScripList != null && this.objOEParams.ScripList.FirstOrDefault() != string.Empty)
                {
                    if (objOEParams.Instrument == "EQUITIES")
                    {
                        // Equities match on symbol prefix, security-name substring or code prefix.
                        // These tests are case-sensitive, so TextChanged upper-cases the input
                        // first. Rows whose symbol has the prefix sort first, and Distinct and
                        // Take then cap the result at _maxItems strings of the form
                        // "symbol|name|code".
                        query = (from scripdetail in objOEParams.ScripList
                                 let scriparr = scripdetail.Split('|')
                                 select new ScripDetails()
                                 {
                                     // The instrument test compares an empty instrument name with
                                     // the empty string, so records without an instrument always
                                     // pass. Records that carry an instrument must equal the
                                     // order's Instrument; any other instrument is dropped.
                                     code = scriparr[0],
                                     Symbol = scriparr[1],
                                     SecurityName = scriparr[7].Trim(),
                                     InstrumentName = scriparr[6].Trim()
                                 }
                                     into tblScrips
                                     where ((tblScrips.Symbol.StartsWith(text) ||
                                             tblScrips.SecurityName.Contains(text) || tblScrips.code.StartsWith(text)) && tblScrips.InstrumentName == (tblScrips.InstrumentName == string.Empty ? string.Empty : objOEParams.Instrument))
                                     orderby tblScrips.Symbol.StartsWith(text) ? 1 : 0 descending
                                     select tblScrips.Symbol + "|" + tblScrips.SecurityName + "|" + tblScrips.code).Distinct().Take(_maxItems);
                    }
                    else
                    {
                        // Other instruments match on symbol prefix only and skip empty symbols.
                        // They emit "symbol||" so ShowSymbols still finds three fields, and the
                        // same instrument filter applies.
                        query = (from scripdetail in objOEParams.ScripList
                                 let scriparr = scripdetail.Split('|')
                                 select new ScripDetails()
                                 {
                                     Symbol = scriparr[1],
                                     SecurityName = scriparr[7].Trim(),
                                     InstrumentName = scriparr[6].Trim()
                                 }
                                     into tblScrips
                                     where (tblScrips.Symbol.StartsWith(text) && tblScrips.Symbol.Length > 0 && tblScrips.InstrumentName == (tblScrips.InstrumentName == string.Empty ? string.Empty : objOEParams.Instrument))
                                     select tblScrips.Symbol + "|" + string.Empty + "|" + string.Empty).Distinct().Take(_maxItems);

                    }
                    objList.AddRange(query.ToList());
                }


            }
            catch (Exception) { }

            return objList;
        }

        /// <summary>
        /// Plain holder for fields parsed out of a pipe-separated scrip record. Each query fills
        /// only the fields it needs and leaves the rest null.
        /// </summary>
        public class ScripDetails
        {
            public string code { get; set; }
            public string Symbol { get; set; }
            public string SecurityName { get; set; }
            public string InstrumentName { get; set; }
            public string SegmentId { get; set; }
            public string Token { get; set; }
            public string PriceNumerator { get; set; }
            public string PriceDenominator { get; set; }
            public string GenNumerator { get; set; }
            public string GenDenominator { get; set; }
        }
        #endregion

        #region Event handling
        /// <summary>
        /// Acts only on non-blank text that differs from both the last search text and the
        /// committed symbol. The text is upper-cased and written back, which fires this handler
        /// again; that nested call sees text equal to the box and does nothing. Example: typing
        /// "ab" stores "AB", the box shows "AB" and the caret moves to the end.
        /// </summary>
        private void txtSymbol_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtSymbol.Text.Trim().Length > 0 && (text != txtSymbol.Text) && _selectedText != txtSymbol.Text)
            {
                text = txtSymbol.Text.ToUpper();
                txtSymbol.Text = text;
                txtSymbol.SelectionStart = txtSymbol.Text.Length;

                // In isolated-storage mode the drop-down is rebuilt locally, but only when a key
                // press set _BuildList and scrips are loaded. Otherwise a server search starts,
                // and its reply arrives in objOEParams_GetSymbolsCompleted.
                if (ConfigManager.ISOLATEDSTORAGEFLAG == "ON")
                {
                    if (_BuildList && (this.objOEParams.ScripList != null && this.objOEParams.ScripList.Count > 0))
                    {
                        ShowSymbols(BuildList(text));
                    }

                    _BuildList = false;
                }
                else
                {
                    this.objOEParams.GetScripSymbols(text);
                }
            }


            // Clearing the box resets the remembered search, so retyping the same letters searches
            // again.
            if (txtSymbol.Text.Trim().Length == 0)
            {
                this.searchSymbols.IsDropDownOpen = false;
                text = "";
            }
        }

        /// <summary>
        /// Set scripts list in control
        /// </summary>
        /// <param name="lstIitems"></param>
        private void ShowSymbols(List<string> lstIitems)
        {
            // An empty result closes and clears the drop-down. Otherwise each "symbol|name|code"
            // item is split and passed to BuildItem as code, symbol and description, the column
            // order CommitListSelection reads back; non-equity rows get an empty code and
            // description. The list opens only while the box holds text, so results that arrive
            // after the box was cleared are not shown.
            List<string> items = lstIitems;
            if (items.Count == 0)
            {
                ClearSymbolList();
            }
            else
            {
                if (txtSymbol.Text.Trim().Length > 0)
                {
                    // populate DropDown with filtered items
                    listBox.Items.Clear();
                    foreach (string item in items)
                    {
                        // Example: "ABC|ABC Ltd|123" gives key "ABC", code "ABC Ltd" and code3
                        // "123". Every item needs at least three fields.
                        string[] scriparr = item.Split("|".ToCharArray());
                        string key = scriparr[0];
                        string code = scriparr[1];
                        string code3 = scriparr[2];

                        if (objOEParams.Instrument == "EQUITIES")
                            listBox.Items.Add(BuildItem(text, code3, key, code));
                        else
                            listBox.Items.Add(BuildItem(text, string.Empty, key, string.Empty));

                    }
                    this.searchSymbols.IsDropDownOpen = true;
                }
            }
        }

        /// <summary>
        /// The session is checked first, and responses whose status is false are ignored. The reply
        /// is a '#'-separated list of items, or a single item when it contains no '#'. Results are
        /// shown only while the symbol box has focus, so a reply that arrives after the user moved
        /// on doesn't reopen the list. An empty reply clears the list whatever the focus.
        /// </summary>
        private void objOEParams_GetSymbolsCompleted(object sender, LoadScripSymbolsCompletedEventArgs e)
        {
            try
            {
                CommonMethods.ValidateSession(e.Result);
                if (e.Result.ResponseStatus)
                {
                    string sResult = e.Result.ResponseString;
                    List<string> lstSearchSymbols = new List<string>();
                    if (sResult != string.Empty)
                    {
                        if (sResult.Contains("#"))
                        {
                            lstSearchSymbols = sResult.Split('#').Select(x => x).ToList();
                        }
                        else
                            lstSearchSymbols = new List<string> { sResult };

                        if (txtSymbol.IsFocused())
                            ShowSymbols(lstSearchSymbols);
                    }
                    else
                        ShowSymbols(lstSearchSymbols);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.xaml.cs", "objOEParams_GetSymbolsCompleted", ex);
            }
        }

        /// <summary>
        /// Handle navigation keystrokes and incremental search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs before the key's text change lands, so it navigates the list built from the
            // previous text. Every key sets _BuildList so that the following TextChanged may
            // rebuild the list in isolated-storage mode.
            try
            {
                _BuildList = true;
                int direction = 0;

                // translate keystroke to direction
                switch (e.Key)
                {
                    case Key.Down:
                        direction = +1;
                        break;
                    case Key.Up:
                        direction = -1;
                        break;
                    default:
                        break;
                }

                // With no current row, the start index sits just outside the list on the side the
                // drop-down opens from, so the first Down lands on row 0 and, for an upward list,
                // the first Up lands on the last row.
                int idx;
                if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
                {
                    idx = listBox.Items.IndexOf(_selectedItem);
                }
                else
                {
                    idx = DropDownOpensUp ? listBox.Items.Count : -1;
                }

                // getting next item to select
                int next = Math.Min(Math.Max(0, idx + direction), listBox.Items.Count - 1);

                // next is idx + direction clamped to 0..Count-1. Example: with 5 rows and row 4
                // selected, Down gives min(5, 4) = 4 and stays on the last row. With no selection,
                // any non-arrow key gives idx -1 and highlights row 0. With an empty list next is
                // -1, and this bounds check selects nothing.
                if (next >= 0 && next < listBox.Items.Count)
                {
                    SelectedItem = listBox.Items[next] as ContentControl;
                }

                // Enter commits the highlighted row and Escape discards the list. Tab commits if
                // the box has text and otherwise just clears the list.
                switch (e.Key)
                {
                    case Key.Enter:
                        CommitListSelection();
                        break;
                    case Key.Escape:
                        ClearSymbolList();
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
        /// Leaving the box discards the suggestions and any highlighted row.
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

        /// <summary>
        /// SetSymbol in control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void li_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on a row highlights it through SelectedItem and commits it the same way
            // Enter does.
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

        #endregion

        /// <summary>
        /// Creates UI fo drop down
        /// </summary>
        /// <param name="search"></param>
        /// <param name="code"></param>
        /// <param name="key"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private FrameworkElement BuildItem(string search, string code, string key, string text)
        {
            // Lays out one drop-down row as a horizontal StackPanel of three TextBlocks inside a
            // ContentControl that carries the click handler. The code is 70 wide, or 0 when empty
            // so non-equity rows hide it; the symbol is 120 wide and the description 200. The
            // child order matters because CommitListSelection reads children 0, 1 and 2.
            StackPanel sp = new StackPanel();
            ContentControl cc = new ContentControl();
            try
            {
                sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
                sp.Background = new SolidColorBrush(Colors.Transparent);

                sp.Children.Add(BuildSubItem(search, code, code != string.Empty ? 70 : 0));
                sp.Children.Add(BuildSubItem(search, key, 120));
                sp.Children.Add(BuildSubItem(search, text, 200));

                cc.MouseLeftButtonDown += new MouseButtonEventHandler(li_MouseLeftButtonDown);
                cc.Content = sp;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "BuildItem", ex);
            }
            return cc;
        }

        private TextBlock BuildSubItem(string search, string text, double width)
        {
            // Walks the text left to right, emitting plain runs between case-insensitive matches
            // of search and bold runs for the matches. Bold runs take their characters from the
            // text, so they keep the row's own casing. Example: search "AB" and text "XABYAB" give
            // "X", bold "AB", "Y", bold "AB", then an empty trailing run. The fixed width set
            // afterwards keeps the columns aligned from row to row.
            TextBlock r = new TextBlock();
            r.Foreground = Application.Current.Resources["Combobox_fore"] as SolidColorBrush;
            try
            {
                r.Text = string.Empty;
                int p0 = 0;
                while (true)
                {
                    // find occurrence of search string
                    int p1 = text.IndexOf(search, p0, StringComparison.InvariantCultureIgnoreCase);
                    if (p1 < 0)
                    {
                        // not found = output remaining text
                        CreateRun(r, false, text.Substring(p0));
                        break;
                    }
                    if (p1 > p0)
                    {
                        // initial normal text
                        CreateRun(r, false, text.Substring(p0, p1 - p0));
                    }

                    // add highlighted occurrence of text
                    CreateRun(r, true, text.Substring(p1, search.Length));
                    p0 = p1 + search.Length;
                }

                // format width
                r.Width = width;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "BuildSubItem", ex);
            }
            return r;
        }

        /// <summary>
        /// Copies the control's font family and size into each run, so plain and highlighted parts
        /// differ only in weight.
        /// </summary>
        private void CreateRun(TextBlock tb, bool highlight, string text)
        {
            try
            {
                // our highlight style
                Run r = new Run();
                r.Text = text;
                r.FontFamily = this.FontFamily;
                r.FontSize = this.FontSize;
                r.FontWeight = (highlight) ? FontWeights.Bold : FontWeights.Normal;

                // add to text block
                tb.Inlines.Add(r);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "CreateRun", ex);
            }
        }
        #endregion

        #region XamlEvents
        /// <summary>
        /// Initilaize Component of XAML Page
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/TradingXAP;component/OrderEntry.xaml", System.UriKind.Relative));
            this.boolToVisibilityConverter = ((IxtaVel.Common.BoolToVisibilityConverter)(this.FindName("boolToVisibilityConverter")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.BuyRec = ((System.Windows.Shapes.Rectangle)(this.FindName("BuyRec")));
            this.SellRec = ((System.Windows.Shapes.Rectangle)(this.FindName("SellRec")));
            this.spADX = ((System.Windows.Controls.StackPanel)(this.FindName("spADX")));
            this.spLinks = ((System.Windows.Controls.StackPanel)(this.FindName("spLinks")));
            this.lnkPurchase = ((System.Windows.Controls.HyperlinkButton)(this.FindName("lnkPurchase")));
            this.lnkNetPos = ((System.Windows.Controls.HyperlinkButton)(this.FindName("lnkNetPos")));
            this.lnkHoldings = ((System.Windows.Controls.HyperlinkButton)(this.FindName("lnkHoldings")));
            this.lnkQtyCal = ((System.Windows.Controls.Button)(this.FindName("lnkQtyCal")));
            this.stkADXInfo = ((System.Windows.Controls.StackPanel)(this.FindName("stkADXInfo")));
            this.stackPanel4 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel4")));
            this.chkIsPrivate = ((System.Windows.Controls.CheckBox)(this.FindName("chkIsPrivate")));
            this.chkIsValueBased = ((System.Windows.Controls.CheckBox)(this.FindName("chkIsValueBased")));
            this.lblLTP1 = ((System.Windows.Controls.Label)(this.FindName("lblLTP1")));
            this.lblLTPVal1 = ((System.Windows.Controls.Label)(this.FindName("lblLTPVal1")));
            this.lblBuy = ((System.Windows.Controls.Label)(this.FindName("lblBuy")));
            this.lblBuyValue = ((System.Windows.Controls.Label)(this.FindName("lblBuyValue")));
            this.lblSell = ((System.Windows.Controls.Label)(this.FindName("lblSell")));
            this.lblSellVal = ((System.Windows.Controls.Label)(this.FindName("lblSellVal")));
            this.lblPerNet = ((System.Windows.Controls.Label)(this.FindName("lblPerNet")));
            this.lblPerNetVal = ((System.Windows.Controls.Label)(this.FindName("lblPerNetVal")));
            this.lblDPR = ((System.Windows.Controls.Label)(this.FindName("lblDPR")));
            this.lblDPRVal = ((System.Windows.Controls.Label)(this.FindName("lblDPRVal")));
            this.stackPanel1 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel1")));
            this.stkOrderSide = ((System.Windows.Controls.StackPanel)(this.FindName("stkOrderSide")));
            this.lblOrderSide = ((System.Windows.Controls.Label)(this.FindName("lblOrderSide")));
            this.c1OrderSide = ((C1.Silverlight.C1ComboBox)(this.FindName("c1OrderSide")));
            this.stkExch = ((System.Windows.Controls.StackPanel)(this.FindName("stkExch")));
            this.lblExch = ((System.Windows.Controls.Label)(this.FindName("lblExch")));
            this.c1Exch = ((C1.Silverlight.C1ComboBox)(this.FindName("c1Exch")));
            this.stkInst = ((System.Windows.Controls.StackPanel)(this.FindName("stkInst")));
            this.lblInst = ((System.Windows.Controls.Label)(this.FindName("lblInst")));
            this.c1Inst = ((C1.Silverlight.C1ComboBox)(this.FindName("c1Inst")));
            this.stkSymbol = ((System.Windows.Controls.StackPanel)(this.FindName("stkSymbol")));
            this.lblSymbol = ((System.Windows.Controls.Label)(this.FindName("lblSymbol")));
            this.searchSymbols = ((C1.Silverlight.C1DropDown)(this.FindName("searchSymbols")));
            this.txtSymbol = ((C1.Silverlight.C1TextBoxBase)(this.FindName("txtSymbol")));
            this.listBox = ((System.Windows.Controls.ItemsControl)(this.FindName("listBox")));
            this.stkSeries = ((System.Windows.Controls.StackPanel)(this.FindName("stkSeries")));
            this.lblSeries = ((System.Windows.Controls.Label)(this.FindName("lblSeries")));
            this.c1Series = ((C1.Silverlight.C1ComboBox)(this.FindName("c1Series")));
            this.stkExpiryDate = ((System.Windows.Controls.StackPanel)(this.FindName("stkExpiryDate")));
            this.lblExpDate = ((System.Windows.Controls.Label)(this.FindName("lblExpDate")));
            this.c1ExpDate = ((C1.Silverlight.C1ComboBox)(this.FindName("c1ExpDate")));
            this.stkStrikePrice = ((System.Windows.Controls.StackPanel)(this.FindName("stkStrikePrice")));
            this.lblStkPrice = ((System.Windows.Controls.Label)(this.FindName("lblStkPrice")));
            this.c1StrikePrice = ((C1.Silverlight.C1ComboBox)(this.FindName("c1StrikePrice")));
            this.stkOptionType = ((System.Windows.Controls.StackPanel)(this.FindName("stkOptionType")));
            this.lblOptionType = ((System.Windows.Controls.Label)(this.FindName("lblOptionType")));
            this.c1OptionType = ((C1.Silverlight.C1ComboBox)(this.FindName("c1OptionType")));
            this.stkOrderType = ((System.Windows.Controls.StackPanel)(this.FindName("stkOrderType")));
            this.lblOrdtype = ((System.Windows.Controls.Label)(this.FindName("lblOrdtype")));
            this.c1OrdType = ((C1.Silverlight.C1ComboBox)(this.FindName("c1OrdType")));
            this.stkFillType = ((System.Windows.Controls.StackPanel)(this.FindName("stkFillType")));
            this.lblFillType = ((System.Windows.Controls.Label)(this.FindName("lblFillType")));
            this.c1FillType = ((C1.Silverlight.C1ComboBox)(this.FindName("c1FillType")));
            this.stackPanel2 = ((System.Windows.Controls.StackPanel)(this.FindName("stackPanel2")));
            this.stkQty = ((System.Windows.Controls.StackPanel)(this.FindName("stkQty")));
            this.lblQtyLot = ((System.Windows.Controls.Label)(this.FindName("lblQtyLot")));
            this.c1Qty = ((C1.Silverlight.C1NumericBox)(this.FindName("c1Qty")));
            this.stkPrice = ((System.Windows.Controls.StackPanel)(this.FindName("stkPrice")));
            this.lblPrice = ((System.Windows.Controls.Label)(this.FindName("lblPrice")));
            this.c1Price = ((C1.Silverlight.C1NumericBox)(this.FindName("c1Price")));
            this.stkOrderValue = ((System.Windows.Controls.StackPanel)(this.FindName("stkOrderValue")));
            this.lblOrderValue = ((System.Windows.Controls.Label)(this.FindName("lblOrderValue")));
            this.c1OrderValue = ((C1.Silverlight.C1NumericBox)(this.FindName("c1OrderValue")));
            this.stkDiscQty = ((System.Windows.Controls.StackPanel)(this.FindName("stkDiscQty")));
            this.lblDiscQtyLot = ((System.Windows.Controls.Label)(this.FindName("lblDiscQtyLot")));
            this.c1DiscQty = ((C1.Silverlight.C1NumericBox)(this.FindName("c1DiscQty")));
            this.stkTrigPrice = ((System.Windows.Controls.StackPanel)(this.FindName("stkTrigPrice")));
            this.lblTrigPrice = ((System.Windows.Controls.Label)(this.FindName("lblTrigPrice")));
            this.c1TrigPrice = ((C1.Silverlight.C1NumericBox)(this.FindName("c1TrigPrice")));
            this.stkProductType = ((System.Windows.Controls.StackPanel)(this.FindName("stkProductType")));
            this.lblProdType = ((System.Windows.Controls.Label)(this.FindName("lblProdType")));
            this.c1ProdType = ((C1.Silverlight.C1ComboBox)(this.FindName("c1ProdType")));
            this.stkMarginPlusInfo = ((System.Windows.Controls.StackPanel)(this.FindName("stkMarginPlusInfo")));
            this.toggleButton = ((System.Windows.Controls.Primitives.ToggleButton)(this.FindName("toggleButton")));
            this.ModeBubble = ((System.Windows.Controls.Grid)(this.FindName("ModeBubble")));
            this.callout = ((Microsoft.Expression.Controls.Callout)(this.FindName("callout")));
            this.stkValidity = ((System.Windows.Controls.StackPanel)(this.FindName("stkValidity")));
            this.lblValidity = ((System.Windows.Controls.Label)(this.FindName("lblValidity")));
            this.c1Validity = ((C1.Silverlight.C1ComboBox)(this.FindName("c1Validity")));
            this.stkDays = ((System.Windows.Controls.StackPanel)(this.FindName("stkDays")));
            this.lblDays = ((System.Windows.Controls.Label)(this.FindName("lblDays")));
            this.txtDays = ((IxtaVel.Common.FTSLMaskedTextbox)(this.FindName("txtDays")));
            this.stkTime = ((System.Windows.Controls.StackPanel)(this.FindName("stkTime")));
            this.lblTime = ((System.Windows.Controls.Label)(this.FindName("lblTime")));
            this.c1HH = ((C1.Silverlight.C1ComboBox)(this.FindName("c1HH")));
            this.c1MM = ((C1.Silverlight.C1ComboBox)(this.FindName("c1MM")));
            this.c1SS = ((C1.Silverlight.C1ComboBox)(this.FindName("c1SS")));
            this.stkProt = ((System.Windows.Controls.StackPanel)(this.FindName("stkProt")));
            this.lblProtPerc = ((System.Windows.Controls.Label)(this.FindName("lblProtPerc")));
            this.toggleButtonProtPerc = ((System.Windows.Controls.Primitives.ToggleButton)(this.FindName("toggleButtonProtPerc")));
            this.ModeBubbleProtPerc = ((System.Windows.Controls.Grid)(this.FindName("ModeBubbleProtPerc")));
            this.calloutProtPerc = ((Microsoft.Expression.Controls.Callout)(this.FindName("calloutProtPerc")));
            this.c1ProtPerc = ((C1.Silverlight.C1NumericBox)(this.FindName("c1ProtPerc")));
            this.stkSettlor = ((System.Windows.Controls.StackPanel)(this.FindName("stkSettlor")));
            this.lblSettlor = ((System.Windows.Controls.Label)(this.FindName("lblSettlor")));
            this.txtSettlor = ((IxtaVel.Common.FTSLMaskedTextbox)(this.FindName("txtSettlor")));
            this.stkCOL = ((System.Windows.Controls.StackPanel)(this.FindName("stkCOL")));
            this.lblCOL = ((System.Windows.Controls.Label)(this.FindName("lblCOL")));
            this.chkCOL = ((System.Windows.Controls.CheckBox)(this.FindName("chkCOL")));
            this.toggleButtonCOL = ((System.Windows.Controls.Primitives.ToggleButton)(this.FindName("toggleButtonCOL")));
            this.ModeBubbleCOL = ((System.Windows.Controls.Grid)(this.FindName("ModeBubbleCOL")));
            this.calloutCOL = ((Microsoft.Expression.Controls.Callout)(this.FindName("calloutCOL")));
            this.stkCutOff = ((System.Windows.Controls.StackPanel)(this.FindName("stkCutOff")));
            this.lblCutOff = ((System.Windows.Controls.Label)(this.FindName("lblCutOff")));
            this.chkIsCutOff = ((System.Windows.Controls.CheckBox)(this.FindName("chkIsCutOff")));
            this.stkOFSMargin = ((System.Windows.Controls.StackPanel)(this.FindName("stkOFSMargin")));
            this.lblOFSMargin = ((System.Windows.Controls.Label)(this.FindName("lblOFSMargin")));
            this.c1OFSMargin = ((C1.Silverlight.C1ComboBox)(this.FindName("c1OFSMargin")));
            this.btnGeneric = ((System.Windows.Controls.Button)(this.FindName("btnGeneric")));
            this.btnSubmit = ((System.Windows.Controls.Button)(this.FindName("btnSubmit")));
            this.btnClear = ((System.Windows.Controls.Button)(this.FindName("btnClear")));
            this.stkMarginPlus = ((System.Windows.Controls.StackPanel)(this.FindName("stkMarginPlus")));
            this.lblOrdtypeMP = ((System.Windows.Controls.Label)(this.FindName("lblOrdtypeMP")));
            this.c1OrdTypeMP = ((C1.Silverlight.C1ComboBox)(this.FindName("c1OrdTypeMP")));
            this.lblLimitPrice = ((System.Windows.Controls.Label)(this.FindName("lblLimitPrice")));
            this.c1LimitPrice = ((C1.Silverlight.C1NumericBox)(this.FindName("c1LimitPrice")));
            this.lblTrigPriceMP = ((System.Windows.Controls.Label)(this.FindName("lblTrigPriceMP")));
            this.c1TrigPriceMP = ((C1.Silverlight.C1NumericBox)(this.FindName("c1TrigPriceMP")));
            this.lblLTP = ((System.Windows.Controls.Label)(this.FindName("lblLTP")));
            this.lblLTPVal = ((System.Windows.Controls.Label)(this.FindName("lblLTPVal")));
            this.lblBlank = ((System.Windows.Controls.Label)(this.FindName("lblBlank")));
            this.lblLPR = ((System.Windows.Controls.Label)(this.FindName("lblLPR")));
            this.lblLPRLow = ((System.Windows.Controls.Label)(this.FindName("lblLPRLow")));
            this.lblHiphen = ((System.Windows.Controls.Label)(this.FindName("lblHiphen")));
            this.lblLPRHigh = ((System.Windows.Controls.Label)(this.FindName("lblLPRHigh")));
            this.lblBlank1 = ((System.Windows.Controls.Label)(this.FindName("lblBlank1")));
            this.lblTPR = ((System.Windows.Controls.Label)(this.FindName("lblTPR")));
            this.lblTPRLow = ((System.Windows.Controls.Label)(this.FindName("lblTPRLow")));
            this.lblHiphen2 = ((System.Windows.Controls.Label)(this.FindName("lblHiphen2")));
            this.lblTPRHigh = ((System.Windows.Controls.Label)(this.FindName("lblTPRHigh")));
            this.lblBlank2 = ((System.Windows.Controls.Label)(this.FindName("lblBlank2")));
            this.txtSymbol.TextChanged += this.txtSymbol_TextChanged;
            this.txtSymbol.KeyDown += this.txtSymbol_KeyDown;
            this.txtSymbol.LostFocus += this.txtSymbol_LostFocus;
            this.lnkPurchase.Click += this.lnkPurchase_Click;
            this.lnkNetPos.Click += this.lnkNetPos_Click;
            this.lnkHoldings.Click += this.lnkHoldings_Click;
            this.lnkQtyCal.Click += this.lnkQtyCal_Click;
            this.c1OrderSide.SelectedItemChanged += this.c1OrderSide_SelectedItemChanged;
            this.c1Price.LostFocus += this.Price_LostFocus;
            this.c1LimitPrice.LostFocus += this.c1Price_LostFocus;
            this.c1TrigPriceMP.LostFocus += this.c1TrigPrice_LostFocus;
            this.btnSubmit.Click += this.btnSubmit_Click;
            this.btnClear.Click += this.btnClear_Click;
        }

        /// <summary>
        /// Submit order on Xaml Button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Market segment 15 first fetches SPOS status through the order, and FillAndPlaceOrder
            // is reached from the evFetchSPOSForMCXSXEQ handler; every other segment goes straight
            // to FillAndPlaceOrder. An exception here re-enables Submit.
            try
            {
                // In this class the flag is lowered only by SubmitOrder, after a request has been
                // sent.
                objOEParams.bIsSubmitClicked = true;
                if (objOEParams.MarketSegID != 15)
                    FillAndPlaceOrder();
                else
                    objOEParams.FetchSPOSStatusForMCXSXEQ();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "btnSubmit_Click", ex);
                EnDisSubmit(true);
            }
        }

        /// <summary>
        /// The three link handlers open menu entries by fixed id through MenuManager. Only the
        /// holdings link passes the current order along, and failures are logged.
        /// </summary>
        private void lnkPurchase_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuManager.InvokeMenu("287", null, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.xaml.cs", "lnkPurchase_Click", ex);
            }
        }

        private void lnkNetPos_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuManager.InvokeMenu("205", null, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.xaml.cs", "lnkNetPos_Click", ex);
            }
        }

        private void lnkHoldings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuManager.InvokeMenu("288", new object[] { objOEParams }, null);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.xaml.cs", "lnkHoldings_Click", ex);
            }
        }

        /// <summary>
        /// Calculate quantity from order value or purchase power
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkQtyCal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Quantity is derived from the order value for value-based or modify orders and
                // from purchase power otherwise. CalculateQuantity on the order does the
                // arithmetic.
                double dValue = 0;
                if (objOEParams.IsValueBasedOrder || objOEParams.ModifyFlag)
                    dValue = objOEParams.OrderValue;
                else
                    dValue = objOEParams.PurchasePower;
                objOEParams.CalculateQuantity(dValue);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.xaml.cs", "lnkQtyCal_Click", ex);
            }
        }
        #endregion

        #region Order events
        /// <summary>
        /// Order Request Event after fetching all the order parameter fields
        /// </summary>
        /// <param name="order"></param>
        void objOE_evOrderRequest(Order order)
        {
            

            try
            {
                // Validation errors stop the flow: focus goes to the first failing field by
                // property name, the validation window shows and Submit is re-enabled.
                if (objOEParams.HasErrors)
                {
                    List<string> lstFields = objOEParams.GetErrorFieldList("OrderEntry");
                    if (lstFields != null && lstFields.Count > 0)
                        SetDefaultFocusElement(lstFields[0]);
                    vwLogin.DisplayValidation(C1.Silverlight.Anchor.Center, this, C1.Silverlight.Anchor.Center, true, 0);
                    EnDisSubmit(true);
                    return;
                }

                // When second-level authentication is ON and the user is transaction-level, vendor
                // "4" with CipherValidity 1 goes straight to the alerts, vendor "4" without it
                // asks objAuth for a new cipher, and any other vendor opens the OTP dialog. Every
                // other case goes directly to SetOrderAlertsByPreference.
                if (ConfigManager.CONST_SECONDLEVEL_AUTH_STATUS == "ON")
                {
                    if (User.IsTransLevel)
                    {
                        if (User.AuthVendorId == "4" && User.CipherValidity == 1)
                        {
                            SetOrderAlertsByPreference();
                        }
                        else
                        {
                            if (User.AuthVendorId == "4")
                            {
                                // Any continuation arrives through objAuth's events, which were
                                // wired in the constructor.
                                objAuth.GenerateValidCipher();
                            }
                            else
                            {
                                SecondLevelAuth obj2FA = new SecondLevelAuth();
                                obj2FA.Position(C1.Silverlight.Anchor.Center, UIManager.UIMainContainer, C1.Silverlight.Anchor.Center);
                                obj2FA.Closed += new EventHandler(obj2FA_Closed);
                                obj2FA.ShowModal();
                            }
                        }
                    }
                    else
                    {
                        SetOrderAlertsByPreference();
                    }
                }
                else
                {
                    SetOrderAlertsByPreference();
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "objOE_evOrderRequest", ex);
            }
        }

        /// <summary>
        /// Maps an Order property name, as returned by GetErrorFieldList, to its input control.
        /// Unknown names leave DefaultFocusElement unchanged.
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
                case "Quantity":
                    DefaultFocusElement = c1Qty;
                    break;
                case "Price":
                    DefaultFocusElement = c1Price;
                    break;
                case "DiscQty":
                    DefaultFocusElement = c1DiscQty;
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
                case "ProtPerc":
                    DefaultFocusElement = c1ProtPerc;
                    break;

            }
        }

        /// <summary>
        /// Callback for every alert popup and for direct calls from SetOrderAlertsByPreference.
        /// Each Yes adds one to _AlertCntr, and the action fires only on the Yes that makes the
        /// count exactly 8, which happens once every check has passed or been answered. Any other
        /// answer re-enables Submit without sending.
        /// </summary>
        private void ConfirmOrder(MessageBoxResult result)
        {
            try
            {
                if (result == MessageBoxResult.Yes)
                {
                    _AlertCntr++;
                    if (_AlertCntr == 8)
                    {
                        // Outside ADX and DFM the order goes on at once. On those two exchanges a
                        // detailed summary box asks once more.
                        if (objOEParams.Exchange != "ADX" && objOEParams.Exchange != "DFM")
                        {
                            OrderConfirmed();
                            return;
                        }
                        string sMsg = string.Empty;
                        string formatter = CommonMethods.GetPriceFormatter(objOEParams.DecimalLocator);
                        // For market-type orders "RL MKT" and "SL MKT", the displayed price and
                        // order value use ADXLTP, or 0 when it is empty. Other order types use the
                        // entered price, formatted for the order's decimal locator.
                        string sVal = (objOEParams.OrderType != "RL MKT" && objOEParams.OrderType != "SL MKT") ?
                                        objOEParams.CalculateOrderValue(objOEParams.Price) : objOEParams.CalculateOrderValue((string.IsNullOrEmpty(objOEParams.ADXLTP) ? Convert.ToDouble(0) : Convert.ToDouble(objOEParams.ADXLTP)));

                        // The summary labels the price in AED and leaves Fill blank while FillType
                        // is still "Select".
                        sMsg = string.Format("Order Details:\n\n" +
                                    "Exchange         :{0}\n" +
                                    "Symbol            :{1}\n" +
                                    "Order Type       :{2}\n" +
                                    "Qty                  :{3}\n" +
                                    "Price                :{4} AED\n" +
                                    "Order               :{5}\n" +
                                    "OrderValue       :{6}\n" +
                                    "Validity             :{7}\n" +
                                    "Fill                   :{8}\n\nDo you want to place the order?\n",
                                    objOEParams.Exchange, objOEParams.Symbol, objOEParams.OrderType, objOEParams.Quantity.ToString(),
                                    objOEParams.OrderType != "RL MKT" && objOEParams.OrderType != "SL MKT" ?
                                        objOEParams.Price.ToString(formatter) :
                                        (string.IsNullOrEmpty(objOEParams.ADXLTP) ? 0.ToString(formatter) : objOEParams.ADXLTP),
                                    objOEParams.OrderSide, sVal,
                                    objOEParams.Validity,
                                    objOEParams.FillType != "Select" ? objOEParams.FillType : string.Empty);

                        // Only Yes sends; No and Cancel re-enable Submit.
                        OrderConfirmMessageBox.Show(sMsg, "Order Confirmation",
                            C1.Silverlight.C1MessageBoxButton.YesNoCancel, (res) => { if (res == MessageBoxResult.Yes) { OrderConfirmed(); } else { EnDisSubmit(true); } });
                    }
                }
                else
                {
                    EnDisSubmit(true);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "ConfirmOrder", ex);
            }
        }

        /// <summary>
        /// LoginMode 2 submits straight away. Other modes call FetchMarketStatus instead of
        /// submitting here; objOEParams_evConfirmOrd is the other place that calls SubmitOrder.
        /// </summary>
        private void OrderConfirmed()
        {
            if (User.LoginMode == 2)
            {
                SubmitOrder();
            }
            else
            {
                objOEParams.FetchMarketStatus();
            }
        }



        /// <summary>
        /// Confrim Event to Place/Modify Order
        /// </summary>
        void objOEParams_evConfirmOrd()
        {
            // Handler for the order's evConfirmOrd event. Its only action is SubmitOrder, with
            // errors logged.
            try
            {
                SubmitOrder();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "objOEParams_evConfirmOrd", ex);
            }
        }

        /// <summary>
        /// FillFinalOrder must run before ClearOrder, because the request is built from the fields
        /// that ClearOrder resets. After sending, the form and exchange list are reset for the next
        /// order, the submit flag is lowered and Submit is re-enabled. The panel closes only when
        /// the user preference asks for it.
        /// </summary>
        private void SubmitOrder()
        {
            try
            {
                LogManager.WriteLog("OrderEntry.cs - Befor Send  " + DateTime.Now.ToString(), "OrderEntry");
                // The request goes out through the default MvvmLight Messenger, so it reaches
                // whichever recipients registered for OrderEntryRequest.
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send<OrderEntryRequest>(objOEParams.FillFinalOrder());
                objOEParams.ClearOrder();
                objOEParams.ResetExchangeList();
                objOEParams.bIsSubmitClicked = false;
                EnDisSubmit(true);

                if (UserPreference.General.CloseOEOnSubmit)
                    CloseOEPanel();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "SubmitOrder", ex);
            }
        }

        private void FillAndPlaceOrder()
        {
            try
            {
                // A NaN price becomes 0 for ordinary orders, so the later price == 0 checks apply
                // to them. Spreads keep NaN, which SetOrderAlertsByPreference tests for
                // separately.
                if ((double.IsNaN(objOEParams.Price)) && (!objOEParams.IsSpread))
                {
                    objOEParams.Price = 0;
                }

                // Submit stays disabled while the request, authentication and alert steps run,
                // which blocks a second click; the refusal and error paths re-enable it. The alert
                // counter starts again from 0 for this attempt.
                EnDisSubmit(false);
                _AlertCntr = 0;

                objOEParams.SendOrderRequest();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "FillAndPlaceOrder", ex);
            }
        }

        /// <summary>
        /// Clear fields on Xaml Button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing also re-enables Submit in case an earlier attempt left it disabled.
            try
            {
                objOEParams.ClearOrder();
                btnSubmit.IsEnabled = true;
                txtSymbol.Focus();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "btnClear_Click", ex);
            }
        }

        /// <summary>
        /// Enable or disable Submit Button
        /// </summary>
        /// <param name="bFlag"></param>
        private void EnDisSubmit(bool bFlag)
        {
            // Both enabling and disabling move focus back to the symbol box.
            try
            {
                btnSubmit.IsEnabled = bFlag;
                txtSymbol.Focus();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "EnDisSubmit", ex);
            }
        }
        #endregion

        #region 2 Factor Authentication
        /// <summary>
        /// Call order confirmation when 2 factor authentication is not applicable
        /// </summary>
        /// <param name="strAuthMsg"></param>
        /// <param name="bHideRegenerate"></param>
        void objAuth_evtAuthenticationCompleteEvent(string strAuthMsg, bool bHideRegenerate)
        {
            // A non-empty message means authentication needs the user: the OTP dialog opens
            // showing it, with regeneration disabled when bHideRegenerate is true. An empty
            // message counts as success and goes to ConfirmOrderAfter2FA.
            if (strAuthMsg != string.Empty)
            {
                SecondLevelAuth obj2FA = new SecondLevelAuth();
                obj2FA.Position(C1.Silverlight.Anchor.Center, UIManager.UIMainContainer, C1.Silverlight.Anchor.Center);
                if (bHideRegenerate)
                    obj2FA.IsGenerateCipherEnabled = false;
                else
                    obj2FA.IsGenerateCipherEnabled = true;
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
        /// The local objAuth is the dialog and hides the field, so the authentication helper is
        /// reached as this.objAuth. OK sends the entered OTP token for checking; any other close
        /// re-enables Submit.
        /// </summary>
        void obj2FA_Closed(object sender, EventArgs e)
        {
            SecondLevelAuth objAuth = sender as SecondLevelAuth;
            if (objAuth != null && objAuth.DialogResult == MessageBoxResult.OK)
            {
                this.objAuth.AuthenticateUser(objAuth.OTPToken, false, string.Empty, string.Empty, false);
            }
            else
            {
                EnDisSubmit(true);
            }
        }

        /// <summary>
        /// Confirm order on success of 2 Factor Authentication
        /// </summary>
        /// <param name="isSuccess"></param>
        private void ConfirmOrderAfter2FA(bool isSuccess)
        {
            // On success this takes the same branch as OrderConfirmed, without showing the
            // preference alerts. On failure it re-enables Submit.
            try
            {
                if (isSuccess)
                {
                    if (User.LoginMode == 2)
                    {
                        SubmitOrder();
                    }
                    else
                    {
                        objOEParams.FetchMarketStatus();
                    }
                }
                else
                {
                    EnDisSubmit(true);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.cs", "ConfirmOrderAfter2FA", ex);
            }
        }

        #endregion
        #region MarginPlus changes

        /// <summary>
        /// Call the Limit Price Validation for MarginPlus while losing focus from Limit Price text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1Price_LostFocus(object sender, RoutedEventArgs e)
        {
            // Wired to c1LimitPrice, not c1Price, in InitializeComponent. It validates the
            // MarginPlus limit price only when the product type is the MarginPlus one.
            if (objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
            {
                objOEParams.ValidateLimitPrMarginPlus();
            }
        }

        /// <summary>
        /// Call the Triger Price Validation for MarginPlus while losing focus from Tirgger Price text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1TrigPrice_LostFocus(object sender, RoutedEventArgs e)
        {
            // Wired to c1TrigPriceMP, and validation runs only for the MarginPlus product type.
            if (objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
            {
                objOEParams.ValidateTrigPrMarginPlus();
            }
        }
        #endregion

        #region SetDefaultFocusOnPrice
        private void c1OrderSide_SelectedItemChanged(object sender, PropertyChangedEventArgs<object> e)
        {
            // Changing the side recalculates the MarginPlus values, then moves focus according to
            // preference.
            objOEParams.MarginPlusCalc();
            SetDefaultFocusOnPrice();
        }

        private void Price_LostFocus(object sender, RoutedEventArgs e)
        {
            // Attached to c1Price: leaving the price box lets the order run EnableDisableProt.
            objOEParams.EnableDisableProt();
        }
        #endregion

        private void CloseOEPanel()
        {
            // Acts only on a floating order-entry container. When CheckIfOEContainer reports a
            // positive count the container is hidden through SetVisibility; otherwise it is
            // switched to Windowed mode. Docked containers are left as they are.
            FTSLDockTabControl objFTCntrl = UIManager.GetUIContainer("OEPanel");
            if (objFTCntrl != null && objFTCntrl.DockMode == C1.Silverlight.Docking.DockMode.Floating)
            {
                if (UIManager.CheckIfOEContainer(objFTCntrl) > 0)
                {
                    objFTCntrl.SetVisibility(0, 0);
                }
                else
                    objFTCntrl.DockMode = C1.Silverlight.Docking.DockMode.Windowed;
            }
        }

        #region MarginPlus PopUp changes

        /// <summary>
        /// Runs seven checks against the user's order preferences, then a final step, for eight
        /// slots in all. Each slot either adds one to _AlertCntr at once or shows a Yes/No/Cancel
        /// box whose callback, ConfirmOrder, adds one on Yes. With k boxes shown the counter stands
        /// at 8 - k, so only the last Yes reaches 8. When no box was shown, the final step asks for
        /// a plain confirmation if the FO mode is set, or proceeds at once.
        /// </summary>
        private void SetOrderAlertsByPreference()
        {
            OrderPreferences objPref = objOEParams.OrderPref;

            string sMktSegId = objOEParams.MarketSegID.ToString();
            string sMsg = string.Empty;
            bool bAddPopup = true;
            StringBuilder sMessage = new StringBuilder();
            // MarginPlus orders are checked against PriceMP, all others against Price.
            var price = objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT ? objOEParams.PriceMP : objOEParams.Price;


            if (objPref != null)
            {
                // Segments listed by GetMktSegmentsHavingLots keep a multiplier of 1; all others
                // scale the lot limits by MarketLot. Example: a limit of 5 with MarketLot 50
                // alerts above 250 units.
                var marketLot = 1;
                List<string> lstSegIds = TradingMethods.GetMktSegmentsHavingLots();
                if (!lstSegIds.Contains(objOEParams.MarketSegID.ToString()))
                    marketLot = Convert.ToInt32(objOEParams.MarketLot);
                // Options and all other instruments use separate preference limits but the same
                // three checks: quantity, price distance from LTP, and order value.
                if (objOEParams.Instrument.StartsWith("OPT"))
                {

                    if (objPref.AlertMktLotOptQty > 0 && objOEParams.Quantity > objPref.AlertMktLotOptQty * marketLot)
                    {
                        bAddPopup = false;
                        sMsg = string.Format(ConfigManager.dMsgMaster["NNSL244"], Convert.ToString(objPref.AlertMktLotOptQty * marketLot));
                        FTSLMessageBox.Show(sMsg, ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                        (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                    }

                    if (objPref.AlertpriceAlertOptQtyPerc > 0)
                    {
                        // The threshold is LTP raised by the percentage for BUY and lowered by it
                        // for SELL, and a price above the threshold alerts on either side.
                        // Example: LTP 200 at 5 percent gives 210 for BUY and 190 for SELL. When
                        // the side is neither, the percentage itself serves as the threshold.
                        double ltp = objPref.AlertpriceAlertOptQtyPerc;
                        if (objOEParams.OrderSide == "BUY")
                            ltp = Convert.ToDouble(objOEParams.LTP + objOEParams.LTP * Convert.ToDecimal(objPref.AlertpriceAlertOptQtyPerc) / 100);
                        else if (objOEParams.OrderSide == "SELL")
                            ltp = Convert.ToDouble(objOEParams.LTP - objOEParams.LTP * Convert.ToDecimal(objPref.AlertpriceAlertOptQtyPerc) / 100);

                        // The formatted value is used only in the message text; the comparison
                        // uses the unformatted threshold.
                        var formatedDecimalLocator = ltp.ToString(TradingMethods.GetPriceFormatter(objOEParams.DecimalLocator.ToString(), objOEParams.MapMktSegID));

                        if (price > ltp)
                        {
                            bAddPopup = false;
                            sMsg = string.Format(ConfigManager.dMsgMaster["NNSL245"], Convert.ToString(formatedDecimalLocator));
                            FTSLMessageBox.Show(sMsg, ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                            (res) => { ConfirmOrder(res); });
                        }
                        else
                        {
                            _AlertCntr++;
                        }
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                    if (objPref.AlertValueBasedOptValue > 0)
                    {
                        // The order value comes from CalculateOrderValue, which applies the lot
                        // and tick fractions for lot segments. The inner > 0 test repeats the
                        // outer one.
                        var orderValue = CalculateOrderValue(sMktSegId);
                        if (objPref.AlertValueBasedOptValue > 0 && orderValue > objPref.AlertValueBasedOptValue)
                        {
                            bAddPopup = false;
                            sMsg = string.Format(ConfigManager.dMsgMaster["NNSL246"], Convert.ToString(objPref.AlertValueBasedOptValue));
                            FTSLMessageBox.Show(sMsg, ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                            (res) => { ConfirmOrder(res); });
                        }
                        else
                        {
                            _AlertCntr++;
                        }
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                }
                else
                {
                    if (objPref.AlertMktLotFutQty > 0 && objOEParams.Quantity > objPref.AlertMktLotFutQty * marketLot)
                    {
                        bAddPopup = false;
                        sMsg = string.Format(ConfigManager.dMsgMaster["NNSL244"], Convert.ToString(objPref.AlertMktLotFutQty * marketLot));
                        FTSLMessageBox.Show(sMsg, ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                        (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                    }

                    if (objPref.AlertpriceAlertFutQtyPerc > 0)
                    {
                        double ltp = objPref.AlertpriceAlertFutQtyPerc;
                        if (objOEParams.OrderSide == "BUY")
                            ltp = Convert.ToDouble(objOEParams.LTP + objOEParams.LTP * Convert.ToDecimal(objPref.AlertpriceAlertFutQtyPerc) / 100);
                        else if (objOEParams.OrderSide == "SELL")
                            ltp = Convert.ToDouble(objOEParams.LTP - objOEParams.LTP * Convert.ToDecimal(objPref.AlertpriceAlertFutQtyPerc) / 100);

                        var formatedDecimalLocator = ltp.ToString(TradingMethods.GetPriceFormatter(objOEParams.DecimalLocator.ToString(), objOEParams.MapMktSegID));
                        // Unlike the options branch, a threshold of 0 or less never alerts here.
                        if (ltp > 0 && price > ltp)
                        {
                            bAddPopup = false;
                            sMsg = string.Format(ConfigManager.dMsgMaster["NNSL245"], Convert.ToString(formatedDecimalLocator));
                            FTSLMessageBox.Show(sMsg, ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                            (res) => { ConfirmOrder(res); });
                        }
                        else
                        {
                            _AlertCntr++;
                        }
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                    if (objPref.AlertValueBasedFutValue > 0)
                    {
                        var orderValue = CalculateOrderValue(sMktSegId);
                        if (objPref.AlertValueBasedFutValue > 0 && orderValue > objPref.AlertValueBasedFutValue)
                        {
                            bAddPopup = false;
                            sMsg = string.Format(ConfigManager.dMsgMaster["NNSL246"], Convert.ToString(objPref.AlertValueBasedFutValue));
                            FTSLMessageBox.Show(sMsg, ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                            (res) => { ConfirmOrder(res); });
                        }
                        else
                        {
                            _AlertCntr++;
                        }
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                }

                // The status is compared with the upper-cased literal, "CLOSE". In that state,
                // with the MC mode set, a confirmation box is shown.
                var marketStatus = TradingMethods.GetMktStatus(objOEParams.MarketSegID);
                if (marketStatus == "Close".ToUpper())
                {
                    if (objPref.SelPopConfMode != null && objPref.SelPopConfMode.Contains("MC"))
                    {
                        bAddPopup = false;
                        FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL247"], ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                        (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                }
                else
                {
                    _AlertCntr++;
                }

                // Modify orders get a confirmation box when the OM mode is set.
                if (objOEParams.ModifyFlag)
                {
                    if (objPref.SelPopConfMode != null && objPref.SelPopConfMode.Contains("OM"))
                    {
                        bAddPopup = false;
                        FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL248"], ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                        (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                }
                else
                {
                    _AlertCntr++;
                }

                // A non-zero DGCX price is checked against the dynamic DPR band, and the box shows
                // GetDynamicDPR's own message. A zero price on a non-spread order gets a box when
                // the MO mode is set.
                if (price != 0 && objOEParams.Exchange == "DGCX")
                {
                    string dynamicDPR = GetDynamicDPR();
                    if (!string.IsNullOrEmpty(dynamicDPR))
                    {
                        bAddPopup = false;
                        FTSLMessageBox.Show(dynamicDPR, ConfigManager.dMsgMaster["NNSL20"],
                                        C1MessageBoxButton.YesNoCancel,
                                        (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                    }
                }
                else if (price == 0 && !objOEParams.IsSpread)
                {
                    if (objPref.SelPopConfMode != null && objPref.SelPopConfMode.Contains("MO"))
                    {
                        bAddPopup = false;
                        FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL249"], ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                        (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                    }

                }
                else
                {
                    _AlertCntr++;
                }

                // Spreads keep a NaN price from FillAndPlaceOrder, and with the MO mode set they
                // get the same box as zero-priced orders.
                if (double.IsNaN(price) && objOEParams.IsSpread && objPref.SelPopConfMode != null && objPref.SelPopConfMode.Contains("MO"))
                {
                    bAddPopup = false;
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL249"], ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                    (res) => { ConfirmOrder(res); });
                }
                else
                {
                    _AlertCntr++;
                }


            }
            // Reached with the counter at 7 when all seven checks passed without showing a box.
            if (bAddPopup)
            {
                if (objOEParams.Exchange != "ADX" && objOEParams.Exchange != "DFM")
                {

                    // The FO mode asks for one plain confirmation. Without it the counter goes to
                    // 8 and the order proceeds at once by login mode, as in OrderConfirmed.
                    if (objPref.SelPopConfMode != null && objPref.SelPopConfMode.Contains("FO"))
                    {
                        FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL19"], ConfigManager.dMsgMaster["NNSL20"], C1MessageBoxButton.YesNoCancel,
                                                (res) => { ConfirmOrder(res); });
                    }
                    else
                    {
                        _AlertCntr++;
                        if (User.LoginMode == 2)
                        {
                            SubmitOrder();
                        }
                        else
                        {
                            objOEParams.FetchMarketStatus();
                        }
                    }
                }
                else
                {
                    // ADX and DFM always route through ConfirmOrder, which reaches 8 here and
                    // shows their detailed summary box.
                    ConfirmOrder(MessageBoxResult.Yes);
                }
            }
            else
            {
                // Boxes are pending, and this fills the eighth slot so that their Yes answers can
                // bring the count to 8.
                _AlertCntr++;
            }
        }

        /// <summary>
        /// MarginPlus orders always focus the price box without changing DefaultFocusElement.
        /// Otherwise the preference picks price or quantity and records it as the default. With no
        /// preferences nothing moves.
        /// </summary>
        private void SetDefaultFocusOnPrice()
        {
            if (objOEParams.ProductType == Constants.C_S_PRODUCTTYPE_MP_TEXT)
                this.c1Price.Focus();
            else
            {
                OrderPreferences objPref = objOEParams.OrderPref;
                if (objPref != null)
                {
                    if (objPref.IsDefaultFocusOnPrice)
                    {
                        this.DefaultFocusElement = c1Price;
                        this.c1Price.Focus();
                    }
                    else
                    {
                        this.DefaultFocusElement = c1Qty;
                        this.c1Qty.Focus();
                    }
                }
            }
        }


        /// <summary>
        /// For ordinary segments the value is Quantity times Price. For lot segments, the scrip's
        /// tick and lot fractions are read from the stored list "&lt;segment&gt;-Segment.txt",
        /// fields 21 to 24 of the record whose field 0 equals the order's token, and are multiplied
        /// in together with MarketLot. Example: quantity 2, price 100, price fraction 1/100, lot
        /// fraction 10/1 and MarketLot 5 give 2 * 100 * 0.01 * 10 * 5 = 100.
        /// </summary>
        private double CalculateOrderValue(string strMKtSegId)
        {
            double OrderValue = 0;
            bool bMktSegmentsHavingLots = false;
            if (TradingMethods.GetMktSegmentsHavingLots().Contains(strMKtSegId))
            {
                bMktSegmentsHavingLots = true;
                // DefaultValue attributes don't set property values, so all four fractions are
                // reset to 1 here. They stay 1 when the file or a matching token is missing, and
                // they remain on the control's public properties afterwards.
                PriceNumerator = PriceDenominator = GenNumerator = GenDenominator = 1;
                List<string> scripdetails = ISManager<List<string>>.RetrieveScripList(strMKtSegId + "-Segment.txt");
                if (scripdetails != null)
                {
                    var query = from scripdetail in scripdetails
                                let scriparr = scripdetail.Split('|')
                                select new ScripDetails()
                                {
                                    Token = scriparr[0],
                                    PriceNumerator = scriparr[21],
                                    PriceDenominator = scriparr[22],
                                    GenNumerator = scriparr[23],
                                    GenDenominator = scriparr[24]
                                };


                    // If no row matches the token, the properties stay at 1.
                    query = query.Where(tblScrips => tblScrips.Token == objOEParams.TokenNo);

                    if (query.Count() > 0)
                    {

                        // If several records share the token, the last one wins. An empty field
                        // falls back to 1.
                        foreach (var item in query)
                        {
                            PriceNumerator = item.PriceNumerator != string.Empty ? Convert.ToInt32(item.PriceNumerator) : 1;
                            PriceDenominator = item.PriceDenominator != string.Empty ? Convert.ToInt32(item.PriceDenominator) : 1;
                            GenNumerator = item.GenNumerator != string.Empty ? Convert.ToInt32(item.GenNumerator) : 1;
                            GenDenominator = item.GenDenominator != string.Empty ? Convert.ToInt32(item.GenDenominator) : 1;
                        }
                    }
                }
            }

            OrderValue = objOEParams.Quantity * objOEParams.Price;
            if (bMktSegmentsHavingLots)
            {
                var mktLot = Convert.ToInt32(objOEParams.MarketLot);
                // The casts to double make the fractions real divisions, so 1/100 doesn't truncate
                // to 0 as it would in integer division.
                OrderValue = objOEParams.Quantity * objOEParams.Price * ((double)PriceNumerator / PriceDenominator * ((double)GenNumerator / GenDenominator)) * mktLot;
            }
            return OrderValue;
        }
        #endregion

        #region MarketWatch
        /// <summary>
        /// Removes this control's MultiTouchLineResponse registration for HandleMWAppendResponse
        /// from the default messenger.
        /// </summary>
        private void UnRegisterMarketWatchResponse()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister<MultiTouchLineResponse>(this, HandleMWAppendResponse);
        }

        private void RegisterMarketWatchResponse()
        {
            objOEParams.lstScriptKey = new List<ScripKey>();
            ScripKey objScripKey = new ScripKey();
            objScripKey.MktSegId = objOEParams.MarketSegID;
            objScripKey.Token = objOEParams.TokenNo;

            objOEParams.SendMultiTouchLineRequest(objOEParams.lstScriptKey, 1);
        }

        private void HandleMWAppendResponse(MultiTouchLineResponse objMTLResponse)
        {
        }
        #endregion

        #region  Dynamic DPR

        /// <summary>
        /// Get Dynamic DPR from DRHIGHRANGEDIFF/DERLOWRANGEDIFF Fields
        /// </summary>
        /// <returns></returns>
        private string GetDynamicDPR()
        {
            string sMsg = string.Empty;
            double low = 0;
            double high = 0;
            // The band is centred on LTP, or on the scrip's close price when LTP isn't positive.
            // With indicator "P" it spans DynamicDPRValue percent either side; otherwise
            // DynamicDPRValue is divided by DecimalLocator. Example: centre 100 and value 3 under
            // "P" give 97.00-103.00, and value 250 with locator 100 gives 97.50-102.50. The result
            // is empty when there is no positive centre or value, or when the price lies inside
            // the band.
            decimal ltp = (objOEParams.LTP > 0) ? objOEParams.LTP : objOEParams.SelectedScripClosePrice;
            try
            {
                if (ltp > 0 && objOEParams.DynamicDPRValue > 0)
                {
                    if (objOEParams.DynamicDPRIndicator.Equals("P"))
                    {
                        low = Convert.ToDouble((ltp - ((objOEParams.DynamicDPRValue / 100) * ltp)));
                        high = Convert.ToDouble((ltp + ((objOEParams.DynamicDPRValue / 100) * ltp)));
                    }
                    else
                    {
                        low = Convert.ToDouble(ltp - (objOEParams.DynamicDPRValue / objOEParams.DecimalLocator));
                        high = Convert.ToDouble(ltp + (objOEParams.DynamicDPRValue / objOEParams.DecimalLocator));
                    }

                    // Both bounds are inclusive, so a price equal to low or high passes without a
                    // warning.
                    if (objOEParams.Price < low || objOEParams.Price > high)
                        sMsg = "Dynamic DPR range is " + low.ToString("0.00") + "-" + high.ToString("0.00") + ". Do you still want to submit the order?";
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("OrderEntry.xaml", "GetDynamicDPR", ex);
            }
            return sMsg;
        }

        #endregion
    }
}
