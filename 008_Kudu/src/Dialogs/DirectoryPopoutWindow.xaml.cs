/*
 * Hosts the directory panel in its own window, bound to the phone service, with the panel's popout
 * control hidden. OnSourceInitialized restores the window's position from a saved WINDOWPLACEMENT
 * setting, and OnClosing saves it back through SavePosition. The load and resize handlers size the
 * directory grid to fill the panel below its top grid. When query options are visible, the
 * advanced options height is also subtracted. Closing calls the panel's DoClose, and Popin_Click
 * hands control back to the main window's panel manager.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;


using Kudu.Utils;
using Kudu.Win32Interop;


using kudu;
namespace Kudu.Dialogs
{
    /// <summary>
    /// Interaction logic for DirectoryPopoutWindow.xaml
    /// </summary>
    public partial class DirectoryPopoutWindow : Window
    {
        public DirectoryPopoutWindow()
        {
            InitializeComponent();
            
            this.DirectoryPanel.DataContext = StartupService.Instance.MyPhoneService;
            this.DirectoryPanel.Popout.Visibility = Visibility.Collapsed;

            // The window-option change waits for SourceInitialized because the native window
            // handle exists only from then on.
            this.SourceInitialized += (x, y) =>
            {
                    Utils.Windows.HideMaximizeMinimizeOptions(this, true, false);
            };
        }
        /// <summary>
        /// Reads the native placement, which holds the show state and normal bounds, through the
        /// window handle and stores it in user settings.
        /// </summary>
        public void SavePosition()
        {
            User32.WINDOWPLACEMENT placement = new User32.WINDOWPLACEMENT();
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            User32.GetWindowPlacement(hwnd, out placement);
            Properties.Settings.Default.DirectoryPanelPopOutWindowPlacement = placement;
            Properties.Settings.Default.Save();
        }
        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            args.Handled = false;
            // A press on a TextBlock inside the directory panel, such as the search box, does not
            // move the window. Other presses call DragMove, which needs the left button held down.
            if (System.Windows.Input.Mouse.DirectlyOver is System.Windows.Controls.TextBlock)
            {
                //in the search box. Ignore.
                if ((System.Windows.Input.Mouse.DirectlyOver as TextBlock).IsDescendantOf(this.DirectoryPanel))
                    return;
            }
            DragMove();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // For example, a 500-high panel with a 60-high top grid gives the data grid 440.
            this.DirectoryPanel.DirectoryDataGrid.Height = this.DirectoryPanel.ActualHeight - this.DirectoryPanel.TopGrid.ActualHeight;
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.DirectoryPanel.DirectoryDataGrid.Height = this.DirectoryPanel.ActualHeight - this.DirectoryPanel.TopGrid.ActualHeight;
            if (this.DirectoryPanel.QueryOptions.IsVisible)
            {
                // Continuing the example, with 80 of advanced options the grid shrinks to 360.
                this.DirectoryPanel.DirectoryDataGrid.Height -= this.DirectoryPanel.AdvancedOptionsHeight;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this.DirectoryPanel.DoClose();
        }

        private void Popin_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Self.PanelManager.ToggleDirectoryPanelPopout();
        }

        //restore the saved window placement
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            
            // Any failure, for example when no usable placement was saved, is swallowed and the
            // default position is kept.
            try
            {
                User32.WINDOWPLACEMENT placement = Properties.Settings.Default.DirectoryPanelPopOutWindowPlacement;
                // The length is set to the structure size and flags are cleared before the
                // placement is passed to SetWindowPlacement.
                placement.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(User32.WINDOWPLACEMENT));
                placement.flags = 0;
                // A minimized saved state is turned into normal so the window never reopens
                // minimized.
                placement.showCmd = (placement.showCmd == User32.SW_SHOWMINIMIZED ? User32.SW_SHOWNORMAL : placement.showCmd);

                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                User32.SetWindowPlacement(hwnd, ref placement);
            }
            catch { }

        }


        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // The placement is captured here, while the window handle still exists.
            this.SavePosition();
        }
    }
}
