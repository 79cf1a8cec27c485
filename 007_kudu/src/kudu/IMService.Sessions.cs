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
            IMSession session = new IMSession(this, target, RemoteName(target, arg.Name), LocalName(arg.ChatAccount, arg.ViaXmpp), false, arg.ViaXmpp);
            Sessions().Add(session);
            raise_IMAdded(session);
        }

        /// <summary>
        /// The other party's name: the argument's, or, when it names none, that of the contact
        /// holding the address.
        /// </summary>
        private static string RemoteName(string address, string name)
        {
            if (string.IsNullOrEmpty(name) && StartupService.Instance.MyPhoneService != null)
            {
                Contact contact = StartupService.Instance.MyPhoneService.MyContactService.lookup(address, false);
                if (contact != null)
                {
                    name = contact.NameToDisplay;
                }
            }
            return name;
        }

        /// <summary>
        /// The name the user's own messages go out under: the chat account's, or, when the
        /// argument names none, that of the first account of the session's protocol.
        /// </summary>
        private static string LocalName(Account chatAccount, bool viaXmpp)
        {
            if (chatAccount == null && StartupService.Instance.MyPhoneService != null)
            {
                Account.AccountProtocolEnum protocol = viaXmpp ? Account.AccountProtocolEnum.XMPP : Account.AccountProtocolEnum.SIP;
                foreach (Account account in StartupService.Instance.MyPhoneService.MyAccountService.Accounts)
                {
                    if (account.AccountProtocol == protocol)
                    {
                        chatAccount = account;
                        break;
                    }
                }
            }
            return chatAccount != null ? chatAccount.DisplayName : string.Empty;
        }

        /// <summary>
        /// The engine offers a session the other party started.
        /// </summary>
        private unsafe void OnIMAdded(IM* pIM)
        {
            string name;
            bool viaXmpp;
            string address = Module1.InstantMessagePeer(pIM, out name, out viaXmpp);
            if (address == null)
            {
                return;
            }
            IMSession session = new IMSession(this, address, name, LocalName(null, viaXmpp), true, viaXmpp);
            Sessions().Add(session);
            raise_IMAdded(session);
        }

        private unsafe void OnIMRemoved(IM* pIM)
        {
            IMSession session = SessionOf(pIM);
            if (session != null)
            {
                RemoveSession(session);
            }
        }

        private unsafe void OnExistingIM(IM* pIM)
        {
            IMSession session = SessionOf(pIM);
            if (session != null)
            {
                raise_ExistingIM(session);
            }
        }

        private unsafe void OnNewChatInvitation(ChatInvitationT* pInvitee)
        {
            raise_NewChatInvitation(new ChatInvitation());
        }

        private unsafe IMSession SessionOf(IM* pIM)
        {
            foreach (IMSession session in Sessions())
            {
                if (session.Native == pIM)
                {
                    return session;
                }
            }
            return null;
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
