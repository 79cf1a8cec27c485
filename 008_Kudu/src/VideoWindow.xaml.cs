/*
 * Hosts a call's video in a borderless glass window with a main remote view and a
 * picture-in-picture view, each a native child window created once layout has given them sizes.
 * Callers get the two native handles through VideoHost and PipVideoHost to hand to the video
 * services, and they drive visibility and status text through the Show and Set methods. The window
 * rounds its own corners on every resize and lets the user drag it or resize it from the
 * bottom-right corner. On close it tells the main window and pauses video through the conversation
 * service.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

using Kudu.Strings;
using Kudu.Win32Interop;

using kudu;

namespace Kudu
{
    public partial class VideoWindow : GlassWindow
    {
        public VideoWindow()
        {
            InitializeComponent();
            this.Title = Kudu.Strings.Strings.video_caption;
        }

        /// <summary>
        /// mVideo is assigned in OnLoaded, so reading this before the Loaded event throws a
        /// NullReferenceException; PipVideoHost has the same requirement.
        /// </summary>
        public IntPtr VideoHost
        {
            get
            {
                return mVideo.HwndHost;
            }
        }

        public IntPtr PipVideoHost
        {
            get
            {
                return mPipVideo.HwndHost;
            }
        }

        public void UpdateTitle(string title)
        {
            Title = title;
        }

        public void ShowVideoHost(bool show)
        {
            if (show)
            {
                Video.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden keeps the main video's layout space, whereas the PiP view and its status
                // grid use Collapsed and give their space up.
                Video.Visibility = Visibility.Hidden;
            }
        }

        public void ShowPipVideoHost(bool show)
        {
            if (show)
            {
                PipVideo.Visibility = Visibility.Visible;
            }
            else
            {
                PipVideo.Visibility = Visibility.Collapsed;
            }
        }

        public void ShowVideoStatusTemplate(bool show)
        {
            if (show)
            {
                VideoStatusMessageIcon.Visibility = Visibility.Visible;
            }
            else
            {
                VideoStatusMessageIcon.Visibility = Visibility.Hidden;
            }
        }

        public void ShowPipVideoStatusTemplate(bool show)
        {
            if (show)
            {
                PiPVideoStatusMessageGrid.Visibility = Visibility.Visible;
            }
            else
            {
                PiPVideoStatusMessageGrid.Visibility = Visibility.Collapsed;
            }
        }

        public void SetVideoStatus(string status)
        {
            VideoStatusMessage.Text = status;
        }

        public void SetPipVideoStatus(string status)
        {
            PiPVideoStatusMessage.Text = status;
        }

        public RemoteVideoService RemoteVideoService
        {
            get
            {
                return StartupService.Instance.MyPhoneService.MyRemoteVideoService;
            }
        }

        public LocalVideoService LocalVideoService
        {
            get
            {
                return StartupService.Instance.MyPhoneService.MyLocalVideoService;
            }
        }

        private void OnBeginDrag(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                e.Handled = true;
                // Marking the event handled before DragMove keeps it from reaching other handlers
                // while the system drag loop runs.
                DragMove();
            }
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The hosts are sized from the placeholders' ActualHeight and ActualWidth, which are
            // known only after layout; the constructors take height first, then width.
            mVideo = new VideoHost((int)this.Video.ActualHeight,
                                                 (int)this.Video.ActualWidth);
            this.Video.Child = mVideo;

            mPipVideo = new PipVideoHost((int)this.PipVideo.ActualHeight,
                                                 (int)this.PipVideo.ActualWidth);
            this.PipVideo.Child = mPipVideo;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // Reports the window closed to the main window before pausing video through the
            // conversation service.
            MainWindow.Self.videoOpened(false);
            StartupService.Instance.MyPhoneService.MyConversationService.PauseVideoCommand.Execute();
        }

        /// <summary>
        /// The new width and height pass through ScaleUI.UpScaleX and UpScaleY before reaching GDI,
        /// and the corners are cut with a 16 by 16 ellipse, so every resize replaces the previous
        /// region.
        /// </summary>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Round the corners of the window
            IntPtr rgn = GDI32.CreateRoundRectRgn(
                0,
                0,
                (int)ScaleUI.UpScaleX(e.NewSize.Width),
                (int)ScaleUI.UpScaleY(e.NewSize.Height),
                16,
                16);

            WindowInteropHelper interophelper = new WindowInteropHelper(this);
            // Passing true redraws the window at once; after a successful SetWindowRgn the system
            // owns the region, so it is not deleted here.
            User32.SetWindowRgn(interophelper.Handle, rgn, true);
        }

        #region OnResize
        /// <summary>
        /// Sending WM_SYSCOMMAND with the bottom-right size code starts the system's own resize
        /// loop, as if the user had grabbed that corner; this overload handles mouse-move events
        /// and the next handles button events with the same body.
        /// </summary>
        private void OnResize(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                WindowInteropHelper helper = new WindowInteropHelper(this);
                User32.SendMessage(helper.Handle, User32.WindowMessage.WM_SYSCOMMAND,
                    (IntPtr)User32.WindowMessageParameters.SC_SIZE_BOTTOMRIGHT, IntPtr.Zero);
            }
        }

        private void OnResize(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                WindowInteropHelper helper = new WindowInteropHelper(this);
                User32.SendMessage(helper.Handle, User32.WindowMessage.WM_SYSCOMMAND,
                    (IntPtr)User32.WindowMessageParameters.SC_SIZE_BOTTOMRIGHT, IntPtr.Zero);
            }
        }
        #endregion OnResize

        #region Private Members
        /// <summary>
        /// Both hosts stay null until OnLoaded creates them and places them in the Video and
        /// PipVideo placeholders.
        /// </summary>
        private VideoHost   mVideo;
        private PipVideoHost mPipVideo;
        #endregion
    }
}
