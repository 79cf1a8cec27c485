/*
 * Extends the WPF TreeView so several items can be selected with Ctrl, Shift and Ctrl+Shift clicks
 * or arrow keys, and so the selection can be dragged onto another top-level item. Every container
 * the tree creates is tracked in a list that is pruned whenever containers leave the visual tree,
 * and Items-ordered views of the top-level containers are rebuilt from that list on demand.
 * Selection changes arrive through OnSelectedItemChanged, which reads the base TreeView's private
 * selected container and dispatches to the click handlers; a reflected internal TreeView flag is
 * raised around multi-item updates. Mouse-down records a drag start point, mouse-move starts
 * DoDragDrop with one adorner per selected item, and Drop reports the dragged data, their parents
 * and the target to ItemNodeChange subscribers before clearing the selection. Key presses go
 * through PreviewKeyDown to up/down, left/right, navigation and Ctrl+Space handlers that move
 * focus and selection themselves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using Kudu.Utils;

namespace Kudu.Controls
{
    /// <summary>
    /// Drop calls handlers of this type with the data contexts of the dragged items, the data
    /// contexts of their parent items at matching indexes, and the data context of the top-level
    /// item under the mouse.
    /// </summary>
    public delegate void ItemNodeChangeDelegate(List<object> items, List<object> parent, object targetItem);
    /// <summary>
    /// A TreeView which allows multiple node selection.
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        #region Events and props...

        /// <summary>
        /// Event raised when a node has been moved in order to 
        /// validate and update if necessary.
        /// </summary>
        private ItemNodeChangeDelegate mItemNodeChangeHandler;

        /// <summary>
        /// Backed by the private delegate field; Drop invokes it once per drop that lands on a
        /// top-level item, and the selection is cleared right afterwards.
        /// </summary>
        public event ItemNodeChangeDelegate ItemNodeChange
        {
            add
            {
                mItemNodeChangeHandler += value;
            }
            remove
            {
                mItemNodeChangeHandler -= value;
            }
        }

        /// <summary>
        /// Event raised when a drag starts in order to get
        /// the drag properties of each selected item.
        /// </summary>
        private GetTreeViewItemDragPropertiesDelegate mGetDragPropertiesHandler;

        /// <summary>
        /// Invoked once for each selected item when a drag begins; a handler receives the item's
        /// rendered size by reference, may change it to size that item's adorner, and may clear the
        /// flag to leave the item out of the drag.
        /// </summary>
        public event GetTreeViewItemDragPropertiesDelegate GetTreeViewItemDragProperties
        {
            add
            {
                mGetDragPropertiesHandler += value;
            }
            remove
            {
                mGetDragPropertiesHandler -= value;
            }
        }

        /// <summary>
        /// List of currently selected MultiSelectTreeViewItems.
        /// </summary>
        public ObservableCollection<MultiSelectTreeViewItem> SelectedTreeViewItems
        {
            // Items are added and removed by the click handlers in the order the user chose them,
            // not tree order; index 0 is the reference item for drag start checks unless a
            // deferred click applies.
            get
            {
                return mSelectedTreeViewItems;
            }
        }

        /// <summary>
        /// The item last chosen by a normal, control or shift click; handleControlClick re-marks it
        /// as selected and HandleLeftRightKeys starts from it.
        /// </summary>
        internal MultiSelectTreeViewItem PreviousSelectedItem
        {
            get
            {
                return mPreviousSelectedItem;
            }
        }

        #endregion props...

        #region fields

        /// <summary>
        /// Set by mouse-down and by the key handlers before the base TreeView changes its
        /// selection; OnSelectedItemChanged resets it. While it is false SetFocusToItem does
        /// nothing and handleSelectItemChanged treats a change like a control click.
        /// </summary>
        public bool UserDrivenSelection = false;
        /// <summary>
        /// True after a plain click on an item already in a multi-selection; HandleDeferredSelect
        /// replays that click as a normal click, and the end of a drag clears it.
        /// </summary>
        internal bool DeferItemSelect = false;
        /// <summary>
        /// Internal TreeView property found by reflection in the constructor and toggled by
        /// DisableDefaultSelectionUpdate and EnableDefaultSelectionUpdate.
        /// </summary>
        internal PropertyInfo mIsSelectionChangeActiveProperty;
        private MultiSelectTreeViewItem mPreviousSelectedItem = null;
        /// <summary>
        /// Anchor for Shift ranges: normal and control clicks move it, while a plain Shift click
        /// keeps it, so repeated Shift clicks all extend from the same item.
        /// </summary>
        private MultiSelectTreeViewItem mPreviousItemShiftSelect = null;
        private ObservableCollection<MultiSelectTreeViewItem> mSelectedTreeViewItems = new ObservableCollection<MultiSelectTreeViewItem>();
        /// <summary>
        /// Every container created by GetContainerForItemOverride, in creation order; NodeCleanup
        /// drops the ones no longer in the visual tree.
        /// </summary>
        private List<MultiSelectTreeViewItem> mNodes = new List<MultiSelectTreeViewItem>();
        
        // Drag & Drop properties
        private bool mDragInitialized = false;
        /// <summary>
        /// Mouse position relative to this tree at the last mouse-down; read by the drag threshold,
        /// the within-item check and the adorner offsets.
        /// </summary>
        private Point mDragStartMouseDownPoint;
        /// <summary>
        /// One adorner per dragged item, filled when a drag starts and emptied once DoDragDrop
        /// returns.
        /// </summary>
        private Dictionary<MultiSelectTreeViewItem, DragAdorner> mDragAdornerMap = new Dictionary<MultiSelectTreeViewItem, DragAdorner>();
        private MultiSelectTreeViewItem mCurrentItemUnderDragCursor = null;
        private MultiSelectTreeViewItem mDeferredItemToSelect = null;
        /// <summary>
        /// Item that last received keyboard focus through SetFocusToItem; arrow navigation and
        /// Ctrl+Space start from it rather than from the selection.
        /// </summary>
        private MultiSelectTreeViewItem mFocusedItem;
        #endregion fields

        #region properties

        /// <summary>
        /// Returns true if "Ctrl" key is currently pressed.
        /// </summary>
        private bool ControlPressed
        {
            get
            {
                return (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            }
        }

        /// <summary>
        /// Returns true if "Shift" key is currently pressed.
        /// </summary>
        private bool ShiftPressed
        {
            get
            {
                return (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            }
        }       

        /// <summary>
        /// Gets a list of top level nodes.
        /// </summary>
        private List<MultiSelectTreeViewItem> Nodes
        {
            get
            {
                // Maps each top-level data item to its container by comparing references with
                // DataContext, so the result follows Items order; data items without a tracked
                // container are skipped, and each lookup scans all tracked containers.
                List<MultiSelectTreeViewItem> result = new List<MultiSelectTreeViewItem>();
                foreach (object data in Items)
                {
                    foreach (MultiSelectTreeViewItem candidateNode in UnorderedNodes)
                    {
                        if (data == candidateNode.DataContext)
                        {
                            result.Add(candidateNode);
                            break;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// All nodes in the treeview. They may only exist because
        /// they are children of virtualized parents but should reflect
        /// both virtualized parents and viewable children.
        /// </summary>
        private List<MultiSelectTreeViewItem> UnorderedNodes
        {
            get
            {
                return mNodes;
            }
        }

        /// <summary>
        /// The scroll viewer of this list.
        /// </summary>
        private ScrollViewer ScrollViewer
        {
            get
            {
                // Cached after the first successful lookup: takes the first visual child of the
                // tree's first visual child and casts it; when that is not a ScrollViewer the
                // result is null and the lookup runs again on the next access.
                if (mScrollViewer == null)
                {
                    DependencyObject childToCheck = VisualTreeHelper.GetChild(this, 0);
                    if (childToCheck != null)
                    {
                        mScrollViewer = VisualTreeHelper.GetChild(childToCheck, 0) as ScrollViewer;
                    }
                }

                return mScrollViewer;
            }
        }

        #endregion properties

        #region constructor...

        /// <summary>
        /// .ctor
        /// </summary>
        public MultiSelectTreeView()
        {
            // Looked up once here, so every later call to the two toggle methods reuses this
            // PropertyInfo on this instance.
            mIsSelectionChangeActiveProperty = typeof(TreeView).GetProperty("IsSelectionChangeActive",
               BindingFlags.NonPublic | BindingFlags.Instance);

            // subscribe to needed events
            this.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(MultiSelectTreeView_PreviewMouseLeftButtonDown);
            this.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(MultiSelectTreeView_PreviewMouseLeftButtonUp);
            this.PreviewMouseMove += new MouseEventHandler(MultiSelectTreeView_PreviewMouseMove);
            this.DragOver += new DragEventHandler(MultiSelectTreeView_DragOver);
            this.DragLeave += new DragEventHandler(MultiSelectTreeView_DragLeave);
            this.DragEnter += new DragEventHandler(MultiSelectTreeView_DragEnter);
            this.Drop += new DragEventHandler(MultiSelectTreeView_Drop);
            // Keys are previewed so these handlers decide, before the base TreeView's own key
            // navigation, whether the event is marked handled.
            this.PreviewKeyDown += new KeyEventHandler(MultiSelectTreeView_PreviewKeyDown);
        }

        #endregion constructor...

        #region public methods...

        /// <summary>
        /// Reruns the selection dispatch for the base TreeView's current container, using whatever
        /// modifier keys are held at call time.
        /// </summary>
        internal void SelectLastSelectedItemOnly()
        {
            handleSelectItemChanged();
        }

        /// <summary>
        /// Completes a click that handleSelectItemChanged deferred: the selection collapses to the
        /// clicked item and focus moves to it when the change is user driven.
        /// </summary>
        internal void HandleDeferredSelect()
        {
            if (DeferItemSelect)
            {
                handleNormalClick(mDeferredItemToSelect, false);
                DeferItemSelect = false;
            }
        }

        /// <summary>
        /// Deselects all items.
        /// </summary>
        public void ClearSelectedItems()
        {
            // Raised before items are deselected one by one, and lowered only after the list and
            // both anchors are reset.
            DisableDefaultSelectionUpdate();

            foreach (MultiSelectTreeViewItem item in SelectedTreeViewItems)
            {
                item.IsSelected = false;
            }

            SelectedTreeViewItems.Clear();

            // With both anchors null, a Shift click straight after this does nothing until a
            // normal or control click sets a new anchor.
            mPreviousSelectedItem = null;
            mPreviousItemShiftSelect = null;

            EnableDefaultSelectionUpdate();
        }

        public void SelectFirstChild()
        {
            // Only the first top-level container is looked at: its first child is selected when it
            // has tracked children, otherwise the container itself; the loop always breaks after
            // one pass, and nothing happens when there are no containers.
            DisableDefaultSelectionUpdate();
            foreach (MultiSelectTreeViewItem candidateItem in Nodes)
            {
                if (candidateItem.Nodes.Count > 0)
                {
                    handleNormalClick(candidateItem.Nodes[0], false);
                }
                else
                {
                    handleNormalClick(candidateItem, false);
                }
                break;
            }
            EnableDefaultSelectionUpdate();
        }

        public void ScrollToSelectedItems()
        {
            // With virtualization, containers far below the viewport may not exist yet, so
            // ScrollToItem could find nothing; the tree is scrolled to the top and a timer then
            // pages down one viewport per tick until a selected item is loaded.
            if (VirtualizingStackPanel.GetIsVirtualizing(this))
            {
                mScrollOffset = 0;
                ScrollViewer.ScrollToTop();

                StopScrollDelay();

                mScrollDelay = new DispatcherTimer();
                // A zero interval makes the timer fire as soon as the dispatcher reaches it,
                // giving layout a chance to create containers between ticks.
                mScrollDelay.Interval = TimeSpan.FromMilliseconds(0.0);
                mScrollDelay.Tick += new EventHandler(ScrollDelay_Tick);
                mScrollDelay.Start();
            }
            else
            {
                ScrollToItem();
            }
        }

        private bool ScrollToItem()
        {
            // Starts at the full extent height so any loaded selected item above it replaces the
            // candidate; the loop keeps the one with the smallest Y relative to the scroll viewer,
            // that is, the topmost.
            double newPosition = ScrollViewer.ExtentHeight;

            MultiSelectTreeViewItem itemToScroll = null;

            foreach (MultiSelectTreeViewItem item in mSelectedTreeViewItems)
            {
                // Skip, if not loaded
                if (!item.IsLoaded)
                    continue;

                var position = item.TranslatePoint(new Point(), ScrollViewer);

                if (newPosition > position.Y)
                {
                    newPosition = position.Y;
                    itemToScroll = item;
                }
            }

            if (itemToScroll != null)
            {
                // Requests a viewport-sized rectangle at the item's origin, then moves keyboard
                // focus there; returning true tells the timer to stop.
                itemToScroll.BringIntoView(new Rect(0, 0, ScrollViewer.ViewportWidth, ScrollViewer.ViewportHeight));
                itemToScroll.Focus();
                // End delay scroll if item is set into view
                return true;
            }
            return false;
        }

        void ScrollDelay_Tick(object sender, EventArgs e)
        {
            // Example: viewport 200 and scrollable height 500 give offsets 200, 400 and 600 on
            // successive ticks; the third exceeds 500 and stops the timer even if no selected item
            // was found.
            mScrollOffset += ScrollViewer.ViewportHeight;
            ScrollViewer.ScrollToVerticalOffset(mScrollOffset);

            // Stop scroll if item is loaded
            if (mSelectedTreeViewItems.Count > 0)
            {
                if (ScrollToItem())
                {
                    StopScrollDelay();
                }
            }

            // Stop if can't scroll more down
            if (mScrollOffset > ScrollViewer.ScrollableHeight)
            {
                StopScrollDelay();
            }
        }

        private void StopScrollDelay()
        {
            // Stopping and detaching the handler before dropping the reference keeps a replaced
            // timer from ticking again.
            if (mScrollDelay != null)
            {
                mScrollDelay.Stop();
                mScrollDelay.Tick -= new EventHandler(ScrollDelay_Tick);
                mScrollDelay = null;
            }
        }

        /// <summary>
        /// Lets another control forward a key press into this tree's handlers; UserDrivenSelection
        /// is raised for the duration so SetFocusToItem may move focus, optionally first to the
        /// earliest item in selection order.
        /// </summary>
        public void HandleKeyEvent(object sender, KeyEventArgs e, bool setFocusToFirstSelectedElement)
        {
            UserDrivenSelection = true;

            if (setFocusToFirstSelectedElement)
            {
                var selectedElements = SelectedTreeViewItems;
                if (selectedElements.Count > 0)
                    SetFocusToItem(selectedElements[0]);
            }

            MultiSelectTreeView_PreviewKeyDown(sender, e);

            UserDrivenSelection = false;
        }

        public void DisableDefaultSelectionUpdate()
        {
            // Every multi-item update in this class is bracketed by this call and
            // EnableDefaultSelectionUpdate; the reflected internal flag stays true for the
            // duration.
            mIsSelectionChangeActiveProperty.SetValue(this, true, null);
        }

        public void EnableDefaultSelectionUpdate()
        {
            mIsSelectionChangeActiveProperty.SetValue(this, false, null);
        }

        public void SelectNextOrPreviousItem()
        {
            // Simulate a upkey
            try
            {

                // Builds a synthetic Up key event from the first current presentation source, with
                // timestamp 0, and runs only the up/down handler; any exception is swallowed and
                // nothing changes.
                var sourceEnumerator = PresentationSource.CurrentSources.GetEnumerator();
                sourceEnumerator.MoveNext();
                var source = sourceEnumerator.Current as PresentationSource;

                var upKeyArgs = new KeyEventArgs(Keyboard.PrimaryDevice, source, 0, Key.Up);
                HandleUpDownKeys(upKeyArgs);
            }
            catch { }

        }

        #endregion public methods...

        #region events

        /// <summary>
        /// Handles up, left, right, down, navigation and space keys.
        /// </summary>
        /// <param name="e">Details about the KeyDown event.</param>
        private void MultiSelectTreeView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Each handler is always called, since the compound |= evaluates its right side every
            // time; the event counts as handled if any of them reports it. HandleNavKeys reports
            // any key pressed with Ctrl or Shift, so the base TreeView never sees those.
            bool handled = false;

            // Handle up and down navigation which may 
            // be defined by the control or ctrl+up/down
            handled |= HandleUpDownKeys(e);

            // Handle left and right navigation which may
            // be defined by the control or ctrl+left/right
            handled |= HandleLeftRightKeys(e);

            // Handle the nav keys
            handled |= HandleNavKeys(e);

            // Handle the Ctrl+Space key
            handled |= HandleSpacebar(e);
            e.Handled = handled;
        }

        void MultiSelectTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks on the scrollbar must not start a drag; any other click marks the coming
            // selection change as user driven and records the drag start point.
            if (Kudu.Utils.Mouse.IsMouseOverScrollbar(this))
            {
                mDragInitialized = false;
            }
            else
            {
                UserDrivenSelection = true;
                InitializeDragAndDrop();
            }
        }

        void MultiSelectTreeView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing the button before the drag threshold is passed cancels the pending drag.
            mDragInitialized = false;
        }

        void MultiSelectTreeView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // check if left drag threshold has been reached
            if (!mDragInitialized || !HasMouseLeftDragThreshold()) return;

            if (mSelectedTreeViewItems.Count == 0) return;


            // The reference item is the first selected one, unless several are selected and the
            // clicked item was deferred and is still selected; the drag only starts if the
            // mouse-down point fell inside that item.
            MultiSelectTreeViewItem currentNode = mSelectedTreeViewItems[0];
            if (mSelectedTreeViewItems.Count > 1 && mDeferredItemToSelect != null && mDeferredItemToSelect.IsSelected)
                currentNode = mDeferredItemToSelect;

            if (!IsMousePointWithinItem(mDragStartMouseDownPoint, currentNode))
            {
                mDragInitialized = false;
                return;
            }
            // cleanup not needed nodes
            foreach (MultiSelectTreeViewItem item in UnorderedNodes)
            {
                currentNode = item;
                currentNode.NodeCleanup();
            }

            // begin drag procedure
            #region begin drag & drop procedure
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this);

            Collection<object> draggedItems = new Collection<object>();
            foreach (MultiSelectTreeViewItem item in mSelectedTreeViewItems)
            {
                currentNode = item;

                bool getDragProps = true;
                // Descendant bounds include expanded children, so the handler gets the chance to
                // change the size before the adorner is made from a VisualBrush of the container.
                Size sizeExcludingChildren = VisualTreeHelper.GetDescendantBounds(currentNode).Size;

                mGetDragPropertiesHandler(currentNode, ref sizeExcludingChildren, ref getDragProps);
                if (!getDragProps)
                {
                    continue;
                }

                DragAdorner dragAdorner = new DragAdorner(
                    this, 
                    sizeExcludingChildren, 
                    new VisualBrush(currentNode),
                    0.8);
                
                adornerLayer.Add(dragAdorner);
                // Each item appears once in the map because every add to the selection list checks
                // Contains first; the drop data holds only data contexts, in selection order.
                mDragAdornerMap.Add(currentNode, dragAdorner);

                draggedItems.Add(currentNode.DataContext);
            }

            DragDropEffects effects = DragDropEffects.Copy | DragDropEffects.Move;
            DataObject data = new DataObject();
            
            data.SetData(draggedItems);
            // DoDragDrop blocks until the drop completes or is cancelled, with the drop events
            // raised meanwhile, so the cleanup below runs after Drop or the cancel.
            DragDrop.DoDragDrop(this, data, effects);
            #endregion begin drag & drop procedure

            #region finish drag & drop procedure
            foreach (KeyValuePair<MultiSelectTreeViewItem, DragAdorner> pair in mDragAdornerMap)
            {
                adornerLayer.Remove(pair.Value);
            }
            mDragAdornerMap.Clear();
            mDragInitialized = false;

            // Dropping the deferred click here keeps a dragged multi-selection intact instead of
            // collapsing it to the clicked item.
            DeferItemSelect = false;
            mDeferredItemToSelect = null;

            #endregion finish drag & drop procedure
        }

        private void MultiSelectTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Marking DragEnter handled keeps it from bubbling to ancestors.
            e.Handled = true;
        }

        private void MultiSelectTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Every DragOver reports Move regardless of the data or key state.
            e.Effects = DragDropEffects.Move;
            
            Point mousePosition = Kudu.Utils.Mouse.GetMousePosition(ScrollViewer);

            // Auto-scroll runs before the adorners move so their offsets include the scroll just
            // applied.
            ScrollIfNeeded(mousePosition);

            // Move Adorners
            UpdateDragAdornerLocation();

            List<MultiSelectTreeViewItem> currentNodes = Nodes;
            // reverse list to get last treeviewitem first
            currentNodes.Reverse();

            // Top-level containers are searched last to first, and FindItemAtPoint prefers the
            // deepest item under the mouse. When nothing is under the cursor the previous
            // highlight stays on.
            MultiSelectTreeViewItem hoverItem = FindItemAtPoint(currentNodes);

            if (hoverItem != null)
            {
                if (mCurrentItemUnderDragCursor != null)
                {
                    mCurrentItemUnderDragCursor.IsUnderDragCursor = false;
                }
                hoverItem.IsUnderDragCursor = true;
                mCurrentItemUnderDragCursor = hoverItem;
            }

            e.Handled = true;
        }
        
        private void MultiSelectTreeView_DragLeave(object sender, DragEventArgs e)
        {
            if (mCurrentItemUnderDragCursor != null)
            {
                mCurrentItemUnderDragCursor.IsUnderDragCursor = false;
            }

            e.Handled = true;
        }

        private void MultiSelectTreeView_Drop(object sender, DragEventArgs e)
        {
            // Auto-scroll accumulated during this drag is forgotten, so the next drag's adorners
            // start without a scroll correction.
            mTotalScrollOffset = 0;
            e.Effects = DragDropEffects.None;

            MultiSelectTreeViewItem targetItem = null;

            #region find target item

            List<MultiSelectTreeViewItem> currentNodes = Nodes;
            // reverse list to get last treeviewitem first
            currentNodes.Reverse();


            
            // Only top-level containers are tested, and their descendant bounds include expanded
            // children, so a drop on a child still targets its top-level ancestor; the last
            // matching one in Items order wins because the list is reversed.
            foreach (MultiSelectTreeViewItem item in currentNodes)
            {
                Rect descendantBounds = VisualTreeHelper.GetDescendantBounds(item);

                Point ptMouse = Kudu.Utils.Mouse.GetMousePosition(item);

                if (descendantBounds.Contains(ptMouse))
                {
                    targetItem = item;
                    break;
                }
            }
            #endregion find target item



            if (targetItem != null)
            {
                // Validating and Updating target object using arbitrary update logic

               

                // get dragged item and do stuff on target object
                List<object> sourceObjects = new List<object>();
                List<object> sourceParents = new List<object>(); 

                object targetObject = targetItem.DataContext;

                // FindParentNode only finds parents among the tree's tracked containers, so just
                // selected items that are their direct children are reported; the two lists stay
                // index-aligned, item i coming from parent i.
                foreach(MultiSelectTreeViewItem child in mSelectedTreeViewItems)
                {
                    MultiSelectTreeViewItem parent = FindParentNode(child);
                    if (parent != null)
                    {
                        sourceObjects.Add(child.DataContext);
                        sourceParents.Add(parent.DataContext);
                    }
                }
                // Subscribers update the data; the selection is cleared afterwards whatever the
                // handler did.
                mItemNodeChangeHandler(sourceObjects, sourceParents, targetObject);
                // clear selection
                ClearSelectedItems();
            }

            if (mCurrentItemUnderDragCursor != null)
            {
                mCurrentItemUnderDragCursor.IsUnderDragCursor = false;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Creates the container for an item and keeps track of it.
        /// </summary>
        /// <returns>Treeviewitem item source</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Stale containers are pruned before each new one is tracked; the new container is
            // constructed with a reference to this tree.
            NodeCleanup();
            
            MultiSelectTreeViewItem item = new MultiSelectTreeViewItem(this);
            
            UnorderedNodes.Add(item);

            return item;
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            // A non-null new value goes through the multi-selection dispatch; the base TreeView's
            // own notification still runs afterwards in both cases.
            if (e.NewValue != null)
            {
                handleSelectItemChanged();

                if (UserDrivenSelection)
                {
                    UserDrivenSelection = false;
                }
            }
            else
            {
                // A null selection from a user Ctrl or Shift action while exactly one item is
                // selected empties the list; IsSelected on that item is left as it is.
                if (UserDrivenSelection && mSelectedTreeViewItems.Count.Equals(1) && (ControlPressed || ShiftPressed))
                {
                    mSelectedTreeViewItems.Clear();
                }
            }

            base.OnSelectedItemChanged(e);
        }

        
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }

        /// <summary>
        /// Handles the space bar key.
        /// </summary>
        /// <param name="e">Details about the KeyDown event.</param>
        /// <returns>Whether the event has been handled or not.</returns>
        private bool HandleSpacebar(KeyEventArgs e)
        {
            // Ctrl+Space toggles the focused item and is reported handled even when no item has
            // focus.
            if (this.ControlPressed && e.Key.Equals(Key.Space))
            {
                UserDrivenSelection = true;

                DisableDefaultSelectionUpdate();

               
                if (mFocusedItem != null)
                {
                    // IsSelected is flipped first, then handleControlClick with the previous item
                    // cleared brings the list in line: an unlisted item is added, a listed one is
                    // deselected and removed. Example: a listed item flips to false, then the
                    // third branch removes it.
                    mFocusedItem.IsSelected = !mFocusedItem.IsSelected;
                    mPreviousSelectedItem = null;
                    handleControlClick(mFocusedItem);
                }

                EnableDefaultSelectionUpdate();

                UserDrivenSelection = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the nav keys.
        /// </summary>
        /// <param name="e">Details about the KeyDown event.</param>
        /// <returns>Whether the event has been handled or not.</returns>
        private bool HandleNavKeys(KeyEventArgs e)
        {
            // Page Up, Page Down, Home and End only mark the change as user driven; without
            // modifiers the base TreeView still moves the selection and OnSelectedItemChanged
            // treats it as a normal click. Any key with Ctrl or Shift is reported handled.
            if (e.Key.Equals(Key.Prior) || e.Key.Equals(Key.Next) || e.Key.Equals(Key.Home) || e.Key.Equals(Key.End))
            {
                UserDrivenSelection = true;
            }

            if (ControlPressed || ShiftPressed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the left right keys.
        /// </summary>
        /// <param name="e">Details about the KeyDown event.</param>
        /// <returns>Whether the event has been handled or not.</returns>
        private bool HandleLeftRightKeys(KeyEventArgs e)
        {
            // cancel shift clicks an ctrl+ down/up
            if (ControlPressed || ShiftPressed) return false;
             
            else if (e.Key.Equals(Key.Left) || e.Key.Equals(Key.Right))
            {

                // Only top-level containers are searched for the previous selected item. Left
                // collapses it and reselects it; Right expands a collapsed one, or moves to the
                // first child of an expanded one that has children.
                UserDrivenSelection = true;
                // get expanded status
                IEnumerator<MultiSelectTreeViewItem> nodeNavigationEnumerator = Nodes.GetEnumerator();
                nodeNavigationEnumerator.Reset();

                MultiSelectTreeViewItem nextItem = null;

                while (nodeNavigationEnumerator.MoveNext())
                {
                    if (nodeNavigationEnumerator.Current.Equals(mPreviousSelectedItem))
                    {
                        nextItem = mPreviousSelectedItem;

                        if (e.Key.Equals(Key.Left))
                        {
                            nextItem.IsExpanded = false;
                            break;
                        }
                        else
                        {
                            if (nextItem.IsExpanded)
                            {
                                if (nextItem.Nodes.Count > 0)
                                {
                                    nextItem = nextItem.Nodes[0];
                                }
                            }
                            else
                            {
                                nextItem.IsExpanded = true;

                            }
                            break;
                        }
                    }
                }

                // When the item is not top level, Left moves to its parent, which FindParentNode
                // only finds for direct children of the tree's containers; Right on such an item
                // selects nothing. The key is reported handled in every case.
                if (nextItem == null && e.Key.Equals(Key.Left))
                {
                    nextItem = FindParentNode(mPreviousSelectedItem);
                }

                if (nextItem != null)
                {
                    DisableDefaultSelectionUpdate();
                    handleNormalClick(nextItem, false);
                    EnableDefaultSelectionUpdate();
                }

                UserDrivenSelection = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the up down keys.
        /// </summary>
        /// <param name="e">Details about the KeyDown event.</param>
        /// <returns>Whether the event has been handled or not.</returns>
        private bool HandleUpDownKeys(KeyEventArgs e)
        {   
            if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Up))
            {
                // Neighbors come from the focused item, not the selection. Shift extends a range
                // from the anchor, Ctrl only moves focus so Ctrl+Space can toggle later, and no
                // modifier selects just that item. Up and Down are always reported handled, so the
                // base TreeView's navigation does not run.
                UserDrivenSelection = true;
                MultiSelectTreeViewItem nextItem = null;
                MultiSelectTreeViewItem prevItem = null;

                getPrevAndNextItem(e.Key.Equals(Key.Down), e.Key.Equals(Key.Up), ref nextItem, ref prevItem);
                    
                DisableDefaultSelectionUpdate();

                MultiSelectTreeViewItem itemToSelect = null;
                if (e.Key.Equals(Key.Up) && prevItem != null)
                {
                    itemToSelect = prevItem;
                }
                else if (e.Key.Equals(Key.Down) && nextItem != null)
                {
                    itemToSelect = nextItem;
                }

                if (itemToSelect != null)
                {
                    if (this.ShiftPressed)
                    {
                        handleShiftClick(itemToSelect);
                    }
                    else if (this.ControlPressed)
                    {
                        SetFocusToItem(itemToSelect);
                    }
                    else
                    {

                        handleNormalClick(itemToSelect, false);
                    }
                }


                EnableDefaultSelectionUpdate();
                UserDrivenSelection = false;
                return true;
            }
            return false;
        }

        private void SetFocusToItem(MultiSelectTreeViewItem item)
        {
            // focus was never handled when not user driven
            if (UserDrivenSelection)
            {
                // Without user-driven selection the call is ignored, leaving mFocusedItem and
                // keyboard focus where they were.
                mFocusedItem = item;
                Keyboard.Focus(item);
            }
        }

        private void getPrevAndNextItem(bool keyDown, bool keyUp, 
            ref MultiSelectTreeViewItem nextItem, ref MultiSelectTreeViewItem prevItem)
        {
            // Determine next item which would be selected if in default selection mode
            MultiSelectTreeViewItem tempPrevItem = null;
            // First pass walks the top-level containers in Items order looking for the focused
            // item, remembering the one before it as it goes.
            IEnumerator<MultiSelectTreeViewItem> nodeNavigationEnumerator = Nodes.GetEnumerator();
            nodeNavigationEnumerator.Reset();

            MultiSelectTreeViewItem checkAgainThis = mFocusedItem;

            while (nodeNavigationEnumerator.MoveNext())
            {
                if (nodeNavigationEnumerator.Current.Equals(checkAgainThis))
                {
                    MultiSelectTreeViewItem currentNode = nodeNavigationEnumerator.Current;
                    // Down from an expanded top-level item with children goes to its first child;
                    // otherwise to the next top-level item, taken from the enumerator after one
                    // more step.
                    if (
                        currentNode.HasItems &&
                        currentNode.IsExpanded &&
                        currentNode.Nodes.Count > 0)
                    {
                        nextItem = currentNode.Nodes[0];
                    }
                    else
                    {

                        nodeNavigationEnumerator.MoveNext();

                        nextItem = nodeNavigationEnumerator.Current;

                    }
                    // Up goes to the previous top-level item, or to its last child when it is
                    // expanded with children; only one level is considered. Example: A expanded
                    // with a1 and a2, then B: focus on B gives prev a2, focus on A gives next a1
                    // and no prev.
                    if (
                        tempPrevItem != null &&
                        tempPrevItem.HasItems &&
                        tempPrevItem.IsExpanded)
                    {
                        List<MultiSelectTreeViewItem> nodes = tempPrevItem.Nodes;
                        if (nodes.Count > 0)
                        {
                            prevItem = nodes[nodes.Count - 1];
                        }
                        else
                        {
                            prevItem = tempPrevItem;
                        }
                    }
                    else
                    {
                        prevItem = tempPrevItem;
                    }
                    break;
                }
                tempPrevItem = nodeNavigationEnumerator.Current;
            }
            // get first selectable sibling or parent
            if (nextItem == null && prevItem == null)
            {

                // Second pass for a focused child: within its parent's children, Up from the first
                // child goes to the parent, Down from the last child goes to the top-level item
                // after the parent, otherwise the siblings on each side are taken. Example: Down
                // from a2 yields B, Up from a1 yields A.
                MultiSelectTreeViewItem parent = FindParentNode(checkAgainThis);
                if (parent != null)
                {
                    List<MultiSelectTreeViewItem> parentChildren = parent.Nodes;
                    nodeNavigationEnumerator = parentChildren.GetEnumerator();
                    nodeNavigationEnumerator.Reset();

                    if (keyUp && parentChildren.Count > 0 && checkAgainThis.Equals(parentChildren[0]))
                    {
                        prevItem = parent;
                    }
                    else if (keyDown && parentChildren.Count > 0 && checkAgainThis.Equals(parentChildren[parentChildren.Count - 1]))
                    {
                        IEnumerator<MultiSelectTreeViewItem> enumerator = Nodes.GetEnumerator();
                        enumerator.Reset();
                        while (enumerator.MoveNext())
                        {
                            if (enumerator.Current.Equals(parent))
                            {
                                enumerator.MoveNext();
                                nextItem = enumerator.Current;
                                break;
                            }
                        }
                    }
                    else
                    {

                        while (nodeNavigationEnumerator.MoveNext())
                        {
                            if (nodeNavigationEnumerator.Current.Equals(checkAgainThis))
                            {
                                nodeNavigationEnumerator.MoveNext();
                                nextItem = nodeNavigationEnumerator.Current;
                                break;
                            }
                            // prevItem ends as the sibling just before the focused one because it
                            // is overwritten on each step until the match.
                            prevItem = nodeNavigationEnumerator.Current;
                        }
                    }
                }
            }
        }

        public void UpdateDragAdornerLocation()
        {
            if (mDragAdornerMap.Count == 0) 
                return;

            Point mousePosition = Kudu.Utils.Mouse.GetMousePosition(this);

            double newHorizontalOffset;
            Point relativePoint;
            
            double newVerticalOffset;

            // All adorners share the horizontal shift, the mouse's X movement plus 20; each
            // vertical offset is its item's Y in the tree plus the mouse's Y movement plus the
            // accumulated auto-scroll, which cancels the item's shift when content scrolls.
            // Example: start (50,100), mouse (80,160), item Y 40, scroll 10 give offsets 50 and
            // 110.
            double tempNewX = mousePosition.X - mDragStartMouseDownPoint.X;

            newHorizontalOffset = tempNewX + 20;
            
            foreach (KeyValuePair<MultiSelectTreeViewItem, DragAdorner> pair in mDragAdornerMap)
            {
                relativePoint = pair.Key.TranslatePoint(new Point(0.0, 0.0), this);
                newVerticalOffset = relativePoint.Y + mousePosition.Y - mDragStartMouseDownPoint.Y + mTotalScrollOffset;

                pair.Value.SetOffsets(newHorizontalOffset, newVerticalOffset);
            }
        }

        private bool HasMouseLeftDragThreshold()
        {
            ObservableCollection<MultiSelectTreeViewItem> items = SelectedTreeViewItems;

            if (items.Count == 0) return false;

            MultiSelectTreeViewItem item = items[0];

            // Uses the same reference item as the mouse-move handler: the deferred item when
            // several are selected, otherwise the first selected; with nothing selected no drag
            // can start.
            if (items.Count > 1 && mDeferredItemToSelect != null) item = mDeferredItemToSelect;

            return Kudu.Utils.Mouse.HasMouseLeftDragThreshold(this, mDragStartMouseDownPoint, item);
        }

        private bool IsMousePointWithinItem(Point mousePoint, MultiSelectTreeViewItem item)
        {
            Rect descendantBounds = VisualTreeHelper.GetDescendantBounds(item);

            Point ptMouse = Kudu.Utils.Mouse.GetMousePosition(item);

            // The stored point is relative to the tree, so it is translated into item coordinates
            // before testing against the item's descendant bounds, which include its expanded
            // children.
            Point ptActual = this.TranslatePoint(mousePoint, item);

            return descendantBounds.Contains(ptActual);
        }

        private MultiSelectTreeViewItem FindParentNode(MultiSelectTreeViewItem child)
        {
            // Searches one level only: a tracked container of this tree whose own tracked children
            // contain the item. Those top-level items themselves and deeper descendants get null.
            foreach (MultiSelectTreeViewItem candidateItem in UnorderedNodes)
            {
                if (candidateItem.UnorderedNodes.Contains(child))
                    return candidateItem;
            }
            return null;
        }

        private void handleSelectItemChanged()
        {
            // Reads TreeView's private field holding the container just selected; the cast holds
            // because GetContainerForItemOverride only creates MultiSelectTreeViewItem containers.
            FieldInfo fieldInfo = typeof(TreeView).GetField("_selectedContainer", BindingFlags.NonPublic | BindingFlags.Instance);
            MultiSelectTreeViewItem newItem = (MultiSelectTreeViewItem)fieldInfo.GetValue(this);

            DisableDefaultSelectionUpdate();

            bool controlPressed = ControlPressed;
            bool shiftPressed = ShiftPressed;

            // Clicking an item that is already part of a multi-selection, with no modifier, must
            // not collapse the selection yet, because the click may be the start of a drag. The
            // single-item select is deferred and replayed by HandleDeferredSelect, or dropped when
            // a drag completes.
            if (mSelectedTreeViewItems.Count > 1 && mSelectedTreeViewItems.Contains(newItem) && !controlPressed && !shiftPressed)
            {
                DeferItemSelect = true;
                mDeferredItemToSelect = newItem;

                // Marks the previously chosen item as selected again so the multi-selection stays
                // visible while the click is pending.
                if (mPreviousSelectedItem != null)
                    mPreviousSelectedItem.IsSelected = true;

                InitializeDragAndDrop();
            }
            else
            {
                // Ctrl+Shift adds a range without clearing; Ctrl, or any change not driven by the
                // user, toggles or adds like a control click; Shift replaces the selection with a
                // range; a plain user click selects only the new item.
                if (controlPressed && shiftPressed)
                {
                    handleControlShiftClick(newItem);
                }
                else if (controlPressed || UserDrivenSelection == false)
                {
                    handleControlClick(newItem);
                }
                else if (shiftPressed)
                {
                    handleShiftClick(newItem);
                }
                else
                {
                    handleNormalClick(newItem, false);
                }
                EnableDefaultSelectionUpdate();
            }
        }

        private void handleNormalClick(MultiSelectTreeViewItem newItem, bool doNotFocus)
        {
            // deselect all other items
            while (mSelectedTreeViewItems.Count > 0)
            {
                // Each item is deselected before removal, always taking index 0, until the list is
                // empty.
                mSelectedTreeViewItems[0].IsSelected = false;
                mSelectedTreeViewItems.RemoveAt(0);
            }

            // A null item leaves the selection empty and both anchors null.
            if (newItem != null)
            {
                newItem.IsSelected = true;
                // bind item to selection list
                if (!mSelectedTreeViewItems.Contains(newItem)) mSelectedTreeViewItems.Add(newItem);
            }
                       

            // Both the previous item and the shift anchor become the new item, so the next Shift
            // click ranges from here.
            mPreviousSelectedItem = newItem;
            mPreviousItemShiftSelect = newItem;

            if (!doNotFocus)
            {
                SetFocusToItem(newItem);
            }
        }

        private void handleControlClick(MultiSelectTreeViewItem newItem)
        {
            // Not yet selected: it is added and becomes both anchors, and the previous item is
            // re-marked as selected so the earlier choice keeps showing next to the new one.
            if (newItem != null && mSelectedTreeViewItems.Contains(newItem) == false)
            {
                if (!mSelectedTreeViewItems.Contains(newItem))
                {
                    newItem.IsSelected = true;
                    mSelectedTreeViewItems.Add(newItem);
                }

                // reselect previous items
                if (mPreviousSelectedItem != null)
                {
                    mPreviousSelectedItem.IsSelected = true;
                }

                mPreviousSelectedItem = newItem;
                mPreviousItemShiftSelect = newItem;

                SetFocusToItem(newItem);
            }
            else if (newItem == null && mPreviousSelectedItem != null)
            {
                // A null item with a previous item drops that previous item from the list, without
                // changing its IsSelected, and clears it.
                SetFocusToItem(mPreviousSelectedItem);

                // Remove previously selected item from list
                mSelectedTreeViewItems.Remove(mPreviousSelectedItem);
                mPreviousSelectedItem = null;
            }
            else if (mSelectedTreeViewItems.Contains(newItem))
            {
                // Already selected: the item is deselected and removed, the previous item
                // re-marked and then cleared; the shift anchor is kept.
                newItem.IsSelected = false;
                mSelectedTreeViewItems.Remove(newItem);

                if (mPreviousSelectedItem != null)
                {
                    mPreviousSelectedItem.IsSelected = true;
                }
                mPreviousSelectedItem = null;

                SetFocusToItem(newItem);
            }
        }

        private void handleShiftClick(MultiSelectTreeViewItem newItem)
        {
            // Without an anchor the click is ignored. Otherwise the selection is first reset to
            // the anchor alone, without moving focus, so the range replaces rather than extends
            // the old selection; the anchor itself stays put.
            if (mPreviousItemShiftSelect == null) return;

            handleNormalClick(mPreviousItemShiftSelect, true);

            selectRange(mPreviousItemShiftSelect, newItem);
            mPreviousSelectedItem = newItem;

            SetFocusToItem(newItem);
        }

        private void handleControlShiftClick(MultiSelectTreeViewItem newItem)
        {
            // Unlike a plain Shift click nothing is cleared, so the range is added to the existing
            // selection, and the anchor moves to the clicked item so a further Ctrl+Shift click
            // continues from there.
            if (mPreviousItemShiftSelect == null) return;

            // reselect shift enabled block
            selectRange(mPreviousItemShiftSelect, newItem);
            mPreviousSelectedItem = newItem;
            mPreviousItemShiftSelect = newItem;
        }

        private void selectRange(MultiSelectTreeViewItem item1, MultiSelectTreeViewItem item2)
        {
            // Same item at both ends: nothing is added beyond what the caller already selected.
            if (item1 == item2) return;
            

            bool startFound = false;
            bool endFound = false;


            selectRange(getOrderedNodes(), item1, item2, ref startFound, ref endFound);
        }

        private void selectRange(List<MultiSelectTreeViewItem> nodes, 
            MultiSelectTreeViewItem item1, MultiSelectTreeViewItem item2, ref bool startFound, ref bool endFound)
        {
            // Walks in visible order, depth first through expanded items only, starting at
            // whichever end comes first and selecting through the other; the flags are shared by
            // reference across recursion so a range can span levels. Example: A expanded with a1
            // and a2, then B; range a2 to B selects a2 and B. If only one end is found, everything
            // after it is selected.
            foreach (MultiSelectTreeViewItem item in nodes)
            {
                if (startFound)
                {
                    item.IsSelected = true;
                    if (!mSelectedTreeViewItems.Contains(item)) mSelectedTreeViewItems.Add(item);
                }
                
                if (item == item1 || item == item2)
                {
                    item.IsSelected = true;

                    // bind item to selection list
                    if (!mSelectedTreeViewItems.Contains(item)) mSelectedTreeViewItems.Add(item);

                    if (!startFound)
                    {
                        startFound = true;
                    }
                    else
                    {
                        endFound = true;
                        // exit
                        return;
                    }
                }
                
                // Children of collapsed items are skipped, so a range never includes hidden rows.
                if (item.Nodes.Count > 0 && item.IsExpanded)
                {
                    selectRange(item.Nodes, item1, item2, ref startFound, ref endFound);
                }

                if (endFound)
                {
                    return;
                }
            }
        }

        private List<MultiSelectTreeViewItem> getOrderedNodes()
        {
            // Builds the same Items-ordered list of tracked containers as the Nodes property.
            List<MultiSelectTreeViewItem> result = new List<MultiSelectTreeViewItem>();
            foreach (object data in Items)
            {
                foreach (MultiSelectTreeViewItem candidateNode in UnorderedNodes)
                {
                    if (data == candidateNode.DataContext)
                    {
                        result.Add(candidateNode);
                        break;
                    }
                }
            }

            return result;
        }

        private void InitializeDragAndDrop()
        {
            // The point is taken relative to this tree, matching how the threshold, within-item
            // and adorner calculations read it.
            mDragInitialized = true;
            mDragStartMouseDownPoint = Kudu.Utils.Mouse.GetMousePosition(this);
        }

        private MultiSelectTreeViewItem FindItemAtPoint(List<MultiSelectTreeViewItem> items)
        {
            MultiSelectTreeViewItem currentItem;
            // First pass: an item without children is a hit if the mouse is over it, while an item
            // with children is searched recursively, so the deepest item under the mouse is found
            // before its ancestors, for which IsMouseOver is also true.
            foreach (MultiSelectTreeViewItem candidate in items)
            {
                currentItem = candidate;
                if (currentItem.Items.Count == 0)
                {
                    if (currentItem.IsMouseOver)
                    {
                        return currentItem;
                    }
                }
                else
                {
                    MultiSelectTreeViewItem result = FindItemAtPoint(currentItem.UnorderedNodes);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            // Second pass falls back to an item at this level that the mouse is over when none of
            // its children was hit.
            foreach (MultiSelectTreeViewItem candidate in items)
            {
                currentItem = candidate;
                if (currentItem.IsMouseOver)
                {
                    return currentItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes nodes from cache which are not part of the tree.
        /// </summary>
        private void NodeCleanup()
        {
            // Tracked containers are copied first because removing from the list while enumerating
            // it would throw.
            List<MultiSelectTreeViewItem> nodesToCleanup = new List<MultiSelectTreeViewItem>();

            MultiSelectTreeViewItem currentNode;
            foreach (MultiSelectTreeViewItem candidateNode in UnorderedNodes)
            {
                currentNode = candidateNode;
                nodesToCleanup.Add(currentNode);
            }

            foreach (MultiSelectTreeViewItem candidate in nodesToCleanup)
            {
                currentNode = candidate;

                // A container that is no longer a visual descendant of this tree is dropped; one
                // that still is prunes its own tracked children.
                if (!currentNode.IsDescendantOf(this))
                {
                    UnorderedNodes.Remove(currentNode);
                }
                else
                {
                    currentNode.NodeCleanup();
                }
            }
        }

        /// <summary>
        /// Offset reached by the ScrollToSelectedItems timer, growing by one viewport per tick.
        /// </summary>
        double mScrollOffset = 0;
        ScrollViewer mScrollViewer = null;
        /// <summary>
        /// Net auto-scroll applied during the current drag, added to adorner offsets and reset on
        /// Drop.
        /// </summary>
        private double mTotalScrollOffset = 0;
        /// <summary>
        /// Replaced by ScrollToSelectedItems before each start and set to null by StopScrollDelay.
        /// </summary>
        DispatcherTimer mScrollDelay = new DispatcherTimer();
        private void ScrollIfNeeded(Point mouseLocation)
        {
            if (ScrollViewer == null) return;

            double offset = 0;

            // Within 25 units of the bottom the view scrolls down by 5 per DragOver, within 25 of
            // the top up by 5. Example: viewport 300 and mouse Y 290 leave 10, so +5. A step
            // clamped at either end is taken back out of the running total, so the adorners are
            // not shifted for it.
            if (ScrollViewer.ViewportHeight - mouseLocation.Y < 25)
            {
                offset = 5;
            }
            else if (mouseLocation.Y < 25)
            {
                offset = -5;
            }

            mTotalScrollOffset += offset;

            if (offset != 0)
            {

                double newScrollOffset = offset + ScrollViewer.VerticalOffset;
                if (newScrollOffset < 0)
                {
                    newScrollOffset = 0;
                    mTotalScrollOffset -= offset;
                }
                else if (newScrollOffset > ScrollViewer.ScrollableHeight)
                {
                    newScrollOffset = ScrollViewer.ScrollableHeight;
                    mTotalScrollOffset -= offset;
                }
                ScrollViewer.ScrollToVerticalOffset(newScrollOffset);
            }
        }
        #endregion events
    }
}
