/*
 * Lets the user choose where contacts are imported from, depending on the format: one CSV file,
 * one or more vCard files, or an Outlook store picked from a list or browsed as a .pst file.
 * Setting ImportFormat switches between the text location and the combo box, and for Outlook it
 * loads the store list from Utilities. The browse handler and the combo selection handler both
 * finish by writing ImportFileDesc and ImportKey. These properties raise PropertyChanged so that
 * bound views update. ImportKey holds either a store's dictionary key or the file path(s), and
 * ImportFileDesc holds the text shown to the user.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using System.ComponentModel;
using System.Collections.ObjectModel;
using MeltaFen.ExternalContactFactories;
using Microsoft.Win32;

namespace Kudu.ImportContacts
{
    /// <summary>
    /// Interaction logic for ImportSelectFile.xaml
    /// </summary>
    public partial class ImportSelectFile : UserControl, INotifyPropertyChanged
    {
        public new event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// Outlook stores keyed by store key; element 2 of each value array is the text listed in
        /// the combo box.
        /// </summary>
        Dictionary<string, string[]> mStores = new Dictionary<string, string[]>();
        ObservableCollection<string> mOutlookImportLocations = new ObservableCollection<string>();
        /// <summary>
        /// CSV until a caller sets ImportFormat.
        /// </summary>
        kudu.ImportContactsCommandArg.FormatEnum mImportFormat = kudu.ImportContactsCommandArg.FormatEnum.CSV;
        public String mImportFileDesc = "";
        public String mImportKey = "";

        public ObservableCollection<string> OutlookImportLocations
        {
            get {return mOutlookImportLocations;}
        }

        public kudu.ImportContactsCommandArg.FormatEnum ImportFormat
        {
            get { return mImportFormat; }
            set
            {
                // A previous choice belongs to the old format, so it is cleared only when the
                // format really changes.
                if (mImportFormat != value)
                {
                    ImportFileDesc = "";
                    ImportKey = "";
                }
                mImportFormat = value;
                if (mImportFormat.Equals(kudu.ImportContactsCommandArg.FormatEnum.OUTLOOK))
                {
                    OutlookOptions.Visibility = System.Windows.Visibility.Visible;

                    ImportLocationComboBox.Visibility = System.Windows.Visibility.Visible;
                    ImportLocation.Visibility = System.Windows.Visibility.Hidden;

                    mStores = Utilities.OutlookStores;
                    // Each store's display text goes into the combo list, and the order follows
                    // the dictionary enumeration.
                    foreach (KeyValuePair<string, string[]> entry in mStores)
                    {
                        OutlookImportLocations.Add(entry.Value[2]);
                    }
                    // Preselecting the first entry gives Outlook imports a location without any
                    // user action.
                    ImportLocationComboBox.SelectedIndex = 0;
                }
                else
                {
                    OutlookOptions.Visibility = System.Windows.Visibility.Hidden;

                    ImportLocationComboBox.Visibility = System.Windows.Visibility.Hidden;
                    ImportLocation.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        public String ImportFileDesc
        {
            get { return mImportFileDesc; }
            set
            {
                mImportFileDesc = value;
                NotifyPropertyChanged("ImportFileDesc");
            }
        }

        public String ImportKey
        {
            get { return mImportKey; }
            set
            {
                mImportKey = value;
                NotifyPropertyChanged("ImportKey");
            }
        }

        public ImportSelectFile()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }


        /// <summary>
        /// Builds a file dialog whose filter, title and multiselect setting depend on the format.
        /// It then stores the picked path(s).
        /// </summary>
        private void OnBrowseButtonClick(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ofd.CheckFileExists = true;

            String SelectedFiles = "";
            switch (ImportFormat)
            {
                case kudu.ImportContactsCommandArg.FormatEnum.CSV:
                    ofd.Filter = "CSV files (*.csv) | *.csv";
                    ofd.Title = "Specify CSV file to Import contacts";
                    ofd.Multiselect = false;
                    Kudu.Utils.Windows.ShowDialog(ofd);
                    // If nothing was picked, FileName is empty, so SelectedFiles stays "" and the
                    // check below leaves everything unchanged.
                    SelectedFiles = ofd.FileName;
                    break;
                case kudu.ImportContactsCommandArg.FormatEnum.VCARD:
                    ofd.Filter = "vCard files (*.vcf) | *.vcf";
                    ofd.Title = "Specify vCard file to Import contacts";
                    ofd.Multiselect = true;
                    Kudu.Utils.Windows.ShowDialog(ofd);
                    // vCard allows several files, joined with commas: picking a.vcf and b.vcf
                    // yields "a.vcf,b.vcf".
                    foreach (String file in ofd.FileNames)
                    {
                        if (SelectedFiles != "")
                        {
                            SelectedFiles += ",";
                        }
                        SelectedFiles += file;
                    }
                    break;
                case kudu.ImportContactsCommandArg.FormatEnum.OUTLOOK:
                    ofd.Filter = "Outlook personal store files (*.pst) | *.pst";
                    ofd.Title = "Specify Outlook personal store file to Import contacts";
                    ofd.Multiselect = false;
                    Kudu.Utils.Windows.ShowDialog(ofd);
                    SelectedFiles = ofd.FileName;
                    break;
                default:
                    break;

            }

            if (SelectedFiles.Length > 0)
            {
                if (mImportFormat.Equals(kudu.ImportContactsCommandArg.FormatEnum.OUTLOOK))
                {
                    // A browsed .pst file becomes a new combo entry, selected at the last index,
                    // instead of going straight into the properties.
                    OutlookImportLocations.Add(SelectedFiles);
                    ImportLocationComboBox.SelectedIndex = OutlookImportLocations.Count - 1;
                }
                else
                {
                    ImportFileDesc = SelectedFiles;
                    ImportKey = SelectedFiles;
                }
            }
        }

        /// <summary>
        /// When the selected text matches a known store's display text, the description is that
        /// text and the key is the store's dictionary key. For anything else, such as a browsed
        /// .pst path, the text itself serves as both description and key.
        /// </summary>
        private void ImportLocationComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selection this is null, no store matches, and both properties end up null.
            string SelectedLocation = ImportLocationComboBox.SelectedValue as string;
            foreach (KeyValuePair<string, string[]> entry in mStores)
            {
                if (entry.Value[2].Equals(SelectedLocation))
                {
                    ImportFileDesc = SelectedLocation;
                    ImportKey = entry.Key;
                    return;
                }
            }
            ImportFileDesc = SelectedLocation;
            ImportKey = SelectedLocation;
        }
    }
}
