/*
 * A WPF control that lists corporate directory entries in a grid, runs searches against the
 * directory service and offers dialing, a detail flyout and contact creation for the selected
 * entries. Typing or clicking in the search boxes leads to DoSearch, which sends either a one-box
 * filter or a multi-field query to the service's QueryCommand. The service then refills the bound
 * item collection and raises QueryComplete, which updates only the status text. A search-on-demand
 * flag is read from the LDAP or Active Directory preferences once the startup service has started.
 * It decides whether each keystroke searches or the search buttons are shown. The current
 * selection drives the actions menu, the context menu, the flyout and the default call action, and
 * column order is persisted in the application settings.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Kudu.Properties;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using Kudu.Utils;

namespace Kudu
{
    /// <summary>
    /// Interaction logic for DirectoryPanel.xaml
    /// </summary>
    public partial class DirectoryPanel : UserControl, ActionsMenuProvider
    {
        /// <summary>
        /// Looked up in the constructor from the control's resources under the key "DataView".
        /// </summary>
        private CollectionViewSource DataView;
        /// <summary>
        /// When false, each key release in a search box and each clear runs a search at once; when
        /// true the Search buttons are shown and searches wait for Return or a click. It stays
        /// false until the preferences are read.
        /// </summary>
        private bool mSearchOnDemand = false;
        /// <summary>
        /// Grid SelectedIndex recorded at the last selection change; OnGotFocus compares against it
        /// to tell whether focus came back without the selection changing.
        /// </summary>
        private int prevSelectionIndex = 0;
        /// <summary>
        /// The one open flyout, or null; toggleFlyout closes any previous flyout before creating a
        /// new one.
        /// </summary>
        private Kudu.Dialogs.DirectoryItemFlyoutWindow mFlyout;
        /// <summary>
        /// Extra vertical space, in device-independent pixels, counted when the grid is resized
        /// around the advanced search options.
        /// </summary>
        private double padding = 10;
        /// <summary>
        /// Both setting blocks are kept so their PropertyChanged subscriptions belong to this
        /// panel; the handler re-reads the values from the preferences rather than from these
        /// fields.
        /// </summary>
        private kudu.SettingBlock mLdapSODSetting;
        private kudu.SettingBlock mAdsiSODSetting;

        public DirectoryPanel()
        {
            // In the designer nothing is set up, so the design surface needs no running startup
            // service.
            if ( DesignerProperties.GetIsInDesignMode( this ) == false )
            {
                this.InitializeComponent();
                this.DataView = (CollectionViewSource)this.Resources[ "DataView" ];
                this.DirectoryDataGrid.MouseLeftButtonUp += new MouseButtonEventHandler( Panel_MouseLeftButtonUp );
                this.DirectoryDataGrid.MouseDoubleClick += new MouseButtonEventHandler( Panel_MouseDoubleClick );

                // Preferences are read now if startup has already finished, otherwise when the
                // service reports it, so panels created before or after startup both pick them up.
                if( kudu.StartupService.Instance.State == kudu.StartupService.StateEnum.Started )
                {
                    this.Instance_StartupServiceStarted();
                }
                else
                {
                    kudu.StartupService.Instance.StartupServiceStarted += new kudu.StartupServiceStartedDelegate( this.Instance_StartupServiceStarted );
                }

                // The grid raises this event to ask for its default sort; CloneState sets
                // SkipDefaultSortOrderInitialize so that a copied sort is not replaced.
                this.DirectoryDataGrid.InitializeSortOrder += new Controls.DragDropDataGrid.InitializeSortOrderDelegate( DirectoryDataGrid_InitializeSortOrder );
                kudu.StartupService.Instance.MyPhoneService.MyDirectoryService.QueryComplete += new kudu.DirectoryService.QueryCompleteDelegate( MyDirectoryService_QueryComplete );
                // The grid's view shows the service's results, which each search refills.
                this.DataContext = kudu.StartupService.Instance.MyPhoneService.MyDirectoryService.DirectoryItems;
            }
        }

        /// <summary>
        /// Turns a query status into the text for the status line. For example TimeoutReached shows
        /// the timeout string, and the result items themselves arrive through the bound collection,
        /// not through this handler.
        /// </summary>
        void MyDirectoryService_QueryComplete( Collection<kudu.DirectoryItem> items, kudu.DirectoryService.QueryStatusEnum status )
        {
            string message = "";

            switch( status )
            {
                // AutoUpdate and NoError leave the message empty, which clears any earlier
                // error text.
                case kudu.DirectoryService.QueryStatusEnum.AutoUpdate:
                    break;

                case kudu.DirectoryService.QueryStatusEnum.ConnectFailed:
                    message = Strings.Strings.corporatedirectory_connectFailed;
                    break;

                case kudu.DirectoryService.QueryStatusEnum.AuthenticationFailed:
                    message = Strings.Strings.corporatedirectory_authenticationFailed;
                    break;

                case kudu.DirectoryService.QueryStatusEnum.TimeoutReached:
                    message = Strings.Strings.corporatedirectory_search_timeout;
                    break;

                case kudu.DirectoryService.QueryStatusEnum.EmptyResult:
                    message = Strings.Strings.corporatedirectory_emptyResult;
                    break;

                case kudu.DirectoryService.QueryStatusEnum.OtherError:
                    message = Strings.Strings.corporatedirectory_genericError;
                    break;

                case kudu.DirectoryService.QueryStatusEnum.NoError:
                    break;
            }

            // Written on every completion, so an empty message replaces whatever the previous
            // query left there.
            this.DirectoryStatus.Text = message;
        }

        /// <summary>
        /// Detaches the grid's mouse handlers and drops the last built context menu; the service
        /// event handlers added in the constructor stay subscribed.
        /// </summary>
        public void DoClose()
        {
            this.DirectoryDataGrid.MouseLeftButtonUp -= Panel_MouseLeftButtonUp;
            this.DirectoryDataGrid.MouseDoubleClick -= Panel_MouseDoubleClick;

            this.DirectoryDataGrid.ContextMenu = null;
        }

        /// <summary>
        /// Copies search text, advanced-option visibility and sort order from another panel. Show
        /// and HideAdvancedOptions return at once if this panel already has that visibility, and
        /// otherwise they clear search fields as part of switching.
        /// </summary>
        public void CloneState( DirectoryPanel panel )
        {
            this.FilterText.Text = panel.FilterText.Text;

            this.QueryFirstName.Text = panel.QueryFirstName.Text;
            this.QueryLastName.Text = panel.QueryLastName.Text;
            this.QueryDepartment.Text = panel.QueryDepartment.Text;
            this.QueryLocation.Text = panel.QueryLocation.Text;
            this.QueryPhone.Text = panel.QueryPhone.Text;

            if( panel.QueryOptions.Visibility == Visibility.Visible )
            {
                this.ShowAdvancedOptions();
            }
            else
            {
                this.HideAdvancedOptions();
            }

            // Calls the Loaded handler directly, with null arguments it does not read, to queue
            // the restore of column widths and positions.
            this.DirectoryDataGrid_Loaded( null, null );
            this.DirectoryDataGrid.SkipDefaultSortOrderInitialize = true;

            ICollectionView directoryView = CollectionViewSource.GetDefaultView( panel.DirectoryDataGrid.ItemsSource );
            ICollectionView dataGridView = CollectionViewSource.GetDefaultView( this.DirectoryDataGrid.ItemsSource );
            // If either grid has no ItemsSource there is no view, and neither the sort nor the
            // header arrows are copied.
            if( dataGridView != null && directoryView != null )
            {
                dataGridView.SortDescriptions.Clear();

                foreach( SortDescription sortDescription in directoryView.SortDescriptions )
                {
                    dataGridView.SortDescriptions.Add( sortDescription );
                }

                dataGridView.Refresh();

                // A column's SortDirection only controls the header arrow, so it is copied
                // separately from the view's sort descriptions.
                this.ItemName.SortDirection = panel.ItemName.SortDirection;
                this.Number.SortDirection = panel.Number.SortDirection;
            }
        }

        public void ClearFilterText()
        {
            this.FilterText.Text = "";
            // With search on demand off, the list is refreshed at once for the now empty filter.
            if( mSearchOnDemand == false )
            {
                this.DoSearch();
            }
        }

        public void ClearAdvancedText()
        {
            this.QueryFirstName.Text = "";
            this.QueryLastName.Text = "";
            this.QueryDepartment.Text = "";
            this.QueryPhone.Text = "";
            this.QueryLocation.Text = "";
            // All five advanced fields are emptied before the one search, so the query sees them
            // all cleared together.
            if( mSearchOnDemand == false )
            {
                this.DoSearch();
            }
        }

        private void DirectoryDataGrid_InitializeSortOrder()
        {
            // Replaces any existing sort with DisplayName ascending.
            ICollectionView dataView = CollectionViewSource.GetDefaultView( this.DirectoryDataGrid.ItemsSource );
            dataView.SortDescriptions.Clear();
            dataView.SortDescriptions.Add( new SortDescription( "DisplayName", ListSortDirection.Ascending ) );
            dataView.Refresh();
        }

        /// <summary>
        /// Subscribes to both searchOnDemand blocks, then calls the handler with null arguments to
        /// apply the current values immediately.
        /// </summary>
        private void Instance_StartupServiceStarted()
        {
            kudu.Preferences directoryPreferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            mLdapSODSetting = directoryPreferences.Settings["preferences"]["LDAP"]["searchOnDemand"];
            mAdsiSODSetting = directoryPreferences.Settings["preferences"]["activeDirectory"]["searchOnDemand"];

            mLdapSODSetting.PropertyChanged += Settings_PropertyChanged;
            mAdsiSODSetting.PropertyChanged += Settings_PropertyChanged;

            Settings_PropertyChanged( null, null );
        }

        private void Settings_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            // A null argument means "apply now"; otherwise only changes to BoolSetting matter.
            if( e == null || e.PropertyName == "BoolSetting" )
            {
                kudu.Preferences preferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
                kudu.SettingBlock ldapPreferences = preferences.Settings[ "preferences" ][ "LDAP" ];
                kudu.SettingBlock adsiPreferences = preferences.Settings[ "preferences" ][ "activeDirectory" ];
                // LDAP takes precedence. For example, with enableLdap true, LDAP searchOnDemand
                // false and ADSI searchOnDemand true, the result is false. If neither source is
                // enabled, mSearchOnDemand keeps its previous value.
                if( ldapPreferences[ "enableLdap" ].BoolSetting )
                {
                    mSearchOnDemand = ldapPreferences[ "searchOnDemand" ].BoolSetting;
                }
                else if( adsiPreferences[ "enableAdsi" ].BoolSetting )
                {
                    mSearchOnDemand = adsiPreferences[ "searchOnDemand" ].BoolSetting;
                }

                // The buttons are only needed in on-demand mode, since otherwise typing already
                // searches.
                if( mSearchOnDemand )
                {
                    this.Search.Visibility = Visibility.Visible;
                    this.SearchMore.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Search.Visibility = Visibility.Collapsed;
                    this.SearchMore.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void Popout_Click( object sender, RoutedEventArgs e )
        {
            MainWindow.Self.PanelManager.ToggleDirectoryPanelPopout();
        }

        private void Panel_MouseDoubleClick( object sender, MouseButtonEventArgs e )
        {
            // True makes the call action check that the click landed on the selected row and not
            // on a header or scrollbar.
            this.handleDefaultAction( true );
        }

        private void Panel_MouseLeftButtonUp( object sender, MouseButtonEventArgs e )
        {
            // True requires the row under the cursor to be the selected row before the flyout
            // toggles.
            this.toggleFlyout( true );
        }

        /// <summary>
        /// The menu is rebuilt from the current selection on each right click. When there are no
        /// items, the event is marked handled so no empty menu opens.
        /// </summary>
        private void Panel_PreviewMouseRightButtonUp( object sender, MouseButtonEventArgs e )
        {
            var items = this.GetMenuItems();
            if( items.Count > 0 )
            {
                this.DirectoryDataGrid.ContextMenu = Utils.GenericContextMenu.Create( items, this );
                this.DirectoryDataGrid.ContextMenu.IsOpen = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void FilterText_TextChanged( object sender, TextChangedEventArgs e )
        {
            // Hidden, unlike Collapsed, keeps the clear button's layout space, so the text box
            // does not shift as it appears and disappears.
            if( this.FilterText.Text != "" )
            {
                Clear.Visibility = Visibility.Visible;
            }
            else
            {
                Clear.Visibility = Visibility.Hidden;
            }
        }

        private void QueryText_KeyUp( object sender, KeyEventArgs e )
        {
            // Escape empties whichever search box raised the event.
            if( e.Key == Key.Escape )
            {
                ( sender as TextBox ).Text = "";
            }
            else if( e.Key == Key.Return )
            {
                this.DoSearch();
            }

            // This check runs for every key, so with search on demand off each key release, Escape
            // included, searches with the current text.
            if( mSearchOnDemand == false )
            {
                DoSearch();
            }
        }

        private void DoSearch()
        {
            // The query type follows the layout: with advanced options collapsed the one-box
            // filter is sent, otherwise the multi-field query. The click handlers ignore their
            // null arguments.
            if( this.QueryOptions.Visibility == Visibility.Collapsed )
            {
                this.Search_Click( null, null );
            }
            else
            {
                this.SearchMore_Click( null, null );
            }
        }

        private void Clear_Click( object sender, RoutedEventArgs e )
        {
            this.ClearFilterText();
        }

        private void Panel_PreviewKeyDown( object sender, KeyEventArgs e )
        {
            // Return places a call for the selection. Handled stops the grid from also treating
            // the key as navigation.
            if( e.Key.Equals( Key.Return ) )
            {
                this.handleDefaultAction( false );
                e.Handled = true;
            }
            else if( e.Key.Equals( Key.Escape ) )
            {
                // Escape closes an open flyout but leaves mFlyout set; toggleFlyout then compares
                // against its visibility.
                if( this.mFlyout != null )
                {
                    this.mFlyout.DoClose();
                }
            }
            else if( e.Key.Equals( Key.Space ) && ( Keyboard.Modifiers & ModifierKeys.Control ) != ModifierKeys.Control )
            {
                this.toggleFlyout( false );
            }
        }

        /// <summary>
        /// Works only with exactly one selected row. Clicking the item whose flyout is already
        /// visible closes it. Any other case closes the old flyout and opens one for the selected
        /// item, placed level with its row.
        /// </summary>
        private void toggleFlyout( bool explicitFromMouse )
        {
            IList selectedItems = this.DirectoryDataGrid.SelectedItems;
            if( selectedItems.Count != 1 ) return;

            // A mouse click counts only when it lands on the selected row, so clicks on headers or
            // empty space do nothing.
            if( explicitFromMouse && DirectoryDataGrid.FindIndexUnderCursor() != DirectoryDataGrid.SelectedIndex ) return;

            if( this.mFlyout != null )
            {
                // Reference comparison, so only the same item object counts as a second click on
                // the open flyout.
                if( this.mFlyout.DataContext == selectedItems[ 0 ] && this.mFlyout.IsVisible )
                {
                    this.mFlyout.DoClose();
                    this.mFlyout = null;
                    return;
                }

                this.mFlyout.DoClose();
            }

            this.mFlyout = new Dialogs.DirectoryItemFlyoutWindow( selectedItems[ 0 ] as kudu.DirectoryItem );
            this.mFlyout.Show();

            Window parentWindow = Utils.Windows.GetParentWindow( this );
            // The row's top-left corner is translated into parent window coordinates. X is then
            // zeroed, so only the row's vertical position is passed on.
            Point itemPosition = DirectoryDataGrid.GetDataGridRow( DirectoryDataGrid.SelectedIndex ).TranslatePoint(
                             new Point( 0, 0 ), parentWindow );
            itemPosition.X = 0;

            Utils.UI.PositionFlyout( this.mFlyout, parentWindow, itemPosition );
        }

        /// <summary>
        /// Dials the one selected entry's phone number. Mouse-triggered calls are ignored over
        /// column headers, over scrollbars, or when the cursor is not on the selected row.
        /// </summary>
        private void handleDefaultAction( bool explicitFromMouse )
        {
            IList selectedItems = this.DirectoryDataGrid.SelectedItems;
            if( selectedItems.Count != 1 ) return;

            if( explicitFromMouse )
            {
                if( Utils.Mouse.IsMouseOverColumnHeader( DirectoryDataGrid ) || Utils.Mouse.IsMouseOverScrollbar( DirectoryDataGrid ) ) return;
                if( DirectoryDataGrid.FindIndexUnderCursor() != DirectoryDataGrid.SelectedIndex ) return;
            }

            kudu.DirectoryItem dirItem = selectedItems[ 0 ] as kudu.DirectoryItem;
            // Entries with an empty phone number are skipped, so nothing happens for them.
            if( dirItem.Phone != "" )
            {
                // The address is built as a business number labelled with the entry's display name
                // and passed along with the number itself.
                kudu.CallableAddress address = kudu.StartupService.Instance.MyPhoneService.MyConversationService.CreateCallableAddress( dirItem.DisplayName, dirItem.Phone, kudu.AddressTypeEnum.BusinessNumber, 0 );
                MainWindow.Self.CallPanel.PlaceCall( dirItem.Phone, dirItem.Phone, address );
            }
        }

        private List<Control> CreateSingleSelectionMenu()
        {
            kudu.DirectoryItem contact = this.DirectoryDataGrid.SelectedItem as kudu.DirectoryItem;

            List<Control> menuItems = Utils.ContactContextMenu.GetItems( contact, this );

            return menuItems;
        }

        /// <summary>
        /// For a multi-row selection the only action is adding the entries as contacts, and it is
        /// offered only when Outlook contacts are not in use. Otherwise the list is empty and the
        /// right-click handler suppresses the menu.
        /// </summary>
        private List<Control> CreateMultiSelectionMenu()
        {
            List<Control> menuItems = new List<Control>();

            if( MainWindow.Self.IsUsingOutlookContacts == false )
            {
                MenuItem add = Utils.Controls.CreateStylizedMenuItem( this );
                add.Click += new RoutedEventHandler( this.AutoAddAsContact_Click );
                add.Header = Kudu.Strings.Strings.menucontext_contact_add;
                menuItems.Add( add );
            }

            return menuItems;
        }

        /// <summary>
        /// Saves one new contact per selected entry, with its names, its addresses and the
        /// directory-contacts group, then switches to the contacts panel.
        /// </summary>
        private void AutoAddAsContact_Click( object sender, RoutedEventArgs e )
        {
            foreach( kudu.DirectoryItem item in this.DirectoryDataGrid.SelectedItems )
            {
                kudu.ContactModifier modifier = kudu.StartupService.Instance.MyPhoneService.MyContactService.NewContact;
                modifier.DisplayName = item.DisplayName;
                modifier.FirstName = item.FirstName;
                modifier.LastName = item.LastName;

                // Addresses are collected into a mutable collection first and then wrapped
                // read-only, the form the modifier's Addresses property takes.
                ObservableCollection<kudu.ContactAddress> addresses = new ObservableCollection<kudu.ContactAddress>();
                Utils.UI.AddItemAddressesToContact( item, addresses );
                modifier.Addresses = new ReadOnlyObservableCollection<kudu.ContactAddress>( addresses );

                ObservableCollection<string> groups = new ObservableCollection<string>();
                groups.Add( Kudu.Strings.Strings.contact_group_directoryContacts );
                modifier.Groups = new ReadOnlyObservableCollection<string>( groups );

                modifier.SaveCommand.Execute( false );
            }

            MainWindow.Self.PanelManager.DisplayContacts();
        }

        private List<Control> GetMenuItems()
        {
            // Shared by the right-click menu and the actions menu, so both offer the same entries
            // for one, several or no selected rows.
            if( this.DirectoryDataGrid.SelectedItems.Count == 1 )
            {
                return this.CreateSingleSelectionMenu();
            }
            else if( this.DirectoryDataGrid.SelectedItems.Count > 1 )
            {
                return this.CreateMultiSelectionMenu();
            }
            else
            {
                return new List<Control>();
            }
        }

        // Helper for getting a cell from a datagrid
        public System.Windows.Controls.DataGridCell GetCell( int row, int column )
        {
            // If the row can be produced, its cell presenter is found in its visual tree and the
            // cell taken by column index. A cell that has not been generated yet gets one retry
            // after its column is scrolled into view. The result is null if the row or the cell
            // still cannot be had.
            System.Windows.Controls.DataGridRow rowContainer = GetRow( row );

            if( rowContainer != null )
            {
                System.Windows.Controls.Primitives.DataGridCellsPresenter presenter = GetVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>( rowContainer );
                System.Windows.Controls.DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex( column ) as System.Windows.Controls.DataGridCell;

                if( cell == null )
                {
                    DirectoryDataGrid.ScrollIntoView( rowContainer, DirectoryDataGrid.Columns[ column ] );
                    cell = presenter.ItemContainerGenerator.ContainerFromIndex( column ) as System.Windows.Controls.DataGridCell;
                }

                return cell;
            }

            return null;
        }

        // Helper for getting a row from a datagrid, scrolling it into view if it has no container yet
        public System.Windows.Controls.DataGridRow GetRow( int index )
        {
            // Rows not generated because of virtualization have no container. The row is scrolled
            // into view and looked up once more, and the result may still be null.
            System.Windows.Controls.DataGridRow row = this.DirectoryDataGrid.ItemContainerGenerator.ContainerFromIndex( index ) as System.Windows.Controls.DataGridRow;

            if( row == null )
            {
                DirectoryDataGrid.ScrollIntoView( DirectoryDataGrid.Items[ index ] );
                row = DirectoryDataGrid.ItemContainerGenerator.ContainerFromIndex( index ) as System.Windows.Controls.DataGridRow;
            }

            return row;
        }

        /// <summary>
        /// Depth-first search that returns the first visual of type T, checking each child and then
        /// its subtree before moving to the next sibling, or default (null) if there is none.
        /// </summary>
        public static T GetVisualChild<T>( Visual parent ) where T : Visual
        {
            T child = default( T );

            int numVisuals = VisualTreeHelper.GetChildrenCount( parent );
            for( int i = 0 ; i < numVisuals ; i++ )
            {
                Visual v = ( Visual )VisualTreeHelper.GetChild( parent, i );
                child = v as T;
                if( child == null )
                {
                    child = GetVisualChild<T>( v );
                }
                if( child != null )
                {
                    break;
                }
            }
            return child;
        }

        private void OnLostFocus( object sender, RoutedEventArgs e )
        {
            // Losing focus disables the actions menu for this panel.
            MainWindow.Self.DisableActionsMenu( this );
        }

        private void OnGotFocus( object sender, RoutedEventArgs e )
        {
            //Focus returned to the datagrid through some method besides mouse click (likely tab key) so we need to enable the actions menu again
            if( this.DirectoryDataGrid.SelectedIndex == prevSelectionIndex && this.DirectoryDataGrid.SelectedItems.Count > 0 )
            {
                MainWindow.Self.EnableActionsMenu( this );
            }
        }

        void Panel_SelectionChanged( object sender, SelectionChangedEventArgs e )
        {
            // The actions menu is enabled only while at least one row is selected.
            if( this.DirectoryDataGrid.SelectedItems.Count > 0 )
            {
                MainWindow.Self.EnableActionsMenu( this );
            }
            else
            {
                MainWindow.Self.DisableActionsMenu( this );
            }
            prevSelectionIndex = this.DirectoryDataGrid.SelectedIndex;
        }

        private void OnIsVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
        {
            // NewValue is a boxed bool, hence Equals. Becoming visible puts the cursor in the
            // filter box so typing starts a search at once.
            if( e.NewValue.Equals( true ) )
            {
                this.FilterText.Focus();
            }
        }

        /// <summary>
        /// Gives the actions menu the same entries as the right-click menu.
        /// </summary>
        public List<Control> GetActionsMenuItems()
        {
            return this.GetMenuItems();
        }

        private void DirectoryDataGrid_Loaded( object sender, RoutedEventArgs e )
        {
            // Queued at Background priority, below layout and rendering, so the grid's columns
            // exist when it runs.
            this.Dispatcher.BeginInvoke( System.Windows.Threading.DispatcherPriority.Background,
                                         new System.Windows.Threading.DispatcherOperationCallback(
                                             delegate( object args )
                                             {
                                                 foreach( System.Windows.Controls.DataGridColumn column in DirectoryDataGrid.Columns )
                                                 {
                                                     string tag = ( string )column.Header;
                                                     // Any column not already star-sized gets one star,
                                                     // so the columns share the width equally.
                                                     if( !column.Width.IsStar )
                                                         column.Width = new System.Windows.Controls.DataGridLength( 1, System.Windows.Controls.DataGridLengthUnitType.Star );
                                                     // Columns are identified by their string headers;
                                                     // the name and number columns get the display
                                                     // positions saved in the settings.
                                                     if( tag.Equals( "ItemName" ) )
                                                         column.DisplayIndex = Settings.Default.DirectoryNameIndex;
                                                     if( tag.Equals( "Number" ) )
                                                         column.DisplayIndex = Settings.Default.DirectoryNumberIndex;

                                                 }
                                                 return null;
                                             } ), null );
        }

        /// <summary>
        /// Saves both columns' display positions after every reorder. For example, dragging Number
        /// in front of ItemName stores 0 and 1, which the Loaded handler reapplies next time.
        /// </summary>
        private void DirectoryDataGrid_ColumnReordered( object sender, System.Windows.Controls.DataGridColumnEventArgs e )
        {
            foreach( System.Windows.Controls.DataGridColumn column in DirectoryDataGrid.Columns )
            {
                string tag = ( string )column.Header;
                if( tag.Equals( "ItemName" ) )
                {
                    Settings.Default.DirectoryNameIndex = column.DisplayIndex;
                }
                if( tag.Equals( "Number" ) )
                {
                    Settings.Default.DirectoryNumberIndex = column.DisplayIndex;
                }
            }
            Settings.Default.Save();
        }

        private void Search_Click( object sender, RoutedEventArgs e )
        {
            // The filter is trimmed, so "  smith " is sent as "smith".
            kudu.DirectoryQueryCommandArg queryArg = new kudu.DirectoryQueryCommandArg( FilterText.Text.Trim() );
            kudu.StartupService.Instance.MyPhoneService.MyDirectoryService.QueryCommand.Execute( queryArg );
        }

        private void SearchMore_Click( object sender, RoutedEventArgs e )
        {
            // All fields are trimmed, and the third argument is always empty.
            kudu.DirectoryQueryCommandArg queryArg = new kudu.DirectoryQueryCommandArg( QueryFirstName.Text.Trim(),
                                                                                        QueryLastName.Text.Trim(),
                                                                                        "",
                                                                                        QueryDepartment.Text.Trim(),
                                                                                        QueryPhone.Text.Trim(),
                                                                                        QueryLocation.Text.Trim() );
            kudu.StartupService.Instance.MyPhoneService.MyDirectoryService.QueryCommand.Execute( queryArg );
        }

        public double AdvancedOptionsHeight
        {
            get
            {
                // Net height change from swapping the top bar for the options area. For example,
                // options 120, top bar 30 and padding 10 give 100.
                return this.QueryOptions.Height - this.TopGrid.Height + padding;
            }
        }

        private void More_Click( object sender, RoutedEventArgs e )
        {
            this.ShowAdvancedOptions();
        }

        private void CloseMore_Click( object sender, RoutedEventArgs e )
        {
            this.HideAdvancedOptions();
        }

        private void ShowAdvancedOptions()
        {
            if( this.QueryOptions.Visibility == Visibility.Visible )
            {
                return;
            }

            this.QueryOptions.Visibility = Visibility.Visible;

            // The grid shrinks only if it is taller than that amount, which keeps its height
            // positive.
            if( this.DirectoryDataGrid.Height > AdvancedOptionsHeight )
            {
                this.DirectoryDataGrid.Height -= AdvancedOptionsHeight;
            }

            this.TopGrid.Visibility = Visibility.Collapsed;

            // Inside the popout window the second popout button is hidden.
            if( Utils.Windows.GetParentWindow( this ) is Dialogs.DirectoryPopoutWindow )
            {
                this.Popout2.Visibility = Visibility.Hidden;
            }

            // Switching modes clears the advanced fields, which also searches unless search on
            // demand is on.
            this.ClearAdvancedText();
        }

        private void HideAdvancedOptions()
        {
            if( this.QueryOptions.Visibility == Visibility.Collapsed )
            {
                return;
            }

            // Adds the options height plus padding and then subtracts the top bar height, a net
            // gain equal to AdvancedOptionsHeight. For example, 120 + 10 − 30 = 100, undoing the
            // shrink in ShowAdvancedOptions.
            this.DirectoryDataGrid.Height += this.QueryOptions.Height;
            this.DirectoryDataGrid.Height += padding;

            this.QueryOptions.Visibility = Visibility.Collapsed;

            this.TopGrid.Visibility = Visibility.Visible;
            this.DirectoryDataGrid.Height -= this.TopGrid.Height;

            // Clearing the filter also runs a simple search unless search on demand is on.
            this.ClearFilterText();
        }
    }
}
