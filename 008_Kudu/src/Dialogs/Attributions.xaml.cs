/*
 * A dialog listing attributions, which the OK button closes and the user can drag by a mouse
 * handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Interaction logic for Attributions.xaml
    /// </summary>
    public partial class Attributions : GlassWindow
    {
        public Attributions()
        {
            InitializeComponent();
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
                // DragMove works only while the left mouse button is down, so this handler belongs
                // on a mouse-down event.
                this.DragMove();
        }
    }
}
