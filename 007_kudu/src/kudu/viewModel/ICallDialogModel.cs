/*
 * Defines the call-related enums and the contracts a view reads for one call dialog. These cover
 * its DialogState, its answer, hold, park and barge-in flags, its ring count and selected barge-in
 * mode, and commands that act on it. ICallDialogModel extends INotifyPropertyChanged, so an
 * implementation reports changes to these get-only values through that event. IScapCallDialogModel
 * adds appearance and bridge data. IScapCallMonitoredEntityModel extends ICallMonitoredEntityModel
 * with an appearance range.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using FENTETO.draretix.core;

namespace kudu.viewModel
{
    public enum CallTypeEnum
    {
        Audio,
        Video,
        Conference,
        Auto,
        Collab,
        XsiRemoteCall,
    }

    public enum BargeInMode
    {
        Conference,
        Whisper,
        Silent,
    }

    // Trying, Early, Confirmed, Terminated
    public enum DialogState
    {
        Trying,
        Early,
        Confirmed,
        Terminated,
    }

    /// <summary>
    /// Values start at 1, so default(CallAccountState), which is 0, matches no named member; an
    /// unassigned field of this type holds that unnamed value.
    /// </summary>
    public enum CallAccountState
    {
        Registered = 1,
        Failed = 2,
        Trying = 3,
        Disabled = 4,
        AutoSelected = 5,
    }

    public interface ICallDialogModel : INotifyPropertyChanged
    {
        ICommand AnswerCommand { get; }
        ICommand RetreiveCommand { get; }
        ICommand SetBargeInModeNormalCommand { get; }
        ICommand SetBargeInModeWhisperCommand { get; }
        ICommand SetBargeInModeListenCommand { get; }
        ICommand NormalBargeInCommand { get; }
        ICommand SilentBargeInCommand { get; }

        DialogState State { get; }
        bool IsIncoming { get; }
        bool CanAnswer { get; }
        bool IsHeld { get; }
        bool IsParked { get; }
        bool IsScapHeld { get; }
        bool CanBargeIn { get; }
        bool CanSilentBargeIn { get; }
        bool CanNormalBargeIn { get; }
        bool CanWhisperBargeIn { get; }
        bool CanListenBargeIn { get; }
        bool IsBargeInEnabled { get; }
        /// <summary>
        /// These two members are the only ones with setters, so a view can toggle whether a
        /// barge-in mode or tone is being chosen, while every other value comes from the model.
        /// </summary>
        bool IsSelectingBargeInMode { get; set; }
        bool IsSelectingBargeInTone { get; set; }

        double NumberOfRings { get; }
        BargeInMode SelectedBargeInMode { get; }
        
        
    }

    public interface ICallDialogParticipant
    {
        string Label { get; }
    }

    public interface IScapCallDialogModel : ICallDialogModel
    {
        ICommand ScapUnholdCommand { get; }
        ICommand LeaveBridgeCommand { get; }
        int Appearance { get; }
        bool IsExclusive { get; }
        bool IsScapBridged { get; }
    }

    public interface IScapCallMonitoredEntityModel : ICallMonitoredEntityModel
    {
        int MinAppearance { get; }
        int MaxAppearance { get; }
    }


    // Available, Ringing, Busy
    public enum LineStatusEnum
    {
        Available,
        Ringing,
        Busy,
    }

}
