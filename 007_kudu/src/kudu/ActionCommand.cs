using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// A command with an argument that runs the action it was made with; without an action it
    /// stays disabled.
    /// </summary>
    internal class ActionCommand<CmdArgType> : Command<CmdArgType>
    {
        private readonly Action<CmdArgType> mAction;

        public ActionCommand(Action<CmdArgType> action)
        {
            mAction = action;
        }

        public override void Execute(CmdArgType parameter_)
        {
            if (mAction != null)
            {
                mAction(parameter_);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CanExecute(CmdArgType parameter_)
        {
            return mAction != null;
        }
    }
}
