/*
 * Shows a notice window that the user can drag around and whose OK button shuts down the whole
 * application.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Interaction logic for TimebombNotification.xaml
    /// </summary>
    public partial class TimebombNotification : GlassWindow
    {
        public TimebombNotification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DragMove throws unless the left mouse button is down, so attach this handler only to a
        /// left-button-down event.
        /// </summary>
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            // Ends the entire application, not just this window.
            Application.Current.Shutdown();
        }
    }
}
