/*
 * Shows the phone service's call history in a data grid and keeps that grid tied to the rest of
 * the main window. Filter text and the call-type combo box are passed to the history service's
 * applyFilter, and the grid's DataContext is the service's CallHistory collection. Selection
 * drives several things: the actions menu on the main window, a right-click context menu, a flyout
 * for the one selected call, and placing a call on double-click or Enter. The Delete key removes
 * the selected calls, and the matching removal notification moves focus to the next row. All calls
 * are marked reviewed when the user leaves the Missed filter or the History tab. Column display
 * order is saved to and restored from application settings. The constructor subscribes to events
 * on the grid, the History tab button and the service singleton, and DoClose detaches them again.
 */
using kudu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Kudu.Dialogs;
using Kudu.Utils;
using System.Windows.Threading;
using Kudu.Strings;
using Kudu.Controls;

namespace Kudu  {

    /// <summary>
    /// Interaction logic for CallHistoryPanel.xaml
    /// </summary>
    public partial class CallHistoryPanel : UserControl, ActionsMenuProvider {

        #region Members

        /// <summary>
        /// Taken from the XAML resources under the key "DataView".
        /// </summary>
        private CollectionViewSource DataView;
        /// <summary>
        /// The flyout opened most recently, or null; toggleFlyout closes it before it opens
        /// another.
        /// </summary>
        private HistoryFlyoutWindow mFlyout;
        /// <summary>
        /// Set by the Delete key handler so the next removal notification moves keyboard focus into
        /// the newly selected row; historyItemRemoved clears it after one use.
        /// </summary>
        private Boolean delKeyPressed = false;
        /// <summary>
        /// True while the Missed filter is showing, so that switching filters or leaving the
        /// History tab marks every call reviewed once more.
        /// </summary>
        private Boolean mClearMissedCallsOnLeave = false;
        /// <summary>
        /// Selected index saved on each selection change and compared in OnGotFocus.
        /// </summary>
        private int prevSelectionIndex = 0;

        #endregion

        #region Constructors
        public CallHistoryPanel()
        {
            // In the designer none of this is set up, because it depends on MainWindow.Self and
            // the StartupService singleton.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
                DataView = (CollectionViewSource)Resources["DataView"];

                HistoryDataGrid.MouseLeftButtonUp += new MouseButtonEventHandler(Panel_MouseLeftButtonUp);
                HistoryDataGrid.MouseDoubleClick += new MouseButtonEventHandler(Panel_MouseDoubleClick);

                ContentPresenter tabsContainer = MainWindow.FindVisualChild<ContentPresenter>(MainWindow.Self.ModuleTab);
                DataTemplate tabs = tabsContainer.ContentTemplate;
                // The History tab button lives inside the ModuleTab's content template, so it is
                // found by name with the presenter as the templated parent; if it is not found, rb
                // is null and the next line throws.
                RadioButton rb = tabs.FindName("HistoryButton", tabsContainer) as RadioButton;
                rb.Checked += new RoutedEventHandler(HistoryPanelButton_Checked);
                rb.Unchecked += new RoutedEventHandler(HistoryPanelButton_Unchecked);

                // The service singleton outlives this panel and keeps it reachable through this
                // handler until DoClose removes it.
                StartupService.Instance.MyPhoneService.MyCallHistoryService.CallHistoryItemRemoved += new CallHistoryItemRemovedDelegate(historyItemRemoved);

                HistoryDataGrid.InitializeSortOrder += new DragDropDataGrid.InitializeSortOrderDelegate(HistoryDataGrid_InitializeSortOrder);
                // The grid's view shows the call history, which each ended call adds to.
                this.DataContext = StartupService.Instance.MyPhoneService.MyCallHistoryService.CallHistory;
            }
        }
        #endregion

        #region Public Methods
        public void DoClose()
        {
            // Removing a handler with a new delegate instance works, because delegate equality
            // compares the target and the method.
            HistoryDataGrid.MouseLeftButtonUp -= new MouseButtonEventHandler(Panel_MouseLeftButtonUp);
            HistoryDataGrid.MouseDoubleClick -= new MouseButtonEventHandler(Panel_MouseDoubleClick);

            // The tab button is located the same way as in the constructor, so the same handlers
            // can be removed from it.
            ContentPresenter tabsContainer = MainWindow.FindVisualChild<ContentPresenter>(MainWindow.Self.ModuleTab);
            DataTemplate tabs = tabsContainer.ContentTemplate;
            RadioButton rb = tabs.FindName("HistoryButton", tabsContainer) as RadioButton;
            rb.Checked -= new RoutedEventHandler(HistoryPanelButton_Checked);
            rb.Unchecked -= new RoutedEventHandler(HistoryPanelButton_Unchecked);

            StartupService.Instance.MyPhoneService.MyCallHistoryService.CallHistoryItemRemoved -= new CallHistoryItemRemovedDelegate(historyItemRemoved);

            HistoryDataGrid.ContextMenu = null;
        }

        //clone the view state from another panel 
        public void CloneState( CallHistoryPanel panel ){
            // The filter text is copied first; setting it raises TextChanged, which applies the
            // filter before the filter type is copied.
            FilterText.Text = panel.FilterText.Text;
            FilterType.SelectedIndex = panel.FilterType.SelectedIndex;
            // The handler ignores its arguments; it only queues the width and display-index setup
            // for the columns.
            HistoryDataGrid_Loaded(null,null); //initialize column indices
            HistoryDataGrid.SkipDefaultSortOrderInitialize = true;
            
            //clone sort descriptions
            ICollectionView myView = CollectionViewSource.GetDefaultView(panel.HistoryDataGrid.ItemsSource);
            ICollectionView thisView = CollectionViewSource.GetDefaultView(HistoryDataGrid.ItemsSource);
            // If either grid has no ItemsSource view, only the filter settings are copied and the
            // sort order stays as it is.
            if (thisView != null && myView != null)
            {
                thisView.SortDescriptions.Clear();
                foreach (var s in myView.SortDescriptions)
                {
                    thisView.SortDescriptions.Add(s);
                }
                thisView.Refresh();
                // The column header arrows are copied separately, because a column's SortDirection
                // only controls what is drawn and is not set by the view's SortDescriptions.
                this.date.SortDirection = panel.date.SortDirection;
                this.address.SortDirection = panel.address.SortDirection;
                this.status.SortDirection = panel.status.SortDirection;
            }
            
        }
        #endregion

        #region Event Handling
        private void historyItemRemoved()
        {
            // This handler runs for every removal from the history; it only moves focus when the
            // Delete key started the removal.
            if (delKeyPressed)
            {
                if (HistoryDataGrid.SelectedIndex >= 0) Keyboard.Focus(GetCell(HistoryDataGrid.SelectedIndex, 1)); //focus the first cell of the newly selected row
                delKeyPressed = false;
            }
        }

        public void ClearFilterText()
        {
            FilterText.Text = "";
        }

        public void ClearMissedCalls()
        {
            // The loop goes over the whole history collection, not only the rows the filter shows.
            foreach (CallHistoryItem call in StartupService.Instance.MyPhoneService.MyCallHistoryService.CallHistory)
            {
                call.SetReviewedCommand.Execute();
            }
        }

        private void HistoryDataGrid_InitializeSortOrder()
        {
            ICollectionView dataView = CollectionViewSource.GetDefaultView(HistoryDataGrid.ItemsSource);
            dataView.SortDescriptions.Clear();
            // The default order puts the newest call first, by Info.TimeInitiated.
            dataView.SortDescriptions.Add(new SortDescription("Info.TimeInitiated", ListSortDirection.Descending));
            dataView.Refresh();
        }

        private void Popout_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.PanelManager.ToggleCallHistoryPanelPopout();
        }

        private void Panel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            handleDefaultAction(true);
        }

        private void Panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A single click toggles the flyout; the double-click handler places a call instead.
            toggleFlyout(true);
        }

        private void Panel_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            List<Control> items = GetMenuItems();
            // A menu opens only when the cursor is over a row and the selection yields at least
            // one item; a right-click on empty space or with nothing selected is marked handled.
            if (HistoryDataGrid.FindIndexUnderCursor() >= 0 && items.Count > 0) {
                HistoryDataGrid.ContextMenu = GenericContextMenu.Create(items, this);
                HistoryDataGrid.ContextMenu.IsOpen = true;
            }
            else {
                //no elements in menu mean we dont ant to let the right click stay selected
                e.Handled = true;
            }

        }

        private void DeleteAllSelectedCalls(object sender, RoutedEventArgs e) {
            // Each RemoveCommand changes the selection, so the loop runs over a copy taken before
            // any removal.
            foreach( CallHistoryItem selected in new System.Collections.ArrayList(HistoryDataGrid.SelectedItems) ){
                selected.RemoveCommand.Execute();
            }
        }

        private void DeleteAllFilteredCalls(object sender, RoutedEventArgs e) {
            // The loop runs over a copy of the rows the grid currently shows, which are already
            // filtered by text and type. Each row is checked again against the selected filter;
            // for example, with Missed selected a RECEIVED row is skipped, while with All selected
            // every shown row is removed.
            foreach (CallHistoryItem item in new System.Collections.ArrayList(HistoryDataGrid.Items)) {

                if (AllCalls.IsSelected) {
                    //delete all
                }
                else if (MissedCalls.IsSelected && item.Info.Type != CallInfo.CallType.MISSED) {
                    continue;
                }
                else if (ReceivedCalls.IsSelected && item.Info.Type != CallInfo.CallType.RECEIVED) {
                    continue;
                }
                else if (DialedCalls.IsSelected && item.Info.Type != CallInfo.CallType.DIALED) {
                    continue;
                }

                item.RemoveCommand.Execute();
            }
        }

        private void FilterText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The Clear button is visible only while the box holds text, and every change to the
            // text applies the filter again.
            if (FilterText.Text != "")
            {
                Clear.Visibility = Visibility.Visible;
            }
            else
            {
                Clear.Visibility = Visibility.Hidden;
            }
            applyFilter();
        }

        private void FilterText_KeyUp(object sender, KeyEventArgs e)
        {
            // Emptying the text raises TextChanged, which hides the Clear button and applies the
            // filter again.
            if (e.Key == Key.Escape) FilterText.Text = "";
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            ClearFilterText();
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The filter is applied before the review handling. curItem is assumed not to be null.
            applyFilter();
            ComboBoxItem curItem = FilterType.SelectedItem as ComboBoxItem;
            // Trace: All to Missed marks every call reviewed and sets the flag; Missed to Dialed
            // finds the flag set, so it clears the flag and marks every call reviewed again.
            if (curItem.Equals(MissedCalls))
            {
                ClearMissedCalls();
                mClearMissedCallsOnLeave = true;
            }
            else if (mClearMissedCallsOnLeave)
            {
                mClearMissedCallsOnLeave = false;
                ClearMissedCalls();
            }
        }

        private void HistoryPanelButton_Unchecked(object sender, RoutedEventArgs e)
        {
            // The flag is left set here; HistoryPanelButton_Checked sets it again when the tab is
            // reopened on the Missed filter.
            if (mClearMissedCallsOnLeave)
            {
                ClearMissedCalls();
            }
        }

        private void HistoryPanelButton_Checked(object sender, RoutedEventArgs e)
        {
            ComboBoxItem curItem = FilterType.SelectedItem as ComboBoxItem;
            // Coming back to the tab while the Missed filter is still selected means leaving it
            // again later marks calls reviewed.
            if (curItem.Equals(MissedCalls))
            {
                mClearMissedCallsOnLeave = true;
            }
        }

        private void Panel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Delete))
            {
                // Removal runs before delKeyPressed is set.
                DeleteAllSelectedCalls(sender, e);
                e.Handled = true;
                delKeyPressed = true;
            }
            else if (e.Key.Equals(Key.Return))
            {
                // The keyboard path places a call without the header, scrollbar and cursor checks
                // that apply to mouse input.
                handleDefaultAction(false);
                e.Handled = true;
            }
            else if (e.Key.Equals(Key.Escape))
            {
                if (mFlyout != null) {
                    // The flyout is closed but mFlyout keeps its reference; the next toggle calls
                    // DoClose on it again before replacing it.
                    mFlyout.DoClose();
                }
            }
            else if (e.Key.Equals(Key.Space) && (Keyboard.Modifiers & ModifierKeys.Control ) != ModifierKeys.Control)
            {
                 toggleFlyout(false);
            }
        }

        private void toggleFlyout(bool explicitFromMouse)
        {
            System.Collections.IList selected = HistoryDataGrid.SelectedItems;
            // A flyout opens only when exactly one row is selected.
            if (selected.Count != 1) return;
            // For a click, the row under the cursor must be the selected row, so clicks on headers
            // or empty space do nothing.
            if (explicitFromMouse && HistoryDataGrid.FindIndexUnderCursor() != HistoryDataGrid.SelectedIndex) return;

            if (mFlyout != null) {
                // Clicking again on the row whose flyout is visible closes it and ends the toggle;
                // any other flyout is closed and replaced.
                if (mFlyout.DataContext == selected[0] && mFlyout.IsVisible) {
                    mFlyout.DoClose();
                    mFlyout = null;
                    return;
                }
                else {
                    mFlyout.DoClose();
                }
            }

            mFlyout  = new HistoryFlyoutWindow(selected[0] as CallHistoryItem);
            mFlyout.Show();
            Window parentWindow = Windows.GetParentWindow(this);
            // The selected row's top-left corner is translated into the parent window's
            // coordinates. X is then set to 0, so only the row's vertical position is passed to
            // PositionFlyout.
            var point = HistoryDataGrid.GetDataGridRow(HistoryDataGrid.SelectedIndex).TranslatePoint(new Point(), parentWindow);
            point.X = 0;
            UI.PositionFlyout(mFlyout, parentWindow, point);
        }

        private void handleDefaultAction(bool explicitFromMouse)
        {
            System.Collections.IList selected = HistoryDataGrid.SelectedItems;
            // A call is placed only when exactly one row is selected.
            if (selected.Count != 1) return;

            if (explicitFromMouse)
            {
                // Double-clicks on a column header or scrollbar are ignored, as are double-clicks
                // away from the selected row.
                if (Utils.Mouse.IsMouseOverColumnHeader(HistoryDataGrid) || Utils.Mouse.IsMouseOverScrollbar(HistoryDataGrid)) return;
                if (HistoryDataGrid.FindIndexUnderCursor() != HistoryDataGrid.SelectedIndex) return;
            }

            CallHistoryItem history = selected[0] as CallHistoryItem;
            
            // The history item itself is passed along with its address and display address.
            MainWindow.Self.CallPanel.PlaceCall(history.Info.Address, history.Info.AddressToDisplay, history);
        }

        private void applyFilter()
        {
            ComboBoxItem curItem = FilterType.SelectedItem as ComboBoxItem;
            // All passes only the text; each other filter also passes its call type. If no item
            // matches, the filter is left unchanged.
            if (curItem == AllCalls)
            {
                StartupService.Instance.MyPhoneService.MyCallHistoryService.applyFilter(FilterText.Text);
            }
            else if (curItem == MissedCalls)
            {
                StartupService.Instance.MyPhoneService.MyCallHistoryService.applyFilter(FilterText.Text, CallInfo.CallType.MISSED);
            }
            else if (curItem == ReceivedCalls)
            {
                StartupService.Instance.MyPhoneService.MyCallHistoryService.applyFilter(FilterText.Text, CallInfo.CallType.RECEIVED);
            }
            else if (curItem == DialedCalls)
            {
                StartupService.Instance.MyPhoneService.MyCallHistoryService.applyFilter(FilterText.Text, CallInfo.CallType.DIALED);
            }
        }

        private List<Control> CreateSingleSelectionMenu()
        {
            CallHistoryItem callHistoryItem = HistoryDataGrid.SelectedItem as CallHistoryItem;
            // Contact actions for the selected call come first, followed by a separator and the
            // two delete items.
            List<Control> items = ContactContextMenu.GetItems( callHistoryItem, this);

            items.Add(Utils.Controls.CreateStylizedSeparator(this));

            MenuItem selectionDelete = Utils.Controls.CreateStylizedMenuItem(this);
            selectionDelete.Click += new RoutedEventHandler(DeleteAllSelectedCalls);
            selectionDelete.Header = Strings.Strings.menucontext_history_delete;
            items.Add(selectionDelete);

            MenuItem filteredDelete = Utils.Controls.CreateStylizedMenuItem(this);
            filteredDelete.Click += new RoutedEventHandler(DeleteAllFilteredCalls);
            // The header of the filtered-delete item names the calls that DeleteAllFilteredCalls
            // will remove under the current filter.
            if (AllCalls.IsSelected)
            {
                filteredDelete.Header = Strings.Strings.menucontext_history_deleteAll;
            }
            else if (MissedCalls.IsSelected)
            {
                filteredDelete.Header = Strings.Strings.menucontext_history_deletemissed;
            }
            else if (ReceivedCalls.IsSelected)
            {
                filteredDelete.Header = Strings.Strings.menucontext_history_deletereceived;
            }
            else if (DialedCalls.IsSelected)
            {
                filteredDelete.Header = Strings.Strings.menucontext_history_deletedialed;
            }
            items.Add(filteredDelete);

            return items;
        }

        private List<Control> CreateMultiSelectionMenu()
        {
            List<Control> items = new List<Control>();

            // With several rows selected, the only action offered is deleting them.
            MenuItem selectionDelete = Utils.Controls.CreateStylizedMenuItem(this);
            selectionDelete.Click += new RoutedEventHandler(DeleteAllSelectedCalls);
            selectionDelete.Header = Strings.Strings.menucontext_history_deleteSelected;
            items.Add(selectionDelete);

            return items;
        }

        private List<Control> GetMenuItems()
        {
            // With no selection this returns an empty list, which the right-click handler treats
            // as "no menu".
            if (HistoryDataGrid.SelectedItems.Count == 1)
            {
                return CreateSingleSelectionMenu();
            }
            else if (HistoryDataGrid.SelectedItems.Count > 1)
            {
                return CreateMultiSelectionMenu();
            }
            else
            {
                return new List<Control>();
            }
        }
        

        public DataGridCell GetCell(int row, int column)
        {
            // Returns null when the row cannot be obtained even after scrolling it into view.
            DataGridRow rowContainer = GetRow(row);
      
            if (rowContainer != null)
            {
                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);

                //try to get the cell but it may possibly be virtualized
                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                if (cell == null)
                {
                    //now try to bring into view and retreive the cell
                    HistoryDataGrid.ScrollIntoView(rowContainer, HistoryDataGrid.Columns[column]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                }
                return cell;
            }
            return null;
        }
        /// <summary>
        /// Returns the row at the given index. If the row is virtualized, it is
        /// scrolled into view and looked up again.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DataGridRow GetRow(int index)
        {
            DataGridRow row = (DataGridRow)HistoryDataGrid.ItemContainerGenerator.ContainerFromIndex(index);
	
	        // When the row has no container, index must be within Items, or the lookup below
	        // throws.
	        if (row == null) 
            { 
		        // May be virtualized, bring into view and try again 
                HistoryDataGrid.ScrollIntoView(HistoryDataGrid.Items[index]);
                row = (DataGridRow)HistoryDataGrid.ItemContainerGenerator.ContainerFromIndex(index);
	        } 
	        return row;
        }


        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            // The search is depth-first: each child is tested, then its own subtree is searched,
            // before the next sibling is checked. The first match wins, and default(T) is returned
            // if there is none.
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // The actions menu is disabled whenever focus leaves, and re-enabled on focus or on a
            // selection change.
            MainWindow.Self.DisableActionsMenu(this);
        }

        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            // On focus the menu is re-enabled only if something is selected and the selection has
            // not moved since the last SelectionChanged.
            if (HistoryDataGrid.SelectedIndex == prevSelectionIndex && HistoryDataGrid.SelectedItems.Count > 0) {
                MainWindow.Self.EnableActionsMenu(this);
            }
        }

        private void Panel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // While the panel is disabled, selection changes neither update the actions menu nor
            // record prevSelectionIndex.
            if (!IsEnabled) return;
            if( HistoryDataGrid.SelectedItems.Count > 0 ){
                MainWindow.Self.EnableActionsMenu(this);
            }else{
                MainWindow.Self.DisableActionsMenu(this);
            }
            prevSelectionIndex = HistoryDataGrid.SelectedIndex;
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each time the panel becomes visible, keyboard focus goes to the filter box.
            if (e.NewValue.Equals(true))
            {
                FilterText.Focus();
            }
        }

        public List<Control> GetActionsMenuItems()
        {
            // The actions menu on the main window offers the same items as the right-click menu.
            return GetMenuItems();
        }

        private void HistoryDataGrid_Loaded(object sender, RoutedEventArgs e)
        {

            // This is deferred to Background priority so it runs after the grid has finished
            // loading its columns.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                               new DispatcherOperationCallback(delegate
                               {
                                   foreach (DataGridColumn col in HistoryDataGrid.Columns)
                                   {
                                       // Column headers must be strings, or this cast throws.
                                       String header = (String)col.Header;

                                            // Every column without a star width gets 1*, so the
                                            // columns share the grid's width equally.
                                            if ( !col.Width.IsStar )
                                                col.Width = new DataGridLength(1.0, DataGridLengthUnitType.Star);
                                       
                                       // Each column's position is restored from the settings
                                       // value stored under its header text.
                                       if (header.Equals("Status")) col.DisplayIndex = Properties.Settings.Default.HistoryStatusIndex;
                                       if (header.Equals("Date")) col.DisplayIndex = Properties.Settings.Default.HistoryDateIndex;
                                       if (header.Equals("Address")) col.DisplayIndex = Properties.Settings.Default.HistoryAddressIndex;
                                   }
                                   return null;
                               }),
                            null);
           
        }

        private void HistoryDataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            // After any reorder all three positions are read back, because moving one column
            // shifts the others, and then they are saved.
            foreach (DataGridColumn col in HistoryDataGrid.Columns)
            {
                String header = (String)col.Header;
                if (header.Equals("Status")) Properties.Settings.Default.HistoryStatusIndex = col.DisplayIndex;
                if (header.Equals("Date")) Properties.Settings.Default.HistoryDateIndex = col.DisplayIndex;
                if (header.Equals("Address")) Properties.Settings.Default.HistoryAddressIndex = col.DisplayIndex;
            }
            Properties.Settings.Default.Save();
        }
        #endregion
    }
}
