using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;

using System.Windows.Threading;

using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

using kudu;

namespace Kudu.Toasts
{
    /// <summary>
    /// Interaction logic for CallToast.xaml
    /// </summary>
    public partial class CallToast : GlassWindow
    {
        /// <summary>
        /// The toast binds to the given IToast through DataContext.
        /// </summary>
        public CallToast(IToast iToast) : base()
        {
            InitializeComponent();
            this.DataContext = iToast;
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Answer, Video and audio-only all answer the toast's call and bring the main window
        /// forward. This assumes MainWindow.Self is not null while a toast is shown.
        /// </summary>
        private void Answer_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as kudu.CallToast).MyConversation.AnswerCommand.Execute();
            MainWindow.Self.Activate();
            MainWindow.Self.RestoreFromSysTray();
            MainWindow.Self.BringToFront();            
        }

        private void Decline_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as kudu.CallToast).MyConversation.DeclineCommand.Execute();
        }
    }
}
