using System;

namespace kudu
{
    public partial class AutoUpdateService
    {
        private BasicCommand installUpdatesCommand;

        /// <summary>
        /// Installs the updates downloaded; the program is restarted by the installer.
        /// </summary>
        public BasicCommand InstallUpdatesCommand
        {
            get
            {
                if (this.installUpdatesCommand == null)
                {
                    this.installUpdatesCommand = new GuardedCommand(new Action(Module1.InstallDownloadedUpdates), () => Module1.HasDownloadedUpdates());
                }
                return this.installUpdatesCommand;
            }
        }
    }
}
