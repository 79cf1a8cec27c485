/*
 * Export step whose DoExport passes the format, target path and extra parameter to the contact
 * service's export command, reached through the shared StartupService instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using kudu;

namespace Kudu.ExportContacts
{
    public partial class Exporting : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public Exporting()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }


        /// <summary>
        /// Packs the three values into one ExportContactsCommandArg and executes the command on the
        /// calling thread, so it returns only when Execute does.
        /// </summary>
        public void DoExport(ExportContactsCommandArg.FormatEnum exportFormat, string filename, string extraParam)
        {
            StartupService.Instance.MyPhoneService.MyContactService.ExportContactsCommand.Execute(
                new ExportContactsCommandArg(exportFormat, filename, extraParam));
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
