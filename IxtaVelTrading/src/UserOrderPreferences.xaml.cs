/*
 * Lets the user view and edit order preferences per market segment. The constructor takes the
 * shared dictionary of OrderPreferences keyed by segment id, and on load the popup option list and
 * the allowed segments are bound, with the first segment selected. Each change of segment runs
 * SetOrderPreferences, which makes that segment's entry the current objOrderPref and copies its
 * values into the product combo, check box, radio buttons, numeric boxes and popup list, then sets
 * visibility and enabled state. Save copies the controls back and asks objOrderPref to persist;
 * restore asks it to restore and reloads the controls from a callback that unsubscribes itself.
 * Two value converters follow: one picks a culture-specific symbol label from a segment string,
 * the other formats a percentage change with a leading plus sign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Text;
using IxtaVel.Common;


namespace IxtaVel.Trading
{
    public partial class UserOrderPreferences : UserControl
    {
        /// <summary>
        /// Holds the same dictionary reference as UserTradingPreferences.OrderPreference, so edits
        /// made through objOrderPref change those shared entries in place.
        /// </summary>
        private Dictionary<string, OrderPreferences> objOrderPrefList;
        /// <summary>
        /// Preferences of the segment now shown; null until SetOrderPreferences first succeeds, yet
        /// save, restore and EnableDisableQtyFields all dereference it.
        /// </summary>
        private OrderPreferences objOrderPref;

        public UserOrderPreferences()
        {
            InitializeComponent();
            objOrderPrefList = UserTradingPreferences.OrderPreference;
            Loaded += new RoutedEventHandler(UserOrderPreferences_Loaded);
            Unloaded += new RoutedEventHandler(UserOrderPreferences_Unloaded);
        }

        #region Events

        void UserOrderPreferences_Unloaded(object sender, RoutedEventArgs e)
        {
            if (objOrderPref != null)
            {
                // Removing a freshly created delegate works because delegates compare equal when
                // target and method match.
                objOrderPref.evtSaveUserOrderPreferences -= new OrderPreferences.SaveUserOrderPreferences(objOrderPref_evtSaveUserOrderPreferences);
            }
        }

        private void UserOrderPreferences_Loaded(object sender, RoutedEventArgs e)
        {
            GetMasterSettings();
        } 
        #endregion

        #region Private Methods

        private void GetMasterSettings()
        {
            // The popup option list is bound before segments, so it already has items when
            // selecting the first segment leads to SetOrderPreferences marking saved options.
            GetPopUpAlertOptions();
            GetMktSegments();
        }

        private void GetMktSegments()
        {
            cmbMktSegment.ItemsSource = User.AllowedExchanges;
            cmbMktSegment.DisplayMemberPath = "Value";
            cmbMktSegment.SelectedValuePath = "key";
            // Selecting the first segment gives SetOrderPreferences a SelectedItem to read when
            // the selection-changed handler runs.
            cmbMktSegment.SelectedIndex = 0;
        }

        private void GetPopUpAlertOptions()
        {
            // The list stays bound to the options for an empty segment id; the per-segment options
            // loaded later are only used to look up display text for saved keys.
            chklstPopUpConfOptn.ItemsSource = TradingMethods.GetPopUpConfOptions("");
            chklstPopUpConfOptn.DisplayMemberPath = "Value";
            chklstPopUpConfOptn.SelectedValuePath = "key";
        }

        private void GetProductType(string strMktSegmentId)
        {
            // A segment with no product type entry leaves the combo holding whatever items it had
            // before.
            if (User.ProductTypeMaster.ContainsKey(strMktSegmentId))
            {
                cmbProductType.ItemsSource = User.ProductTypeMaster[strMktSegmentId];
                cmbProductType.SelectedIndex = 0;
            }
        }

        private void SetOrderPreferences()
        {
            try
            {
                // The cast throws if nothing is selected, and the indexer throws if the segment id
                // has no entry; either lands in the catch below and leaves objOrderPref unchanged.
                KeyValuePair<string, string> oSegment = (KeyValuePair<string, string>)cmbMktSegment.SelectedItem;
                objOrderPref = objOrderPrefList[oSegment.Key];
                if (objOrderPref != null)
                {
                    objOrderPref.SelectedMktSegment = oSegment;

                    
                    objOrderPref.MktSegmentId = objOrderPref.SelectedMktSegment.Key;
                    GetProductType(objOrderPref.MktSegmentId);
                    // The saved default product is selected only when it appears in this segment's
                    // product list; otherwise the first item chosen by GetProductType stays
                    // selected.
                    if (objOrderPref.DefaultProductType != string.Empty
                        && User.ProductTypeMaster.ContainsKey(objOrderPref.MktSegmentId) 
                        && User.ProductTypeMaster[objOrderPref.MktSegmentId].Contains(objOrderPref.DefaultProductType))
                                cmbProductType.SelectedItem = objOrderPref.DefaultProductType;
                    objOrderPref.PopUpAlertOptions = TradingMethods.GetPopUpConfOptions(objOrderPref.MktSegmentId);
                    chkFocusOnPrice.IsChecked = objOrderPref.IsDefaultFocusOnPrice;
                    rdbtnCntrTouchQty.IsChecked = objOrderPref.IsCntrTouchQty;
                    rdbtnQty.IsChecked = objOrderPref.IsQtyValued;
                    rdbtnValueBased.IsChecked = objOrderPref.IsQtyValueBased;
                    

                    txtFutQty.Value=(double)objOrderPref.FutQty;
                    txtOptnQty.Value=(double)objOrderPref.OptQty;
                    txtAlertFutQty.Value = (double)objOrderPref.AlertMktLotFutQty;
                    txtAlertOptnQty.Value =(double)objOrderPref.AlertMktLotOptQty;
                    txtAlertFutPrice.Value = (double)objOrderPref.AlertpriceAlertFutQtyPerc;
                    txtAlertOptnPrice.Value = (double)objOrderPref.AlertpriceAlertOptQtyPerc;
                    txtAlertFutValue.Value = (double)objOrderPref.AlertValueBasedFutValue;
                    txtAlertOptnValue.Value = (double)objOrderPref.AlertValueBasedOptValue;

                    // PopConfMode stores option keys each followed by '#', so "A#B#" splits into
                    // "A", "B" and an empty last piece, which is skipped.
                    string popConfMode = objOrderPref.PopConfMode;
                    if (popConfMode != string.Empty)
                    {
                        chklstPopUpConfOptn.SelectedItems.Clear();
                        List<string> lstPopConfMode = popConfMode.Split("#".ToCharArray()).ToList();
                        foreach (string strPopupConfOptn in lstPopConfMode)
                        {
                            if (strPopupConfOptn != string.Empty)
                            {
                                // A saved key missing from this segment's PopUpAlertOptions throws
                                // here, so the catch runs and the visibility and enabled-state
                                // updates below are skipped.
                                KeyValuePair<string, string> kvp = new KeyValuePair<string, string>
                                    (strPopupConfOptn, objOrderPref.PopUpAlertOptions[strPopupConfOptn]);
                                chklstPopUpConfOptn.SelectedItems.Add(kvp);
                            }
                        }
                    }
                    else
                    {
                        chklstPopUpConfOptn.SelectedItems.Clear();
                    }

                    // Both calls read state set above: visibility uses MktSegmentId, and the
                    // quantity fields use the radio buttons just checked plus the saved
                    // PopQtyOptn.
                    ShowHideControlsBySegment();
                    EnableDisableQtyFields();
                }


            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("UserOrderPreferences.xaml.cs", "SetOrderPreferences", ex);
            }
        }
        #endregion

        #region Button Events
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The save callback is added on each click and removes itself once when it fires.
                objOrderPref.evtSaveUserOrderPreferences += new OrderPreferences.SaveUserOrderPreferences(objOrderPref_evtSaveUserOrderPreferences);

                
                // Rebuilds PopConfMode in the format SetOrderPreferences parses: keys X and Y give
                // "X#Y#", and no selection gives an empty string.
                StringBuilder strSelected = new StringBuilder();
                KeyValuePair<string, string> kvpSelected;

                foreach (var item in chklstPopUpConfOptn.SelectedItems)
                {
                    kvpSelected = (KeyValuePair<string, string>)item;
                    strSelected.Append(kvpSelected.Key);
                    strSelected.AppendFormat("#");
                }
                objOrderPref.PopConfMode = strSelected.ToString();
                
                // Encodes the chosen radio button as 1 for counter-touch, 2 for quantity, 3 for
                // value-based, and 0 if none is checked; EnableDisableQtyFields compares against
                // these codes.
                if (Convert.ToBoolean(rdbtnCntrTouchQty.IsChecked))
                    objOrderPref.PopQtyOptn = 1;
                else if (Convert.ToBoolean(rdbtnQty.IsChecked))
                    objOrderPref.PopQtyOptn = 2;
                else if (Convert.ToBoolean(rdbtnValueBased.IsChecked))
                    objOrderPref.PopQtyOptn = 3;
                else
                    objOrderPref.PopQtyOptn = 0;
               

              
                objOrderPref.OrderAlertOnMktClose = string.Empty;

                objOrderPref.IsDefaultFocusOnPrice = Convert.ToBoolean(chkFocusOnPrice.IsChecked);
                // Convert.ToString of a null selection yields an empty string, which
                // SetOrderPreferences treats as no default product.
                objOrderPref.DefaultProductType = Convert.ToString(cmbProductType.SelectedItem);
                objOrderPref.IsCntrTouchQty = Convert.ToBoolean(rdbtnCntrTouchQty.IsChecked);
                objOrderPref.IsQtyValueBased = Convert.ToBoolean(rdbtnValueBased.IsChecked);
                objOrderPref.IsQtyValued = Convert.ToBoolean(rdbtnQty.IsChecked);
                // Convert.ToInt32 rounds fractional values to the nearest integer with halves
                // going to even, so 2.5 is stored as 2.
                objOrderPref.FutQty = Convert.ToInt32(txtFutQty.Value);
                objOrderPref.OptQty = Convert.ToInt32(txtOptnQty.Value);
                objOrderPref.AlertMktLotFutQty = Convert.ToInt32(txtAlertFutQty.Value);
                objOrderPref.AlertMktLotOptQty = Convert.ToInt32(txtAlertOptnQty.Value);
                objOrderPref.AlertpriceAlertFutQtyPerc = Convert.ToDouble(txtAlertFutPrice.Value);
                objOrderPref.AlertpriceAlertOptQtyPerc = Convert.ToDouble(txtAlertOptnPrice.Value);
                objOrderPref.AlertValueBasedFutValue = Convert.ToInt32(txtAlertFutValue.Value);
                objOrderPref.AlertValueBasedOptValue = Convert.ToInt32(txtAlertOptnValue.Value);

                string popConfMode = objOrderPref.PopConfMode;
                if (popConfMode != string.Empty)
                {
                    // Splitting the trailing '#' leaves an empty last entry, so "X#Y#" becomes
                    // "X", "Y" and "".
                    objOrderPref.SelPopConfMode = popConfMode.Split("#".ToCharArray()).ToList();
                }
                else
                    objOrderPref.SelPopConfMode = new List<string>();

                // The outcome is shown by the handler subscribed above when the save event is
                // raised.
                objOrderPref.SaveOrderPreferences();

            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("UserOrderPreferences.xaml.cs", "btnSave_Click", ex);
            }
        } 
        #endregion

        #region ComboBox Events
        /// <summary>
        /// Reloads every control from the newly selected segment's entry; edits not yet saved for
        /// the previous segment exist only in the controls and are overwritten.
        /// </summary>
        private void cmbMktSegment_SelectedIndexChanged(object sender, C1.Silverlight.PropertyChangedEventArgs<int> e)
        {
            SetOrderPreferences();
         
        }
        #endregion

        # region EventCallback
        
        /// <summary>
        /// Both outcomes use the same title key and return focus through HandleClose; the handler
        /// then unsubscribes so the next save subscribes afresh.
        /// </summary>
        void objOrderPref_evtSaveUserOrderPreferences(bool isSuccess)
        {
            if (isSuccess)
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL221"],
                    ConfigManager.dMsgMaster["NNSL243"], HandleClose);
            else
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL222"],
                    ConfigManager.dMsgMaster["NNSL243"], HandleClose);

            objOrderPref.evtSaveUserOrderPreferences -= new OrderPreferences.SaveUserOrderPreferences(objOrderPref_evtSaveUserOrderPreferences);
        }

        #endregion

        #region CallBack

        /// <summary>
        /// The message box result is ignored; closing only hands focus back through UIManager.
        /// </summary>
        private void HandleClose(MessageBoxResult objRes)
        {
            UIManager.SetFocus();
        }

        #endregion

        #region PrivateMethods

        private void ShowHideControlsBySegment()
        {
            // An empty id falls back to 1, which is not in the list below, so the futures and
            // options controls are hidden; a non-numeric id throws and is logged by
            // SetOrderPreferences.
            string strMktSegmentId = objOrderPref.MktSegmentId;
            int iMktSegmentId = (strMktSegmentId != string.Empty) ? 
                Convert.ToInt32(strMktSegmentId) : 
                1;
            
            // Ids listed here show the futures and options fields, so "13" shows them and "1"
            // collapses them.
            switch (iMktSegmentId)
            {
                case 2:
                case 4:
                case 13:
                case 38:
                case 11:
                case 21:
                case 25:
                case 19:
                case 16:
                    ShowHideControlsForFNO(true);
                    break;
                default:
                    ShowHideControlsForFNO(false);
                    break;
            }
        }

        /// <summary>
        /// Toggles the same twelve controls either way; txtFutQty and the other futures input boxes
        /// are not in this set and keep their visibility.
        /// </summary>
        private void ShowHideControlsForFNO(bool isVisible)
        {
            if (isVisible)
            {
                tbFutQty.Visibility = Visibility.Visible;
                tbOptQty.Visibility = Visibility.Visible;
                txtOptnQty.Visibility = Visibility.Visible;
                tbAlertFutPrice.Visibility = Visibility.Visible;
                tbAlertOptPrice.Visibility = Visibility.Visible;
                txtAlertOptnPrice.Visibility = Visibility.Visible;
                tbAlertFutQty.Visibility = Visibility.Visible;
                tbAlertOptQty.Visibility = Visibility.Visible;
                txtAlertOptnQty.Visibility = Visibility.Visible;
                tbAlertFutValue.Visibility = Visibility.Visible;
                tbAlertOptValue.Visibility = Visibility.Visible;
                txtAlertOptnValue.Visibility = Visibility.Visible;
            }
            else
            {

                tbFutQty.Visibility = Visibility.Collapsed;
                tbOptQty.Visibility = Visibility.Collapsed;
                txtOptnQty.Visibility = Visibility.Collapsed;
                tbAlertFutPrice.Visibility = Visibility.Collapsed;
                tbAlertOptPrice.Visibility = Visibility.Collapsed;
                txtAlertOptnPrice.Visibility = Visibility.Collapsed;
                tbAlertFutQty.Visibility = Visibility.Collapsed;
                tbAlertOptQty.Visibility = Visibility.Collapsed;
                txtAlertOptnQty.Visibility = Visibility.Collapsed;
                tbAlertFutValue.Visibility = Visibility.Collapsed;
                tbAlertOptValue.Visibility = Visibility.Collapsed;
                txtAlertOptnValue.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        #region RadioButtonEvents

        private void rdbtnCntrTouchQty_Click(object sender, RoutedEventArgs e)
        {
            EnableDisableQtyFields();
        }

        private void rdbtnValueBased_Click(object sender, RoutedEventArgs e)
        {           
            EnableDisableQtyFields();
        }

        private void rdbtnQty_Click(object sender, RoutedEventArgs e)
        {
            EnableDisableQtyFields();
        }

        /// <summary>
        /// Counter-touch mode disables both quantity boxes without changing their values; otherwise
        /// the boxes are enabled and their maximum and values follow the checked mode.
        /// </summary>
        private void EnableDisableQtyFields()
        {
            if (Convert.ToBoolean(rdbtnCntrTouchQty.IsChecked))
            {
                txtFutQty.IsEnabled = false;
                txtOptnQty.IsEnabled = false;
            }
            else
            {
                txtFutQty.IsEnabled = true;
                txtOptnQty.IsEnabled = true;
                
                if (Convert.ToBoolean(rdbtnQty.IsChecked))
                {
                    txtFutQty.Maximum = 999999;
                    txtOptnQty.Maximum = 999999;
                    
                    // PopQtyOptn changes only on save, so it holds the last saved mode rather than
                    // the radio just clicked: returning to the saved mode restores saved
                    // quantities, while the other mode resets both boxes to 1, and codes 0 or 1
                    // leave the values as they are.
                    if (objOrderPref.PopQtyOptn == 2)
                    {
                        txtFutQty.Value = (Double)objOrderPref.FutQty;
                        txtOptnQty.Value = (Double)objOrderPref.OptQty; 
                    }
                    else if (objOrderPref.PopQtyOptn == 3)
                    {
                        txtFutQty.Value = 1;
                        txtOptnQty.Value = 1;
                    }
                }
                else if (Convert.ToBoolean(rdbtnValueBased.IsChecked))
                {
                    // Value-based mode allows a larger maximum than plain quantity mode, 999999999
                    // against 999999.
                    txtFutQty.Maximum = 999999999;
                    txtOptnQty.Maximum = 999999999;
                    
                    if (objOrderPref.PopQtyOptn == 3)
                    {
                        txtFutQty.Value = (Double)objOrderPref.FutQty;
                        txtOptnQty.Value = (Double)objOrderPref.OptQty;
                    }
                    else if (objOrderPref.PopQtyOptn == 2)
                    {
                        txtFutQty.Value = 1;
                        txtOptnQty.Value = 1;
                    }
                }
            }
        }

        #endregion

        private void btnRestoreDefaults_Click(object sender, RoutedEventArgs e)
        {
            // The callback is added before the try, so it is in place even if restoring throws and
            // is logged.
            objOrderPref.evtRestoreOrderPreference += new OrderPreferences.RestoreOrderPreference(objOrderPref_evtRestoreOrderPreference);
            try
            {
            objOrderPref.RestoreOrderPreferences();
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("UserOrderPreferences.xaml.cs", "btnRestoreDefaults_Click", ex);
            }
        }

        void objOrderPref_evtRestoreOrderPreference()
        {
            // Reloads the controls from the restored preferences, then unsubscribes so the next
            // restore click adds the handler only once.
            SetOrderPreferences();
            objOrderPref.evtRestoreOrderPreference -= new OrderPreferences.RestoreOrderPreference(objOrderPref_evtRestoreOrderPreference);
        }

       
    }

    /// <summary>
    /// Maps a segment string to a culture-specific label key: "EQUITIES" uses "SYMBOL/CODE", and
    /// anything else, including null or a non-string, uses "SYMBOL".
    /// </summary>
    public class Symbolghostconvertor : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string segId = value as string;
            string symbol = "SYMBOL";
            if (segId == "EQUITIES")
            {
                symbol = "SYMBOL/CODE";
            }
            return ResourceManager.GetCultureSpecificValues(symbol);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way converter; converting back is not supported.
            throw new NotSupportedException();
        }
    }
    public class MWPercChangeConverter : IValueConverter
    {
        /// <summary>
        /// With parameter "0.00", 1.234 becomes "+1.23", -0.5 becomes "-0.50", and zero becomes an
        /// empty string; a null value converts to 0 and so also gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Decimal percChg = System.Convert.ToDecimal(value);
            string parameterString = parameter as string;
            if (percChg > 0)
                return string.Format("{0}{1}", "+", percChg.ToString(parameterString));
            else if (percChg == 0)
                return string.Empty;
            return percChg.ToString(parameterString);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns null instead of parsing the text, so no value flows back to the source.
            return null;
        }
    }
}
