namespace kudu.viewModel
{
    /// <remarks />
    public class WindowServiceConnect : ifw
    {
        /// <remarks />
        public WindowServiceConnect()
        {
        }
    }
}
