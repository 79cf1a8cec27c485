/*
 * Shows the contact list as either a tree of groups or a flat list, with a type-to-filter box, a
 * view-options menu, context menus, a contact flyout and actions to add, rename and delete
 * contacts and groups. The constructor binds the list through SetContactPanelItemsSource, then
 * InitializeSortingAndFiltering hooks the contact and presence service events that drive
 * RefreshContactPanelView. The static view settings, the search text and the per-group view
 * dictionary are shared by every instance. Selection is read from the model objects' IsSelected
 * flags through GetSelected. Reselection after a rebind waits in mSelected and runs later through
 * the dispatcher.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

using kudu;
using Kudu.Controls;
using Kudu.Dialogs;
using Kudu.Strings;
using Kudu.Utils;
using Application = Kudu.Utils.Application;

namespace Kudu
{
    /// <summary>
    /// Interaction logic for ContactPanel.xaml
    /// </summary>
    public partial class ContactPanel : UserControl, ActionsMenuProvider
    {
        #region Static Data
        /// <summary>
        /// Resource text for the group that holds contacts without a group.
        /// EqualsUngroupedGroupName compares against it to reject creating or renaming a group to
        /// that name.
        /// </summary>
        public static string UngroupedGroupName = Strings.Strings.contact_noGroupNone;
        /// <summary>
        /// Shared by all panels and refreshed by RefreshContactPanelView only when not null. The
        /// flat view is also the one searched by presence updates when groups are hidden.
        /// </summary>
        public static ListCollectionView ContactTreeListView;
        public static ListCollectionView FlatContactsListView;
        /// <summary>
        /// These three view settings start from the saved user settings and are static, so every
        /// ContactPanel instance reads and writes the same values. FilterText_TextChanged overrides
        /// them while a search is active and puts them back afterwards.
        /// </summary>
        public static bool SortByPresenceStatus = Properties.Settings.Default.ContactPanelSortByPresence;
        public static bool HideOffline = Properties.Settings.Default.ContactPanelHideOfflineContacts;
        /// <summary>
        /// Holds the current filter box text, copied here on every text change.
        /// </summary>
        public static string SearchText = "";
        /// <summary>
        /// Chooses between the group tree and the flat list. It also decides which collection
        /// GetSelected and ApplySelectionAndScroll walk and which items the view menu offers.
        /// </summary>
        private static bool mShowGroups = Properties.Settings.Default.ContactPanelShowGroups;
        // save pointers to the ListCollectionView of groups
        private static Dictionary<ContactGroup, ListCollectionView> ContactGroupListViews = new Dictionary<ContactGroup, ListCollectionView>();

        /// <summary>
        /// Entries are matched with ContactGroup.Equals rather than by dictionary lookup. At most
        /// one equal entry is removed, and then the new view is stored. RefreshContactPanelView and
        /// the presence update handler read this dictionary, and SetContactPanelItemsSource empties
        /// it before each rebind.
        /// </summary>
        public static void AddContactGroupListView(ContactGroup key, ListCollectionView value)
        {
            // ListCollectionViews for groups may not be garbage collected, so evict an
            // existing ListCollectionView for the same group before adding a new one.
            foreach (KeyValuePair<ContactGroup, ListCollectionView> entry in ContactGroupListViews)
            {
                if (key.Equals(entry.Key))
                {
                    ContactGroupListViews.Remove(entry.Key);
                    // The break must follow Remove immediately, because moving the foreach on
                    // after changing the dictionary would throw InvalidOperationException.
                    break;
                }
            }

            // The indexer assignment adds the key, or replaces the value if an equal key is still
            // present.
            ContactGroupListViews[key] = value;
            if (ContactGroupListViews.Count > 50)
            {
            }
        }
        #endregion

        #region Instance Data
        /// <summary>
        /// Only one flyout is kept. toggleFlyout closes the previous one before opening another,
        /// and Escape in the list closes it.
        /// </summary>
        private ContactFlyoutWindow mFlyout;
        /// <summary>
        /// Presence updates are ignored until both the contact list flag and the presence flag are
        /// true. Each flag is set from its service's state at startup or by that service's
        /// initialization event.
        /// </summary>
        private bool mContactListInitialized = false;
        private bool mContactPresencesInitialized = false;
        /// <summary>
        /// Items waiting to be reselected after a rebind. It is filled by ToggleShowGroupsClick or
        /// SelectAndScrollGroup and consumed by ApplySelectionAndScroll.
        /// </summary>
        private Collection<object> mSelected = new Collection<object>();
        /// <summary>
        /// When true, OnTreeUpdated clears it and reapplies the selection. While it is true,
        /// presence-driven refreshes are skipped.
        /// </summary>
        private bool mUpdateSelected = false;
        /// <summary>
        /// One-shot request, set when the filter text becomes non-empty, that OnTreeUpdated turns
        /// into selecting the first list item.
        /// </summary>
        private bool mSelectFirstItem = false;
        /// <summary>
        /// One-shot scroll request. ApplySelectionAndScroll clears it only after a selection
        /// actually matched, so a failed attempt leaves it set for the next one.
        /// </summary>
        private bool mScrollToSelected = false;
        /// <summary>
        /// True when no view menu is open. View_Click sets it false and the menu's Closed handler
        /// sets it true again.
        /// </summary>
        private bool mViewOptionsMenuClosed = true;
        /// <summary>
        /// True while filter text is present. CreateViewOptionsMenu then disables every menu item,
        /// so the view settings cannot change during a search.
        /// </summary>
        private bool mDisableViewOptions = false;
        /// <summary>
        /// Length of the filter text at the previous change. A change from 0 to more than 0 marks
        /// the start of a search.
        /// </summary>
        private int mPreviousFilterTextLength = 0;
        /// <summary>
        /// The user's view settings saved at the start of a search and restored when the filter
        /// text becomes empty.
        /// </summary>
        private bool mSavedHideOfflineState = false;
        private bool mSavedSortByPresenceState = false;
        private bool mSavedShowGroupsState = false;
        /// <summary>
        /// Caret position saved by type-to-search, or -1 for none. SetFilterTextFocus applies it
        /// once and then resets it to -1.
        /// </summary>
        private int mFilterTextCaretIndex = -1;
        #endregion

        /// <summary>
        /// Passes through the main window's static MainWindow.myFeaturesLock instance.
        /// </summary>
        public FeaturesLock MyFeaturesLock { get { return MainWindow.myFeaturesLock; } }
        #region Constructors
        public ContactPanel()
        {
            // In the designer the constructor stops here, so no component is initialized and no
            // service is touched.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            InitializeComponent();
            // Gives ContactGroup the same resource text this class uses as UngroupedGroupName.
            ContactGroup.UngroupedName = Strings.Strings.contact_noGroupNone;
            // DoClose removes exactly these four subscriptions, so the two lists must stay in
            // step.
            ContactPanelView.ItemNodeChange += ContactPanelView_ItemNodeChange;
            ContactPanelView.GetTreeViewItemDragProperties +=
                ContactPanelView_GetTreeViewItemDragProperties;
            ContactPanelView.MouseLeftButtonUp += ContactPanelView_MouseLeftButtonUp;
            ContactPanelView.MouseDoubleClick += ContactPanelView_MouseDoubleClick;

            // Binds the list first and then sets up sorting, filtering and service events, because
            // the first refresh needs a bound source.
            DoInit();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Detaches the four list handlers added in the constructor and drops both context menus so
        /// that their items no longer reference this panel.
        /// </summary>
        public void DoClose()
        {
            ContactPanelView.ItemNodeChange -= ContactPanelView_ItemNodeChange;
            ContactPanelView.GetTreeViewItemDragProperties -=
                ContactPanelView_GetTreeViewItemDragProperties;
            ContactPanelView.MouseLeftButtonUp -= ContactPanelView_MouseLeftButtonUp;
            ContactPanelView.MouseDoubleClick -= ContactPanelView_MouseDoubleClick;

            View.ContextMenu = null;
            ContactPanelView.ContextMenu = null;


        }

        // Copy the state of the other contact panel to this one while
        // ignoring transient details.
        public void CloneState(ContactPanel panel)
        {
            // Values are re-read from the saved settings instead of from the other panel's fields.
            // The filter text is copied last so that TextChanged runs with these settings already
            // in place.
            SortByPresenceStatus = Properties.Settings.Default.ContactPanelSortByPresence;
            mShowGroups = Properties.Settings.Default.ContactPanelShowGroups;
            HideOffline = Properties.Settings.Default.ContactPanelHideOfflineContacts;
            SetContactPanelItemsSource();
            // Resetting the previous length to 0 makes non-empty copied text count as the start of
            // a search, so the settings above are saved before the search overrides them.
            mPreviousFilterTextLength = 0;
            FilterText.Text = panel.FilterText.Text;
        }

        /// <summary>
        /// Case-insensitive match: both sides are lowercased with the current culture before
        /// comparing, so a name that differs from UngroupedGroupName only in capital letters still
        /// matches. The argument must not be null, or ToLower throws NullReferenceException.
        /// </summary>
        public static bool EqualsUngroupedGroupName(string group)
        {
            bool CaseInsensitive = true;
            if (CaseInsensitive)
            {
                return group.ToLower().Equals(UngroupedGroupName.ToLower());
            }
            else
            {
                return group.Equals(UngroupedGroupName);
            }
        }
        #endregion

        #region Event Handlers
        private void ContactPanelView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click runs the default action for the single selected contact. The mouse
            // checks in handleDefaultAction ignore double-clicks on scroll bars or away from the
            // item.
            handleDefaultAction(true);
        }

        private void ContactPanelView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A left-button release toggles the flyout, but only when the pointer is still over
            // the selected item.
            toggleFlyout(true);
        }

        /// <summary>
        /// Starting a search saves the collapsed groups and the three view settings, then switches
        /// to a flat, name-sorted list that includes offline contacts. Emptying the box restores
        /// them. For example, typing "a" into an empty box takes the save branch (previous length
        /// 0, new length 1), typing "ab" next takes neither branch, and deleting both characters
        /// takes the restore branch. Each change then refreshes the views and queues selection of
        /// the first item.
        /// </summary>
        private void FilterText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The old selection is cleared before refiltering, because it may not survive the new
            // filter. The first match is selected again later.
            ClearSelectedItems();
            if (FilterText.Text != "")
            {
                mSelectFirstItem = true;
                Clear.Visibility = Visibility.Visible;
            }
            else
            {
                Clear.Visibility = Visibility.Collapsed;
            }

            if (mPreviousFilterTextLength.Equals(0) && FilterText.Text.Length > 0)
            {
                // Save UI state
                ContactTree contactTree = GetContactTree();
                contactTree.SaveCollapsedGroups();

                mSavedSortByPresenceState = SortByPresenceStatus;
                mSavedHideOfflineState = HideOffline;
                mSavedShowGroupsState = mShowGroups;

                // Set UI state to display search results clearly.
                HideOffline = false;
                SortByPresenceStatus = false;
                mShowGroups = false;
                mDisableViewOptions = true;
            }
            else if (FilterText.Text.Length.Equals(0))
            {
                // Restore UI state
                ContactTree contactTree = GetContactTree();
                contactTree.RestoreCollapsedGroupsOnNextUpdate();

                HideOffline = mSavedHideOfflineState;
                SortByPresenceStatus = mSavedSortByPresenceState;
                mShowGroups = mSavedShowGroupsState;
                mDisableViewOptions = false;
            }
            // Recorded after both branches so the next change can tell whether a search is
            // starting.
            mPreviousFilterTextLength = FilterText.Text.Length;

            // make sure the state of mShowGroups is reflected in the tree view
            if (mSavedShowGroupsState)
            {
                SetContactPanelItemsSource();
            }

            SearchText = FilterText.Text;

            // Refreshing re-runs the views' filtering and sorting with the new SearchText.
            // UpdateForSelectFirst then selects the first visible item and puts focus back in the
            // box.
            RefreshContactPanelView();
            UpdateForSelectFirst();
        }

        private void FilterText_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape empties the box, which restores the saved view state through TextChanged, and
            // keeps keyboard focus in the box.
            if (e.Key == Key.Escape)
            {
                ClearFilterText();
                SetFilterTextFocus();
            }
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            ClearFilterText();
            SetFilterTextFocus();
        }

        private void ClearFilterText()
        {
            FilterText.Text = "";
        }

        /// <summary>
        /// Focusing the box and then restoring the caret lets a type-to-search character typed
        /// while the list had focus continue at the right place in the box.
        /// </summary>
        private void SetFilterTextFocus()
        {
            FilterText.Focus();
            // Restore the caret postion if it was saved.
            if (mFilterTextCaretIndex != -1)
            {
                FilterText.CaretIndex = mFilterTextCaretIndex;
                mFilterTextCaretIndex = -1;
            }
        }

        /// <summary>
        /// The menu is rebuilt on every open so its check marks match the current settings.
        /// Handling the event stops the click from routing further.
        /// </summary>
        private void View_Click(object sender, RoutedEventArgs e)
        {
            if (mViewOptionsMenuClosed) // Avoid an infinite constant flickering of the menu
            {
                CreateViewOptionsMenu();
                mViewOptionsMenuClosed = false;
                View.ContextMenu.PlacementTarget = sender as UIElement;
                View.ContextMenu.Placement = PlacementMode.Bottom;
                View.ContextMenu.IsOpen = true;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Both sort menu items share this handler. Clicking the item that is already checked does
        /// nothing, and clicking the other one flips the setting. For example, while sorting by
        /// name, a click on the status item finds it unchecked and sets SortByPresenceStatus to
        /// true. The new value is saved so it survives a restart.
        /// </summary>
        private void sortByPresenceToggle_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).IsChecked) return;

            SortByPresenceStatus = !SortByPresenceStatus;
            ClearFilterText();
            RefreshContactPanelView();

            // Save setting to remember user preference
            Properties.Settings.Default.ContactPanelSortByPresence = SortByPresenceStatus;
            Properties.Settings.Default.Save();
        }

        /* ContextMenu for ContactPanel */
        private void ContactPanelView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The menu is built from the current selection each time. With nothing suitable
            // selected, the event is marked handled and no menu opens.
            List<Control> items = GetMenuItems();
            if (items.Count > 0)
            {
                ContactPanelView.ContextMenu = GenericContextMenu.Create(items, this);
                ContactPanelView.ContextMenu.IsOpen = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after a drag moves contacts onto another group node. Each contact's group list is
        /// rebuilt without the group it was dragged from, and the target group is added if absent.
        /// For example, a contact in Work and Friends dragged from Work to Family ends up in
        /// Friends and Family. Nothing changes when the IsUsingOutlookContacts flag is set.
        /// </summary>
        private void ContactPanelView_ItemNodeChange(List<Object> items, List<Object> oldNodes,
                                                     object newNode)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                return;
            }

            // Each item must be paired with the group it came from. A count mismatch leaves every
            // contact unchanged.
            if (items.Count != oldNodes.Count)
            {
                return;
            }

            ContactGroup newGroup = newNode as ContactGroup;
            for (int i = 0; i < items.Count; i++)
            {
                Contact item = items[i] as Contact;
                ContactGroup oldGroup = oldNodes[i] as ContactGroup;
                // Any item that is not a contact, or source node that is not a group, stops the
                // loop. Contacts already handled keep their saved changes.
                if (item == null || oldGroup == null || newNode == null) return;

                ContactModifier mod = item.MyContactModifier;
                ReadOnlyObservableCollection<string> newGroups = mod.Groups;
                ObservableCollection<string> modGroups = new ObservableCollection<string>();

                // RCF: Leaving the current blank group is NOT currently supported.
                if (EqualsUngroupedGroupName(newGroup.Name))
                {
                    // Leave group unchanged
                }
                else
                {
                    // oldNodes will always have one entry and never be "None"
                    foreach (string grp in newGroups)
                    {
                        if (grp != oldGroup.Name)
                        {
                            modGroups.Add(grp);
                        }
                    }

                    if ( ! modGroups.Contains(newGroup.Name))
                    {
                        modGroups.Add(newGroup.Name);
                    }
                }

                mod.Groups = new ReadOnlyObservableCollection<string>(modGroups);

                // True for every contact except the last, so only the final save runs with false.
                // For example, three dragged contacts save with true, true, false. The delete
                // methods use the same pattern, where false triggers the renormalize.
                bool init = (i < (items.Count - 1));
                mod.SaveCommand.Execute(init);
            }
        }

        /// <summary>
        /// Only contacts can be dragged. For groups the handler clears isDraggable, and for
        /// contacts it leaves both the size and the flag as they were.
        /// </summary>
        private void ContactPanelView_GetTreeViewItemDragProperties(MultiSelectTreeViewItem item,
            ref Size size, ref bool isDraggable)
        {
            Contact contact = item.DataContext as Contact;
            // Groups cannot currently be dragged
            if (contact == null)
            {
                isDraggable = false;
            }
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Focus entering or leaving the panel turns the main window's actions menu on or off
            // with this panel as its provider.
            MainWindow.Self.DisableActionsMenu(this);
        }

        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.EnableActionsMenu(this);
        }

        /// <summary>
        /// Delete picks the delete variant from the mix of selected items. For example, two
        /// contacts and one group go to DeleteMixClick, and contacts alone go to
        /// DeleteContactClick. Return runs the default action without mouse checks. Escape closes
        /// an open flyout, and Space toggles it from the keyboard.
        /// </summary>
        private void ContactPanelView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Delete))
            {
                int nContactsSelected = 0;
                int nGroupsSelected = 0;
                DetermineTypeSelected(ref nContactsSelected, ref nGroupsSelected);
                if (nContactsSelected > 0 && nGroupsSelected > 0)
                {
                    DeleteMixClick(sender, e);
                }
                else if (nContactsSelected > 0)
                {
                    DeleteContactClick(sender, e);
                }
                else if (nGroupsSelected > 0)
                {
                    DeleteGroupClick(sender, e);
                }
                e.Handled = true;
            }
            else if (e.Key.Equals(Key.Return))
            {
                handleDefaultAction(false);
                e.Handled = true;
            }
            else if (e.Key.Equals(Key.Escape))
            {
                if (mFlyout != null)
                {
                    mFlyout.DoClose();
                }
            }
            else if (e.Key.Equals(Key.Space))
            {
                toggleFlyout(false);
            }
        }

        /// <summary>
        /// While the filter box has focus, Up and Down are sent to the list so the user can move
        /// through matches without leaving the box, and Return acts on the selected match.
        /// </summary>
        private void ContactPanel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (FilterText.IsFocused)
            {
                if (e.Key.Equals(Key.Down) || e.Key.Equals(Key.Up))
                {
                    ContactPanelView.HandleKeyEvent(sender, e, true);
                    e.Handled = true;
                }
                else if (e.Key.Equals(Key.Return))
                {
                    handleDefaultAction(false);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Type-to-search: a character typed while the list has focus is inserted into the filter
        /// box. Ctrl combinations are passed through untouched so shortcuts still work.
        /// </summary>
        private void ContactPanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (FilterText.IsFocused) return;

            bool CtrlDown = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
            bool ShiftDown = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;

            if (CtrlDown)
            {
                return;
            }

            // A space means no character was mapped. Unmapped keys, including the space bar
            // itself, therefore never reach the filter box.
            char c = ' ';
            String key = e.Key.ToString();
            // Letter keys are named by a single capital letter. For example, Key.A gives 'a', or
            // 'A' while Shift is held.
            if (key.Length.Equals(1) && Char.IsLetter(key, 0))
            {
                if (ShiftDown)
                {
                    c = key[0]; // uppercase
                }
                else
                {
                    c = key.ToLower()[0];
                }
            }
            else if (key.Length.Equals(2) && Char.IsDigit(key, 1))
            {
                if (ShiftDown)
                {
                    if (e.Key.Equals(Key.D0))
                    {
                        c = ')';
                    }
                    else if (e.Key.Equals(Key.D1))
                    {
                        c = '!';
                    }
                    else if (e.Key.Equals(Key.D2))
                    {
                        c = '@';
                    }
                    else if (e.Key.Equals(Key.D3))
                    {
                        c = '#';
                    }
                    else if (e.Key.Equals(Key.D4))
                    {
                        c = '$';
                    }
                    else if (e.Key.Equals(Key.D5))
                    {
                        c = '%';
                    }
                    else if (e.Key.Equals(Key.D6))
                    {
                        c = '^';
                    }
                    else if (e.Key.Equals(Key.D7))
                    {
                        c = '&';
                    }
                    else if (e.Key.Equals(Key.D8))
                    {
                        c = '*';
                    }
                    else if (e.Key.Equals(Key.D9))
                    {
                        c = '(';
                    }
                }
                else
                {
                    c = key[1];
                }
            }
            else if (key.Length.Equals(7) && Char.IsDigit(key, 6))
            {
                c = key[6];
            }

            if ( ! c.Equals(' '))
            {
                String s = FilterText.Text;
                // Any selected text is replaced by the typed character, inserted where the
                // selection started, wherever the caret sits in it.
                String removed = s.Remove(FilterText.SelectionStart, FilterText.SelectionLength);
                int index = FilterText.SelectionStart;
                // Setting Text moves the caret, so the position after the new character is saved
                // here. SetFilterTextFocus restores it when the queued select-first step runs. For
                // example, text "ab" with the caret at 1 and no selection becomes "axb" after
                // typing x, with the caret at 2.
                mFilterTextCaretIndex = index + 1; // Save position to restore gui focus
                FilterText.Text = removed.Insert(index, c.ToString());

                // Marking the key handled keeps the list from also acting on it.
                e.Handled = true;
            }

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A fresh menu is built on each open, with check marks taken from the shared settings.
        /// With groups shown, "collapse" appears if any group is expanded and "expand" appears if
        /// any is collapsed, so both can appear together. During a search every menu item is
        /// disabled, while separators are left alone because they are not MenuItems.
        /// </summary>
        private void CreateViewOptionsMenu()
        {
            ContextMenu menu = Utils.Controls.CreateStylizedContextMenu(this);

            MenuItem showOfflineMenuItem = Utils.Controls.CreateStylizedMenuItemWithIcon(this);
            showOfflineMenuItem.Header = Strings.Strings.menucontext_presence_showoffline;
            showOfflineMenuItem.IsChecked = !HideOffline;
            showOfflineMenuItem.Click += ToggleHideOfflineClick;
            menu.Items.Add(showOfflineMenuItem);

            MenuItem showGroupsItem = Utils.Controls.CreateStylizedMenuItemWithIcon(this);
            showGroupsItem.Header = Strings.Strings.menucontext_contact_showgroups;
            showGroupsItem.IsChecked = mShowGroups;
            showGroupsItem.Click += ToggleShowGroupsClick;
            menu.Items.Add(showGroupsItem);

            menu.Items.Add(Utils.Controls.CreateStylizedSeparator(this));

            // Must allow sorting by name even when no groups are shown.
            MenuItem nameItem = Utils.Controls.CreateStylizedMenuItemWithIcon(this);
            // FindResource throws if this style key cannot be found from the control.
            nameItem.Style = FindResource("MenuItem.MenuItemTemplateKey.Custom") as Style;
            nameItem.Header = Strings.Strings.menucontext_contact_sortname;
            nameItem.IsChecked = !SortByPresenceStatus;
            nameItem.Click += sortByPresenceToggle_Click;
            menu.Items.Add(nameItem);

            MenuItem presenceItem = Utils.Controls.CreateStylizedMenuItemWithIcon(this);
            presenceItem.Style = FindResource("MenuItem.MenuItemTemplateKey.Custom") as Style;
            presenceItem.Header = Strings.Strings.menucontext_contact_sortstatus;
            presenceItem.IsChecked = SortByPresenceStatus;
            presenceItem.Click += sortByPresenceToggle_Click;
            menu.Items.Add(presenceItem);

            if (mShowGroups)
            {
                menu.Items.Add(Utils.Controls.CreateStylizedSeparator(this));

                foreach (ContactGroup group in GetContactTree().Groups)
                {
                    if (group.IsExpanded)
                    {
                        MenuItem collapseGroups = Utils.Controls.CreateStylizedMenuItemWithIcon(this);
                        collapseGroups.Header = Strings.Strings.menucontext_contact_collapsegroups;
                        collapseGroups.Click += CollapseGroupsClick;
                        menu.Items.Add(collapseGroups);
                        break;
                    }
                }

                foreach (ContactGroup group in GetContactTree().Groups)
                {
                    if (!group.IsExpanded)
                    {
                        MenuItem expandGroups = Utils.Controls.CreateStylizedMenuItemWithIcon(this);
                        expandGroups.Header = Strings.Strings.menucontext_contact_expandgroups;
                        expandGroups.Click += ExpandGroupsClick;
                        menu.Items.Add(expandGroups);
                        break;
                    }
                }
            }

            if (mDisableViewOptions)
            {
                foreach (Object obj in menu.Items)
                {
                    if (obj is MenuItem)
                    {
                        (obj as MenuItem).IsEnabled = false;
                    }
                }
            }

            // The Closed handler lets View_Click open the menu again after it closes by any means.
            View.ContextMenu = menu;
            View.ContextMenu.Closed += (sender, e) =>
            {
                mViewOptionsMenuClosed = true;
            };
        }

       /// <summary>
       /// Opens a flyout for the single selected contact, or closes it when it already shows that
       /// same contact. Mouse callers must still be over the selected item. The Space key passes
       /// false and skips that check. Any other open flyout is closed before the new one is
       /// created.
       /// </summary>
       private void toggleFlyout(bool explicitFromMouse) {
            Collection<object> items = GetSelected();
            if (items.Count != 1) return;

            if ( ! (items[0] is Contact)) return;

            ObservableCollection<MultiSelectTreeViewItem> treeViewItems =
                ContactPanelView.SelectedTreeViewItems;

            if (treeViewItems.Count < 1) return;

            // never launch flyout from keyboard
            if (explicitFromMouse && !treeViewItems[0].IsMouseOver) return;

            if (mFlyout != null)
            {
                if (mFlyout.DataContext == items[0] && mFlyout.IsVisible)
                {
                    mFlyout.DoClose();
                    mFlyout = null;
                    return;
                }
                else
                {
                    mFlyout.DoClose();
                }
            }

            mFlyout = new ContactFlyoutWindow(items[0] as Contact);
            mFlyout.Show();

            Window parent = Utils.Windows.GetParentWindow(this);
            // The item's origin is translated into the parent window's coordinates. X is zeroed,
            // so only the item's vertical position is passed on to PositionFlyout.
            Point point = treeViewItems[0].TranslatePoint(new Point(), parent);
            // Center flyout on item
            point.X = 0;
            Utils.UI.PositionFlyout(mFlyout, parent, point);
        }
        /// <summary>
        /// Acts on the single selected contact through its default address. Phone addresses place a
        /// call, and IM addresses open a message session. For OtherType, email addresses open the
        /// mail client, OtherAddress does nothing, and any remaining type places a call. Any other
        /// communication type falls back to calling the first callable address, if there is one.
        /// </summary>
        private void handleDefaultAction(bool explicitFromMouse) {
            Collection<object> items = GetSelected();
            if (items.Count != 1) return;

            if ( ! (items[0] is Contact)) return;

            Contact c = items[0] as Contact;
                
            ObservableCollection<MultiSelectTreeViewItem> treeViewItems =
                ContactPanelView.SelectedTreeViewItems;

            if (treeViewItems.Count < 1) return;

            // never launch default app from mouse on scroll bars
            if (explicitFromMouse && !treeViewItems[0].IsMouseOver) return;
            // Mouse callers are also ignored while the pointer is over the list's scroll bar, so
            // double-clicking to scroll starts nothing.
            if (explicitFromMouse && Utils.Mouse.IsMouseOverScrollbar(ContactPanelView)) return;

            ContactAddress defaultAddress = c.DefaultAddress;
            if (defaultAddress.CommunicationType.Equals
                        (CommunicationTypeEnum.Phone))
            {
                CallableAddress address =
                    StartupService.Instance.MyPhoneService.MyConversationService.
                        CreateCallableAddress(c.DisplayName, defaultAddress.Address,
                            defaultAddress.AddressType, 0);
                MainWindow.Self.CallPanel.PlaceCall(defaultAddress.Address,
                        defaultAddress.AddressToDisplay, address);
            }
            else if (defaultAddress.CommunicationType.Equals
                        (CommunicationTypeEnum.IM))
            {
                // XMPP addresses open the IM session over XMPP, SIP addresses over SIP.
                bool viaXmpp = defaultAddress.AddressType.
                    Equals(AddressTypeEnum.JidAddress);
                // The flag tells the message command which protocol the session uses.
                c.MessageCommand.Execute(new NewImSessionCommandArg(defaultAddress.Address, viaXmpp));
            }
            else if (defaultAddress.CommunicationType.Equals
                        (CommunicationTypeEnum.OtherType))
            {
                if (defaultAddress.AddressType.
                        Equals(AddressTypeEnum.EmailAddress))
                {
                    Application.LaunchEmailClient(defaultAddress.Address);
                }
                else if (defaultAddress.CommunicationType.
                    Equals(CommunicationTypeEnum.SMS) ||
                    defaultAddress.AddressType.
                    Equals(AddressTypeEnum.OtherAddress))
                {
                    // Do nothing
                }
                else
                {

                    CallableAddress address =
                                StartupService.Instance.MyPhoneService.MyConversationService.
                                    CreateCallableAddress(c.DisplayName, defaultAddress.Address,
                                        defaultAddress.AddressType, 0);
                    MainWindow.Self.CallPanel.PlaceCall(defaultAddress.Address,
                            defaultAddress.AddressToDisplay, address);
                }
            }
            else // should never be executed
            {
                // An empty CallableAddresses list means no call is placed.
                ReadOnlyObservableCollection<ContactAddress> addresses = c.CallableAddresses;
                if (addresses.Count > 0)
                {
                    ContactAddress first = addresses[0];
                    CallableAddress address =
                        StartupService.Instance.MyPhoneService.MyConversationService.
                            CreateCallableAddress(c.DisplayName, first.Address,
                                first.AddressType, 0);
                    MainWindow.Self.CallPanel.PlaceCall(first.Address, first.AddressToDisplay, address);
                }
            }
        }
        private void DoInit()
        {
            SetContactPanelItemsSource();
            InitializeSortingAndFiltering();
        }
        /// <summary>
        /// Takes each service's ready state now, or subscribes to its initialization event when it
        /// is not ready yet. It also hooks tree events for selection and scrolling. Presence
        /// changes refresh only the contacts whose address matches, instead of rebuilding every
        /// view.
        /// </summary>
        private void InitializeSortingAndFiltering()
        {
            ContactService cs = StartupService.Instance.MyPhoneService.MyContactService;
            PresenceService ps = StartupService.Instance.MyPhoneService.MyPresenceService;

            mContactListInitialized = cs.ContactListInitialized;
            mContactPresencesInitialized = ps.ContactPresencesInitialized;

            if (mContactListInitialized)
            {
                LoadingContactsLabel.Visibility = System.Windows.Visibility.Hidden;
                RefreshContactPanelView();
            }
            else
            {
                // The loading label stays visible until OnContactServiceInitialized hides it.
                cs.ContactsInitialized += OnContactServiceInitialized;
            }

            GetContactTree().ContactUpdated += OnContactUpdated;
            GetContactTree().GroupUpdated += OnGroupUpdated;

            // A newly added group is selected and scrolled into view.
            GetContactTree().GroupAdded += SelectAndScrollGroup;

            // The results depends on the contact list having been initialized
            if (mContactPresencesInitialized)
            {
                RefreshContactPanelView();
            }
            else
            {
                // Records the reported state and refreshes so the presence-based sort and filter
                // take effect. A second refresh follows when both lists are ready and no selection
                // update is pending.
                ps.PresenceInitialized += delegate(bool initialized) {
                    mContactPresencesInitialized = initialized;
                    RefreshContactPanelView();
                    if (mContactPresencesInitialized && mContactListInitialized)
                    {
                        if ( ! mUpdateSelected)
                        {
                            RefreshContactPanelView();
                        }
                    }
                };
            }

            // Ignored until contacts and presences are both ready, and while a selection update is
            // pending. With groups shown, every registered group view is searched and its empty
            // flag updated. Otherwise the flat view is searched.
            ps.PresenceUpdated += delegate(String address, Account.AccountProtocolEnum protocol, PresenceInfo.StatusEnum status,
                string message, bool forceUpdate)
            {
                if (mContactPresencesInitialized && mContactListInitialized)
                {
                    if (!mUpdateSelected)
                    {
                        if (mShowGroups)
                        {
                            foreach (KeyValuePair<ContactGroup, ListCollectionView> entry
                                in ContactGroupListViews)
                            {
                                RefreshContactByAddress(address, protocol, entry.Value,
                                    entry.Key);
                                // Keeps the group's IsEmptyGroup in step with what its view
                                // currently shows.
                                entry.Key.IsEmptyGroup = entry.Value.IsEmpty;
                            }
                        }
                        else
                        {
                            RefreshContactByAddress(address, protocol, FlatContactsListView,
                                GetFlatContacts());
                        }
                    }
                }
            };

            GetContactTree().TreeUpdated += OnTreeUpdated;
        }

        /// <summary>
        /// Refreshes each contact with an address matching the updated address. With HideOffline
        /// set, the view may not contain the contact whose status just changed, so the full contact
        /// list of the source is searched instead of the view. SIP updates compare against URI
        /// addresses and other protocols against IM addresses. Each contact is refreshed at most
        /// once.
        /// </summary>
        private void RefreshContactByAddress(String address, Account.AccountProtocolEnum protocol, ListCollectionView listCollectionView,
            object source)
        {
            List<Contact> contactList = new List<Contact>();
            if (HideOffline)
            {
                ReadOnlyObservableCollection<Contact> contacts;
                if (source is FlatContacts)
                {
                    contacts = (source as FlatContacts).Contacts;
                }
                else
                {

                    // Any source that is not FlatContacts is treated as a ContactGroup.
                    contacts = (source as ContactGroup).Contacts;
                }

                foreach (Contact c in contacts)
                {
                    contactList.Add(c);
                }
            }
            else
            {
                foreach (Object o in listCollectionView)
                {
                    // The views passed in hold only Contact items, so the direct cast is expected
                    // to succeed.
                    Contact c = (Contact)o;
                    contactList.Add(c);
                }
            }

            foreach (Contact c in contactList)
            {
                ReadOnlyObservableCollection<ContactAddress> addresses;
                if (protocol == Account.AccountProtocolEnum.SIP)
                {
                    addresses = c.UriAddresses;
                }
                else
                {
                    addresses = c.IMAddresses;
                }

                foreach (ContactAddress addr in addresses)
                {
                    // Both sides go through Parser.UserFromAddress, so addresses that differ only
                    // in parts that function drops still match.
                    if (Parser.UserFromAddress(addr.Address) ==
                        Parser.UserFromAddress(address))
                    {

                        if (source is FlatContacts)
                        {
                            (source as FlatContacts).RefreshContact(c);
                        }
                        else if (source is ContactGroup)
                        {
                            (source as ContactGroup).RefreshContact(c);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each one-shot flag is cleared before its work runs, so the work is not repeated on the
        /// next tree update.
        /// </summary>
        private void OnTreeUpdated()
        {
            if (mUpdateSelected)
            {
                mUpdateSelected = false;
                UpdateForSelectionAndScroll();
            }
            if (mSelectFirstItem)
            {
                mSelectFirstItem = false;
                UpdateForSelectFirst();
            }
        }

        private void OnGroupUpdated(ContactGroup grp)
        {
            // Group updates that arrive before the contact list is ready do not move the
            // selection.
            if (mContactListInitialized)
            {
                SelectAndScrollGroup(grp);
            }
        }

        private void OnContactUpdated()
        {
        }
        /// <summary>
        /// Called once the contact service finishes loading. The label is hidden and the first full
        /// refresh runs.
        /// </summary>
        private void OnContactServiceInitialized()
        {
            LoadingContactsLabel.Visibility = System.Windows.Visibility.Hidden;
            mContactListInitialized = true;
            RefreshContactPanelView();
        }

        // Select the group and ensure the focus is gained within the panel's scrollview
        private void SelectAndScrollGroup(ContactGroup grp)
        {
            // The selection is replaced by the group alone and a scroll is requested. The
            // selection itself is applied through the dispatcher once the tree has its items.
            ClearSelectedItems();
            mScrollToSelected = true;

            mSelected = new Collection<object>();
            mSelected.Add(grp);
            UpdateForSelectionAndScroll();
        }
        /// <summary>
        /// Invoke at Loaded priority first lets queued higher-priority work such as layout run, so
        /// the tree's items exist before the first child is selected.
        /// </summary>
        private void UpdateForSelectFirst()
        {
            Dispatcher.Invoke(DispatcherPriority.Loaded, new Action(delegate()
            {
                ContactPanelView.SelectFirstChild();
                SetFilterTextFocus();
            }));
        }
        private void UpdateForSelectionAndScroll()
        {
            Dispatcher.Invoke(DispatcherPriority.Loaded, new Action(delegate()
            {
                ApplySelectionAndScroll();
            }));
        }
        /// <summary>
        /// Refreshing the views makes them re-run filtering and sorting, which can drop the tree's
        /// selection. The selected model objects are saved first, the tree's selection is cleared,
        /// and IsSelected is set again on each saved object. ClearSelectedItems also turns off the
        /// actions menu.
        /// </summary>
        private void RefreshContactPanelView()
        {
            Collection<object> selected = GetSelected();

            foreach (KeyValuePair<ContactGroup, ListCollectionView> entry in ContactGroupListViews)
            {
                entry.Value.Refresh();
                entry.Key.IsEmptyGroup = entry.Value.IsEmpty;
            }
            if (ContactTreeListView != null) ContactTreeListView.Refresh();
            if (FlatContactsListView != null) FlatContactsListView.Refresh();

            ClearSelectedItems();

            foreach (object o in selected)
            {
                if (o is ContactGroup)
                {
                    (o as ContactGroup).IsSelected = true;
                }
                else if (o is Contact)
                {
                    (o as Contact).IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Returns an empty list when nothing is selected. Otherwise it assumes the first selected
        /// item is a contact, as GetMenuItems ensures, and adds a delete item unless the
        /// IsUsingOutlookContacts flag is set.
        /// </summary>
        private List<Control> CreateSingleContactSelectionMenu()
        {
            Collection<object> contacts = GetSelected();

            if (contacts.Count < 1)
            {
                return new List<Control>();
            }

            Contact c = contacts[0] as Contact;
            List<Control> items = ContactContextMenu.GetItems(c, this);
            if ( ! MainWindow.Self.IsUsingOutlookContacts)
            {
                items.Add(Utils.Controls.CreateStylizedSeparator(this));
                MenuItem deleteItem = Utils.Controls.CreateStylizedMenuItem(this);
                deleteItem.Header = Strings.Strings.menucontext_contact_deletecontact;
                deleteItem.Click += DeleteContactClick;
                items.Add(deleteItem);
            }
            return items;
        }

        /// <summary>
        /// Every selected item here is a contact, so the shared option builders get the whole
        /// selection.
        /// </summary>
        private List<Control> CreateMultiContactSelectionMenu()
        {
            List<Control> items = new List<Control>();
            Collection<object> contacts = GetSelected();

            ContactContextMenu.CreateOutlookPresenceOptions(contacts, items, this);
            ContactContextMenu.CreateAlertListOptions(contacts, items, this);
            items.Add(Utils.Controls.CreateStylizedSeparator(this));
            if (!MainWindow.Self.IsUsingOutlookContacts)
            {
                MenuItem deleteItem = Utils.Controls.CreateStylizedMenuItem(this);
                deleteItem.Header = Strings.Strings.menucontext_contact_deleteselectedcontacts;
                deleteItem.Click += DeleteContactClick;
                items.Add(deleteItem);
            }
            return items;
        }

        /// <summary>
        /// Group editing items (new, add contact to group, rename, delete) are added only when the
        /// IsUsingOutlookContacts flag is not set. The shared presence and alert options are always
        /// added.
        /// </summary>
        private List<Control> CreateSingleGroupSelectionMenu()
        {
            List<Control> items = new List<Control>();
            Collection<object> groups = GetSelected();
            if ( ! MainWindow.Self.IsUsingOutlookContacts)
            {
                MenuItem groupItem = Utils.Controls.CreateStylizedMenuItem(this);
                groupItem.Header = Strings.Strings.menucontext_contact_newgroup;
                groupItem.Click += NewGroupClick;
                items.Add(groupItem);
                MenuItem addItem = Utils.Controls.CreateStylizedMenuItem(this);
                addItem.Header = Strings.Strings.menucontext_contact_addcontacttogroup;
                addItem.Click += AddContactToGroupClick;
                items.Add(addItem);
                items.Add(Utils.Controls.CreateStylizedSeparator(this));
            }
            ContactContextMenu.CreateOutlookPresenceOptions(groups, items, this);
            ContactContextMenu.CreateAlertListOptions(groups, items, this);
            if (!MainWindow.Self.IsUsingOutlookContacts)
            {
                items.Add(Utils.Controls.CreateStylizedSeparator(this));
                MenuItem renameItem = Utils.Controls.CreateStylizedMenuItem(this);
                renameItem.Header = Strings.Strings.menucontext_contact_renamegroup;
                renameItem.Click += RenameGroupClick;
                items.Add(renameItem);

                MenuItem deleteItem = Utils.Controls.CreateStylizedMenuItem(this);
                deleteItem.Header = Strings.Strings.menucontext_contact_deletegroup;
                deleteItem.Click += DeleteGroupClick;
                items.Add(deleteItem);
            }
            return items;
        }

        private List<Control> CreateMultiGroupSelectionMenu()
        {
            List<Control> items = new List<Control>();
            Collection<object> groups = GetSelected();
            ContactContextMenu.CreateOutlookPresenceOptions(groups, items, this);
            ContactContextMenu.CreateAlertListOptions(groups, items, this);
            items.Add(Utils.Controls.CreateStylizedSeparator(this));
            if (!MainWindow.Self.IsUsingOutlookContacts)
            {
                MenuItem deleteItem = Utils.Controls.CreateStylizedMenuItem(this);
                deleteItem.Header = Strings.Strings.menucontext_contact_deleteselectedcontacts;
                deleteItem.Click += DeleteGroupClick;
                items.Add(deleteItem);
            }
            return items;
        }

        /// <summary>
        /// The delete item here uses DeleteMixClick, the only delete handler that accepts contacts
        /// and groups together.
        /// </summary>
        private List<Control> CreateMixSelectionMenu()
        {
            List<Control> items = new List<Control>();
            Collection<object> groups = GetSelected();
            ContactContextMenu.CreateOutlookPresenceOptions(groups, items, this);
            ContactContextMenu.CreateAlertListOptions(groups, items, this);
            items.Add(Utils.Controls.CreateStylizedSeparator(this));
            if (!MainWindow.Self.IsUsingOutlookContacts)
            {
                MenuItem deleteItem = Utils.Controls.CreateStylizedMenuItem(this);
                deleteItem.Header = Strings.Strings.menucontext_contact_deleteselectedcontacts;
                deleteItem.Click += DeleteMixClick;
                items.Add(deleteItem);
            }
            return items;
        }

        /// <summary>
        /// The mixed case is checked first, then exactly one contact, exactly one group, then
        /// several of one kind. For example, one contact and no groups gives the single-contact
        /// menu, and an empty selection gives an empty list.
        /// </summary>
        private List<Control> GetMenuItems()
        {
            int nContactsSelected = 0;
            int nGroupsSelected = 0;
            DetermineTypeSelected(ref nContactsSelected, ref nGroupsSelected);

            if (nContactsSelected > 0 && nGroupsSelected > 0)
            {
                return CreateMixSelectionMenu();
            }
            else if (nContactsSelected == 1)
            {
                return CreateSingleContactSelectionMenu();
            }
            else if (nGroupsSelected == 1)
            {
                return CreateSingleGroupSelectionMenu();
            }
            else if (nContactsSelected > 1)
            {
                return CreateMultiContactSelectionMenu();
            }
            else if (nGroupsSelected > 1)
            {
                return CreateMultiGroupSelectionMenu();
            }
            else
            {
                return new List<Control>();
            }
        }

        /// <summary>
        /// Adds to the caller's counters, so they must start at 0. The loop stops once both counts
        /// pass 1, because callers only tell apart 0, 1 and more. For example, the selection
        /// contact, group, contact, group stops after the fourth item with 2 and 2.
        /// </summary>
        private void DetermineTypeSelected(ref int nContactsSelected, ref int nGroupsSelected)
        {
            Collection<object> selectedObjects = GetSelected();
            foreach (object o in selectedObjects)
            {
                if (o as Contact != null)
                {
                    nContactsSelected++;
                    if (nContactsSelected > 1 && nGroupsSelected > 1)
                    {
                        break; // optimization to not search entire list
                    }
                }

                if (o as ContactGroup != null)
                {
                    nGroupsSelected++;
                    if (nGroupsSelected > 1 && nContactsSelected > 1)
                    {
                        break; // optimization to not search entire list
                    }
                }
            }
        }

        /// <summary>
        /// Asks once for confirmation, with singular or plural text depending on the selection
        /// size, then removes the selected contacts. The selection in the list moves to a neighbour
        /// before the first removal. Nothing happens when the IsUsingOutlookContacts flag is set.
        /// </summary>
        private void DeleteContactClick(object sender, RoutedEventArgs e)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                return;
            }

            String caption;
            String message;
            if (GetSelected().Count == 1)
            {
                caption = Strings.Strings.contact_deleteContact_caption;
                message = Strings.Strings.contact_deleteContact_confirm;
            }
            else
            {
                caption = Strings.Strings.contact_deleteContacts_caption;
                message = Strings.Strings.contact_deleteContact_multiple;
            }

            ConfirmDialogWindow modal = new ConfirmDialogWindow(caption, message,
                ConfirmDialogWindow.Type.QUESTION);
            modal.Owner = Utils.Windows.GetParentWindow(this);
            Utils.Windows.ShowDialog(modal);
            if (modal.Result)
            {
                bool firstIteration = true;
                Contact lastContactSelected = null;
                // GetSelected returns a new collection, so removing contacts does not disturb this
                // loop.
                foreach (Contact c in GetSelected())
                {
                    // Each removal waits one step, so the loop knows whether it is the last. For
                    // example, with A, B, C: reaching B removes A with true, reaching C removes B
                    // with true, and C is removed after the loop with false.
                    if (lastContactSelected != null)
                    {
                        lastContactSelected.RemoveCommand.Execute(true);
                        lastContactSelected = null;
                    }

                    if (c != null)
                    {
                        if (firstIteration)
                        {
                            firstIteration = false;
                            ContactPanelView.SelectNextOrPreviousItem();
                        }

                        if (c.IsSelected)
                        {
                            c.IsSelected = false;
                        }
                        lastContactSelected = c;
                    }
                }

                // Minimize the number of disk accesses by have whichever
                // processes the last contact do a renormalize.
                if (lastContactSelected != null)
                {
                    lastContactSelected.RemoveCommand.Execute(false);
                }

            }
        }

        /// <summary>
        /// A name equal to the ungrouped name is ignored. Any other name creates the group, and
        /// turns grouping on if it was off so the new group is visible. The handler ignores its
        /// arguments, so passing nulls is harmless.
        /// </summary>
        public void NewGroupClick(object sender, RoutedEventArgs e)
        {
            GroupNameDialogWindow modal = new GroupNameDialogWindow(
                Strings.Strings.contact_add_group,
                Strings.Strings.contact_add_group_prompt,
                Strings.Strings.contact_defaultNewGroupName,
                false);

            modal.Owner = Utils.Windows.GetParentWindow(this);
            modal.ShowInTaskbar = false;
            Utils.Windows.ShowDialog(modal);
            if (modal.Result)
            {
                if (EqualsUngroupedGroupName(modal.TextField.Text))
                {
                }
                else
                {
                    StartupService.Instance.MyPhoneService.MyContactService.NewGroupCommand.Execute(modal.TextField.Text);
                    if (!mShowGroups)
                    {
                        ToggleShowGroupsClick(null, null);
                    }
                }
            }
        }

        public void AddContactToGroupClick(object sender, RoutedEventArgs e)
        {
            DoAddContact(true);
        }

        public void AddContactClick(object sender, RoutedEventArgs e)
        {
            DoAddContact(false);
        }

        /// <summary>
        /// Picks a group for the new contact. A selected group is used when addToGroup is true, or
        /// when it is not the ungrouped group. Otherwise the first group in the service's list is
        /// used, or none if there are no groups. For example, "Add contact" with the ungrouped
        /// group selected falls back to the first listed group.
        /// </summary>
        private void DoAddContact(bool addToGroup)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                // With the IsUsingOutlookContacts flag set, an external new contact is started
                // with empty fields and no groups.
                Outlook.NewContact("", "", "", new List<string>());
            }
            else
            {
                ContactModifier cm = StartupService.Instance.MyPhoneService.MyContactService.NewContact;

                String group = null;
                Collection<object> selectedNodes = GetSelected();
                ReadOnlyObservableCollection<String> groups =
                    StartupService.Instance.MyPhoneService.MyContactService.Groups;
                if (selectedNodes.Count > 0 && selectedNodes[0] is ContactGroup)
                {
                    ContactGroup selectedGroup = selectedNodes[0] as ContactGroup;
                    if (addToGroup || ! EqualsUngroupedGroupName(selectedGroup.Name))
                    {
                        group = selectedGroup.Name;
                    }
                }

                if (group == null && groups.Count > 0)
                {
                    group = groups[0];
                }

                if (group != null)
                {
                    ObservableCollection<String> modGroups = new ObservableCollection<String>();
                    modGroups.Add(group);

                    cm.Groups = new ReadOnlyObservableCollection<string>(modGroups);
                }

                ContactEditor editor = ContactEditor.Create(cm);
                editor.Show();
            }
        }

        /// <summary>
        /// Assumes the first selected item is a group, as the single-group menu ensures. The dialog
        /// starts with the current name, and renaming to the ungrouped name is ignored. The group
        /// is deselected before the rename command runs.
        /// </summary>
        private void RenameGroupClick(object sender, RoutedEventArgs e)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                return;
            }

            Collection<object> contacts = GetSelected();
            if (contacts.Count < 1)
            {
                return;
            }

            ContactGroup group = contacts[0] as ContactGroup;
            GroupNameDialogWindow modal = new GroupNameDialogWindow(
                Strings.Strings.contact_rename_group,
                Strings.Strings.contact_rename_group_prompt,
                group.Name,
                true);

            modal.Owner = Utils.Windows.GetParentWindow(this);
            modal.ShowInTaskbar = false;
            Utils.Windows.ShowDialog(modal);
            if (modal.Result)
            {
                if (EqualsUngroupedGroupName(modal.TextField.Text))
                {
                }
                else
                {
                    group.IsSelected = false;
                    group.RenameCommand.Execute(modal.TextField.Text);
                }
            }
        }

        /// <summary>
        /// Counts the contacts in all selected groups, and asks for confirmation only if that total
        /// is above zero. For example, deleting two empty groups needs no dialog. Removal uses the
        /// same one-step delay as DeleteContactClick, so only the last group is removed with false.
        /// </summary>
        private void DeleteGroupClick(object sender, RoutedEventArgs e)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                return;
            }

            Collection<object> contacts = GetSelected();

            int nContacts = 0;
            foreach (Object o in contacts)
            {
                ContactGroup group = (ContactGroup)o;
                if (group != null)
                {
                    nContacts += group.Contacts.Count;
                }
            }

            bool okToDeleteGroup = false;
            if (nContacts.Equals(0))
            {
                okToDeleteGroup = true;
            }
            else
            {
                String caption;
                String message;
                if (GetSelected().Count == 1)
                {
                    caption = Strings.Strings.contact_deleteGroup_single;
                    message = Strings.Strings.contact_deleteGroup_contactPermanent;
                }
                else
                {
                    caption = Strings.Strings.contact_deleteGroup_multiple;
                    message = Strings.Strings.contact_deleteGroup_contactPermanentMultiple;
                }

                ConfirmDialogWindow modal = new ConfirmDialogWindow(caption, message,
                    ConfirmDialogWindow.Type.QUESTION);
                modal.Owner = Utils.Windows.GetParentWindow(this);
                Utils.Windows.ShowDialog(modal);
                okToDeleteGroup = modal.Result;
            }

            if (okToDeleteGroup)
            {
                bool firstIteration = true;
                ContactGroup lastGroupSelected = null;
                foreach (Object o in contacts)
                {
                    ContactGroup group = (ContactGroup)o;
                    if (lastGroupSelected != null)
                    {
                        lastGroupSelected.RemoveCommand.Execute(true);
                        lastGroupSelected = null;
                    }

                    if (group != null)
                    {
                        if (firstIteration)
                        {
                            firstIteration = false;
                            ContactPanelView.SelectNextOrPreviousItem();
                        }

                        if (group.IsSelected)
                        {
                            group.IsSelected = false;
                        }
                        lastGroupSelected = group;
                    }
                }

                // Minimize the number of disk accesses by have whichever
                // processes the last contact group do a renormalize.
                if (lastGroupSelected != null)
                {
                    lastGroupSelected.RemoveCommand.Execute(false);
                }

            }
        }

        /// <summary>
        /// One confirmation covers the whole selection. Contacts and groups share a single pending
        /// slot that is emptied on every step, so only the final item, whichever kind it is, is
        /// removed with false. For example, C1, G1, C2 removes C1 with true, G1 with true and C2
        /// with false.
        /// </summary>
        private void DeleteMixClick(object sender, RoutedEventArgs e)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                return;
            }

            ConfirmDialogWindow modal = new ConfirmDialogWindow(
                Strings.Strings.contact_deleteGroup_caption,
                Strings.Strings.contact_deleteGroup_intro,
                ConfirmDialogWindow.Type.QUESTION);
            modal.Owner = Utils.Windows.GetParentWindow(this);
            Utils.Windows.ShowDialog(modal);
            if (modal.Result)
            {
                bool firstIteration = true;
                Contact lastContactSelected = null;
                ContactGroup lastGroupSelected = null;
                foreach (Object o in GetSelected())
                {
                    if (lastContactSelected != null)
                    {
                        lastContactSelected.RemoveCommand.Execute(true);
                        lastContactSelected = null;
                    }

                    if (lastGroupSelected != null)
                    {
                        lastGroupSelected.RemoveCommand.Execute(true);
                        lastGroupSelected = null;
                    }

                    Contact contact = o as Contact;
                    if (contact != null)
                    {
                        if (firstIteration)
                        {
                            firstIteration = false;
                            ContactPanelView.SelectNextOrPreviousItem();
                        }

                        if (contact.IsSelected)
                        {
                            contact.IsSelected = false;
                        }
                        lastContactSelected = contact;
                    }
                    else
                    {
                        ContactGroup group = o as ContactGroup;
                        if (group != null)
                        {
                            if (firstIteration)
                            {
                                firstIteration = false;
                                ContactPanelView.SelectNextOrPreviousItem();
                            }

                            if (group.IsSelected)
                            {
                                group.IsSelected = false;
                            }
                            lastGroupSelected = group;
                        }
                    }
                }

                // Minimize the number of disk accesses by have whichever
                // processes the last contact do a renormalize.
                if (lastContactSelected != null)
                {
                    lastContactSelected.RemoveCommand.Execute(false);
                }

                if (lastGroupSelected != null)
                {
                    lastGroupSelected.RemoveCommand.Execute(false);
                }

            }
        }

        /// <summary>
        /// The selection is captured before mShowGroups flips, because GetSelected reads the tree
        /// or the flat list depending on that flag. After rebinding, the selection is reapplied and
        /// scrolled to through the dispatcher, and the new setting is saved.
        /// </summary>
        private void ToggleShowGroupsClick(object sender, RoutedEventArgs e)
        {
            ClearFilterText();

            mSelected = GetSelected();
            mShowGroups = ! mShowGroups;
            mScrollToSelected = true;
            ClearSelectedItems();

            SetContactPanelItemsSource();
            UpdateForSelectionAndScroll();

            // Save setting to remember user preference
            Properties.Settings.Default.ContactPanelShowGroups = mShowGroups;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Sets IsSelected on model objects equal to the saved items and clears it on the others in
        /// the same collection. In flat mode saved groups are skipped, since only contacts are
        /// listed. A pending scroll runs only if at least one item matched.
        /// </summary>
        private void ApplySelectionAndScroll()
        {
            bool selectionSucceeded = false;
            if (mShowGroups)
            {
                ReadOnlyObservableCollection<ContactGroup> groups = GetContactTree().Groups;
                foreach (Object o in mSelected)
                {
                    if (o is ContactGroup)
                    {
                        ContactGroup groupToSelect = o as ContactGroup;
                        foreach (ContactGroup group in groups)
                        {
                            if (groupToSelect.Equals(group))
                            {
                                group.IsSelected = true;
                                selectionSucceeded = true;
                            }
                            else
                            {
                                group.IsSelected = false;
                            }
                        }
                    }
                    else
                    {
                        Contact contactToSelect = o as Contact;
                        foreach (ContactGroup group in groups)
                        {
                            ReadOnlyObservableCollection<Contact> contacts = group.Contacts;
                            foreach (Contact contact in contacts)
                            {
                                if (contactToSelect.Equals(contact))
                                {
                                    contact.IsSelected = true;
                                    selectionSucceeded = true;
                                }
                                else
                                {
                                    contact.IsSelected = false;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                ReadOnlyObservableCollection<Contact> contacts = GetFlatContacts().Contacts;
                foreach (Object o in mSelected)
                {
                    Contact contactToSelect = o as Contact;
                    if (contactToSelect == null)
                    {
                        // RCF: Should never happen
                        continue;
                    }
                    foreach (Contact contact in contacts)
                    {
                        if (contactToSelect.Equals(contact))
                        {
                            contact.IsSelected = true;
                            selectionSucceeded = true;
                        }
                        else
                        {
                            contact.IsSelected = false;
                        }
                    }
                }
            }

            if (mScrollToSelected && selectionSucceeded)
            {
                mScrollToSelected = false;
                ContactPanelView.ScrollToSelectedItems();
            }
        }

        /// <summary>
        /// Clearing the filter first ends any search. The views are then refreshed so the offline
        /// filter applies, and the choice is saved.
        /// </summary>
        private void ToggleHideOfflineClick(object sender, RoutedEventArgs e)
        {
            ClearFilterText();

            HideOffline = !HideOffline;
            RefreshContactPanelView();

            // Save setting to remember user preference
            Properties.Settings.Default.ContactPanelHideOfflineContacts = HideOffline;
            Properties.Settings.Default.Save();
        }
        private void CollapseGroupsClick(object sender, RoutedEventArgs e)
        {
            ReadOnlyObservableCollection<ContactGroup> groups = GetContactTree().Groups;
            foreach (ContactGroup group in groups)
            {
                group.IsExpanded = false;
            }
        }
        private void ExpandGroupsClick(object sender, RoutedEventArgs e)
        {
            ReadOnlyObservableCollection<ContactGroup> groups = GetContactTree().Groups;
            foreach (ContactGroup group in groups)
            {
                group.IsExpanded = true;
            }
        }
        private void Popout_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.PanelManager.ToggleContactPanelPopout();
        }
        /// <summary>
        /// The per-group view dictionary is emptied before rebinding so views from the old binding
        /// do not linger. The binding has no path, so the converter receives the tree or the flat
        /// list object itself and produces the sorted items.
        /// </summary>
        private void SetContactPanelItemsSource()
        {
            ContactGroupListViews.Clear();

            if (mShowGroups)
            {
                Binding groupsBinding = new Binding();
                groupsBinding.Converter = new TreeNodeToSortedListConverter();
                groupsBinding.Source = GetContactTree();

                BindingOperations.SetBinding(ContactPanelView,
                    ItemsControl.ItemsSourceProperty, groupsBinding);
            }
            else
            {
                Binding contactsBinding = new Binding();
                contactsBinding.Converter = new TreeNodeToSortedListConverter();
                contactsBinding.Source = GetFlatContacts();

                BindingOperations.SetBinding(ContactPanelView,
                    ItemsControl.ItemsSourceProperty, contactsBinding);
            }
        }

        private ContactTree GetContactTree()
        {
            return StartupService.Instance.MyPhoneService.MyContactService.MyContactTree;
        }

        private FlatContacts GetFlatContacts()
        {
            return StartupService.Instance.MyPhoneService.MyContactService.MyFlatContacts;
        }
        /// <summary>
        /// Builds a new collection on each call from the model IsSelected flags, not from the tree
        /// control. In group mode each selected group is followed by that group's selected
        /// contacts, and in flat mode only contacts are collected.
        /// </summary>
        private Collection<object> GetSelected()
        {
            Collection<object> selected = new Collection<object>();
            if (mShowGroups)
            {
                ReadOnlyObservableCollection<ContactGroup> groups = GetContactTree().Groups;
                foreach (Object o in groups)
                {
                    ContactGroup group = o as ContactGroup;
                    if (group.IsSelected)
                    {
                        selected.Add(group);
                    }

                    ReadOnlyObservableCollection<Contact> contacts = group.Contacts;
                    foreach (Object co in contacts)
                    {
                        object obj = co;
                        Contact contact = obj as Contact;
                        if (contact.IsSelected)
                        {
                            selected.Add(contact);
                        }
                    }
                }
            }
            else
            {
                ReadOnlyObservableCollection<Contact> contacts = GetFlatContacts().Contacts;
                foreach (Contact c in contacts)
                {
                    object obj = c;
                    Contact contact = obj as Contact;
                    if (contact.IsSelected)
                    {
                        selected.Add(contact);
                    }
                }

            }
            return selected;
        }

        private void ClearSelectedItems()
        {
            ContactPanelView.ClearSelectedItems();
            // Clearing the selection also turns off the main window's actions menu, because no
            // item is selected any more.
            OnLostFocus(null, null);
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each time the panel becomes visible, focus goes to the filter box, restoring any
            // saved caret position.
            if (e.NewValue.Equals(true))
            {
                SetFilterTextFocus();
            }
        }

        #endregion

        /// <summary>
        /// The main window's actions menu offers the same items as the right-click menu for the
        /// current selection.
        /// </summary>
        public List<Control> GetActionsMenuItems()
        {
            return GetMenuItems();
        }
    }
}
