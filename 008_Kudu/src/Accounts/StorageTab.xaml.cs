/*
 * Binds the account's storage controls (method, credential choice, user name, password, root URL,
 * poll time) to the storage settings of AccountWindow.Account. StorageMethodConverter translates
 * between the stored method string and a selector index. The tab has no checks of its own, so
 * ValidationOk always passes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace Kudu.Accounts
{
    public partial class StorageTab : System.Windows.Controls.UserControl, IAccountWindowTab
    {
        public StorageTab()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
                InitializeComponent();

                kudu.Account acct = AccountWindow.Account;
                kudu.SettingBlock rootBlock = acct.Settings;

                // The method setting holds a string; StorageMethodConverter turns it into the
                // index the selector shows.
                Method.DataContext = rootBlock["sipAccount"]["storage"]["method"];
                // Both controls share the single useSipCredentials node, so a change through
                // either one updates the same value.
                IsUseSip.DataContext = rootBlock["sipAccount"]["storage"]["useSipCredentials"];
                IsNotUseSip.DataContext = rootBlock["sipAccount"]["storage"]["useSipCredentials"];
                UserName.DataContext = rootBlock["sipAccount"]["storage"]["userName"];
                Password.DataContext = rootBlock["sipAccount"]["storage"]["password"];
                RootURL.DataContext = rootBlock["sipAccount"]["storage"]["rootUrl"];
                PollTime.DataContext = rootBlock["sipAccount"]["storage"]["pollTime"];
            }
        }

        /// <summary>
        /// Storage fields have no validation, so this tab never blocks OK.
        /// </summary>
        public bool ValidationOk()
        {
            return true;
        }
    }

    /// <summary>
    /// Maps method strings to indices: local 0, webdav 1, xcap 2, custom 3; an unknown string shows
    /// as 0. For example, "xcap" gives 2, and 2 converts back to "xcap".
    /// </summary>
    public class StorageMethodConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Equals("local"))
                return 0;
            else if (value.Equals("webdav"))
                return 1;
            else if (value.Equals("xcap"))
                return 2;
            else if (value.Equals("custom"))
                return 3;
            else
                return 0;
        }

        /// <summary>
        /// value must be a boxed int; any index outside 0 to 3 converts back to "local", so 7 gives
        /// "local".
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value == 0)
                return "local";
            else if ((int)value == 1)
                return "webdav";
            else if ((int)value == 2)
                return "xcap";
            else if ((int)value == 3)
                return "custom";
            else
                return "local";
        }
    }
}
