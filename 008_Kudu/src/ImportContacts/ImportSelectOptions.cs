/*
 * User control for import options whose code only loads its XAML layout at run time and raises
 * PropertyChanged on request.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Kudu.ImportContacts
{
    public partial class ImportSelectOptions : UserControl, INotifyPropertyChanged
    {
	public event PropertyChangedEventHandler PropertyChanged;

        public ImportSelectOptions()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// The null check means raising is skipped while no handler is attached.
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
