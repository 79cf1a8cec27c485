using System;

namespace kudu
{
    public partial class FileTransferService
    {
        private Command<FileTransferCommandArg> newOutgoingFileTransferCommand;

        /// <summary>
        /// The most files one transfer may send.
        /// </summary>
        public uint MaxSimultaneousFiles
        {
            get
            {
                return Module1.MaxFilesPerTransfer();
            }
        }

        /// <summary>
        /// Offers the files of the argument to its target; OutgoingFileTransfer tells of the new
        /// transfer.
        /// </summary>
        public Command<FileTransferCommandArg> NewOutgoingFileTransferCommand
        {
            get
            {
                if (this.newOutgoingFileTransferCommand == null)
                {
                    this.newOutgoingFileTransferCommand = new GuardedCommand<FileTransferCommandArg>(
                        new Action<FileTransferCommandArg>(this.NewOutgoingFileTransfer),
                        arg => arg != null && !string.IsNullOrEmpty(arg.TargetAddress) && arg.Files != null && arg.Files.Count > 0
                            && arg.Files.Count <= this.MaxSimultaneousFiles);
                }
                return this.newOutgoingFileTransferCommand;
            }
        }

        /// <summary>
        /// The engine offers the files and tells of the new transfer through the service's
        /// callback, which hands it on as OutgoingFileTransfer.
        /// </summary>
        private unsafe void NewOutgoingFileTransfer(FileTransferCommandArg arg)
        {
            string name = string.IsNullOrEmpty(arg.DisplayName) ? arg.TargetAddress : arg.DisplayName;
            Module1.StartFileTransfer(this.nativeService.Native, arg.TargetAddress, arg.InstanceAddress, name, arg.Files);
        }
    }
}
