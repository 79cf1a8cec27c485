/*
 * Tests for instant messaging, presence, contacts, toasts, directory search and file transfer,
 * each on the phone service from the statically imported Phone(). XmppAccount reuses an XMPP
 * account or adds one named Me, and SaveContact saves a contact through the NewContact modifier
 * and looks it up again by address. Each test subscribes to a service event, then plays the far
 * end or the server through Module1's Raise calls and the services' commands. It then checks, in
 * order, what was heard and the state that results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Client.contacts;
using Xunit;
using static kudu.Tests.StartedPhone;

namespace kudu.Tests
{
    // IM, presence, contacts, toasts, directory and file transfer, through the services the started
    // phone holds; the stand-in's raisers play the far end and the servers.
    public class ImPresenceContactTests
    {
        /// <summary>
        /// Reuses an existing XMPP account, so tests on the same phone share one. Otherwise it adds
        /// an account through the command, takes the last account as the one just added, and names
        /// it Me, which the round-trip test reads back as LocalDisplayName.
        /// </summary>
        static Account XmppAccount(PhoneService phone)
        {
            Account account = phone.MyAccountService.Accounts.FirstOrDefault(a => a.AccountProtocol == Account.AccountProtocolEnum.XMPP);
            if (account == null)
            {
                phone.MyAccountService.AddAccountCommand.Execute((int)Account.AccountProtocolEnum.XMPP);
                account = phone.MyAccountService.Accounts.Last();
                account.Settings["xmppAccount"]["account"]["displayName"].StringSetting = "Me";
            }
            return account;
        }

        /// <summary>
        /// Gives the contact one URI address and the listed groups, saves it, and returns the
        /// contact found by that address. subscribed controls whether the contact's presence is
        /// followed, and onAlertList controls whether it raises alert-list toasts.
        /// </summary>
        static Contact SaveContact(PhoneService phone, string name, string address, bool subscribed, bool onAlertList, params string[] groups)
        {
            ContactModifier modifier = phone.MyContactService.NewContact;
            modifier.DisplayName = name;
            modifier.IsPresenceSubscribed = subscribed;
            modifier.IsOnAlertList = onAlertList;
            modifier.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> { new ContactAddress(AddressTypeEnum.UriAddress, address) });
            modifier.Groups = new ReadOnlyObservableCollection<string>(new ObservableCollection<string>(groups));
            modifier.SaveCommand.Execute(false);
            return phone.MyContactService.lookup(address, false);
        }

        [Fact]
        public void ImRoundTripHearsTheFarEndAndArchivesTheConversation()
        {
            PhoneService phone = Phone();
            XmppAccount(phone);
            IMSession session = null;
            // IMAdded fires while the command runs, so session is set before the following lines
            // use it.
            phone.MyIMService.IMAdded += s => session = s;
            phone.MyIMService.NewIMSessionCommand.Execute(new NewImSessionCommandArg("bob@example.org", true));
            List<string> heard = new List<string>();
            // Received messages are logged as plain and html joined by "|", and remote chat states
            // are logged by name.
            session.MessageReceived += (s, plain, html, time, offline, participant) => heard.Add(plain + "|" + html);
            session.ChatState.RemoteChatStateUpdate += state => heard.Add(state.ToString());
            session.SendMessageCommand.Execute(new SendImMsgCommandArg("hello", "<b>hello</b>"));

            // The far end composes and then sends, and the heard list shows the composing state
            // arriving before the message.
            Module1.RaiseRemoteChatState("bob@example.org", SurIMChatState.ChatState.RemoteComposing);
            Module1.RaiseIncomingInstantMessage("bob@example.org", "Bob", true, "hi", "<i>hi</i>");
            // Saves the conversation html into the archive, where the archive contact is named by
            // the address.
            session.SaveCommand.Execute("<p>hello</p><p>hi</p>");

            Assert.Equal("Me", session.LocalDisplayName);
            // The session was opened locally, so InitiatedByRemote is false.
            Assert.False(session.InitiatedByRemote);
            Assert.Equal(new[] { "Composing", "hi|<i>hi</i>" }, heard);
            ArchiveContact archived = phone.MyIMArchiveService.ArchiveContacts.Single(c => c.NameToDisplay == "bob@example.org");
            // The query loads the items. The last item holds the saved html, and removing it
            // lowers the count by one.
            archived.QueryItemsCommand.Execute();
            Assert.Equal("<p>hello</p><p>hi</p>", archived.ArchiveItems.Last().Content);
            int kept = archived.ArchiveItems.Count;
            archived.ArchiveItems.Last().RemoveCommand.Execute();
            Assert.Equal(kept - 1, archived.ArchiveItems.Count);
        }

        [Fact]
        public void AMessageWithNoSessionOpensOneStartedByTheFarEnd()
        {
            PhoneService phone = Phone();
            List<string> heard = new List<string>();
            // Hooks each session's messages as soon as the session is added, so the message that
            // opened the session is heard as well.
            IMService.IMAddedDelegate added = s =>
            {
                heard.Add(s.RemoteDisplayName + " " + s.InitiatedByRemote);
                s.MessageReceived += (x, plain, html, time, offline, participant) => heard.Add(plain);
            };
            phone.MyIMService.IMAdded += added;
            // Two messages from one address with no session open: only the first creates a
            // session, marked as started by the far end, and both messages reach that session.
            Module1.RaiseIncomingInstantMessage("carol@example.org", "Carol", true, "are you there?", "are you there?");
            Module1.RaiseIncomingInstantMessage("carol@example.org", "Carol", true, "hello?", "hello?");
            phone.MyIMService.IMAdded -= added;

            Assert.Equal(new[] { "Carol True", "are you there?", "hello?" }, heard);
        }

        [Fact]
        public void ASendInAnEndedSessionReportsTheEnginesFailure()
        {
            PhoneService phone = Phone();
            IMSession session = null;
            phone.MyIMService.IMAdded += s => session = s;
            phone.MyIMService.NewIMSessionCommand.Execute(new NewImSessionCommandArg("dave@example.org", false));
            List<IMSession.FailureReasonEnum> failures = new List<IMSession.FailureReasonEnum>();
            session.SendMessageFailure += reason => failures.Add(reason);

            // The send before EndCommand raises no failure. The send after it raises
            // CannotBeDelivered, and only once.
            session.SendMessageCommand.Execute(new SendImMsgCommandArg("one", "one"));
            session.EndCommand.Execute();
            session.SendMessageCommand.Execute(new SendImMsgCommandArg("two", "two"));

            Assert.Equal(new[] { IMSession.FailureReasonEnum.CannotBeDelivered }, failures.ToArray());
        }

        [Fact]
        public void OwnPresencePublishesAndAContactFollowsItsPresence()
        {
            PhoneService phone = Phone();
            PresenceService presence = phone.MyPresenceService;
            List<string> heard = new List<string>();
            // Property names and presence updates go into one list so that their relative order is
            // checked.
            presence.PropertyChanged += (s, e) => heard.Add(e.PropertyName);
            presence.PresenceUpdated += (address, protocol, status, message, force) => heard.Add(address + " " + status + " " + message);
            // Ann is subscribed and in the Work group, so her presence is followed.
            Contact ann = SaveContact(phone, "Ann", "sip:ann@example.org", true, false, "Work");

            // Setting and publishing our own status raises one SelfPresence property change.
            presence.SelfPresence.Status = PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY;
            presence.SelfPresence.Publish();
            // Busy together with InMeeting shows as STATUS_PRESENCE_BUSY. The update carries the
            // address and the message, and Ann's contact takes the same status.
            Module1.RaiseContactPresence("sip:ann@example.org", 0, PresenceData.StatusEnum.Busy | PresenceData.StatusEnum.InMeeting, "in a meeting");

            Assert.True(phone.MyContactService.ContactListInitialized);
            Assert.True(presence.ContactPresencesInitialized);
            Assert.Equal(new[] { "SelfPresence", "sip:ann@example.org STATUS_PRESENCE_BUSY in a meeting" }, heard);
            Assert.Equal(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY, ann.Presence.Status);
        }

        /// <summary>
        /// ToStatus folds combined engine flags into one shown status, and the rows show the
        /// precedence. Offline wins over Available, Idle turns Available into away, Vacation shows
        /// away, Busy with OnThePhone shows on the phone, DoNotDisturb wins over InConferenceCall,
        /// and no flags at all shows offline.
        /// </summary>
        [Theory]
        [InlineData(PresenceData.StatusEnum.Available, PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE)]
        [InlineData(PresenceData.StatusEnum.Available | PresenceData.StatusEnum.Idle, PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY)]
        [InlineData(PresenceData.StatusEnum.Vacation, PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY)]
        [InlineData(PresenceData.StatusEnum.Busy | PresenceData.StatusEnum.OnThePhone, PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE)]
        [InlineData(PresenceData.StatusEnum.DoNotDisturb | PresenceData.StatusEnum.InConferenceCall, PresenceInfo.StatusEnum.STATUS_PRESENCE_DND)]
        [InlineData(PresenceData.StatusEnum.NotAvailableForCalls, PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE)]
        [InlineData(PresenceData.StatusEnum.Offline | PresenceData.StatusEnum.Available, PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)]
        [InlineData((PresenceData.StatusEnum)0, PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE)]
        public void EngineFlagsMapToTheStatusShown(PresenceData.StatusEnum flags, PresenceInfo.StatusEnum shown)
        {
            Assert.Equal(shown, PresenceService.ToStatus(flags));
        }

        [Fact]
        public unsafe void APresenceRequestCarriesItsAccountAndIsAccepted()
        {
            PhoneService phone = Phone();
            Account account = XmppAccount(phone);
            PresenceRequest request = null;
            phone.MyPresenceService.NewPresenceRequest += r => request = r;

            // The request is raised on the account's native handle, and the service maps it back
            // to the same Account object.
            Module1.RaisePresenceRequest(account.NativeAccount, "erin@example.org", "Erin");
            request.AcceptCommand.Execute();

            Assert.Same(account, request.MyAccount);
            Assert.Equal("Erin", request.DisplayName);
            // The acceptance is recorded against that native account and that address.
            Assert.True(Module1.IsPresenceRequestAccepted(account.NativeAccount, "erin@example.org"));
        }

        [Fact]
        public void AlertListAndSubscribedContactsRaiseToasts()
        {
            PhoneService phone = Phone();
            // Frank is subscribed and on the alert list, while Gina is only subscribed.
            Contact frank = SaveContact(phone, "Frank", "sip:frank@example.org", true, true);
            SaveContact(phone, "Gina", "sip:gina@example.org", true, false);
            List<IToast> toasts = new List<IToast>();
            phone.MyToastService.ToastAdded += toast => toasts.Add(toast);

            // Frank coming online gives an AlertList toast holding his contact. Gina going away
            // gives an OnlinePresence toast, and going offline gives an OfflinePresence toast,
            // three toasts in that order.
            Module1.RaiseContactPresence("sip:frank@example.org", 0, PresenceData.StatusEnum.Available, "");
            Module1.RaiseContactPresence("sip:gina@example.org", 0, PresenceData.StatusEnum.Away, "");
            Module1.RaiseContactPresence("sip:gina@example.org", 0, PresenceData.StatusEnum.Offline, "");

            Assert.Equal(new[] { IToast.TypeEnum.AlertList, IToast.TypeEnum.OnlinePresence, IToast.TypeEnum.OfflinePresence }, toasts.Select(t => t.Type).ToArray());
            Assert.Same(frank, ((AlertToast)toasts[0]).MyContact);
        }

        [Fact]
        public void ContactsGroupAndLeaveTheListAndGroupsReadBeforeTheTreeIsShown()
        {
            // A newly constructed ContactService starts with no groups.
            Assert.Empty(new ContactService().Groups);
            PhoneService phone = Phone();
            Contact hal = SaveContact(phone, "Hal", "sip:hal@example.org", false, false, "Friends");

            // The saved contact's group is listed in Groups without the tree being shown.
            Assert.Contains("Friends", phone.MyContactService.Groups);
            // Removing the contact means a lookup by its address returns null.
            hal.RemoveCommand.Execute(false);
            Assert.Null(phone.MyContactService.lookup("sip:hal@example.org", false));
        }

        [Fact]
        public void OutlookIsStartedOnlyWhenTheContactStorageIsOutlook()
        {
            PhoneService phone = Phone();
            List<ContactService.ContactFactorySourceEnum> started = new List<ContactService.ContactFactorySourceEnum>();
            SettingBlock method = phone.MyPreferences.Settings["preferences"]["contactStorage"]["method"];
            // Registers an Outlook factory and a CSV factory under storage local, then under
            // custom, and each start callback records its source. Under local only CSV starts, and
            // under custom both start, giving CSV, Outlook, CSV.
            foreach (string storage in new[] { "local", "custom" })
            {
                method.StringSetting = storage;
                foreach (ContactService.ContactFactorySourceEnum source in new[] { ContactService.ContactFactorySourceEnum.Outlook, ContactService.ContactFactorySourceEnum.CSV })
                {
                    phone.MyContactService.registerContactSourceFactory(source, null, () => started.Add(source), (address, ignoreDomain) => new Collection<DbContact>());
                }
            }
            method.StringSetting = "";

            Assert.Equal(new[] { ContactService.ContactFactorySourceEnum.CSV, ContactService.ContactFactorySourceEnum.Outlook, ContactService.ContactFactorySourceEnum.CSV }, started.ToArray());
        }

        [Fact]
        public void DirectorySearchFindsTheServersEntries()
        {
            DirectoryService directory = Phone().MyDirectoryService;
            List<DirectoryService.QueryStatusEnum> statuses = new List<DirectoryService.QueryStatusEnum>();
            directory.QueryComplete += (items, status) => statuses.Add(status);
            // Gives the directory server one entry, whose last field is the phone number the
            // search returns.
            Module1.RaiseDirectoryEntries(new[] { "Ivy Stone", "Ivy", "Stone", "5550100" });

            // A search for lowercase stone finds the entry and reports NoError. A search for
            // nobody clears DirectoryItems and reports EmptyResult.
            directory.QueryCommand.Execute(new DirectoryQueryCommandArg("stone"));
            Assert.Equal("5550100", directory.DirectoryItems.Single().Phone);
            directory.QueryCommand.Execute(new DirectoryQueryCommandArg("nobody"));

            Assert.Empty(directory.DirectoryItems);
            Assert.Equal(new[] { DirectoryService.QueryStatusEnum.NoError, DirectoryService.QueryStatusEnum.EmptyResult }, statuses.ToArray());
        }

        [Fact]
        public void AnOutgoingTransferFinishesAndAnIncomingOneIsDeclined()
        {
            FileTransferService transfers = Phone().MyFileTransferService;
            List<string> heard = new List<string>();
            // One listener serves both outgoing and incoming requests. It logs state changes with
            // the remote name, and logs the first item's finish or cancel with the item's name.
            FileTransferService.FileTransferDelegate listen = request =>
            {
                request.StateChanged += state => heard.Add(request.RemotePartyDisplayName + " " + state);
                request.FileTransferItems[0].Finished += () => heard.Add(request.FileTransferItems[0].Name + " finished");
                request.FileTransferItems[0].Canceled += () => heard.Add(request.FileTransferItems[0].Name + " cancelled");
            };
            transfers.OutgoingFileTransfer += listen;
            transfers.IncomingFileTransfer += listen;
            FileTransferRequest incoming = null;
            // Added after listen, so for the incoming request the listener's hooks are already
            // attached when "offered" is logged.
            transfers.IncomingFileTransfer += request => { incoming = request; heard.Add("offered " + request.State); };

            // An outgoing transfer of one file to Jo. Progress moves the request from Negotiating
            // to Streaming, and the end call finishes the item, report.pdf named without its
            // folder, before the request reaches Finished.
            transfers.NewOutgoingFileTransferCommand.Execute(new FileTransferCommandArg("jo@example.org", null, "Jo", new Collection<string> { "/tmp/report.pdf" }));
            Module1.RaiseFileTransferProgress("jo@example.org", 512);
            Module1.RaiseFileTransferEnded("jo@example.org", false);
            // The incoming offer starts in Accepting. Declining it cancels the item first and then
            // the request.
            Module1.RaiseIncomingFileTransfer("kim@example.org", "Kim", "photo.jpg");
            incoming.DeclineCommand.Execute();

            Assert.Equal(new[] { "Jo Negotiating", "Jo Streaming", "report.pdf finished", "Jo Finished", "offered Accepting", "photo.jpg cancelled", "Kim Cancelled" }, heard);
            Assert.True(incoming.IsIncoming);
        }
    }
}
