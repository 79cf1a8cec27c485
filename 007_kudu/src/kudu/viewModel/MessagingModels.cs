using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    /// <summary>
    /// One message of a message conversation, as the conversation view lists it.
    /// </summary>
    public class MessageItemModel : AbstractModel
    {
    }

    /// <summary>
    /// One recipient of a message conversation, or one still to be picked.
    /// </summary>
    public class MessageRecipientModel : AbstractModel
    {
    }

    /// <summary>
    /// One persistent chat room offered when a message conversation is created.
    /// </summary>
    public class ChatRoomItemModel : AbstractModel
    {
    }

    /// <summary>
    /// One participant of a conference to be joined.
    /// </summary>
    public class ParticipantModel : AbstractModel
    {
    }

    /// <summary>
    /// The call entry field of the main window; Loader creates and disposes it.
    /// </summary>
    public class CallEntryModel : AbstractModel
    {
    }

    /// <summary>
    /// The application as a whole: silent login, settings reset, Office integration and exit, as
    /// the native application model reports them.
    /// </summary>
    public partial class ApplicationModel : AbstractModel
    {
        internal unsafe delegate void OnSilentLoginFailedDelegate(int code, NativeString* message);
        internal delegate void OnResetSettingsRequestedDelegate();
        internal delegate void OnOfficeIntegrationStateDelegate([MarshalAs(UnmanagedType.U1)] bool enabled);
        internal delegate void OnPreExitDelegate();
        internal delegate void OnExitRequestedDelegate();
        internal unsafe delegate void OnPropertyChangedDelegate(NativeString* propertyName);
    }
}
