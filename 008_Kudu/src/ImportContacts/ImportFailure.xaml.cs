/*
 * Code-behind for the import failure view, declaring a PropertyChanged event that nothing in this
 * class raises yet.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Kudu.ImportContacts
{
    /// <summary>
    /// Interaction logic for ImportFailure.xaml
    /// </summary>
    public partial class ImportFailure : UserControl, INotifyPropertyChanged
    {
        public new event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public ImportFailure()
        {
            // In the designer, InitializeComponent is skipped, so the component setup does not run
            // there and the control stays empty.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }
    }
}
