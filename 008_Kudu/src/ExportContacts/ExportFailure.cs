/*
 * User control that does nothing beyond loading its XAML layout at run time and offering a
 * null-checked helper for raising PropertyChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Kudu.ExportContacts
{
    public partial class ExportFailure : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ExportFailure()
        {
            // Skipping InitializeComponent in design mode lets a designer host create the control
            // without loading its layout.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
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
