/*
 * A preferences page that binds its controls to the "preferences/application" block of the shared
 * settings tree and fills a language list from a comma-separated resource string. Launch on
 * startup is read from and written to the current user's Windows Run registry key as soon as the
 * checkbox changes. The recorded-calls folder, by contrast, is held in a field that browsing and
 * resetting change, and it is written back only when DoClose runs. The login-screen checkbox state
 * is fixed at construction from the application's saved login choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

// needed for SetLaunchOnStartup()/IsLaunchOnStartup()
using Microsoft.Win32;
using System.Diagnostics;
using System.Resources;
using Kudu.Preferences;
using files = System.IO;
using kudu;



namespace Kudu.Preferences
{
    /// <summary>
    /// Interaction logic for ApplicationPage.xaml
    /// </summary>
    public partial class ApplicationPage : UserControl, IPreferencePage, INotifyPropertyChanged
    {
        /// <summary>
        /// Pending recorded-calls folder shown on the page; it is persisted only by DoClose.
        /// </summary>
        private string mRecordedCallsLocation;

        /// <summary>
        /// Nothing is cached: each get reads the registry, and each set writes it immediately
        /// rather than waiting for DoClose.
        /// </summary>
        public bool AutoLaunch
        {
            get {
                return IsLaunchOnStartup();
            }
            set {
                SetLaunchOnStartup(value);
            }
        }

        public String RecordedCallsLocation
        {
            get {
                return mRecordedCallsLocation;
            }
            // The setter raises PropertyChanged so bindings on RecordedCallsLocation refresh.
            private set {
                mRecordedCallsLocation = value;
                NotifyPropertyChanged("RecordedCallsLocation");
            }
        }
        
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER whose named values Windows runs at logon.
        /// </summary>
        private string LaunchOnStartUpKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        public ApplicationPage()
        {
            // In design mode the constructor skips everything, including InitializeComponent and
            // access to the startup service.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
                SettingBlock settings = preferences.Settings;

                // Binding to the page itself lets the checkbox use the AutoLaunch property, which
                // goes to the registry rather than to a setting node.
                AutoLaunchCheckBox.DataContext = this;
                CallImmediatelyCheckBox.DataContext = settings["preferences"]["application"]["callImmediatelyUponSelection"];
                IdleTimer.DataContext = settings["preferences"]["application"]["setIdleTimer"];
                // SendMessage and CreateNewLine are both bound to the same enterAction node, so
                // each shows one value of that single setting.
                SendMessage.DataContext = settings["preferences"]["application"]["enterAction"];
                CreateNewLine.DataContext = settings["preferences"]["application"]["enterAction"];
                String input = Kudu.Strings.Strings.supported_languages;
                String[] splitLanguages = input.Split(',');
                // Entries are sorted by locale code, and i is the position in this sorted list,
                // which matches the combo box index because one item is added per entry.
                Array.Sort(splitLanguages);
                int i = 0;
                
                foreach (string s in splitLanguages)
                {
                    String locale = s.Trim();
                    LanguageSelection.Items.Add(localeToStringConverter(locale));
                    // A match needs the exact culture name, such as "fr-FR". If nothing matches,
                    // no index is set, and an unknown code still adds a null item.
                    if(locale == Thread.CurrentThread.CurrentCulture.ToString()){
                        LanguageSelection.SelectedIndex = i;
                    }
                    i++;
                }
                SetRecordedCallsLocation();
                
                // After a saved no-login choice the checkbox is left editable and unchecked;
                // otherwise it is shown checked and locked.
                if (Kudu.Properties.Settings.Default.LoginUserSelectedNoLogin)
                {
                    EnableLoginScreenCheckBox.IsEnabled = true;
                    EnableLoginScreenCheckBox.IsChecked = false;
                }
                else
                {
                    EnableLoginScreenCheckBox.IsChecked = true;
                    EnableLoginScreenCheckBox.IsEnabled = false;
                }
            }
        }

        public void DoClose()
        {
            // Writes the folder chosen or reset on this page, so Browse and ResetToDefault take
            // effect only here.
            Utils.Application.SetRecordedCallsLocation(RecordedCallsLocation);
        }

        public bool ValidationOk()
        {
            // Pushes the idle-timer text into its source so validation runs now; the result is
            // then read from the IsEnabled state of DummyButtonTabValidated.
            IdleTimer.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            return DummyButtonTabValidated.IsEnabled;
        }

        public void ResetToDefault()
        {
            kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = preferences.Settings;

            // Rolls back the whole application settings block, then sets the folder to the
            // default, which is saved only when DoClose runs.
            settings["preferences"]["application"].RollbackCommand.Execute(true);

            ResetRecordedCallsLocation();
        }

        public void UpdateSettings()
        {
            
        }        

        /// <summary>
        /// An absent value, or one containing "-bootload", counts as off; any other non-empty
        /// string counts as on.
        /// </summary>
        private bool IsLaunchOnStartup()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(LaunchOnStartUpKey, false);
            Object value = key.GetValue(Kudu.Properties.Resources_branded.ProgramName);
            if (value == null || (value as String).Contains("-bootload"))
            {                
                return false;
            }
            else
            {
                return (value as String).Length > 0;
            }
        }

        private void SetLaunchOnStartup(bool set)
        {
            // Both branches write a value rather than deleting it; turning the option off stores
            // the quoted path plus " -bootload", which IsLaunchOnStartup reads as off.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(LaunchOnStartUpKey, true);
            if (set)
            {
                key.SetValue(Kudu.Properties.Resources_branded.ProgramName, "\"" + System.Windows.Forms.Application.ExecutablePath + "\"", RegistryValueKind.String);
            }
            else
            {
                key.SetValue(Kudu.Properties.Resources_branded.ProgramName, "\"" + System.Windows.Forms.Application.ExecutablePath + "\" -bootload", RegistryValueKind.String);
            }
        }

        

        private void LanguageSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Only five exact codes are handled; any code starting with "en" (for example "en-GB")
        /// maps to English, and anything else returns null.
        /// </summary>
        public string localeToStringConverter(String input)
        {
            switch (input)
            {
                case "fr-FR":
                    return Kudu.Strings.Strings.languages_french;
                case "es-ES":
                    return Kudu.Strings.Strings.languages_spanish;
                case "de-DE":
                    return Kudu.Strings.Strings.languages_german;
                case "it-IT":
                    return Kudu.Strings.Strings.languages_italian;
                case "pt-BR":
                    return Kudu.Strings.Strings.languages_brPortuguese;
            }
            if (input.IndexOf("en") == 0)
            {
                return Kudu.Strings.Strings.languages_english;
            }
            return null;
        }

        /// <summary>
        /// Reverse of localeToStringConverter, except that English always maps to "en-US", so
        /// "en-GB" does not round-trip.
        /// </summary>
        public String stringToLocaleConverter(String input)
        {
            if(input == Kudu.Strings.Strings.languages_french)
                return "fr-FR";
            else if(input == Kudu.Strings.Strings.languages_spanish)
                return "es-ES";
            else if(input == Kudu.Strings.Strings.languages_german)
                return "de-DE";
            else if(input == Kudu.Strings.Strings.languages_italian)
                return "it-IT";
            else if(input == Kudu.Strings.Strings.languages_brPortuguese)
                return "pt-BR";
            else if(input == Kudu.Strings.Strings.languages_english)
                return "en-US";
            else return null;
        }

        /// <summary>
        /// Loads the stored location into both the property and the text box, which are not bound
        /// to each other.
        /// </summary>
        private void SetRecordedCallsLocation()
        {
            RecordedCallsLocation = Kudu.Utils.Application.RecordedCallsLocation();
            RecordedLocation.Text = RecordedCallsLocation;
        }
        
        private void ResetRecordedCallsLocation()
        {
            RecordedCallsLocation = DefaultLocation();
            RecordedLocation.Text = RecordedCallsLocation;
        }

        private String DefaultLocation()
        {
            return Utils.Application.DefaultRecordedCallsLocation();
        }

        /// <summary>
        /// The dialog opens at the current folder; a result other than OK leaves the location
        /// unchanged.
        /// </summary>
        private void OnBrowserButtonClicked(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.Description = "Browse for folder";
            dlg.SelectedPath = RecordedCallsLocation;
            
            System.Windows.Forms.DialogResult result = Kudu.Utils.Windows.ShowDialog(dlg);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                RecordedCallsLocation = dlg.SelectedPath;
                RecordedLocation.Text = RecordedCallsLocation;
            }
        }

        private void OnOpenFolderClicked(object sender, RoutedEventArgs e)
        {
            // Explorer is started from the WINDIR directory, with the folder quoted so paths
            // containing spaces stay one argument.
            String windir = Environment.GetEnvironmentVariable("WINDIR");
            Process prc = new Process();
            prc.StartInfo.FileName = windir + @"\explorer.exe";
            prc.StartInfo.Arguments = "\"" + RecordedCallsLocation + "\"";
            prc.Start();
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Initialised with an empty delegate, so raising the event works even when nothing has
        /// subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }          
        }
        #endregion
      		
	}
}
