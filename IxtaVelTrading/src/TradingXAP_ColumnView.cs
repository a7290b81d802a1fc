using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ServiceModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Globalization;

using IxtaVel.Common;
using IxtaVel.Trading.BL;

using C1.Silverlight;

namespace IxtaVel.Trading
{
    //Width of the symbol dropdown: wider for equities
    public class SymbolDropdownwidthConverter : IValueConverter
    {

        #region IValueConverter Members

        /// <summary>
        /// The binding value is compared as a string. Any other type or value, including null,
        /// gives 200.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str = value as string;
            if (str == "EQUITIES")
                return 470;
            else
                return 200;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
    /// <summary>
    /// Class representing ColumnView functionality
    /// </summary>
    public partial class ColumnView : C1Window
    {
        /// <summary>
        /// Occurs when [column view close].
        /// </summary>
        public event ColumnViewClose evtColumnViewClose;

        /// <summary>
        /// ColumnViewClose
        /// </summary>
        /// <param name="bResult">The b result.</param>
        /// <param name="strTemplateName">Name of the STR template.</param>
        /// <param name="strColumnLayout">The STR column layout.</param>
        /// <param name="strColumnSortOn">The STR column sort on.</param>
        /// <param name="strColumnFreezeOn">The STR column freeze on.</param>
        /// <param name="bIsDefaultTemplate">if set to <c>true</c> [b is default template].</param>
        public delegate void ColumnViewClose(bool bResult, string strTemplateName, string strColumnLayout, string strColumnSortOn, string strColumnFreezeOn, bool bIsDefaultTemplate = false);
        private int intColProfileId;

        /// <summary>
        /// Gets or sets the column profile id.
        /// </summary>
        /// <value>The column profile id.</value>
        private int ColumnProfileId
        {
            get
            {
                return intColProfileId;
            }
            // Setting the profile id also sets up the window for that screen. The template row,
            // Sort and Freeze start hidden, and only the screens in the switch show them again.
            // Profile 3 is the only one with named templates, and it hides the bottom Save because
            // the template row has its own. Any unknown id leaves the header empty.
            set
            {
                intColProfileId = value;
                string strHeader = string.Empty;
                GrdTemplate.Visibility = Visibility.Collapsed;
                btnSort.Visibility = Visibility.Collapsed;
                btnFreeze.Visibility = Visibility.Collapsed;

                switch (value)
                {
                    case 1:
                        strHeader = ResourceManager.GetCultureSpecificValues("Column View – Order Book");
                        break;
                    case 2:
                        strHeader = ResourceManager.GetCultureSpecificValues("Column View – Trade Book");
                        break;
                    case 3:
                        strHeader = ResourceManager.GetCultureSpecificValues("Column View – Market Watch");
                        GrdTemplate.Visibility = Visibility.Visible;
                        btnSort.Visibility = Visibility.Visible;
                        btnFreeze.Visibility = Visibility.Visible;
                        // btnSave1 is never made visible again here. That is harmless only because
                        // the profile is set once, in the constructor.
                        btnSave1.Visibility = Visibility.Collapsed;
                        break;
                    case 4:
                        strHeader = ResourceManager.GetCultureSpecificValues("Net Position");
                        break;
                    case 5:
                        strHeader = ResourceManager.GetCultureSpecificValues("Stock View");
                        break;
                    case 6:
                        strHeader = ResourceManager.GetCultureSpecificValues("Options Chain");
                        break;
                    case 7:
                        strHeader = ResourceManager.GetCultureSpecificValues("Pivot Point Watch");
                        break;
                    case 8:
                        btnFreeze.Visibility = Visibility.Visible;
                        btnSort.Visibility = Visibility.Visible;
                        strHeader = ResourceManager.GetCultureSpecificValues("Column View – Derivative Watch");
                        break;
                }
                this.Header = strHeader;
            }
        }

        /// <summary>
        /// Gets or sets the name of the profile.
        /// </summary>
        /// <value>The name of the profile.</value>
        public string ProfileName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        /// <value>The name of the template.</value>
        public string TemplateName
        {
            get;
            set;
        }

        /// <summary>
        /// list all columns filtered by columnProfile
        /// </summary>
        private BL.ColumnView objColView = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnView"/> class.
        /// </summary>
        /// <param name="intColumnProfileId">The int column profile id.</param>
        /// <param name="strProfileName">Name of the STR profile.</param>
        /// <param name="strTemplateName">Name of the STR template.</param>
        public ColumnView(int intColumnProfileId, string strProfileName = "", string strTemplateName = "")
        {
            try
            {
                InitializeComponent();
                objColView = new BL.ColumnView();
                GrdVsSummary.Visibility = Visibility.Collapsed;
                // This assignment runs the setter, so the header and button visibility are fixed
                // before any data loads.
                this.ColumnProfileId = intColumnProfileId;
                this.ProfileName = strProfileName;
                this.TemplateName = strTemplateName;
                objColView.ColumnProfileId = this.ColumnProfileId;

                // Only profile 3 works with named templates. It loads the template list first, and
                // the column lists follow once a template is chosen. Every other profile loads its
                // single column set straight away, with empty template and profile names.
                if (this.ColumnProfileId == 3)
                {
                    objColView.TemplateName = this.TemplateName;
                    objColView.ProfileName = this.ProfileName;
                    LoadTemplates();
                }
                else
                {
                    objColView.TemplateName = string.Empty;
                    objColView.ProfileName = string.Empty;
                    LoadListBox(this.TemplateName, this.ProfileName);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "ColumnView", ex);
            }
        }

        /// <summary>
        /// Loads all Column Templates of selected ColumnProfile
        /// </summary>
        private void LoadTemplates()
        {
            try
            {
                progressBarColTemp.Show();
                // Handlers are added with += on every call and never removed. Repeating a load,
                // save or delete leaves extra subscriptions on the same business object.
                objColView.evtTemplatesLoaded += new BL.ColumnView.TemplatesLoaded(objColView_evtTemplatesLoaded);
                objColView.GetTemplateList();
            }
            catch (Exception ex)
            {
                progressBarColTemp.Hide();
                LogManager.WriteErrorLog("ColumnView.cs", "LoadTemplates", ex);
            }
        }

        /// <summary>
        /// Handles the evtTemplatesLoaded event of the objColView control.
        /// </summary>
        private void objColView_evtTemplatesLoaded()
        {
            try
            {
                progressBarColTemp.Hide();

                // Rebinding to null first makes the combo read TemplateList again even when the
                // DataContext object is unchanged.
                if (objColView.TemplateList != null && objColView.TemplateList.Count > 0)
                {
                    cmbTemplate.DataContext = null;
                    cmbTemplate.DataContext = objColView;
                }
                else
                {
                    // With no saved templates the window goes straight into the new-template
                    // state, as if Add had been clicked.
                    btnAdd_Click(null, null);
                }

                if (TemplateName != string.Empty)
                {
                    // KeyValuePair compares by value, so this new pair matches the list entry as
                    // long as that entry's key and value both equal the template name.
                    KeyValuePair<string, string> kvp = new KeyValuePair<string, string>(TemplateName, TemplateName);
                    cmbTemplate.SelectedItem = kvp;
                    btnSave.Visibility = Visibility.Visible;
                }
                else
                {
                    // With no preset template but some saved ones, the columns shown are the
                    // profile's defaults under an empty template name. Save stays hidden until a
                    // template is picked or Add is clicked.
                    if (objColView.TemplateList != null && objColView.TemplateList.Count > 0)
                    {
                        txtTemplateName.Visibility = Visibility.Collapsed;
                        btnRemoveTemplate.Visibility = Visibility.Collapsed;
                        btnAdd.Visibility = Visibility.Visible;
                        LoadListBox(string.Empty, objColView.ProfileName);
                        btnSave.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "objColView_evtTemplatesLoaded", ex);
            }
        }

        //cmbTemplate_SelectedIndexChanged Event
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbTemplate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="C1.Silverlight.PropertyChangedEventArgs&lt;System.Int32&gt;"/> instance containing the event data.</param>
        private void cmbTemplate_SelectedIndexChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            try
            {
                // Unboxing throws if no item is selected. The catch only logs that, and the
                // finally still shows Save.
                KeyValuePair<string, string> SelectedItem = (KeyValuePair<string, string>)cmbTemplate.SelectedItem;

                txtTemplateName.Visibility = Visibility.Collapsed;
                btnRemoveTemplate.Visibility = Visibility.Visible;
                btnAdd.Visibility = Visibility.Visible;
                string strtemplateName = string.Empty;
                
                // The pair's Value is used as the template name, the same text the combo displays.
                TemplateName = strtemplateName = SelectedItem.Value;
                string strProfileName = ProfileName;
                LoadListBox(strtemplateName, strProfileName);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "cmbTemplate_SelectedIndexChanged", ex);
            }
            finally
            {
                // Save is shown whether or not the load succeeded.
                btnSave.Visibility =Visibility.Visible;
            }
        }

        //Load source and dest lists
        /// <summary>
        /// Loads the list box.
        /// </summary>
        /// <param name="strTemplateName">Name of the STR template.</param>
        /// <param name="strProfileName">Name of the STR profile.</param>
        private void LoadListBox(string strTemplateName, string strProfileName)
        {
            try
            {
                progressBarColTemp.Show();
                objColView.evtColumnTemplateLoaded += new BL.ColumnView.ColumnTemplateLoaded(objColView_evtColumnTemplateLoaded);
                objColView.GetColumnTemplateDetails(strTemplateName, strProfileName);
            }
            catch (Exception ex)
            {
                progressBarColTemp.Hide();
                LogManager.WriteErrorLog("ColumnView.cs", "LoadListBox", ex);
            }
        }

        /// <summary>
        /// Handles the evtColumnTemplateLoaded event of the objColView control.
        /// </summary>
        private void objColView_evtColumnTemplateLoaded()
        {
            try
            {
                lstAllCols.ItemsSource = objColView.AllFilteredColumns;
                lstSelectedCols.ItemsSource = objColView.SelectedColumns;
                chkSetAsDefault.DataContext = objColView;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "objColView_evtColumnTemplateLoaded", ex);
            }
            finally
            {
                progressBarColTemp.Hide();
            }
        }

        //btnAdd Click Event
        /// <summary>
        /// Handles the Click event of the btnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                cmbTemplate.Visibility = Visibility.Collapsed;
                txtTemplateName.Visibility = Visibility.Visible;
                txtTemplateName.Focus();
                btnRemoveTemplate.Visibility = Visibility.Collapsed;
                btnAdd.Visibility = Visibility.Collapsed;
                string strTemplateName = string.Empty;
                // A new template starts from an empty template name and an empty profile name.
                TemplateName = strTemplateName = string.Empty;
                string strProfileName = string.Empty;
                LoadListBox(strTemplateName, strProfileName);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnAdd_Click", ex);
            }
            finally
            {
                btnSave.Visibility =Visibility.Visible;
            }
        }

        //btnMoveUp Click event - To move selected column up in List 
        /// <summary>
        /// Handles the Click event of the btnMoveUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnMoveUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstSelectedCols.SelectedItem != null)
                {
                    // The first item cannot move up. The selection is saved by reference and put
                    // back, because the move changes its position in the list.
                    if (lstSelectedCols.SelectedIndex > 0)
                    {
                        object intSelectedIndex = lstSelectedCols.SelectedItem;
                        objColView.MoveUpInSelectedList(lstSelectedCols.SelectedItem, lstSelectedCols.SelectedIndex);
                        lstSelectedCols.SelectedItem = intSelectedIndex;
                    }
                    else
                    {
                        ShowErrorMessage(ConfigManager.dMsgMaster["NNSL193"]);
                    }
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL183"]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnMoveUp_Click", ex);
            }
        }

        //btnMoveRight Click Event - To add a column from AllList to SelectedList
        /// <summary>
        /// Handles the Click event of the btnMoveRight control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnMoveRight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedItems is a collection that is never null, so this check passes even when
                // nothing is selected. An empty selection goes to AddToSelectedList.
                if (lstAllCols.SelectedItems != null)
                {
                    // Only the first selected index is kept, and the selection is set back to it
                    // after the move, even though the list has changed. The last item of the
                    // selected list is then selected and scrolled into view, where newly added
                    // columns appear.
                    int intSelectedIndex = lstAllCols.SelectedIndex;
                    objColView.AddToSelectedList(lstAllCols.SelectedItems);
                    lstAllCols.SelectedIndex = intSelectedIndex;
                    lstSelectedCols.SelectedIndex = lstSelectedCols.Items.Count - 1;
                    lstSelectedCols.UpdateLayout();
                    lstSelectedCols.ScrollIntoView(lstSelectedCols.SelectedItem);
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL183"]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnMoveRight_Click", ex);
            }
        }

        //btnSort Click Event - To update sort column name 
        /// <summary>
        /// Handles the Click event of the btnSort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSort_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstSelectedCols.SelectedItem != null)
                {
                    objColView.SortColumnInSelectedList(lstSelectedCols.SelectedItem);
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL184"]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnSort_Click", ex);
            }
        }

        //btnFreeze Click Event - To update freeze column name
        /// <summary>
        /// Handles the Click event of the btnFreeze control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnFreeze_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstSelectedCols.SelectedItem != null)
                {
                    objColView.FreezeColumnInSelectedList(lstSelectedCols.SelectedItem);
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL185"]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnFreeze_Click", ex);
            }
        }

        //btnMoveLeft Click Event - To remove column from SelectedList
        /// <summary>
        /// Handles the Click event of the btnMoveLeft control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnMoveLeft_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // As with the add, an empty selection still reaches RemoveFromSelectedList. When
                // the first row was selected, index 0 - 1 becomes -1, which clears the selection.
                if (lstSelectedCols.SelectedItems != null)
                {
                    int intSelectedIndex = lstSelectedCols.SelectedIndex;
                    objColView.RemoveFromSelectedList(lstSelectedCols.SelectedItems);
                    lstSelectedCols.SelectedIndex = intSelectedIndex - 1;
                    lstAllCols.SelectedIndex = lstAllCols.Items.Count - 1;
                    lstAllCols.UpdateLayout();
                    lstAllCols.ScrollIntoView(lstAllCols.SelectedItem);
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL183"]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnMoveLeft_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnMoveDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstSelectedCols.SelectedItem != null)
                {
                    // The last item cannot move down.
                    if (lstSelectedCols.SelectedIndex < lstSelectedCols.Items.Count - 1)
                    {
                        object intSelectedIndex = lstSelectedCols.SelectedItem;
                        objColView.MoveDownInSelectedList(lstSelectedCols.SelectedItem, lstSelectedCols.SelectedIndex);
                        lstSelectedCols.SelectedItem = intSelectedIndex;
                    }
                    else
                    {
                        ShowErrorMessage(ConfigManager.dMsgMaster["NNSL194"]);
                    }
                }
                else
                {
                    ShowErrorMessage(ConfigManager.dMsgMaster["NNSL183"]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnMoveDown_Click", ex);
            }
        }

        //btnRemoveTemplate Click Event - To delete selected template
        /// <summary>
        /// Handles the Click event of the btnRemoveTemplate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnRemoveTemplate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                progressBarColTemp.Show();
                objColView.evtColumnTemplateDeleted += new BL.ColumnView.ColumnTemplateDeleted(objColView_evtColumnTemplateDeleted);
                // Deletes by the window's TemplateName, which the combo sets when a template is
                // picked.
                objColView.DeleteTemplate(TemplateName);
            }
            catch (Exception ex)
            {
                progressBarColTemp.Hide();
                LogManager.WriteErrorLog("ColumnView.cs", "btnRemoveTemplate_Click", ex);
            }
        }

        /// <summary>
        /// Handles the evtColumnTemplateDeleted event of the objColView control.
        /// </summary>
        /// <param name="bResponse">if set to <c>true</c> [b response].</param>
        private void objColView_evtColumnTemplateDeleted(bool bResponse)
        {
            try
            {
                progressBarColTemp.Hide();
                if (bResponse)
                {
                    // After a delete succeeds, the template, sort, freeze and default values are
                    // cleared before the window closes with OK. The close event then reports an
                    // empty template name.
                    objColView.TemplateName = TemplateName = string.Empty;
                    objColView.SortColumnId = string.Empty;
                    objColView.ColumnFreezeId = string.Empty;
                    objColView.IsDefault = false;
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL191"], "Column View", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
                    vsColumnView.Errors.Clear();
                    this.DialogResult = MessageBoxResult.OK;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "objColView_evtColumnTemplateDeleted", ex);
            }
        }

        //btnSave Click Event - To save the selected template
        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool bSaveView = false;
                // Profile 3 checks the template name only when the text box is showing, which
                // means a new template is being made. The name must not be blank and must not
                // match an existing template's display value. Every check runs, so several errors
                // can be queued, but each ShowErrorMessage call clears the last one, and only the
                // final message stays on screen.
                if (this.ColumnProfileId == 3)
                {
                    if (txtTemplateName.Visibility == Visibility.Visible && txtTemplateName.Text.Trim() == string.Empty)
                    {
                        bSaveView = true;
                        ShowErrorMessage(ConfigManager.dMsgMaster["NNSL106"]);
                    }
                    else if (txtTemplateName.Visibility == Visibility.Visible && txtTemplateName.Text.Trim() != string.Empty)
                    {
                        KeyValuePair<string, string> kvp = objColView.TemplateList.FirstOrDefault(x => x.Value == txtTemplateName.Text.Trim());
                        // FirstOrDefault on a KeyValuePair list returns default(pair) when nothing
                        // matches, and that default has a null Value. A non-null Value therefore
                        // means the name already exists.
                        if (kvp.Value != null)
                        {
                            bSaveView = true;
                            ShowErrorMessage(ConfigManager.dMsgMaster["NNSL188"]);
                        }
                    }

                    if (lstSelectedCols.Items.Count == 0)
                    {
                        bSaveView = true;
                        ShowErrorMessage(ConfigManager.dMsgMaster["NNSL187"]);
                    }

                    if (txtTemplateName.Visibility == Visibility.Visible)
                    {
                        // The trimmed name is written to both this window and the business object
                        // even when validation has failed. A later save then uses whatever is
                        // typed at that time.
                        objColView.TemplateName = TemplateName = txtTemplateName.Text.Trim();
                    }
                }
                else
                {
                    if (lstSelectedCols.Items.Count == 0)
                    {
                        bSaveView = true;
                        ShowErrorMessage(ConfigManager.dMsgMaster["NNSL187"]);
                    }
                }

                if (!bSaveView)
                {
                    progressBarColTemp.Show();
                    objColView.evtColumnTemplateSaved += new BL.ColumnView.ColumnTemplateSaved(objColView_evtColumnTemplateSaved);
                    // IsChecked is a nullable bool. Reading .Value assumes the checkbox is never
                    // in the indeterminate state.
                    objColView.SaveTemplate(TemplateName, ProfileName, chkSetAsDefault.IsChecked.Value);
                }
            }
            catch (Exception ex)
            {
                progressBarColTemp.Hide();
                LogManager.WriteErrorLog("ColumnView.cs", "btnSave_Click", ex);
            }
        }

        /// <summary>
        /// Handles the evtColumnTemplateSaved event of the objColView control.
        /// </summary>
        /// <param name="bResponse">if set to <c>true</c> [b response].</param>
        private void objColView_evtColumnTemplateSaved(bool bResponse)
        {
            try
            {
                progressBarColTemp.Hide();
                if (bResponse)
                {
                    // DialogResult is set to OK before the message box shows, so the close event
                    // runs with the saved layout.
                    vsColumnView.Errors.Clear();
                    this.DialogResult = MessageBoxResult.OK;
                    MELBERENMessageBox.Show(ConfigManager.dMsgMaster["NNSL189"], "Column View", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "objColView_evtColumnTemplateSaved", ex);
            }
        }

        //btnCancel Click Event - To close window without saving
        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = MessageBoxResult.Cancel;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the error message.
        /// </summary>
        /// <param name="strErrorMsg">The STR error MSG.</param>
        private void ShowErrorMessage(string strErrorMsg)
        {
            try
            {
                // Only one message is shown at a time. Each call replaces the previous error.
                vsColumnView.Errors.Clear();
                GrdVsSummary.Visibility = Visibility.Visible;
                System.Windows.Controls.ValidationSummaryItem vsItem = new System.Windows.Controls.ValidationSummaryItem();
                vsItem.Message = strErrorMsg;
                vsColumnView.Errors.Add(vsItem);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "ShowErrorMessage", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnVsColumnView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnVsColumnView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                vsColumnView.Errors.Clear();
                GrdVsSummary.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "btnVsColumnView_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Closing event of the ColumnView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="C1.Silverlight.CancelEventArgs"/> instance containing the event data.</param>
        private void ColumnView_Closing(object sender, C1.Silverlight.CancelEventArgs e)
        {
            try
            {
                // While a validation error is still on screen, an OK close is blocked and the
                // summary stays up. A Cancel or Escape close always goes through, and no layout is
                // reported for it.
                if (vsColumnView.Errors.Count > 0 && this.DialogResult == MessageBoxResult.OK)
                {
                    GrdVsSummary.Visibility = Visibility.Visible;
                    e.Cancel = true;
                }
                else
                {
                    GrdVsSummary.Visibility = Visibility.Collapsed;

                    bool bResult = false;
                    string strColLayout = string.Empty;
                    if (this.DialogResult == MessageBoxResult.OK)
                    {
                        bResult = true;
                        System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                        // The layout string is the ColumnIds of the selected columns in display
                        // order, joined by '#'. Example: ids 5, 2, 9 give "5#2#9". No columns give
                        // an empty string.
                        for (int intCol = 0; intCol < objColView.SelectedColumns.Count; intCol++)
                        {
                            strBuilder.Append(objColView.SelectedColumns[intCol].ColumnId + "#");
                        }
                        // Drops the trailing '#' added after the last id. The length check keeps
                        // an empty list from calling Remove at index -1.
                        if (strBuilder.Length > 0)
                            strBuilder.Remove(strBuilder.Length - 1, 1);
                        strColLayout = strBuilder.ToString();
                    }
                    else if (this.DialogResult == MessageBoxResult.Cancel)
                        bResult = false;

                    // Subscribers get the template, sort and freeze values from the business
                    // object, not from this window. After a delete they have already been reset to
                    // empty and false.
                    if (evtColumnViewClose != null)
                        evtColumnViewClose(bResult, objColView.TemplateName, strColLayout, objColView.SortColumnId, objColView.ColumnFreezeId, objColView.IsDefault);

                    // Detaching the sources lets the business object's collections outlive the
                    // window without keeping these lists bound to them.
                    lstAllCols.ItemsSource = null;
                    lstSelectedCols.ItemsSource = null;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "ColumnView_Closing", ex);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the ColumnView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void ColumnView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    this.DialogResult = MessageBoxResult.Cancel;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Handles an item dropped within the selected columns list.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="IxtaVel.Common.ItemDroppedEventArgs"/> instance containing the event data.</param>
        private void OnItemDropped(object sender, ItemDroppedEventArgs e)
        {
            try
            {
                // The drag helper reports -1 when the drag did not start on an item or did not end
                // on a slot. Without this guard RemoveAt or Insert would throw.
                if (e.SourceIndex != -1 && e.DropIndex != -1)
                {
                    // Remove the dragged item before inserting it again. When it came from above
                    // the drop point, every later index has shifted down by one, so DropIndex is
                    // lowered to match. Example: source 1 and drop 4 in a list of 5 means the item
                    // lands at index 3, just before the item that was at 4.
                    objColView.SelectedColumns.RemoveAt(e.SourceIndex);
                    if (e.SourceIndex < e.DropIndex)
                        e.DropIndex--;
                    objColView.SelectedColumns.Insert(e.DropIndex, e.SourceItem.DataContext as ColumnTemplate);
                    lstSelectedCols.UpdateLayout();
                    lstSelectedCols.ScrollIntoView(objColView.SelectedColumns[e.DropIndex]);
                    lstSelectedCols.SelectedItem = objColView.SelectedColumns[e.DropIndex];
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("ColumnView.cs", "OnItemDropped", ex);
            }
        }
    }
}
