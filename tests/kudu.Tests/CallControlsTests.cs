/*
 * Drives calls through the started phone the way the application's controls would and checks where
 * each one lands. SaveContact stores a contact with one URI address and returns the contact looked
 * up by that address. Placed subscribes to NewConversation only while an action runs and returns
 * the conversation it raised; Ring uses Placed around a simulated incoming call. The tests cover
 * call guards, quick-transfer ordering, contact matching in calls and history, and local video
 * notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows.Input;
using Xunit;
using static kudu.Tests.StartedPhone;

namespace kudu.Tests
{
    // The calls 008's own controls start: the contact menu's call commands, the transfer to a
    // quick-transfer entry, the names in the history and the video window reopened.
    public class CallControlsTests
    {
        static Contact SaveContact(PhoneService phone, string name, string address)
        {
            ContactModifier modifier = phone.MyContactService.NewContact;
            modifier.DisplayName = name;
            modifier.Addresses = new ReadOnlyObservableCollection<ContactAddress>(new ObservableCollection<ContactAddress> { new ContactAddress(AddressTypeEnum.UriAddress, address) });
            modifier.SaveCommand.Execute(false);
            return phone.MyContactService.lookup(address, false);
        }

        /// <summary>
        /// Returns null when the action raises no conversation, and the last one when it raises
        /// several.
        /// </summary>
        static Conversation Placed(PhoneService phone, Action place)
        {
            Conversation placed = null;
            NewConversationDelegate added = (conversation, incoming) => placed = conversation;
            phone.MyConversationService.NewConversation += added;
            place();
            phone.MyConversationService.NewConversation -= added;
            return placed;
        }

        static Conversation Ring(PhoneService phone, string address)
        {
            // The caller's display name is left empty.
            return Placed(phone, () => Module1.RingIncomingCall(address, "", false));
        }

        [Fact]
        public void TheContactMenusCallCommandsAskTheirGuardsBeforeAnArgumentAndCallTheContact()
        {
            PhoneService phone = Phone();
            Contact contact = SaveContact(phone, "Mona", "sip:mona@example.com");
            ICommand call = contact.AudioCallCommand;
            // The guards are asked with no argument, before any address is chosen, and allow the
            // call.
            Assert.True(call.CanExecute(null));
            Assert.True(((ICommand)contact.VideoCallCommand).CanExecute(null));

            // The command is then run with the contact's first callable address.
            Conversation placed = Placed(phone, () => call.Execute(contact.CallableAddresses[0].Address));
            Assert.Equal("sip:mona@example.com", placed.AllParticipants[0].MyCallInfo.Address);
            // Adding a participant is allowed while the call lasts and refused once it ends.
            Assert.True(((ICommand)placed.CallAndAddParticipantCommand).CanExecute(null));
            placed.EndCommand.Execute();
            Assert.False(((ICommand)placed.CallAndAddParticipantCommand).CanExecute(null));
        }

        [Fact]
        public void ATransferGoesToTheQuickTransferEntryOfferedFirstTheDefault()
        {
            PhoneService phone = Phone();
            SettingBlock quickTransfer = phone.MyPreferences.Settings["preferences"]["quickTransfer"];
            // The three lists are read index by index, so Reception pairs with its address and
            // with true, the only entry marked as default.
            quickTransfer["quickTransferNames"].StringListSetting = new ObservableCollection<string> { "Desk", "Reception" };
            quickTransfer["quickTransferAddresses"].StringListSetting = new ObservableCollection<string> { "sip:desk@example.com", "sip:reception@example.com" };
            quickTransfer["quickTransferAsDefault"].BoolListSetting = new ObservableCollection<bool> { false, true };
            IList targets = (IList)KuduExe.GetType("kudu.QuickTransferEntryList", true).GetMethod("TransferTargets").Invoke(null, new object[] { phone.MyPreferences.Settings });
            Func<int, string> number = i => (string)targets[i].GetType().GetProperty("Number").GetValue(targets[i]);
            // TransferTargets puts the default first, so Reception, at index 1 in the lists, comes
            // before Desk at index 0.
            Assert.Equal(new[] { "sip:reception@example.com", "sip:desk@example.com" }, new[] { number(0), number(1) });

            Conversation call = Placed(phone, () => phone.MyConversationService.AudioConversationCommand.Execute("sip:alice@example.com"));
            string target = null;
            // The transfer's new conversation is reported through RelatedConversationCreated, and
            // its first participant holds the target address.
            call.RelatedConversationCreated += related => target = related.AllParticipants[0].Addr.Address;
            call.TransferCommand.Execute(number(0));
            Assert.Equal("sip:reception@example.com", target);
        }

        [Fact]
        public void ACallIsAContactsByItsAddressAndTheHistoryNamesTheContact()
        {
            PhoneService phone = Phone();
            SaveContact(phone, "Nina", "sip:nina@example.com");
            Conversation call = Ring(phone, "sip:nina@example.com");
            call.AnswerCommand.Execute();
            call.EndCommand.Execute();
            // The last history entry is the call just ended.
            CallHistoryItem item = phone.MyCallHistoryService.CallHistory[phone.MyCallHistoryService.CallHistory.Count - 1];
            Assert.True(item.Info.IsContact);
            Assert.Equal("Nina", item.Info.Display);

            // A stranger's call becomes a contact's once a contact with its address, any scheme
            // aside, is kept; the callable address tells its handlers.
            Conversation stranger = Ring(phone, "sip:otto@example.com");
            var heard = new List<bool>();
            // Subscribed before the contact is saved, so the notification the save causes is
            // heard.
            stranger.AllParticipants[0].Addr.IsContactUpdate += heard.Add;
            Assert.False(stranger.AllParticipants[0].MyCallInfo.IsContact);
            // Saved while the call still rings, and without the sip: scheme the call uses.
            SaveContact(phone, "Otto", "otto@example.com");
            stranger.DeclineCommand.Execute();
            // Exactly one notification, carrying true.
            Assert.Equal(new[] { true }, heard);
            Assert.True(stranger.AllParticipants[0].MyCallInfo.IsContact);
        }

        [Fact]
        public void OwnVideoPausedByTheWindowsCloseIsSentAgainWhenItOpensDuringAVideoCall()
        {
            PhoneService phone = Phone();
            int sending = 0;
            // Counts every property change of the local video service, whatever the property.
            System.ComponentModel.PropertyChangedEventHandler changed = (sender, e) => sending++;
            phone.MyLocalVideoService.PropertyChanged += changed;
            Conversation audio = Placed(phone, () => phone.MyConversationService.AudioConversationCommand.Execute("sip:alice@example.com"));
            // Resuming video is not available during an audio-only call.
            Assert.False(phone.MyConversationService.ResumeVideoCommand.CanExecute());
            audio.EndCommand.Execute();

            Conversation video = Placed(phone, () => phone.MyConversationService.VideoConversationCommand.Execute("sip:alice@example.com"));
            phone.MyConversationService.PauseVideoCommand.Execute();
            phone.MyConversationService.ResumeVideoCommand.Execute();
            video.EndCommand.Execute();
            phone.MyLocalVideoService.PropertyChanged -= changed;
            // Three changes are expected across both calls, the pause and the resume included.
            Assert.Equal(3, sending);
        }
    }
}
