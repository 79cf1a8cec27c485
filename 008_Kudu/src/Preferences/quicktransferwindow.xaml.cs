/*
 * Dialog for one quick-transfer entry held in DataContext: OK closes with DialogResult true,
 * Cancel closes with false after detaching the entry, and Return acts as OK once the address box
 * holds text.
 */
using kudu;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Preferences
{
	/// <summary>
	/// Interaction logic for QuickTransferWindow.xaml
	/// </summary>

	public partial class QuickTransferWindow : Window
	{
        public QuickTransferWindow()
		{
            // Under the designer InitializeComponent is skipped, so named controls exist only at
            // run time.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                InitializeComponent();
            }
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.DataContext = null;
            Close();
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs e)
        {
			DialogResult = true;
			Close();
        }

        private void OnKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return is ignored while the address box is empty, so the dialog is not confirmed
            // without an address.
            if (e.Key == 
                System.Windows.Input.Key.Return &&
                TransferAddress.Text.Length > 0)
                OnOkButtonClick(this, new RoutedEventArgs());
        }

		public void DragWindow(object sender, MouseButtonEventArgs args)
		{
			DragMove();
		}

		private void CloseWindow(object sender, RoutedEventArgs e)
		{
			Close();
		}

    }
}
