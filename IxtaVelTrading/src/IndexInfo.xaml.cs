using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight.FlexGrid;
using C1.Silverlight;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using System.Linq;

namespace IxtaVel.Trading
{
    /// <summary>
    /// Index watch control.
    /// </summary>
    public partial class IndexInfo : FTUserControl
    {
        #region Variables and Structures
        /// <summary>
        /// Global instance of class Index.
        /// </summary>
        private Index objIndex = null;

        /// <summary>
        /// Manager to handle drag events.
        /// </summary>
        C1.Silverlight.C1DragDropManager dragdropMgr = new C1DragDropManager();

        /// <summary>
        /// Drag indicator.
        /// </summary>
        private FrameworkElement _inidicator;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor for IndexInfo.
        /// </summary>
        public IndexInfo()
        {
            // Named parts from the XAML, such as IndexGrid, btnWorldIndices and ctlIndexLookup,
            // only exist after this call, so every step below depends on it running first.
            InitializeComponent();
            
            // Style the drag indicator.
            _inidicator = new System.Windows.Shapes.Rectangle()
            {
                Fill = (SolidColorBrush)System.Windows.Application.Current.Resources["Orange"]
            };

            // Any failure here is logged and swallowed, which can leave objIndex null; the Loaded
            // and Unloaded handlers then throw, and their own catch blocks log that too.
            try
            {
                IndexGrid.ApplyMultiLangSupport();
                // Display a button for World indices if required.
                if (ConfigManager.EXTERNAL_INDICES == "ON") btnWorldIndices.Visibility = Visibility.Visible;

                // Create an instance of Index.
                objIndex = new Index();

                // Set the DataContext.
                this.DataContext = objIndex;

                // Set the active grid.
                this.DefaultFocusElement = IndexGrid;

                // Add handlers for drag and drop events.
                dragdropMgr.DragDrop += dragdropMgr_DragDrop;
                // DragOver places and shows the custom indicator, and DragLeave hides it again, so
                // these two handlers must be registered as a pair.
                dragdropMgr.DragOver += dragdropMgr_DragOver;
                dragdropMgr.DragLeave += dragdropMgr_DragLeave;

                // Hide the drag indicators.
                dragdropMgr.SourceMarker.Visibility = Visibility.Collapsed;
                // The manager's own markers are hidden so that the thin orange bar is the only
                // drop cue on screen.
                dragdropMgr.TargetMarker.Visibility = Visibility.Collapsed;
                _inidicator.Visibility = Visibility.Collapsed;

                // Add indicator into visual tree.
                dragdropMgr.Canvas.Children.Add(_inidicator);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "IndexInfo", ex);
            }
        }
        #endregion
        #region Event Handlers
        #region Loaded & UnLoaded Events
        /// <summary>
        /// When control is loaded the events are registered and Scrips info is loaded into grid.
        /// </summary>
        private void IndexInfo_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are attached on every Loaded, and Unloaded detaches them again, so a
            // control that is removed and re-added keeps exactly one handler per event.
            try
            {
                // Registers various events.
                Index.evtIndexViewChanged += new Index.IndexViewChanged(Index_evtIndexViewChanged);
                // Each Loaded adds one new delegate instance here; removing with an equal delegate
                // in Unloaded works because delegate equality compares the target and the method.
                ctlIndexLookup.evtAddScripHandler += new IndexLookUp.AddScripHandler(ctlIndexLookup_evtAddScripHandler);
                
                // Registers Index responses.
                objIndex.RegisterResponse();
                // This runs after RegisterResponse, so the subscription request goes out only once
                // responses can be received.
                IndexScripsLoaded();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "IndexInfo_Loaded", ex);
            }
        }
        /// <summary>
        /// To load  IndexScrip into Index Grid.
        /// </summary>
        void Index_evtIndexViewChanged()
        {
            IndexScripsLoaded();
        }
        /// <summary>
        /// Un registers events when the control is unloaded.
        /// </summary>
        private void IndexInfo_Unloaded(object sender, RoutedEventArgs e)
        {
            // Un registers events.
            try
            {
                // evtIndexViewChanged is static, so without this removal the static event would
                // keep the unloaded control alive and keep calling into it.
                Index.evtIndexViewChanged -= Index_evtIndexViewChanged;
                ctlIndexLookup.evtAddScripHandler -= new IndexLookUp.AddScripHandler(ctlIndexLookup_evtAddScripHandler);
                
                // Send index de-subscription request.
                objIndex.SendIndexInfoRequest(Index.IndexList, 2);

                // Unregisters Index responses.
                objIndex.UnRegisterResponse();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "IndexInfo_Unloaded", ex);
            }
        }

        /// <summary>
        /// To Actions to be done when the ScripWatch Content is changed
        /// </summary>
        private void IndexScripsLoaded()
        {
            // Binds the ItemsSource property.
            try
            {
                // IndexList is static, so every IndexInfo instance binds to and reorders the same
                // list.
                IndexGrid.ItemsSource = Index.IndexList;
                // A fresh IndexCell is built each time, because the cell factory needs the same
                // drag manager whose handlers were wired up in the constructor.
                IndexGrid.CellFactory = new IndexCell(dragdropMgr);
                // Request type 1 subscribes the whole current list, while Unloaded sends type 2
                // for the same list.
                objIndex.SendIndexInfoRequest(Index.IndexList, 1);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "IndexScripsLoaded", ex);
            }
        }
        #endregion

        #region Key down in Index grid
        /// <summary>
        /// Handles all keydown events.
        /// </summary>
        private void IndexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete is pressed.
                if (e.Key == Key.Delete)
                {
                    HandleRemoveScrip();
                    // Handled is set even when the selection stays at the top or bottom, which
                    // stops the grid's own arrow handling from moving it a second time.
                    e.Handled = true;
                }
                    // Up arrow is pressed.
                else if (e.Key == Key.Up)
                {
                    // This keeps the selection from going below 0; with no selection,
                    // SelectedIndex is -1, so Up does nothing.
                    if (IndexGrid.SelectedIndex > 0)
                        IndexGrid.SelectedIndex -= 1;
                    e.Handled = true;
                }
                    // Down arrow is pressed.
                else if (e.Key == Key.Down)
                {
                    // The upper limit is Rows.Count-1; with 5 rows, Down stops at index 4.
                    if (IndexGrid.SelectedIndex < IndexGrid.Rows.Count-1)
                        IndexGrid.SelectedIndex += 1;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "IndexGrid_KeyDown", ex);
            }
        }

        /// <summary>
        /// Handles remove scrip from Index.
        /// </summary>
        private void HandleRemoveScrip()
        {
            try
            {
                // The index is read before removal, because removing the item changes the
                // selection.
                int intTemp = IndexGrid.SelectedIndex;

                // To restrict 'No records found' to be sent for the last scrip.
                if (IndexGrid.Rows.Count > 1)
                {
                    // Removes the selected scrip from watch.
                    objIndex.RemoveScripFromIndexWatch((IndexData)IndexGrid.SelectedItems[0]);

                    // Adjust selection.
                    if (intTemp != 0)
                        IndexGrid.SelectedIndex = intTemp - 1;
                }
                else
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL200"], 
                        "Index Watch", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "HandleRemoveScrip", ex);
            }
        }

        /// <summary>
        /// Refreshes the Index grid on MW view change.
        /// </summary>
        private void IndexGrid_evtMWViewChanged()
        {
            IndexGrid.ItemsSource = Index.IndexList;
            // The cell factory is only rebuilt when exactly one row remains.
            if (IndexGrid.Rows.Count == 1)
                IndexGrid.CellFactory = new IndexCell(dragdropMgr);
        }
        #endregion

        #region Shows/Hides the Index Lookup control
        /// <summary>
        /// To show/hide Index LookUp
        /// </summary>
        private void btnLookUp_Click(object sender, RoutedEventArgs e)
        {
            if (ctlIndexLookup.Visibility == Visibility.Collapsed)
                ctlIndexLookup.Visibility = Visibility.Visible;
            else if (ctlIndexLookup.Visibility == Visibility.Visible)
                ctlIndexLookup.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region Add Scrip into Index Watch
        /// <summary>
        /// Adds a scrip into Index Watch.
        /// </summary>
        /// <param name="objScrip">Scrip selected in Index Filter control.</param>
        void ctlIndexLookup_evtAddScripHandler(Scrip objScrip)
        {
            // Adds the scrip into Index watch.
            objIndex.AddScripToIndexWatch(objScrip);
        }
        #endregion

        #region Drag and Drop
        /// <summary>
        /// Drag Drop the items.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="e">Event parameters.</param>
        private void dragdropMgr_DragDrop(object source, DragDropEventArgs e)
        {
            // Find the TargetElement location in terms of the grid's row and column indices.
            try
            {
                // If the drop target is not a Border, uiRowTarget is null, CellRange throws, and
                // the drop is only logged.
                Border uiRowTarget = e.DropTarget as Border;
                CellRange cr = new CellRange(uiRowTarget);
                int intItemIndex = 0;
                // The dragged row is removed before it is inserted, so targets below it shift up
                // by one. For example, moving row 1 onto row 4 inserts at 3.
                if (cr.Row > IndexGrid.SelectedIndex)
                    intItemIndex = cr.Row - 1;
                else
                    intItemIndex = cr.Row;

                IndexData objIndexData = (IndexGrid.SelectedItem as IndexData);
                // The removal and insert are done on the bound list itself, so the grid shows the
                // new order without being rebound.
                Index.IndexList.Remove(objIndexData);
                Index.IndexList.Insert(intItemIndex, objIndexData);

                // The moved item is selected again because the removal clears or shifts the grid's
                // selection.
                IndexGrid.SelectedItem = objIndexData;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "dragdropMgr_DragDrop", ex);
            }
        }

        /// <summary>
        /// Return true if the vertical midpoint of the given element. 
        /// is below the position of the dragDrop event arguments.
        /// </summary>
        /// <param name="uiRowTarget">Row on which dragdrop event is fired.</param>
        /// <param name="e">Event arguments.</param>
        /// <returns>True if row is above, otherwise false.</returns>
        static bool IsAbove(System.Windows.Controls.Border uiRowTarget, DragDropEventArgs e)
        {
            try
            {
                // The pointer counts as above when it is in the upper half of the row; a 20-pixel
                // row splits at Y 10.
                return e.GetPosition(uiRowTarget).Y < uiRowTarget.ActualHeight / 2;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "IsAbove", ex);
                // On failure the result is false, so the indicator is drawn at the bottom edge of
                // the row.
                return false;
            }
        }

        /// <summary>
        /// Drag Overs the item.
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="e">Event parameters.</param>
        private void dragdropMgr_DragOver(object source, DragDropEventArgs e)
        {
            try
            {

                // Get the row element under the mouse.
                System.Windows.Controls.Border uiRowTarget = e.DropTarget as System.Windows.Controls.Border;
                bool isAbove = IsAbove(uiRowTarget, e);

                // Get the grids position in screen coordinates.
                GeneralTransform transform = IndexGrid.C1TransformToVisual(Application.Current.RootVisual);
                // The grid's transformed origin is shifted by its Canvas.Left; Canvas.GetLeft
                // returns NaN when the grid is not inside a Canvas, and that makes x NaN as well.
                double x = transform.Transform(new Point()).X + Canvas.GetLeft(IndexGrid);

                // Get the row under the mouse in screen coordinates.
                double y = uiRowTarget.C1TransformToVisual(Application.Current.RootVisual)
                    .Transform(new Point(0, isAbove ? -1 : (uiRowTarget.ActualHeight - 1))).Y;

                // Position _indicator at target.
                Canvas.SetLeft(_inidicator, x + 1);
                // The bar sits 1 pixel above the row's top edge, or on its last pixel line, with
                // the 2-pixel height set below.
                Canvas.SetTop(_inidicator, y);
                _inidicator.Height = 2;
                _inidicator.Width = IndexGrid.ActualWidth - 1;

                // Show the indicator.
                _inidicator.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "dragdropMgr_DragOver", ex);
            }
        }

        /// <summary>
        /// Drag left the item.
        /// </summary>
        /// <param name="source">Source</param>
        /// <param name="e">Event parameters.</param>
        private void dragdropMgr_DragLeave(object source, DragDropEventArgs e)
        {
            // hide the drag indicator.
            _inidicator.Visibility = Visibility.Collapsed;
        }
        #endregion
        #endregion

        /// <summary>
        /// On click of Save button,Calls SaveIndexDet.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                objIndex.SaveIndexInfoDet();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "btnSave_Click", ex);
            }
        }

        private void btnWorldIndices_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string strWorldIndexPath = Application.Current.Host.Source.AbsoluteUri;
                // Everything from "/ClientBin" onward is cut from the host URL; if the URL does
                // not contain it, IndexOf returns -1 and Substring throws, which is caught and
                // logged.
                strWorldIndexPath = strWorldIndexPath.Substring(0, strWorldIndexPath.IndexOf("/ClientBin"));
                strWorldIndexPath += "/ClientBin/Files/WorldIndicesGadget.htm";

                // Out of browser there is no host page to run script in, so the page is shown in a
                // modal window 200 pixels smaller than the root grid in each dimension.
                if (Application.Current.IsRunningOutOfBrowser)
                {
                    LanteTorAllied childWindow = new LanteTorAllied(strWorldIndexPath);
                    childWindow.Header = "World Stock Indices";
                    // This cast assumes the root visual is a Grid; if it is not, the null GridRoot
                    // throws and the exception is logged.
                    Grid GridRoot = Application.Current.RootVisual as Grid;
                    childWindow.Height = GridRoot.ActualHeight - 200;
                    childWindow.Width = GridRoot.ActualWidth - 200;
                    childWindow.Position(Anchor.MiddleCenter, GridRoot, Anchor.MiddleCenter);
                    childWindow.ShowModal();
                }
                else
                {
                    // In the browser, this calls the page's JavaScript function InvokeWorldIndices
                    // with the URL, a window name and a title.
                    HtmlPage.Window.Invoke("InvokeWorldIndices", strWorldIndexPath, "WorldStockIndices", "World Stock Indices", null, null);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "btnWorldIndices_Click", ex);
            }
        }

        /// <summary>
        /// The same handler is wired to both Checked and Unchecked, so ShowHide toggles the lookup,
        /// and focus goes back to the grid once the lookup is hidden.
        /// </summary>
        private void btnLookup_Checked(object sender, RoutedEventArgs e)
        {
            ctlIndexLookup.ShowHide();
            if (ctlIndexLookup.Visibility == Visibility.Collapsed)
                IndexGrid.Focus();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button removeButton = sender as Button;
                // The button's Tag is bound to the row's token, so the row is found by token and
                // not by the grid's selection.
                string checkToken = removeButton.Tag as string;
                // If no entry has that token, this returns null and that null is passed on to
                // RemoveScripFromIndexWatch.
                IndexData objIndexDetails = Index.IndexList.Where(w => w.ScripDetail.ScripDet.Token == checkToken).FirstOrDefault();

                // As with the Delete key, the last remaining row cannot be removed, and a message
                // is shown instead.
                if (IndexGrid.Rows.Count > 1)
                    objIndex.RemoveScripFromIndexWatch(objIndexDetails);
                else
                    FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL200"], "Index Watch", C1MessageBoxButton.OK, C1MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("IndexInfo.cs", "btnRemove_Click", ex);
            }
        }
    }
}
