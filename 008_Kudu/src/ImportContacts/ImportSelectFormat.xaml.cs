/*
 * Code-behind for the format choice view. Its constructor hides and disables the Outlook option
 * unless Utilities reports Outlook installed at version 12 or later.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using MeltaFen.ExternalContactFactories;

namespace Kudu.ImportContacts
{
    /// <summary>
    /// Interaction logic for ImportSelectFormat.xaml
    /// </summary>
    public partial class ImportSelectFormat : UserControl, INotifyPropertyChanged
    {
        public new event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public ImportSelectFormat()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
                // The check runs only outside the designer, once the named controls exist.
                if (!OutlookVersionOkay())
                {
                    OutlookFormat.Visibility = Visibility.Hidden;
                    OutlookFormat.IsEnabled = false;
                }
            }
        }

        private Boolean OutlookVersionOkay()
        {
            if (!Utilities.IsOutlookInstalled)
                return false;

            string strVersion = Utilities.GetOutlookVersion();
            // The version text is parsed with the invariant culture, so "12.0" parses as 12.0 on
            // any locale. It must be a plain number, or Parse throws.
            double dVersion = System.Double.Parse(strVersion, CultureInfo.InvariantCulture);

            // For example, "11.0" fails here and "12.0" or "14.0" passes.
            if (dVersion < 12.0 )
                return false;

            return true;
        }

    }
}
