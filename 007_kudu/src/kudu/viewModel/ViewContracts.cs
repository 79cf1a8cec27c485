using System;
using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    /// <summary>
    /// An account model (SIP, calendar) shown in the account settings window.
    /// </summary>
    public interface IAccountModel
    {
    }

    /// <summary>
    /// One section (login, presence, topology, transport, voicemail, advanced) of an account
    /// model.
    /// </summary>
    public interface IAccountSectionModel
    {
    }

    /// <summary>
    /// A model whose window has a menu whose items it handles.
    /// </summary>
    public interface IOnMenuItemClick
    {
    }

    /// <summary>
    /// A model that offers contacts to pick from.
    /// </summary>
    public interface IContactSource
    {
    }

    public interface IAdvancedLogControlWindowModel
    {
    }

    /// <summary>
    /// A model that receives named commands from its native counterpart.
    /// </summary>
    public interface INamedCommandHandler
    {
    }

    /// <summary>
    /// The child window the E911 provisioning asks to show; the native window type is cast to it,
    /// so the numbers stay those of the native type.
    /// </summary>
    public enum E911ChildWindowTypesEnum
    {
    }

    /// <summary>
    /// A command that runs the action it was made with; without an action it stays disabled.
    /// </summary>
    internal class ActionCommand : BasicCommand
    {
        private readonly Action mAction;

        public ActionCommand(Action action)
        {
            mAction = action;
        }

        public override void Execute()
        {
            if (mAction != null)
            {
                mAction();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute()
        {
            return mAction != null;
        }
    }
}
