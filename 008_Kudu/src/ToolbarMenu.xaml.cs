/*
 * Code-behind for the main window's toolbar menu, wiring menu clicks to MainWindow.Self, which
 * nearly every action goes through. PanelTabsExpanded and AlwaysOnTop are bindable properties
 * whose values live elsewhere: the first in the main window, the second in the application
 * settings. Changes the main window reports for either are re-raised here. The Actions menu is
 * filled from whatever ActionsMenuProvider last enabled it, and EnableMenuItems can lock the other
 * menus while remembering the Actions menu's state.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.ComponentModel;

using Kudu.Dialogs;
using Kudu.ExportContacts;
using Kudu.ImportContacts;
using Kudu.IMArchive;

using Kudu.Utils;

namespace Kudu
{
    /// <summary>
    /// Interaction logic for ToolbarMenu.xaml
    /// </summary>
    public partial class ToolbarMenu : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The source of the Actions menu items is set by EnableActionsMenu; DisableActionsMenu
        /// leaves it in place.
        /// </summary>
        private ActionsMenuProvider mActionsMenuProvider;
        public event PropertyChangedEventHandler PropertyChanged;

        public bool PanelTabsExpanded
        {
            get
            {
                return MainWindow.Self.PanelTabsExpanded;
            }
            private set
            {
                MainWindow.Self.PanelTabsExpanded = value;
                NotifyPropertyChanged("PanelTabsExpanded");
            }
        }

        /// <summary>
        /// Read from the saved setting; the setter also applies the value to the main window's
        /// Topmost, so the window and the setting stay in step.
        /// </summary>
        public bool AlwaysOnTop
        {
            get
            {
                return Kudu.Properties.Settings.Default.AlwaysOnTop;
            }
            private set
            {
                MainWindow.Self.Topmost = value;
                Kudu.Properties.Settings.Default.AlwaysOnTop = value;
                NotifyPropertyChanged("AlwaysOnTop");
            }
        }
        public ToolbarMenu()
        {
            // In the designer, both the initialisation and the Loaded hookup are skipped, leaving
            // the control empty.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                this.Loaded += new RoutedEventHandler(ToolbarMenu_Loaded);
            }
        }
        private void ToolbarMenu_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on Loaded so that bindings on this control update when the main window
            // changes these values itself. The saved AlwaysOnTop is applied to the window at the
            // same time.
            MainWindow.Self.PropertyChanged += new PropertyChangedEventHandler(Self_PropertyChanged);
            MainWindow.Self.Topmost = AlwaysOnTop;
        }

        void Self_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("PanelTabsExpanded"))
            {
                NotifyPropertyChanged("PanelTabsExpanded");
            }
            if (e.PropertyName.Equals("AlwaysOnTop"))
            {
                NotifyPropertyChanged("AlwaysOnTop");
            }
        }

        /// <summary>
        /// Holds the Actions menu state captured by EnableMenuItems(false) and restored by
        /// EnableMenuItems(true).
        /// </summary>
        private bool mPreviousActionMenuIsEnabledState = false;
        /// <summary>
        /// Toggles the top-level menus together, but restores the Actions menu to its own earlier
        /// state instead of forcing it on. Example: with Actions enabled, a false call saves true
        /// and disables it, and a later true call re-enables it. The saved value is whatever
        /// Actions had at the latest false call.
        /// </summary>
        public void EnableMenuItems(bool enable)
        {
            this.PreferencesMenuItem.IsEnabled = enable;
            this.ViewMenu.IsEnabled = enable;
            this.ContactsMenu.IsEnabled = enable;
            if (enable)
            {
                this.ActionsMenu.IsEnabled = mPreviousActionMenuIsEnabledState;
            }
            else
            {
                mPreviousActionMenuIsEnabledState = this.ActionsMenu.IsEnabled;
                this.ActionsMenu.IsEnabled = enable;
            }
        }

        private void Testing_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.CreateTestingWindow();
        }
        /// <summary>
        /// Shows the Account Window
        /// </summary>
        private void OnAccountsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.CreateAccountWindow();
            
        }

        /// <summary>
        /// Shows the Preferences Window
        /// </summary>
        private void OnPreferencesMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.CreatePreferencesWindow();
        }

        private void OnAbout_Click(object sender, RoutedEventArgs e)
        {
            Utils.Windows.ShowDialog(new AboutWindow() { Owner = MainWindow.Self, WindowStartupLocation = WindowStartupLocation.CenterScreen });
        }

        private void ViewWorkgroup_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.CreateWorkgroupWindow();
        }

        private void OnLicense_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is prefilled with the current license key and requires non-empty text for
            // OK. The entered key is passed for validation only when the dialog reports success.
            TextInputDialogWindow dlg = new TextInputDialogWindow(
                Strings.Strings.license_input_caption,
                Strings.Strings.license_enter_viewOrReplace,
                kudu.StartupService.Instance.CurrentLicenseKey,
                false)
            {
                Owner = MainWindow.Self,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            dlg.SetRequireContentForOK(true);
            dlg.ShowDialog();


            if (dlg.Result)
            {
                kudu.StartupService.Instance.validateLicense(dlg.TextField.Text);
            }
        }





        

        private void NewGroup_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.PanelManager.NewGroup();
        }

        private void AddContact_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.PanelManager.AddContact();
        }

        private void ImportContacts_Click(object sender, RoutedEventArgs e)
        {
            ImportContactsWindow win = new ImportContactsWindow();            
            win.Show();
        }

        private void ExportContacts_Click(object sender, RoutedEventArgs e)
        {
            ExportContactsWindow win = new ExportContactsWindow();            
            win.Show();
        }

        private void TogglePanel_Click(object sender, RoutedEventArgs e)
        {
            PanelTabsExpanded = !MainWindow.Self.PanelTabsExpanded;

        }

        /// <summary>
        /// Does nothing when no provider has been set, leaving the menu's current items in place.
        /// </summary>
        private void PopulateActionsMenu()
        {
            if (mActionsMenuProvider != null)
            {
                PopulateActionsMenu(mActionsMenuProvider.GetActionsMenuItems());
            }
        }

        private void PopulateActionsMenu(List<Control> menuItems)
        {

            MenuItem menu = FindActionsMenu();
            menu.Items.Clear();
            // Clears the Actions menu before copying in the provider's controls, so items from an
            // earlier provider never remain.
            IEnumerator<Control> itemEnum = menuItems.GetEnumerator();
            itemEnum.Reset();
            while (itemEnum.MoveNext())
            {
                menu.Items.Add(itemEnum.Current);
            }
        }

        private MenuItem FindActionsMenu()
        {
            return this.FindName("ActionsMenu") as MenuItem;
        }
        internal void DisableActionsMenu(object sender)
        {
            MenuItem menu = FindActionsMenu();
            menu.Items.Clear();
            menu.IsEnabled = false;
        }
        internal void EnableActionsMenu(object sender)
        {
            // A sender that is not an ActionsMenuProvider leaves the provider null, so the menu is
            // enabled without being refilled.
            mActionsMenuProvider = sender as ActionsMenuProvider;
            PopulateActionsMenu();
            MenuItem menu = FindActionsMenu();
            menu.IsEnabled = true;
        }



        private void NotifyPropertyChanged(string info)
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private void OnExitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.ExitApplication();
        }

        private void OnHelpMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Opens the help page in the default browser.
            Kudu.Utils.Application.LaunchWebBrowser("https://support.softphone.example/default.asp?W297");
        }

        /// <summary>
        /// Group creation, import and export are disabled while the main window uses an external
        /// contact source, and enabled otherwise. This runs from the Contacts menu's preview
        /// mouse-move and keyboard-focus handlers, so the items are current whenever the menu is
        /// approached.
        /// </summary>
        private void UpdateContextDependentItems()
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                NewGroupMenuItem.IsEnabled = false;
                ImportContacts.IsEnabled = false;
                ExportContacts.IsEnabled = false;
            }
            else
            {
                NewGroupMenuItem.IsEnabled = true;
                ImportContacts.IsEnabled = true;
                ExportContacts.IsEnabled = true;
            }
        }

        private void ContactsMenu_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            UpdateContextDependentItems();
        }

        private void ContactsMenu_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UpdateContextDependentItems();
        }

        private void small_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.ZoomSmall();
        }

        private void normal_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.ZoomNormal();
        }

        /// <summary>
        /// The zoom entries map in order to ZoomSmall, ZoomNormal, ZoomMedium and ZoomLarge, so
        /// large calls ZoomMedium and largest calls ZoomLarge.
        /// </summary>
        private void large_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.ZoomMedium();
        }

        private void largest_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.ZoomLarge();
        }

        private void menuAlwaysOnTop_Click(object sender, RoutedEventArgs e)
        {
            // Flips the saved value; the property setter applies it to the window and raises the
            // change.
            AlwaysOnTop = !Kudu.Properties.Settings.Default.AlwaysOnTop;
        }

        private void IMArchive_Click(object sender, RoutedEventArgs e)
        {
            Kudu.IMArchive.IMArchive win = new Kudu.IMArchive.IMArchive();
            win.Show();
        }
    }
}
