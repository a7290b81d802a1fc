/*
 * A type-ahead lookup control for choosing a scrip, plus a submit button that raises it to
 * listeners. Each keystroke uppercases the text box and filters the manager's pipe-delimited scrip
 * list for the chosen exchange into a drop-down of at most nine rows, with the typed text shown in
 * bold. Arrow keys move a highlighted row, and Enter, Tab or a click commits it into the text box
 * and raises SelectionChange. Submit copies the exchange to the manager and validates. It then
 * either raises evtAddScripHandler with a built Scrip or shows a validation window. The manager
 * instance, the highlighted row and the list box items are the state these handlers share.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using C1.Silverlight;
using IxtaVel.Common;
using System.Windows.Controls.Primitives;

namespace IxtaVel.Trading
{
    public partial class IndexLookUp : UserControl
    {
        /// <summary>
        /// Signature of listeners that receive the Scrip built by AddScrip.
        /// </summary>
        public delegate void AddScripHandler(Scrip obj);

        /// <summary>
        /// Raised only from AddScrip, and so only after ValidateScrip succeeds.
        /// </summary>
        public event AddScripHandler evtAddScripHandler;

        /// <summary>
        /// Read only in the constructor to pick the manager, so changing it afterwards does not
        /// rebuild the manager.
        /// </summary>
        public int PageSourceId { get; set; }

        /// <summary>
        /// Holds the scrip list and the selected scrip's fields. It is also the DataContext, so
        /// bindings and this code work on the same instance.
        /// </summary>
        IndexScripManager objIndexScripInfo = null;

        /// <summary>
        /// Created anew on each submit and released in vwSummary_Closing.
        /// </summary>
        private ValidationWindow vwSummary;

        private bool _updating = false;
        private string _text = string.Empty;
        private string _index = string.Empty;

        /// <summary>
        /// Cap on drop-down rows, shared by both passes of BuildList.
        /// </summary>
        private int _maxItems = 9;
        private string _selectedText;

        /// <summary>
        /// The highlighted row; assign it through SelectedItem so its background is repainted.
        /// </summary>
        private ContentControl _selectedItem = null;

        public IndexLookUp()
        {
            InitializeComponent();
            // Opens the drop-down below the box, which also makes KeyDown start from the top of
            // the list when nothing is highlighted.
            DropDownOpensUp = false;

            if (PageSourceId > 0)
                objIndexScripInfo = new IndexScripManager(PageSourceId);
            else
                objIndexScripInfo = new IndexScripManager();
            this.DataContext = objIndexScripInfo;
        }

        private void IndexLookUp_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The user's exchanges, the first chosen, so the searches and the add read one.
                if (c1Exch.ItemsSource == null)
                {
                    c1Exch.ItemsSource = User.AllowedExchangeList;
                    c1Exch.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so loading continues without an exchange list.
                LogManager.WriteErrorLog("IndexLookUp.cs", "IndexLookUp_Loaded", ex);
            }
        }
        private void IndexLookUp_UnLoaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// This and the next three properties pass straight through to the searchIndex drop-down.
        /// </summary>
        public bool AutoClose
        {
            get { return searchIndex.AutoClose; }
            set { searchIndex.AutoClose = value; }
        }

        public double DropDownHeight
        {
            get { return searchIndex.DropDownHeight; }
            set { searchIndex.DropDownHeight = value; }
        }

        public DropDownDirection DropDownDirection
        {
            get { return searchIndex.DropDownDirection; }
            set { searchIndex.DropDownDirection = value; }
        }

        /// <summary>
        /// True only for ForceAbove; any other direction, such as Auto, reads as false.
        /// </summary>
        public bool DropDownOpensUp
        {
            get { return searchIndex.DropDownDirection == DropDownDirection.ForceAbove; }
            set
            {
                if (value)
                {
                    searchIndex.DropDownDirection = DropDownDirection.ForceAbove;
                }
                else
                {
                    searchIndex.DropDownDirection = DropDownDirection.ForceBelow;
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
        /// Raised by CommitSelection once a row has been committed into the text box.
        /// </summary>
        public event EventHandler SelectionChange;

        /// <summary>
        /// The setter resets the old row to transparent and paints the new one light blue. It
        /// assumes Content is the StackPanel that BuildItem creates.
        /// </summary>
        private ContentControl SelectedItem
        {
            get { return _selectedItem; }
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

        /// <summary>
        /// Reads the code and name from the row's two TextBlocks. It commits only if the code or
        /// the uppercased name starts with the typed text. For example, typing "NIF" and picking
        /// "NIFTY" puts "NIFTY" in the box and selects all of it. The drop-down is closed in either
        /// case.
        /// </summary>
        private void CommitListSelection()
        {
            if (_selectedItem == null)
                return;
            StackPanel sp = (StackPanel)_selectedItem.Content;
            if (sp == null)
                return;
            _updating = true;

            // Children[0] is the code column and Children[1] the name column, in the order
            // BuildItem adds them.
            _index = ((TextBlock)sp.Children[0]).Text;
            objIndexScripInfo.SecurityDesc = ((TextBlock)sp.Children[1]).Text;

            if (_index.StartsWith(txtIndex.Text) || objIndexScripInfo.SecurityDesc.ToUpper().StartsWith(txtIndex.Text))
            {
                txtIndex.Text = _index;
                _updating = false;
                CommitSelection();
                _selectedText = txtIndex.Text;

                txtIndex.Select(0, txtIndex.Text.Length);
            }

            searchIndex.IsDropDownOpen = false;
        }

        private void CommitSelection()
        {
            if (SelectionChange != null)
            {
                SelectionChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns "code|name" strings for the selected exchange, with fields 2, 3 and 4 of each
        /// line being code, name and exchange. The first pass takes prefix matches on the code or
        /// uppercased name, up to nine. The second fills the remaining slots with names that merely
        /// contain the text. For example, six prefix hits leave room for three contains-only hits.
        /// Empty text gives an empty list.
        /// </summary>
        private List<string> BuildList(string text)
        {
            var list = new List<string>();

            if (text.Length > 0)
            {
                // The code is compared case-sensitively against text, which the caller has already
                // uppercased.
                List<string> s = objIndexScripInfo.ScripList;

                var data = s.Select(scripdetail => new { scripdetail, scriparr = scripdetail.Split('|') })
                .Select(a => new ScripDetails
                {
                    Index = a.scriparr[2],
                    SecurityName = a.scriparr[3].Trim(),
                    ExchangeName = a.scriparr[4]
                })
                .Where(tblIndex => (tblIndex.Index.StartsWith(text) && tblIndex.Index.Length > 0 || tblIndex.SecurityName.ToUpper().StartsWith(text) && tblIndex.SecurityName.Length > 0) && tblIndex.ExchangeName == c1Exch.SelectedValue.ToString())
                .Select(tblIndex => tblIndex.Index + "|" + tblIndex.SecurityName)
                .Distinct()
                .Take(_maxItems);

                list.AddRange(data.ToList());
                var insideItemCount = list.Count;
                // Because the second pass excludes anything the first pass could match, the two
                // passes never add the same entry twice.
                var remainingItemCount = _maxItems - insideItemCount;

                if (insideItemCount < _maxItems)
                {

                    List<string> s1 = objIndexScripInfo.ScripList;

                    var indexdata = s1.Select(scripdetail => new { scripdetail, scriparr = scripdetail.Split('|') })
                   .Select(a => new ScripDetails
                   {
                       Index = a.scriparr[2],
                       SecurityName = a.scriparr[3].Trim(),
                       ExchangeName = a.scriparr[4]
                   })
                   .Where(tblCompanyDet => !tblCompanyDet.Index.StartsWith(text) && !tblCompanyDet.SecurityName.ToUpper().StartsWith(text) && tblCompanyDet.Index.Length > 0 && tblCompanyDet.SecurityName.ToUpper().Contains(text) && tblCompanyDet.ExchangeName == c1Exch.SelectedValue.ToString())
                   .Select(tblCompanyDet => tblCompanyDet.Index + "|" + tblCompanyDet.SecurityName)
                   .Distinct()
                   .Take(remainingItemCount);

                    list.AddRange(indexdata.ToList());
                }

            }
            return list;
        }

        /// <summary>
        /// One parsed scrip line, used only inside BuildList's queries.
        /// </summary>
        public class ScripDetails
        {
            public string ExchangeName { get; set; }
            public string Index { get; set; }
            public string SecurityName { get; set; }
        }

        /// <summary>
        /// Rewrites the box in upper case, then moves the caret to the end so typing continues
        /// after the reassigned text.
        /// </summary>
        private void txtIndex_TextChanged(object sender, TextChangedEventArgs e)
        {
            string s = txtIndex.Text.ToUpper();
            txtIndex.Text = s;
            txtIndex.SelectionStart = txtIndex.Text.Length;

            // With no scrip list loaded, typing only uppercases and never opens the drop-down.
            if (objIndexScripInfo.ScripList != null && objIndexScripInfo.ScripList.Count > 0)
            {
                List<string> list = BuildList(s);

                // No matches closes the drop-down but leaves the previous rows in listBox, and
                // KeyDown can still reach them.
                if (list.Count == 0)
                {
                    searchIndex.IsDropDownOpen = false;
                    return;
                }

                listBox.Items.Clear();

                foreach (var item in list)
                {
                    // Splits on the '|' that BuildList inserted, giving code then name.
                    var data = item.Split("|".ToCharArray());
                    var key = data[0];
                    var text = data[1];
                    listBox.Items.Add(BuildItem(s, key, text));
                }
                searchIndex.IsDropDownOpen = true;
            }
        }

        /// <summary>
        /// Up and Down move the highlight by one, clamped to the list ends, and any other key keeps
        /// it. With nothing highlighted and the list opening down, the start index is -1. For
        /// example, Down gives row 0, and so does Enter, which then commits that first row. When
        /// opening up, Up from Count lands on the last row.
        /// </summary>
        private void txtIndex_KeyDown(object sender, KeyEventArgs e)
        {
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

            int currentIndex;

            if (_selectedItem != null && listBox.Items.Contains(_selectedItem))
            {
                currentIndex = listBox.Items.IndexOf(_selectedItem);
            }
            else
            {
                currentIndex = DropDownOpensUp ? listBox.Items.Count : -1;
            }

            // With an empty list this yields -1, and the check below skips highlighting.
            int newIndex = Math.Min(Math.Max(0, currentIndex + delta), listBox.Items.Count - 1);

            if (newIndex >= 0 && newIndex < listBox.Items.Count)
            {
                SelectedItem = listBox.Items[newIndex] as ContentControl;
            }

            switch (e.Key)
            {
                case Key.Enter:
                    CommitListSelection();
                    break;
                case Key.Escape:
                    searchIndex.IsDropDownOpen = false;
                    break;
                // Tab closes the drop-down and commits the highlighted row only when the box is
                // not blank.
                case Key.Tab:
                    searchIndex.IsDropDownOpen = false;
                    if (txtIndex.Text.Trim() != string.Empty)
                        CommitListSelection();
                    break;
            }

            // Marking arrows handled keeps the text box from also moving its caret.
            if (e.Key == Key.Down || e.Key == Key.Up)
                e.Handled = true;
        }

        private void txtIndex_LostFocus(object sender, RoutedEventArgs e)
        {
            searchIndex.IsDropDownOpen = false;
        }

        /// <summary>
        /// A click highlights the clicked row and commits it immediately.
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
        /// Builds a row of an 85-wide code column and a 200-wide name column. CommitListSelection
        /// depends on this child order.
        /// </summary>
        private FrameworkElement BuildItem(string search, string key, string text)
        {
            var container = new StackPanel();
            container.Orientation = Orientation.Horizontal;
            container.Background = new SolidColorBrush((Color)Application.Current.Resources["Transparent"]);
            container.Children.Add(BuildSubItem(search, key, 85));
            container.Children.Add(BuildSubItem(search, text, 200));

            ContentControl li = new ContentControl();
            li.MouseLeftButtonDown += new MouseButtonEventHandler(li_MouseLeftButtonDown);
            li.Content = container;

            return li;
        }

        /// <summary>
        /// Splits text into runs, bolding each case-insensitive occurrence of search. For example,
        /// "BANK NIFTY" with "NI" gives "BANK " normal, "NI" bold, then "FTY" normal. Search is
        /// never empty here, because BuildList returns no rows for empty text.
        /// </summary>
        private TextBlock BuildSubItem(string search, string text, double width)
        {
            TextBlock tb = new TextBlock();

            tb.Foreground = Application.Current.Resources["Combobox_fore"] as SolidColorBrush;
            tb.Text = string.Empty;

            int pos = 0;
            while (true)
            {
                int i = text.IndexOf(search, pos, StringComparison.InvariantCultureIgnoreCase);
                if (i < 0)
                {
                    CreateRun(tb, false, text.Substring(pos));
                    break;
                }
                // add text before matched portion
                if (i > pos)
                {
                    CreateRun(tb, false, text.Substring(pos, i - pos));
                }
                // add highlighted match
                CreateRun(tb, true, text.Substring(i, search.Length));
                pos = i + search.Length;
            }

            tb.Width = width;

            return tb;
        }

        /// <summary>
        /// Copies the control's font onto the run so highlighted and plain parts match, with bold
        /// only for matches.
        /// </summary>
        private void CreateRun(TextBlock tb, bool highlight, string text)
        {
            Run run = new Run();
            run.Text = text;

            run.FontFamily = this.FontFamily;
            run.FontSize = this.FontSize;
            run.FontWeight = highlight ? FontWeights.Bold : FontWeights.Normal;

            tb.Inlines.Add(run);
        }

        /// <summary>
        /// A fresh validation window is built per click with a message from ConfigManager. The
        /// exchange is copied to the manager before ValidateScrip runs, so it sees the current
        /// combo choice.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        { 
            try
            {
                vwSummary = new ValidationWindow(LayoutRoot, 400, 300, ConfigManager.dMsgMaster["NNSL96"]);
                vwSummary.Closing += new CancelEventHandler(vwSummary_Closing);

                objIndexScripInfo.ExchangeName = c1Exch.SelectedValue.ToString();
                if (objIndexScripInfo.ValidateScrip())
                {
                    AddScrip();
                }
                else
                {
                    vwSummary.DisplayValidation(Anchor.Left, btnSubmit, Anchor.Left, true, 0);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, leaving the form as it was.
                LogManager.WriteErrorLog("IndexLookUp.cs", "btnSubmit_Click", ex);
            }
        }

        /// <summary>
        /// Detaches the handler and cleans up the window, then returns focus to the text box for
        /// the next entry.
        /// </summary>
        private void vwSummary_Closing(object sender, EventArgs e)
        {
            vwSummary.Closing -= new CancelEventHandler(vwSummary_Closing);
            if (vwSummary != null) vwSummary.CleanUp();
            vwSummary = null;
            txtIndex.Focus();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objIndexScripInfo.ClearFields();
            txtIndex.Focus();
        }

        /// <summary>
        /// Builds a Scrip from the manager's validated fields, converting the mapped segment id and
        /// turning the token into a string. It raises the event and then clears the form; fields
        /// are cleared even when no listener is attached. An exception skips the clearing.
        /// </summary>
        private void AddScrip()
        {
            Scrip scrip = new Scrip();
            try
            {
                scrip.ScripDet.MktSegId = IxtaVel.Trading.TradingMethods.ConvertFromMappedSegmentIdToNormal(objIndexScripInfo.MarketSegID);
                scrip.ScripDet.Token= Convert.ToString(objIndexScripInfo.TokenNo);
                scrip.Symbol = objIndexScripInfo.SecurityDesc;
                scrip.MWSecurityDesc = objIndexScripInfo.SecurityDesc;
                if (evtAddScripHandler != null)
                    evtAddScripHandler(scrip);
                objIndexScripInfo.ClearFields();
                txtIndex.Focus();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexLookUp.cs", "AddScrip", ex);
            }
        }

        /// <summary>
        /// Toggles between Collapsed and Visible. UpdateLayout runs before Focus so the newly shown
        /// exchange combo can take focus.
        /// </summary>
        public void ShowHide()
        {
            try
            {
                if (this.Visibility == Visibility.Collapsed)
                {
                    this.Visibility = Visibility.Visible;
                    this.UpdateLayout();
                    c1Exch.Focus();
                }
                else if (this.Visibility == Visibility.Visible)
                    this.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexLookUp.xaml.cs", "ShowHide", ex);
            }
        }
    }
}
