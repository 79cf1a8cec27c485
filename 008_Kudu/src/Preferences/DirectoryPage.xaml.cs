/*
 * Lets the user pick no directory, an LDAP server or Active Directory for contact search, and
 * binds one set of search and field-mapping controls to whichever of the two setting blocks is
 * chosen. The constructor turns the stored enable flags into a selection. The selection handler
 * shows the matching group boxes and calls HandleDirectoryType, which carries the values typed so
 * far over to the new block and rebinds the controls. UpdateSettings later turns the selection
 * back into the two enable flags, and ResetToDefault rolls both blocks back.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using kudu;

namespace Kudu.Preferences
{
    /// <summary>
    /// Interaction logic for DirectoryPage.xaml
    /// </summary>
    public partial class DirectoryPage : UserControl, IPreferencePage, INotifyPropertyChanged
    {
        /// <summary>
        /// Selection the shared controls were last bound to (0 none, 1 LDAP, 2 Active Directory);
        /// HandleDirectoryType reads it to know which block the controls still show, and updates it
        /// at its end. Because it starts at 0, the first selection made never copies anything.
        /// </summary>
        private int mPreviousSelectedIndex = 0;

        public DirectoryPage()
        {
            // Only outside design mode: in the designer the page is left uninitialized and the
            // preferences service is never touched.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;

                SettingBlock ldap = pref.Settings["preferences"]["LDAP"];
                SettingBlock adsi = pref.Settings["preferences"]["activeDirectory"];

                // Index 1 is LDAP and 2 is Active Directory; if both flags are stored as true,
                // LDAP wins because its check comes first.
                if (ldap["enableLdap"].BoolSetting == true)
                {
                    DirectorySelection.SelectedIndex = 1;
                }
                else if (adsi["enableAdsi"].BoolSetting == true)
                {
                    DirectorySelection.SelectedIndex = 2;
                }
                else
                {
                    DirectorySelection.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// Called after each selection change. It first copies the current contents of the shared
        /// controls, which are still bound to the previous block, into the block being switched to.
        /// It then rebinds every control to that block and records the new index. The copy must
        /// come before the rebinding, or the controls would already show the new block's stored
        /// values.
        /// </summary>
        private void HandleDirectoryType()
        {
            kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;

            SettingBlock ldap = pref.Settings["preferences"]["LDAP"];
            SettingBlock adsi = pref.Settings["preferences"]["activeDirectory"];

            // Values are copied only when the new choice is a directory, since switching to "None"
            // leaves the bindings in place. Empty, negative or non-numeric text in the three
            // numeric boxes is not copied.
            if (DirectorySelection.SelectedIndex == 1 || DirectorySelection.SelectedIndex == 2)
            {
                uint parsed;
                // Previous choice was LDAP and the new one is Active Directory, so the LDAP values
                // are written under the Active Directory key names, which differ for the numeric
                // ones (querySizeLimit becomes sizeLimit). Example: MaxSearchResults holding "50"
                // sets adsi sizeLimit to 50, while "abc" fails TryParse and leaves sizeLimit as
                // stored.
                if (mPreviousSelectedIndex == 1)
                {
                    if (uint.TryParse(MaxSearchResults.Text, out parsed)) adsi["sizeLimit"].LongSetting = parsed;
                    if (uint.TryParse(SearchTimeout.Text, out parsed)) adsi["timeout"].LongSetting = parsed;
                    adsi["searchOnDemand"].BoolSetting = SearchOnDemand.IsChecked.Value;
                    if (uint.TryParse(SearchPolltime.Text, out parsed)) adsi["pollTime"].LongSetting = parsed;

                    adsi["displayNameKey"].StringSetting = DisplayNameKey.Text;
                    adsi["firstNameKey"].StringSetting = FirstNameKey.Text;
                    adsi["lastNameKey"].StringSetting = LastNameKey.Text;
                    adsi["titleKey"].StringSetting = TitleKey.Text;
                    adsi["departmentKey"].StringSetting = DepartmentKey.Text;
                    adsi["locationKey"].StringSetting = LocationKey.Text;
                    adsi["workKey"].StringSetting = WorkKey.Text;
                    adsi["mobileKey"].StringSetting = MobileKey.Text;
                    adsi["sipKey"].StringSetting = SoftphoneKey.Text;
                    adsi["phoneKey"].StringSetting = OfficePhoneKey.Text;
                    adsi["emailKey"].StringSetting = EmailKey.Text;
                    adsi["jabberKey"].StringSetting = JabberKey.Text;
                }
                else if (mPreviousSelectedIndex == 2)
                {
                    if (uint.TryParse(MaxSearchResults.Text, out parsed)) ldap["querySizeLimit"].LongSetting = parsed;
                    if (uint.TryParse(SearchTimeout.Text, out parsed)) ldap["queryTimeout"].LongSetting = parsed;
                    ldap["searchOnDemand"].BoolSetting = SearchOnDemand.IsChecked.Value;
                    if (uint.TryParse(SearchPolltime.Text, out parsed)) ldap["queryPolltime"].LongSetting = parsed;

                    ldap["displayNameKey"].StringSetting = DisplayNameKey.Text;
                    ldap["firstNameKey"].StringSetting = FirstNameKey.Text;
                    ldap["lastNameKey"].StringSetting = LastNameKey.Text;
                    ldap["titleKey"].StringSetting = TitleKey.Text;
                    ldap["departmentKey"].StringSetting = DepartmentKey.Text;
                    ldap["locationKey"].StringSetting = LocationKey.Text;
                    ldap["workKey"].StringSetting = WorkKey.Text;
                    ldap["mobileKey"].StringSetting = MobileKey.Text;
                    ldap["sipKey"].StringSetting = SoftphoneKey.Text;
                    ldap["phoneKey"].StringSetting = OfficePhoneKey.Text;
                    ldap["emailKey"].StringSetting = EmailKey.Text;
                    ldap["jabberKey"].StringSetting = JabberKey.Text;
                }
            }

            // LDAP binds its own server, authentication, credential, root DN and query controls,
            // then points the shared search and mapping controls at the LDAP keys.
            if (DirectorySelection.SelectedIndex == 1)
            { 
                LdapServer.DataContext = ldap["ldapServer"];
                LdapAuthMethod.DataContext = ldap["authMethod"];
                LdapUserName.DataContext = ldap["username"];
                LdapPassword.DataContext = ldap["password"];
                LdapRootDn.DataContext = ldap["rootDn"];
                LdapSearchExpression.DataContext = ldap["queryExpression"];
                MaxSearchResults.DataContext = ldap["querySizeLimit"];
                SearchTimeout.DataContext = ldap["queryTimeout"];
                SearchOnDemand.DataContext = ldap["searchOnDemand"];
                SearchPolltime.DataContext = ldap["queryPolltime"];

                DisplayNameKey.DataContext = ldap["displayNameKey"];
                FirstNameKey.DataContext = ldap["firstNameKey"];
                LastNameKey.DataContext = ldap["lastNameKey"];
                TitleKey.DataContext = ldap["titleKey"];
                DepartmentKey.DataContext = ldap["departmentKey"];
                LocationKey.DataContext = ldap["locationKey"];
                WorkKey.DataContext = ldap["workKey"];
                MobileKey.DataContext = ldap["mobileKey"];
                SoftphoneKey.DataContext = ldap["sipKey"];
                OfficePhoneKey.DataContext = ldap["phoneKey"];
                EmailKey.DataContext = ldap["emailKey"];
                JabberKey.DataContext = ldap["jabberKey"];
            }
            else if (DirectorySelection.SelectedIndex == 2)
            {         
                AdsiRoot.DataContext = adsi["root"];
                MaxSearchResults.DataContext = adsi["sizeLimit"];
                SearchTimeout.DataContext = adsi["timeout"];
                SearchOnDemand.DataContext = adsi["searchOnDemand"];
                SearchPolltime.DataContext = adsi["pollTime"];

                DisplayNameKey.DataContext = adsi["displayNameKey"];
                FirstNameKey.DataContext = adsi["firstNameKey"];
                LastNameKey.DataContext = adsi["lastNameKey"];
                TitleKey.DataContext = adsi["titleKey"];
                DepartmentKey.DataContext = adsi["departmentKey"];
                LocationKey.DataContext = adsi["locationKey"];
                WorkKey.DataContext = adsi["workKey"];
                MobileKey.DataContext = adsi["mobileKey"];
                SoftphoneKey.DataContext = adsi["sipKey"];
                OfficePhoneKey.DataContext = adsi["phoneKey"];
                EmailKey.DataContext = adsi["emailKey"];
                JabberKey.DataContext = adsi["jabberKey"];
            }

            // Recorded even for index 0, so a later switch from None to a directory copies
            // nothing.
            mPreviousSelectedIndex = DirectorySelection.SelectedIndex;
        }

        /// <summary>
        /// Shows the group boxes for the chosen type: none for 0, LDAP settings for 1 and Active
        /// Directory for 2, with search options and mapping shared by both. Any other index, such
        /// as -1, leaves visibility unchanged, and HandleDirectoryType then only records it.
        /// </summary>
        private void DirectorySelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;

            SettingBlock ldap = pref.Settings["preferences"]["LDAP"];
            SettingBlock adsi = pref.Settings["preferences"]["activeDirectory"];
      
            if (DirectorySelection.SelectedIndex == 0)
            {
                LdapSettingsGroupBox.Visibility = Visibility.Collapsed;
                ActiveDirectoryGroupBox.Visibility = Visibility.Collapsed;
                SearchOptionsGroupBox.Visibility = Visibility.Collapsed;
                MappingGroupBox.Visibility = Visibility.Collapsed;
            }
            else if (DirectorySelection.SelectedIndex == 1)
            {
                LdapSettingsGroupBox.Visibility = Visibility.Visible;
                ActiveDirectoryGroupBox.Visibility = Visibility.Collapsed;
                SearchOptionsGroupBox.Visibility = Visibility.Visible;
                MappingGroupBox.Visibility = Visibility.Visible;
            }
            else if (DirectorySelection.SelectedIndex == 2)
            {
                LdapSettingsGroupBox.Visibility = Visibility.Collapsed;
                ActiveDirectoryGroupBox.Visibility = Visibility.Visible;
                SearchOptionsGroupBox.Visibility = Visibility.Visible;
                MappingGroupBox.Visibility = Visibility.Visible;
            }
            HandleDirectoryType();
        }

        #region IPreferencePage Members

        public void DoClose()
        {
            // nothing
        }

        /// <summary>
        /// No field on this page is checked, so it always reports valid.
        /// </summary>
        public bool ValidationOk()
        {
            return true;
        }

        /// <summary>
        /// Only the two enable flags are written here, and at most one of them ends up true. An
        /// index outside 0 to 2 leaves both as stored.
        /// </summary>
        public void UpdateSettings()
        {
            kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;

            SettingBlock ldap = pref.Settings["preferences"]["LDAP"];
            SettingBlock adsi = pref.Settings["preferences"]["activeDirectory"];

            if (DirectorySelection.SelectedIndex == 0)
            {
                ldap["enableLdap"].BoolSetting = false;
                adsi["enableAdsi"].BoolSetting = false;
            }
            else if (DirectorySelection.SelectedIndex == 1)
            {
                ldap["enableLdap"].BoolSetting = true;
                adsi["enableAdsi"].BoolSetting = false;
            }
            else if (DirectorySelection.SelectedIndex == 2)
            {
                ldap["enableLdap"].BoolSetting = false;
                adsi["enableAdsi"].BoolSetting = true;
            }
        }

        /// <summary>
        /// Rolls back both blocks, including the enable flags; the combo box selection and the
        /// control bindings are not changed here.
        /// </summary>
        public void ResetToDefault()
        {
            kudu.Preferences pref = StartupService.Instance.MyPhoneService.MyPreferences;

            // rollback everything.  it's easier this way.
            SettingBlock rootBlock = pref.Settings;
            rootBlock["preferences"]["LDAP"].RollbackCommand.Execute(true);
            rootBlock["preferences"]["activeDirectory"].RollbackCommand.Execute(true);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given property name and skips it when nobody is
        /// subscribed.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
