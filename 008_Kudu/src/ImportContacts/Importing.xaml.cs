/*
 * Code-behind for the in-progress import view. DoImport hands the import off to the contact
 * service's command; the view itself does no importing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Markup;

namespace Kudu.ImportContacts
{
    public partial class Importing : UserControl, INotifyPropertyChanged
    {

        public new event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        
        public Importing()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Packs the format, source filename, extra parameter and the three flags into an
        /// ImportContactsCommandArg. It executes the import command reached through the
        /// StartupService singleton's phone and contact services.
        /// </summary>
        public void DoImport(kudu.ImportContactsCommandArg.FormatEnum ImportFormat, string filename, string extraParam, Boolean forcePresenceSubscription, Boolean forceNoPresenceSubscription, Boolean eraseExistingContacts)
        {
            kudu.StartupService.Instance.MyPhoneService.MyContactService.ImportContactsCommand.Execute(new kudu.ImportContactsCommandArg(ImportFormat, filename, extraParam, forcePresenceSubscription, forceNoPresenceSubscription, eraseExistingContacts));
        }
    }

}
