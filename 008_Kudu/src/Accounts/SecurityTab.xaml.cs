/*
 * Lets the user choose the SIP transport and between plain RTP and SRTP media, keeping the
 * account's tls and srtp flags consistent with those choices. The transport ComboBox index is
 * turned back into a transport string by SecurityTransportConverter2, whose fixed index order
 * (auto, tcp, udp, tls) must match the combo's items. When the transport changes, non-TLS choices
 * clear both flags, and PropertyChanged is raised for ShowMediaEncryption so bound UI can show or
 * hide the encryption choice. The RTP/SRTP controls start from the stored flags and write both
 * flags together when checked.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Kudu.Accounts
{
    /// <summary>
    /// Interaction logic for SecurityTab.xaml
    /// </summary>

    public partial class SecurityTab : System.Windows.Controls.UserControl, IAccountWindowTab, System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// Raised only for ShowMediaEncryption, from OnTransportSelected.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		public SecurityTab()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                kudu.Account acct = AccountWindow.Account;
                kudu.SettingBlock rootBlock = acct.Settings;

                // SECURITY SETTINGS
                Transport.DataContext = rootBlock["sipAccount"]["security"]["transport"];

                // With security locked off, the TLS entry is collapsed and disabled and the
                // TLSOptions area is collapsed as well.
                bool securityEnabled = FeaturesLock.features.securityEnabled;
                if (!securityEnabled)
                {
                    TLSOption.Visibility = Visibility.Collapsed;
                    TLSOption.IsEnabled = false;
                    TLSOptions.Visibility = Visibility.Collapsed;
                }

                // Runs after InitializeComponent because it sets the SRTP and RTP controls created
                // there.
                InitMediaEncryptionOption();
            }
        }

        public bool ShowMediaEncryption
        {
            // Needs both the feature flag and a TLS selection; for example, with the flag on,
            // index 3 gives "tls" and true, while index 1 gives "tcp" and false.
            get { return FeaturesLock.features.mediaEncryption && TlsTransport(); }
        }

		public bool ValidationOk()
		{
			return true;
		}

        private bool TlsTransport()
        {
            // Reuses the converter's index-to-string mapping; no selection (index -1) falls
            // through to "auto" and so counts as not TLS.
            SecurityTransportConverter2 converter = new SecurityTransportConverter2();
            String val = converter.ConvertBack(Transport.SelectedIndex, null, null, null) as String;
            return val == "tls";
        }

        private void NotifyPropertyChanged(String info)
        {
            // The null check skips raising when nothing has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Leaving TLS turns off both tls and srtp, so SRTP never stays set under a non-TLS
        /// transport; choosing TLS leaves the flags as they are.
        /// </summary>
        private void OnTransportSelected(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!TlsTransport())
            {
                AccountWindow.Account.Settings["sipAccount"]["security"]["tls"].BoolSetting = false;
                AccountWindow.Account.Settings["sipAccount"]["security"]["srtp"].BoolSetting = false;
            }
            NotifyPropertyChanged("ShowMediaEncryption");
        }

        /// <summary>
        /// SRTP sets tls and srtp to true together, and RTP below clears both, so these handlers
        /// always move the two flags as a pair.
        /// </summary>
        private void OnSrtpChecked(object sender, RoutedEventArgs e)
        {
            AccountWindow.Account.Settings["sipAccount"]["security"]["tls"].BoolSetting  = true;
            AccountWindow.Account.Settings["sipAccount"]["security"]["srtp"].BoolSetting = true;
        }

        private void OnRtpChecked(object sender, RoutedEventArgs e)
        {
            AccountWindow.Account.Settings["sipAccount"]["security"]["tls"].BoolSetting  = false;
            AccountWindow.Account.Settings["sipAccount"]["security"]["srtp"].BoolSetting = false;
        }

        /// <summary>
        /// SRTP is shown only when both flags are true; any other combination, including tls true
        /// with srtp false, shows RTP.
        /// </summary>
        private void InitMediaEncryptionOption()
        {
            if ((AccountWindow.Account.Settings["sipAccount"]["security"]["tls"].BoolSetting) &&
                (AccountWindow.Account.Settings["sipAccount"]["security"]["srtp"].BoolSetting))
                SRTP.IsChecked = true;
            else
                RTP.IsChecked = true;
        }
    }

    /// <summary>
    /// Maps transport strings to ComboBox indices: auto 0, tcp 1, udp 2, tls 3, with any other
    /// string shown as 0; value must be non-null because Equals is called on it.
    /// </summary>
    public class SecurityTransportConverter2 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Equals("auto"))
                return 0;
            else if (value.Equals("tcp"))
                return 1;
            else if (value.Equals("udp"))
                return 2;
            else if (value.Equals("tls"))
                return 3;
            else
                return 0;
        }

        /// <summary>
        /// The inverse mapping; value must be a boxed int, and any index outside 0 to 3 becomes
        /// "auto".
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((int)value == 0)
                return "auto";
            else if ((int)value == 1)
                return "tcp";
            else if ((int)value == 2)
                return "udp";
            else if ((int)value == 3)
                return "tls";
            else
                return "auto";
        }
    }
}
