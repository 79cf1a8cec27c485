/*
 * Shows a dialog with the phone service's diagnostic results, turning the diagnostic service's
 * detected firewall type into localized text exposed through a property that raises change
 * notifications. The constructor builds the UI, points the data context at the shared diagnostic
 * service, and then works out the firewall text once. Later changes to the service's firewall type
 * are not picked up. OK sets Result to true before closing, while Cancel and the close handler
 * leave it false, so callers read Result after the window has closed.
 */
using System;
using System.Deployment.Internal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using Kudu;
using Kudu.Dialogs;
using System.ComponentModel;

namespace Kudu.Dialogs
{
    public partial class NetworkTestWindow : GlassWindow, INotifyPropertyChanged
    {
        public String FirewallTypeString
        {
            get
            {
                return mFirewallTypeString;
            }

            private set
            {
                mFirewallTypeString = value;
                NotifyPropertyChanged("FirewallTypeString");
            }
        }
        
        /// <summary>
        /// Computed on every read and never announced through PropertyChanged, so a binding shows
        /// the time at which it was evaluated.
        /// </summary>
        public string CurrentDateTime
        {
            get
            {
                return System.DateTime.Now.ToString();
            }
        }
        public string ProductName
        {
            get
            {
                return Kudu.Properties.Resources_branded.ProgramName;
            }
        }


        /// <summary>
        /// Stays false unless the OK button closed the dialog.
        /// </summary>
        public bool Result = false;

        private String mFirewallTypeString;

        public event PropertyChangedEventHandler PropertyChanged;







        public NetworkTestWindow()
        {
            // Written to the field rather than the property, so no change notification is raised
            // before the UI exists; setupNetwork overwrites it right after.
            mFirewallTypeString = Kudu.Strings.Strings.testing_firewall_type_unknown;
            this.InitializeComponent();


            // Bindings without an explicit source resolve against the shared diagnostic service,
            // not against this window.
            DataContext = kudu.StartupService.Instance.MyPhoneService.MyDiagnosticService;
            setupNetwork();
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            this.DragMove();
        }

        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
            this.Result = true;
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }


        private void setupNetwork()
        {
            kudu.DiagnosticService phoneDiagsService = kudu.StartupService.Instance.MyPhoneService.MyDiagnosticService;

            // Any firewall type not listed here falls to the unknown text, the same value the
            // constructor starts with.
            switch (phoneDiagsService.FirewallType)
            {
                case kudu.DiagnosticService.FirewallTypeEnum.NonSymmetric:
                    FirewallTypeString = Kudu.Strings.Strings.testing_firewall_type_nonSymmetric;
                    break;
                case kudu.DiagnosticService.FirewallTypeEnum.PortRestricted:
                    FirewallTypeString = Kudu.Strings.Strings.testing_firewall_type_portRestricted;
                    break;
                case kudu.DiagnosticService.FirewallTypeEnum.Symmetric:
                    FirewallTypeString = Kudu.Strings.Strings.testing_firewall_type_symmetric;
                    break;
                case kudu.DiagnosticService.FirewallTypeEnum.Block:
                    FirewallTypeString = Kudu.Strings.Strings.testing_firewall_type_blocked;
                    break;
                default:
                    FirewallTypeString = Kudu.Strings.Strings.testing_firewall_type_unknown;
                    break;
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            // Skipped when nothing has subscribed, because raising an event with no handlers would
            // throw on the null delegate.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {

        }
    }
}
