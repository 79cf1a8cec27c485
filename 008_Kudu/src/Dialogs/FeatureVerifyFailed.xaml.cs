/*
 * Message window, titled with the branded program name, that the user can drag by mouse and
 * dismiss with OK.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Dialogs
{
    /// <summary>
    /// Interaction logic for FeatureVerifyFailed.xaml
    /// </summary>
    public partial class FeatureVerifyFailed : GlassWindow
    {
        public FeatureVerifyFailed()
        {
            InitializeComponent();
            Title = Kudu.Properties.Resources_branded.ProgramName;
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            this.DragMove();
        }
        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
