/*
 * Shows a toast window whose XAML bindings read from the IToast passed to the constructor and from
 * the branded program name, and closes when OK is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Toasts
{
    public partial class PresenceToast : GlassWindow
    {
        public String ProductName
        {
            get { return Kudu.Properties.Resources_branded.ProgramName; }
        }

        public PresenceToast(kudu.IToast iToast)
        {
            InitializeComponent();
            DataContext = iToast;
        }

        private void OnOKButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

    }
}
