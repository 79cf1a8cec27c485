/*
 * Format-selection step. After loading its layout, it hides and disables the Outlook format choice
 * unless Outlook is installed and reports a version of at least 12.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using MeltaFen.ExternalContactFactories;

namespace Kudu.ExportContacts
{
    /// <summary>
    /// Interaction logic for ExportSelectFormat.xaml
    /// </summary>
    public partial class ExportSelectFormat : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ExportSelectFormat()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();

                if (!OutlookVersionOkay())
                {
                    // Hidden keeps the choice's layout space, and disabling it stops it from being
                    // selected.
                    this.OutlookFormat.Visibility = Visibility.Hidden;
                    this.OutlookFormat.IsEnabled = false;
                }
            }
        }



        /// <summary>
        /// Returns true only when Outlook is installed and its version string parses to 12 or more.
        /// For example, "14.0" parses to 14 and passes, while "11.0" parses to 11 and fails.
        /// </summary>
        private bool OutlookVersionOkay()
        {
            // Returning here means the version is only queried when Outlook is present.
            if (!Utilities.IsOutlookInstalled)
                return false;

            string version = Utilities.GetOutlookVersion();
            double versionNum = Double.Parse(version);

            if (versionNum < 12)
                return false;

            return true;
        }


        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
