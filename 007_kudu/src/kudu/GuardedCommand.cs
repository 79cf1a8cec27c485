using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// A command without argument that runs its action only while its test passes, for a command
    /// that is only meaningful in some states (stop recording while recording, resume while on
    /// hold).
    /// </summary>
    internal class GuardedCommand : BasicCommand
    {
        private readonly Action mAction;
        private readonly Func<bool> mCanExecute;

        public GuardedCommand(Action action, Func<bool> canExecute)
        {
            mAction = action;
            mCanExecute = canExecute;
        }

        public override void Execute()
        {
            if (CanExecute())
            {
                mAction();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute()
        {
            return mAction != null && (mCanExecute == null || mCanExecute());
        }
    }

    /// <summary>
    /// A command with an argument that runs its action only when its test passes for the
    /// argument.
    /// </summary>
    internal class GuardedCommand<CmdArgType> : Command<CmdArgType>
    {
        private readonly Action<CmdArgType> mAction;
        private readonly Func<CmdArgType, bool> mCanExecute;

        public GuardedCommand(Action<CmdArgType> action, Func<CmdArgType, bool> canExecute)
        {
            mAction = action;
            mCanExecute = canExecute;
        }

        public override void Execute(CmdArgType parameter_)
        {
            if (CanExecute(parameter_))
            {
                mAction(parameter_);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(CmdArgType parameter_)
        {
            return mAction != null && (mCanExecute == null || mCanExecute(parameter_));
        }
    }
}
