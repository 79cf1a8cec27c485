using System;
using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    // View contracts of the Connect (friends and sign-up) screens and of the notification lists;
    // each names one model class of the same screen.

    /// <summary>Contract of ConnectAccountModel.</summary>
    public interface IConnectAccountModel
    {
    }

    /// <summary>Contract of ConnectPasswordRecoveryModel.</summary>
    public interface IConnectPasswordRecoveryModel
    {
    }

    /// <summary>Contract of ConnectServiceSetupModel.</summary>
    public interface IConnectServiceSetupModel
    {
    }

    /// <summary>Contract of ConnectSignInModel.</summary>
    public interface IConnectSignInModel
    {
    }

    /// <summary>Contract of ConnectServiceInviteeModel.</summary>
    public interface IConnectServiceInviteeModel
    {
    }

    /// <summary>Contract of ConnectSignUpModel.</summary>
    public interface IConnectSignUpModel
    {
    }

    /// <summary>Contract of ConnectFriendModel.</summary>
    public interface IConnectFriendModel
    {
    }

    /// <summary>Contract of ConnectFindFriendsModel.</summary>
    public interface IConnectFindFriendsModel
    {
    }

    /// <summary>Contract of NotificationMessageModel.</summary>
    public interface INotificationMessageModel
    {
    }

    /// <summary>Contract of NotificationModel.</summary>
    public interface INotificationModel
    {
    }

    /// <summary>
    /// Base of WindowServiceConnect, the service that asks the UI for the Connect screens.
    /// </summary>
    public abstract class WindowServiceConnectBase : IDisposable
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The conversation window's model; the native model asks it to copy text to the clipboard.
    /// </summary>
    public class ConversationModel : AbstractModel
    {
        internal unsafe delegate void OnCopyToClipboardDelegate(NativeString* text);
    }

    /// <summary>
    /// The call history window's model; the native model asks it to copy text to the clipboard.
    /// </summary>
    public class CallHistoryModel : AbstractModel
    {
        internal unsafe delegate void OnCopyToClipboardDelegate(NativeString* text);
    }

    /// <summary>
    /// The update window's model; the native model asks it to run the downloaded installer and
    /// end the program.
    /// </summary>
    public class AutoUpdateModel : AbstractModel
    {
        internal delegate void OnRunInstallerAndExitDelegate();
    }
}

namespace kudu
{
    /// <summary>
    /// The options offered for a call (hold, transfer, record, ...); the native call reports a
    /// change through OnCallOptionsChangedDelegate.
    /// </summary>
    public partial class CallOptions : PropertyImplementation
    {
        internal delegate void OnCallOptionsChangedDelegate();
    }
}
