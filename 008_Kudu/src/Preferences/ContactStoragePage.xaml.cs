/*
 * Binds the contact-storage preference controls to entries under "preferences" in the phone
 * service's settings, and shows only the control groups that match the selected storage method.
 * The constructor fills the method list, binds every control through Setup, and then picks default
 * selections for any list left unselected. ResetToDefault runs each bound setting's
 * RollbackCommand and then calls Setup again so the controls re-read those settings.
 * StorageMethodConverter translates between the stored method string and a list index.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using MeltaFen.ExternalContactFactories;
using kudu;

namespace Kudu.Preferences
{
    /// <summary>
    /// Interaction logic for ContactStoragePage.xaml
    /// </summary>
    public partial class ContactStoragePage : UserControl, IPreferencePage
    {
        /// <summary>
        /// Both fields stay null when the control is built in design mode, because the constructor
        /// returns before assigning them.
        /// </summary>
        private readonly kudu.Preferences preferences;
        private readonly kudu.SettingBlock settings;

        ComboBoxItem OutlookItem;

        public ContactStoragePage()
        {
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            InitializeComponent();
            preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            settings = preferences.Settings;

            // The Outlook entry is created even when Outlook is absent, because the selection
            // handler reads OutlookItem.IsSelected whatever is installed.
            OutlookItem = new ComboBoxItem() { Name = "Outlook", Content = Kudu.Strings.Strings.outlook_select_caption };

            if (Utilities.IsOutlookInstalled)
            {
                StorageSelection.Items.Add(OutlookItem);
            }

            // Setup runs after the optional Outlook item is added, so a stored selection can
            // resolve against the full list.
            Setup();

            // When no stored value selected anything, the first method becomes the default, and
            // OutlookFields falls back to its last entry.
            if (StorageSelection.SelectedIndex == -1) StorageSelection.SelectedIndex = 0;
            if (OutlookFields.SelectedIndex == -1) OutlookFields.SelectedIndex = (OutlookFields.Items.Count - 1);
        }

        public bool ValidationOk()
        {
            return true;
        }

        /// <summary>
        /// The Outlook group appears only when the Outlook item is chosen; the shared settings
        /// group appears for WebDAV or XCAP, and only WebDAV shows the poll-time controls.
        /// </summary>
        private void OnStorageMethodsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OutlookGroup.Visibility = OutlookItem.IsSelected ? Visibility.Visible : Visibility.Collapsed;
            if(WebDAVItem.IsSelected || XCAPItem.IsSelected)
            {
                SettingsGroup.Visibility = Visibility.Visible;

                if(WebDAVItem.IsSelected)
                {
                    WebDAVPollLabel.Visibility = Visibility.Visible;
                    WebDavPollTime.Visibility = Visibility.Visible;
                    SecondsLabel.Visibility = Visibility.Visible;
                    SettingsGroupName.Text = "WebDAV Settings";
                }else
                {
                    WebDAVPollLabel.Visibility = Visibility.Collapsed;
                    WebDavPollTime.Visibility = Visibility.Collapsed;
                    SecondsLabel.Visibility = Visibility.Collapsed;
                    SettingsGroupName.Text = "XCAP Settings";
                }

            }else
            {
                SettingsGroup.Visibility = Visibility.Collapsed;
            }
        }

        private void Setup()
        {
            StorageSelection.DataContext = settings["preferences"]["contactStorage"]["method"];
            SetupOutlookStorage();
            SetupWebDavAndXcapStorage();
        }

        private void SetupOutlookStorage()
        {
            OutlookProfiles.DataContext = settings["preferences"]["outlook"]["profile"];
            OutlookPassword.DataContext = settings["preferences"]["outlook"]["password"];
            OutlookFields.DataContext = settings["preferences"]["outlook"]["softphonefield"];
        }

        private void SetupWebDavAndXcapStorage()
        {
            WebDavUserName.DataContext = settings["preferences"]["contactStorage"]["username"];
            WebDAVPassword.DataContext = settings["preferences"]["contactStorage"]["password"];
            WebDavURL.DataContext = settings["preferences"]["contactStorage"]["path"];
            WebDavPollTime.DataContext = settings["preferences"]["contactStorage"]["polltime"];
        }

        public void DoClose()
        {

        }

        public void UpdateSettings()
        {

        }

        /// <summary>
        /// Each rollback runs before Setup so the rebinding reads the rolled-back values.
        /// </summary>
        public void ResetToDefault()
        {
            settings["preferences"]["contactStorage"]["method"].RollbackCommand.Execute(true);

            ResetOutlook();
            ResetWebDavAndXcap();

            Setup();
        }

        private void ResetOutlook()
        {
            settings["preferences"]["outlook"]["profile"].RollbackCommand.Execute(true);
            settings["preferences"]["outlook"]["password"].RollbackCommand.Execute(true);
            settings["preferences"]["outlook"]["softphonefield"].RollbackCommand.Execute(true);
        }

        private void ResetWebDavAndXcap()
        {
            settings["preferences"]["contactStorage"]["username"].RollbackCommand.Execute(true);
            settings["preferences"]["contactStorage"]["password"].RollbackCommand.Execute(true);
            settings["preferences"]["contactStorage"]["path"].RollbackCommand.Execute(true);
            settings["preferences"]["contactStorage"]["polltime"].RollbackCommand.Execute(true);
        }
    }

    /// <summary>
    /// Maps "local" to 0, "webdav" to 1 and "xcap" to 2, and any other string to 3; ConvertBack
    /// maps 0 to 2 back again and every other index to "custom". For example, "xcap" becomes 2 and
    /// returns as "xcap", while an unrecognised stored string becomes 3 and comes back as "custom".
    /// </summary>
    public class StorageMethodConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Equals("local")) return 0;
            else if (value.Equals("webdav")) return 1;
            else if (value.Equals("xcap")) return 2;
            else return 3;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value == 0) return "local";
            else if ((int)value == 1) return "webdav";
            else if ((int)value == 2) return "xcap";
            else return "custom";
        }
    }
}
