/*
 * Exercises calls end to end against the phone that StartupService starts. It checks statuses,
 * history, toasts, events and what the engine side records. Phone initializes the startup service
 * on every use. Call places an outgoing call through the audio or video command and catches the
 * conversation that NewConversation raises; Ring does the same for a simulated incoming call. The
 * tests then run commands on those conversations and read the results back through the services or
 * through Module1's queries on the native conversation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace kudu.Tests
{
    public class CallTests
    {
        /// <summary>
        /// Runs initialize on every call before handing back the phone service, and the tests call
        /// it many times.
        /// </summary>
        private static PhoneService Phone()
        {
            StartupService.Instance.initialize();
            return StartupService.Instance.MyPhoneService;
        }

        /// <summary>
        /// Places a call through the conversation service as the dial box does, recording the
        /// statuses it goes through.
        /// </summary>
        private static Conversation Call(string address, List<Conversation.ConnectionStatusEnum> statuses = null, bool video = false)
        {
            ConversationService conversations = Phone().MyConversationService;
            Conversation placed = null;
            // The status handler is attached as the conversation is announced, so changes made
            // while the call is being placed are recorded too. It stays attached for the
            // conversation's life, and with no list nothing is recorded.
            NewConversationDelegate added = (conversation, incoming) =>
            {
                placed = conversation;
                conversation.ConvConnStatusChange += (from, to) => statuses?.Add(to);
            };
            conversations.NewConversation += added;
            (video ? conversations.VideoConversationCommand : conversations.AudioConversationCommand).Execute(address);
            conversations.NewConversation -= added;
            return placed;
        }

        private static Conversation Ring(string address)
        {
            ConversationService conversations = Phone().MyConversationService;
            Conversation rung = null;
            // Keeps the conversation only when it is incoming, so an outgoing one raised last
            // gives null.
            NewConversationDelegate added = (conversation, incoming) => rung = incoming ? conversation : null;
            conversations.NewConversation += added;
            Module1.RingIncomingCall(address, "Caller", false);
            conversations.NewConversation -= added;
            return rung;
        }

        [Fact]
        public void PlacedCallRingsConnectsHoldsResumesEndsAndLandsInTheRedialList()
        {
            var statuses = new List<Conversation.ConnectionStatusEnum>();
            Conversation call = Call("sip:alice@example.com", statuses);

            Assert.Contains(call, Phone().MyConversationService.AllConversations);
            Assert.Equal("sip:alice@example.com", call.AllParticipants[0].MyCallInfo.Address);
            call.HoldCommand.Execute();
            call.ResumeCommand.Execute();
            call.EndCommand.Execute();
            int entries = Phone().MyCallHistoryService.CallHistory.Count;
            // A second End on the ended call must add no history entry, which the count taken just
            // before it checks.
            call.EndCommand.Execute();

            // The call rings and connects on its own, and the resume brings back CONNECTED before
            // the end.
            Assert.Equal(new[] { Conversation.ConnectionStatusEnum.RINGING, Conversation.ConnectionStatusEnum.CONNECTED, Conversation.ConnectionStatusEnum.ON_HOLD,
                Conversation.ConnectionStatusEnum.CONNECTED, Conversation.ConnectionStatusEnum.ENDED }, statuses.ToArray());
            Assert.Equal(entries, Phone().MyCallHistoryService.CallHistory.Count);
            // Entry 0 of the redial list is expected to be this dialled call.
            CallHistoryItem redial = Phone().MyCallHistoryService.RedialList[0];
            Assert.Equal(CallInfo.CallType.DIALED, redial.Info.Type);
            Assert.Equal("sip:alice@example.com", redial.Info.Address);
        }

        [Fact]
        public void TheEngineTellsTheConversationServiceOfLinesReferAndIncomingCalls()
        {
            ConversationService conversations = Phone().MyConversationService;
            var heard = new List<string>();
            System.ComponentModel.PropertyChangedEventHandler changed = (sender, e) => heard.Add(e.PropertyName);
            IncomingReferDelegate refer = target => heard.Add("refer " + target);
            NewConversationAllowedDelegate allowed = allow => heard.Add("allowed " + allow);
            AllIncomingConversationsStatusChangedDelegate incoming = () => heard.Add("incoming");
            conversations.PropertyChanged += changed;
            conversations.IncomingRefer += refer;
            conversations.NewConversationAllowedUpdate += allowed;
            conversations.AllIncomingConversationsStatusChanged += incoming;

            // Order matters in the expected list: the allowed flag raises its property change
            // before its own event, and the ring and the decline each give LinesInUse and the
            // incoming-status event, in opposite order.
            Module1.RaiseIncomingRefer("sip:carol@example.com");
            Module1.RaiseNewConversationAllowed(false);
            Ring("sip:bob@example.com").DeclineCommand.Execute();
            conversations.PropertyChanged -= changed;
            conversations.IncomingRefer -= refer;
            conversations.NewConversationAllowedUpdate -= allowed;
            conversations.AllIncomingConversationsStatusChanged -= incoming;

            Assert.Equal(new[] { "refer sip:carol@example.com", "NewConversationAllowed", "allowed False", "LinesInUse", "incoming", "incoming", "LinesInUse" }, heard);
        }

        [Fact]
        public void AnIncomingCallAnsweredIsReceivedAndOneDeclinedIsMissed()
        {
            CallHistoryService history = Phone().MyCallHistoryService;
            var toasts = new List<string>();
            // Both handlers name the toast by its call's address, so the expected list shows which
            // call each toast belongs to.
            ToastAddedDelegate shown = toast => toasts.Add("shown " + ((CallToast)toast).MyConversation.AllParticipants[0].MyCallInfo.Address);
            ToastRemovedDelegate gone = toast => toasts.Add("gone " + ((CallToast)toast).MyConversation.AllParticipants[0].MyCallInfo.Address);
            Phone().MyToastService.ToastAdded += shown;
            Phone().MyToastService.ToastRemoved += gone;
            Conversation answered = Ring("sip:bob@example.com");
            Assert.Equal(Conversation.ConnectionStatusEnum.INCOMING_RINGING, answered.ConnectionStatus);
            answered.AnswerCommand.Execute();
            Assert.Equal(Conversation.ConnectionStatusEnum.CONNECTED, answered.ConnectionStatus);
            // Hanging up through the participant rather than the conversation still records the
            // call as received.
            answered.AllParticipants[0].HangupCommand.Execute();
            Assert.Equal(CallInfo.CallType.RECEIVED, history.CallHistory[history.CallHistory.Count - 1].Info.Type);

            Conversation declined = Ring("sip:eve@example.com");
            declined.DeclineCommand.Execute();
            Assert.Equal(Conversation.ConnectionStatusEnum.ENDED, declined.ConnectionStatus);
            // Answering is refused once the decline has ended the call.
            Assert.False(declined.AnswerCommand.CanExecute());
            CallHistoryItem missed = history.CallHistory[history.CallHistory.Count - 1];
            Assert.Equal(CallInfo.CallType.MISSED, missed.Info.Type);
            Phone().MyToastService.ToastAdded -= shown;
            Phone().MyToastService.ToastRemoved -= gone;
            // Each call's toast is shown when it rings and removed once, whether answered or
            // declined, in call order.
            Assert.Equal(new[] { "shown sip:bob@example.com", "gone sip:bob@example.com", "shown sip:eve@example.com", "gone sip:eve@example.com" }, toasts);
            // Missed calls stay out of the redial list.
            Assert.DoesNotContain(missed, history.RedialList);

            // Removing the entry takes it out of the history itself.
            missed.RemoveCommand.Execute();
            Assert.DoesNotContain(missed, history.CallHistory);
        }

        [Fact]
        public void ATransferCallsTheTargetAsTheRelatedConversationAndEndsTheCall()
        {
            Conversation call = Call("sip:alice@example.com");
            string relatedAddress = null;
            bool transferring = false;
            call.RelatedConversationCreated += related =>
            {
                relatedAddress = related.AllParticipants[0].Addr.Address;
                // Read inside the handler, while the transfer runs: the call is transferring and
                // already points at the new conversation.
                transferring = call.IsTransferring && call.MyRelatedConversation == related;
            };

            call.TransferCommand.Execute("sip:carol@example.com");

            Assert.Equal("sip:carol@example.com", relatedAddress);
            Assert.True(transferring);
            // Afterwards the original call has ended, the transfer flag is back to false and its
            // participant reports success.
            Assert.Equal(Conversation.ConnectionStatusEnum.ENDED, call.ConnectionStatus);
            Assert.False(call.IsTransferring);
            Assert.Equal(Participant.TransferStatusEnum.TRANSFER_SUCCEEDED, call.AllParticipants[0].TransferStatus);
        }

        [Fact]
        public void MergingMakesAConferenceOfTheOtherCallsAndAnAddedPartyJoinsIt()
        {
            Conversation first = Call("sip:alice@example.com");
            Conversation second = Call("sip:bob@example.com");

            // Merging on the first call folds the second into it: the second ends and the first
            // becomes a conference focus.
            first.MergeCommand.Execute();
            Assert.True(first.IsConference);
            Assert.Equal(Conversation.ConnectionStatusEnum.ENDED, second.ConnectionStatus);
            Assert.Contains(first, Phone().MyConversationService.AllConferenceFocusConversations);

            // The added party joins the conference after the two merged ones in participant order.
            first.CallAndAddParticipantCommand.Execute("sip:dave@example.com");
            Assert.Equal(new[] { "sip:alice@example.com", "sip:bob@example.com", "sip:dave@example.com" },
                new List<Participant>(first.AllParticipants).ConvertAll(participant => participant.Addr.Address));
            first.EndCommand.Execute();
            // Ending the conference removes it from the focus list.
            Assert.DoesNotContain(first, Phone().MyConversationService.AllConferenceFocusConversations);
        }

        [Fact]
        public unsafe void DialPadTonesGoIntoTheLiveCallOnly()
        {
            // The held call is placed first, so the second call is the live one.
            Conversation held = Call("sip:alice@example.com");
            held.HoldCommand.Execute();
            Conversation live = Call("sip:bob@example.com");

            // One key press and release gives one digit.
            Phone().MyDTMFService.StartTone('5');
            Phone().MyDTMFService.StopTone();

            Assert.Equal("5", Module1.GetCallTones(live.NativeConversation));
            // The held call receives no tones at all.
            Assert.Equal("", Module1.GetCallTones(held.NativeConversation));
            live.EndCommand.Execute();
            held.EndCommand.Execute();
        }

        [Fact]
        public unsafe void CallOptionsGoWithThePlacedCall()
        {
            CallOptions options = Phone().MyConversationService.Options;
            // The option is read when the call is placed, so turning it off afterwards leaves the
            // first call anonymous.
            options.Anonymous = true;
            Conversation hidden = Call("sip:alice@example.com");
            options.Anonymous = false;
            Conversation shown = Call("sip:bob@example.com");

            Assert.True(Module1.IsAnonymousCall(hidden.NativeConversation));
            Assert.False(Module1.IsAnonymousCall(shown.NativeConversation));
            hidden.EndCommand.Execute();
            shown.EndCommand.Execute();
        }

        [Fact]
        public void ARecordingWritesItsFileAndFailsWithoutAFolder()
        {
            // A fresh folder under the temp directory keeps recordings from different runs apart.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Conversation call = Call("sip:alice@example.com");
            var heard = new List<string>();
            call.RecordingStarted += () => heard.Add("started");
            call.RecordingStopped += (path, file, extension, screenshare) => heard.Add(path + file + extension);
            call.StartRecordingFailed += () => heard.Add("failed");

            call.StartRecordingCommand.Execute(folder);
            // A second recording can't start while one runs.
            Assert.False(call.StartRecordingCommand.CanExecute(folder));
            call.StopRecordingCommand.Execute();
            // The gone subfolder was never created, so this start fails and raises
            // StartRecordingFailed instead.
            call.StartRecordingCommand.Execute(Path.Combine(folder, "gone"));
            call.EndCommand.Execute();

            Assert.Equal(3, heard.Count);
            Assert.Equal("started", heard[0]);
            // The stopped event's path, file name and extension together form the full path of a
            // file that exists.
            Assert.True(File.Exists(heard[1]));
            Assert.Equal("failed", heard[2]);
            // After the end there is no recording left to stop.
            Assert.False(call.StopRecordingCommand.CanExecute());
            // Deleting recursively removes the recorded file along with its folder.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AVideoCallShowsTheRemoteVideoAndPausingStopsSendingMine()
        {
            PhoneService phone = Phone();
            var heard = new List<string>();
            RemoteVideoReceivedEventDelegate received = () => heard.Add("remote video");
            phone.MyRemoteVideoService.RemoteVideoReceivedEvent += received;
            phone.MyLocalVideoService.PropertyChanged += (sender, e) => heard.Add(e.PropertyName);

            Conversation call = Call("sip:alice@example.com", null, true);
            phone.MyConversationService.PauseVideoCommand.Execute();
            call.EndCommand.Execute();
            phone.MyRemoteVideoService.RemoteVideoReceivedEvent -= received;

            Assert.Equal(Conversation.ConnectionStatusEnum.ENDED, call.ConnectionStatus);
            // The remote video arrives once, and the local sending flag changes twice over the
            // call's start, pause and end.
            Assert.Equal(new[] { "remote video", "IsSendingMyVideo", "IsSendingMyVideo" }, heard);
        }
    }
}
