using System;

namespace kudu
{
    /// <summary>
    /// Holds the CanExecuteChanged subscribers of a command, so that the command's native callback
    /// reaches them through one object.
    /// </summary>
    internal class DelegateHolder
    {
        public EventHandler CanExecuteChanged;
    }
}
