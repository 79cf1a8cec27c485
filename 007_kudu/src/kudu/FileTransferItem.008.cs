namespace kudu
{
    public partial class FileTransferItem
    {
        private readonly string mFilePath;

        /// <summary>
        /// One file of a transfer, at the path given.
        /// </summary>
        internal FileTransferItem(string filePath)
        {
            selfHelper = new FinalizeHelper();
            mNative = new NativeFileTransferItem();
            mFilePath = filePath;
        }

        /// <summary>
        /// Where the file is read from, or written to once received.
        /// </summary>
        public string FilePath
        {
            get
            {
                return mFilePath;
            }
        }

        /// <summary>
        /// The file's name without its folder.
        /// </summary>
        public string Name
        {
            get
            {
                return System.IO.Path.GetFileName(mFilePath);
            }
        }
    }
}
