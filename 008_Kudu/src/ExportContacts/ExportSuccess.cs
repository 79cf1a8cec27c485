/*
 * User control whose code only loads its XAML layout outside design mode and carries a
 * PropertyChanged helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Kudu.ExportContacts
{
    public partial class ExportSuccess : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ExportSuccess()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name; nothing happens when there are no
        /// subscribers.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
