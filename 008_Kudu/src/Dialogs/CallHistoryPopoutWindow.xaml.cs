/*
 * Hosts the call history panel in its own window, with the phone service as the panel's data
 * source. The saved window placement is restored once the native handle exists and saved again on
 * closing. The history grid's height is recomputed on load and on every resize. Pop-in hands
 * control back to the main window's panel manager.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.ComponentModel;

namespace Kudu.Dialogs
{
    public partial class CallHistoryPopoutWindow : Window
    {
        public CallHistoryPopoutWindow()
        {
            InitializeComponent();
            // The panel binds against the phone service; the grid's contents come through this
            // DataContext.
            CallHistoryPanel.DataContext = kudu.StartupService.Instance.MyPhoneService;
            // Collapses the panel's own Popout element, since Popin_Click handles returning the
            // panel.
            CallHistoryPanel.Popout.Visibility = Visibility.Collapsed;

            this.SourceInitialized += (x, y) =>
                Kudu.Utils.Windows.HideMaximizeMinimizeOptions(this, true, false);
        }

        public void SavePosition()
        {
            Kudu.Win32Interop.User32.WINDOWPLACEMENT position;
            position = new Kudu.Win32Interop.User32.WINDOWPLACEMENT();
            IntPtr ptr = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            Kudu.Win32Interop.User32.GetWindowPlacement(ptr, out position);

            Properties.Settings.Default.HistoryPanelPopOutWindowPlacement = position;
            Properties.Settings.Default.Save();
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            args.Handled = false;
            // A mouse-down over a TextBlock inside the history panel is left to that element and
            // starts no drag; a TextBlock elsewhere still drags the window.
            if (Mouse.DirectlyOver is TextBlock)
            {
                if ((Mouse.DirectlyOver as TextBlock).IsDescendantOf(CallHistoryPanel)) return;
            }
            this.DragMove();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the space under the panel's top grid, e.g. a 400-pixel panel with a 60-pixel
            // top grid gives a 340-pixel grid.
            CallHistoryPanel.HistoryDataGrid.Height = CallHistoryPanel.ActualHeight - CallHistoryPanel.TopGrid.ActualHeight;
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            CallHistoryPanel.HistoryDataGrid.Height = CallHistoryPanel.ActualHeight - CallHistoryPanel.TopGrid.ActualHeight;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            CallHistoryPanel.DoClose();
        }

        private void Popin_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.PanelManager.ToggleCallHistoryPanelPopout();
        }

        /// <summary>
        /// The native handle exists only from this point, so placement is restored here rather than
        /// in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            // The base call raises SourceInitialized, so the caption-button lambda from the
            // constructor runs before the placement is applied.
            base.OnSourceInitialized(e);
            try
            {
                Kudu.Win32Interop.User32.WINDOWPLACEMENT position = Properties.Settings.Default.HistoryPanelPopOutWindowPlacement;
                // SetWindowPlacement requires the length field to hold the structure's size; a
                // stored value is not relied on.
                position.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(Kudu.Win32Interop.User32.WINDOWPLACEMENT));
                position.flags = 0;
                // A window saved while minimized reopens in its normal state instead of minimized.
                position.showCmd = (position.showCmd == Kudu.Win32Interop.User32.SW_SHOWMINIMIZED ? Kudu.Win32Interop.User32.SW_SHOWNORMAL : position.showCmd);
                IntPtr ptr = new System.Windows.Interop.WindowInteropHelper(this).Handle;
                Kudu.Win32Interop.User32.SetWindowPlacement(ptr, ref position);
            }
            catch { }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Captures the placement while the handle is still valid, before the window is
            // destroyed.
            SavePosition();
        }
    }
}
