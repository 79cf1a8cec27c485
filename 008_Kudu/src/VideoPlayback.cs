namespace Kudu
{
    /// <summary>
    /// Opens and closes the video window as the main window's video toggle asks.
    /// </summary>
    public class VideoPlayback
    {
        private VideoWindow mVideoWindow;

        /// <summary>
        /// A window opened anew sends the own video of a video call again, which the last one's
        /// close paused.
        /// </summary>
        public void OpenVideo()
        {
            if (mVideoWindow == null)
            {
                mVideoWindow = new VideoWindow();
                mVideoWindow.Closing += (sender, e) => mVideoWindow = null;
                mVideoWindow.Show();
                kudu.StartupService.Instance.MyPhoneService.MyConversationService.ResumeVideoCommand.Execute();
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
