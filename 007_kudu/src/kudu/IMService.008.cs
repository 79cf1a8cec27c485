using System;
using System.Collections.ObjectModel;

namespace kudu
{
    public partial class IMService
    {
        private Command<NewImSessionCommandArg> _newIMSessionCommand;

        /// <summary>
        /// Opens a session with the first target of the argument; when one with that address is
        /// open already, ExistingIM tells of it instead of IMAdded.
        /// </summary>
        public Command<NewImSessionCommandArg> NewIMSessionCommand
        {
            get
            {
                if (_newIMSessionCommand == null)
                {
                    _newIMSessionCommand = new GuardedCommand<NewImSessionCommandArg>(
                        new Action<NewImSessionCommandArg>(NewIMSession),
                        arg => arg != null && arg.Targets != null && arg.Targets.Count > 0);
                }
                return _newIMSessionCommand;
            }
        }

        /// <summary>
        /// The number of sessions open.
        /// </summary>
        public int GetNumIMSessions
        {
            get
            {
                return Sessions().Count;
            }
        }

        private void NewIMSession(NewImSessionCommandArg arg)
        {
            string target = arg.Targets[0];
            foreach (IMSession open in Sessions())
            {
                if (string.Equals(open.RemoteAddress, target, StringComparison.OrdinalIgnoreCase))
                {
                    raise_ExistingIM(open);
                    return;
                }
            }
            string localName = arg.ChatAccount != null ? arg.ChatAccount.DisplayName : string.Empty;
            IMSession session = new IMSession(this, target, arg.Name, localName, false, arg.ViaXmpp);
            Sessions().Add(session);
            raise_IMAdded(session);
        }

        internal void RemoveSession(IMSession session)
        {
            if (Sessions().Remove(session))
            {
                raise_IMRemoved(session);
            }
        }

        /// <summary>
        /// The session list, made on first use.
        /// </summary>
        private ObservableCollection<IMSession> Sessions()
        {
            if (_localIMs == null)
            {
                _localIMs = new ObservableCollection<IMSession>();
            }
            return _localIMs;
        }
    }
}
