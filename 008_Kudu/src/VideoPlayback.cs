namespace Kudu
{
    /// <summary>
    /// Opens and closes the video window as the main window's video toggle asks.
    /// </summary>
    public class VideoPlayback
    {
        private VideoWindow mVideoWindow;

        public void OpenVideo()
        {
            if (mVideoWindow == null)
            {
                mVideoWindow = new VideoWindow();
                mVideoWindow.Closing += (sender, e) => mVideoWindow = null;
                mVideoWindow.Show();
            }
            mVideoWindow.Activate();
        }

        /// <summary>
        /// The window forgets itself here as soon as it starts closing, so the toggle that its
        /// closing clears finds nothing left to close.
        /// </summary>
        public void CloseVideo()
        {
            if (mVideoWindow != null)
            {
                VideoWindow window = mVideoWindow;
                mVideoWindow = null;
                window.Close();
            }
        }
    }
}
