// Stands in for the native half of the bridge: the engine's handler and callback objects that hold the bridge's delegates.
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace kudu
{
    internal struct AllowTransferUpdateHandler { }
    internal struct CallOptionsChangedHandler { }
    internal struct CanLockCallUpdateHandler { }
    internal struct CanStartMyVideoUpdateHandler { }
    internal struct CanStopMyVideoUpdateHandler { }
    internal struct CanUnlockCallUpdateHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct cjj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct cjk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct cjl { }
    internal struct ConnectionStatusChangeHandler { }
    internal struct DisplayUpdatedHandler { }
    internal struct ExitCallback { }
    internal struct eyp { }
    internal struct eyq { }
    internal struct eyr { }
    internal struct eys { }
    internal struct eyt { }
    internal struct eyu { }
    internal struct feq { }
    internal struct fkg { }
    internal struct ForceLogoutCallback { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gfx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gfy { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gfz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gga { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggc { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gge { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggg { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggh { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggi { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggl { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggm { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct ggn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ggp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ggq { }
    internal struct ggr { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gls { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct glt { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct glu { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct glv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct glw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gmb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gmc { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gmd { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gme { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gmf { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct gof { }
    internal struct IsConferenceChangeHandler { }
    internal struct IsContactUpdateHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct jru { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct jrv { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kar { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kas { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kat { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kau { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kav { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kaw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kax { }
    internal struct kbt { }
    internal struct kbu { }
    internal struct kbv { }
    internal struct kbw { }
    internal struct kbx { }
    internal struct kby { }
    internal struct kbz { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    public struct kmq { }
    internal struct MediaTypeChangeHandler { }
    internal struct NativeSettingsEventHandler { }
    internal struct RecordingStartedHandler { }
    internal struct RecordingStoppedHandler { }
    internal struct RemotePartyIsConferenceFocusHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShowCallHistoryCallback { }
    internal struct SignOutCallback { }
    internal struct StartRecordingFailedHandler { }
}
