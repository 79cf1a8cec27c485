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

        private void NewOutgoingFileTransfer(FileTransferCommandArg arg)
        {
            int transfer = Module1.StartFileTransfer(arg.TargetAddress, arg.InstanceAddress, arg.Files.Count);
            string name = string.IsNullOrEmpty(arg.DisplayName) ? arg.TargetAddress : arg.DisplayName;
            FileTransferRequest request = new FileTransferRequest(transfer, name, arg.Files, false);
            this.raise_OutgoingFileTransfer(request);
            request.SetState(FileTransferRequest.StateEnum.Negotiating);
        }
    }
}
