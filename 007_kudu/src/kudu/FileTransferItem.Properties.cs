namespace kudu
{
    public partial class FileTransferItem
    {
        private readonly string mFilePath;
        private readonly int mTransfer;

        /// <summary>
        /// One file of a transfer, at the path given.
        /// </summary>
        /// <summary>
        /// A file of the transfer given; its progress and end come from the transfer.
        /// </summary>
        internal unsafe FileTransferItem(string filePath, int transfer)
        {
            selfHelper = new FinalizeHelper();
            mNative = NativeObjectHolder.Hold<NativeFileTransferItem>(Module1.CreateService());
            mFilePath = filePath;
            mTransfer = transfer;
            progressUpdatedCallback = new ProgressUpdatedCallback(OnProgressUpdated);
            unmanagedPointer = Module1.ListenService<SurFileTransferItem>(mNative.Native, progressUpdatedCallback);
            finishedCallback = new FinishedCallback(OnFinished);
            unmanagedDLUPointer0 = Module1.ListenService<SurUIFileTransferItem>(mNative.Native, finishedCallback);
            failedCallback = new FailedCallback(OnFailed);
            unmanagedDLUPointer1 = Module1.ListenService<SurUIFileTransferItemDL>(mNative.Native, failedCallback);
            canceledCallback = new CanceledCallback(OnCanceled);
            unmanagedULUPointer = Module1.ListenService<SurUIFileTransferItemUL>(mNative.Native, canceledCallback);
            Module1.WatchFileTransfer(mNative.Native, transfer);
        }

        /// <summary>
        /// Where the file is read from, or, once the transfer is accepted into a folder, where the
        /// engine writes it.
        /// </summary>
        public string FilePath
        {
            get
            {
                return Module1.FileTransferItemPath(mTransfer, mFilePath);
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
