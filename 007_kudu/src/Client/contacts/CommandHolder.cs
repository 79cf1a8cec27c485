using System;

namespace FENTETO.draretix.core
{
    /// <summary>
    /// A command handed to PostDelegate to be run later on the thread that posts the contact
    /// layer's work, rather than at the call site.
    /// </summary>
    internal class CommandHolder
    {
        private readonly Action mCommand;

        public CommandHolder(Action command)
        {
            mCommand = command;
        }

        public void Execute()
        {
            if (mCommand != null)
            {
                mCommand();
            }
        }
    }
}
