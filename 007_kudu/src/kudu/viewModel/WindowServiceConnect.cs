namespace kudu.viewModel
{
    /// <remarks />
    public class WindowServiceConnect : WindowServiceConnectBase
    {
        /// <remarks />
        public WindowServiceConnect()
        {
        }
    }
}
