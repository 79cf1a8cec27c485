using System;

namespace kudu
{
    public partial class ContactGroup
    {
        private Command<bool> removeCommand;
        private Command<string> renameCommand;

        /// <summary>
        /// Deletes the group and the contacts listed under it. The argument tells that more
        /// removals follow, so the list is announced as changed only after the last.
        /// </summary>
        public Command<bool> RemoveCommand
        {
            get
            {
                if (this.removeCommand == null)
                {
                    this.removeCommand = new ActionCommand<bool>(
                        new Action<bool>(moreToFollow => StartupService.Instance.MyPhoneService.MyContactService.RemoveGroup(this, moreToFollow)));
                }
                return this.removeCommand;
            }
        }

        /// <summary>
        /// Gives the group the name passed, unless it is empty.
        /// </summary>
        public Command<string> RenameCommand
        {
            get
            {
                if (this.renameCommand == null)
                {
                    this.renameCommand = new GuardedCommand<string>(
                        newName => StartupService.Instance.MyPhoneService.MyContactService.RenameGroup(this, newName),
                        newName => !string.IsNullOrEmpty(newName));
                }
                return this.renameCommand;
            }
        }

        internal void Rename(string newName)
        {
            this.name = newName;
            NotifyNameChanged();
        }
    }
}
