/*
 * Defines enums for call-history icons and conversation menu actions. Also defines the contract
 * for a monitored line: its name, id, LineStatus, remote participant and pickup flag, plus the
 * call dialogs on it.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace kudu.viewModel
{
    public enum HistoryIconType
    {
        Missed,
        Incoming,
        Outgoing,
        Blocked,
        AnsweredElsewhere,
        Forwarded
    }

    /// <summary>
    /// Members carry no explicit values, so each one's number is its position, with Mute at 0.
    /// Inserting a member shifts every later number, which matters wherever these values are stored
    /// or exchanged as integers. Separator1 to Separator3 are ordinary members too.
    /// </summary>
    public enum ConversationMenuItemTypesEnum
    {
        Mute,
        Unmute,
        Hold,
        Resume,
        End,
        EndConference,
        TransferBegin,
        TransferCancel,
        TransferNow,
        StartRecording,
        StopRecording,
        StartVideo,
        StopVideo,
        AddToConferenceBegin,
        AddToConferenceCancel,
        Merge,
        SendIM,
        SendSMS,
        ForwardBegin,
        ForwardCancel,
        BlindTransfer,
        AttendedTransfer,
        AddToServerConference,
        AddToConferenceImmediately,
        CreateContact,
        UpdateExistingContact,
        ForwardNow,
        Answer,
        AnswerAudioOnly,
        Decline,
        Separator1,
        Separator2,
        Separator3,
        PushCallToMobile,
        ShareScreen,
        OpenCollabWindow,
        Menu,
        Delete,
        DeleteAll,
        DeleteAllFiltered,
        DeleteAllRecordings,
        Call,
        VideoCall,
        CopyNumber,
        CopyCallerID,
        StartConference,
        JoinConference,
        CopyInivitationLink,
        HistoryEditContact,
        ExportHistory,
        StartNewConference,
        JoinNewConference,
        AddToConferenceCall,
        AddToCall,
        Custom,
        ShowCreateRoom,
        ShowJoinRooms,
        BlockNumber,
        UnblockNumber,
        StarCodeMenuItem,
        PttCall,
        DTMFMenuItem,
        PauseVideo,
        CallFromDefaultDevice,
        EndCollabSession
    }

    public interface ICallMonitoredEntityModel : INotifyPropertyChanged
    {
        String Name { get; }
        String Id { get; }
        LineStatusEnum LineStatus { get; }
        String RemoteParticipant { get; }
        Boolean ShowRemoteParticipant { get; }
        Boolean CallPickupEnabled { get; }

        /// <summary>
        /// There is no setter, so the dialog list changes through the ObservableCollection itself;
        /// its CollectionChanged events are separate from this interface's PropertyChanged.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<viewModel.ICallDialogModel> Dialogs { get; }

    }
}
