/*
 * Lets the user pick where contacts are exported. The ExportFormat setter clears any earlier pick
 * and shows or hides the Outlook options, and the browse handler opens a save-file dialog or a
 * folder picker that matches that format. The chosen path lands in ExportFile, whose setter raises
 * PropertyChanged so bound UI follows it. ExportFormat must be set before browsing, since the
 * dialog, filter and title all depend on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Microsoft.Win32;
using kudu;
using MeltaFen.ExternalContactFactories;

namespace Kudu.ExportContacts
{
    /// <summary>
    /// Interaction logic for ExportSelectFile.xaml
    /// </summary>
    public partial class ExportSelectFile : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Starts as Csv, so browsing before any format is set opens the CSV save dialog.
        /// </summary>
        private ExportContactsCommandArg.FormatEnum mExportFormat = ExportContactsCommandArg.FormatEnum.Csv;
        /// <summary>
        /// Backing store for ExportFile; an empty string means no destination has been chosen yet.
        /// </summary>
        public string mExportFile = "";

        public ExportContactsCommandArg.FormatEnum ExportFormat
        {
            get
            {
                return mExportFormat;
            }
            set
            {
                // A path chosen for one format (a .csv file, a folder, a .pst file) doesn't fit
                // another, so it is dropped only on a real change; setting the same format again
                // keeps it.
                if (mExportFormat != value)
                {
                    // Going through the property rather than the field raises PropertyChanged, so
                    // bound UI shows the cleared path.
                    ExportFile = "";
                }
                mExportFormat = value;

                // The Outlook field options appear only for the Outlook formats; Hidden keeps their
                // layout space reserved.
                if (mExportFormat.Equals(ExportContactsCommandArg.FormatEnum.Outlook) || mExportFormat.Equals(ExportContactsCommandArg.FormatEnum.OutlookField))
                {
                    OutlookOptions.Visibility = Visibility.Visible;
                }
                else
                {
                    OutlookOptions.Visibility = Visibility.Hidden;
                }
            }
        }

        public string ExportFile
        {
            get
            {
                return mExportFile;
            }
            set
            {
                mExportFile = value;
                NotifyPropertyChanged("ExportFile");
            }
        }

        public ExportSelectFile()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }

        private void OnBrowseButtonClick(object sender, RoutedEventArgs e)
        {
            // Both dialogs are built up front and start in the user's documents folder; the switch
            // shows only the one that suits the format.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            System.Windows.Forms.FolderBrowserDialog folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            folderDlg.SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string returnValue = "";

            // For example, GoogleCSV uses the CSV save dialog, VCard asks for a directory, and
            // OutlookField asks for a .pst file.
            switch (ExportFormat)
            {
                case ExportContactsCommandArg.FormatEnum.Csv:
                case ExportContactsCommandArg.FormatEnum.OutlookCSV:
                case ExportContactsCommandArg.FormatEnum.GoogleCSV:
                    dlg.Filter = "CSV files (*.csv) | *.csv";
                    dlg.Title = "Specify CSV file to export contacts";
                		Kudu.Utils.Windows.ShowDialog(dlg);

                    // FileName is read whatever the dialog returned; an empty name is filtered out
                    // by the length check below.
                    returnValue = dlg.FileName;
                    break;

                case ExportContactsCommandArg.FormatEnum.VCard:
                    folderDlg.Description = "Specify directroy to export vCard contacts";

                    System.Windows.Forms.DialogResult result = Kudu.Utils.Windows.ShowDialog(folderDlg);

                    // Only an OK result counts; a cancelled folder picker leaves returnValue
                    // empty.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        returnValue = folderDlg.SelectedPath;
                    }

                    break;

                case ExportContactsCommandArg.FormatEnum.Outlook:
                case ExportContactsCommandArg.FormatEnum.OutlookField:
                    dlg.Filter = "Outlook personal store files (*.pst) | *.pst";
                    dlg.Title = "Specify Outlook personal store file to export contacts";
                		Kudu.Utils.Windows.ShowDialog(dlg);
                    returnValue = dlg.FileName;
                    break;
            }

            // An empty result, or a format the switch doesn't handle, leaves ExportFile at its
            // earlier value.
            if (returnValue.Length > 0)
            {
                ExportFile = returnValue;
            }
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
