/*
 * Ties the life of one native object to a managed holder, which frees it through Module1.delete on
 * Dispose or, failing that, on finalization. A holder is made only through Hold<T>, which gives it
 * its pointer after construction; after release the pointer reads null. SameNative compares
 * holders by that pointer, so identity means the same address. The sealed subclasses add no
 * members of their own and differ only in type.
 */
using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Owns one native object for the managed class that holds it in a field; disposing the
    /// holder, or finalizing it, frees the object once.
    /// </summary>
    internal abstract partial class NativeObjectHolder : IDisposable
    {
        /// <summary>
        /// Set once by Hold&lt;T&gt; and cleared by ReleaseNative; apart from reading it through
        /// Native and comparing it in SameNative, it is not touched.
        /// </summary>
        private unsafe void* mNative;

        /// <summary>
        /// The native object held, or null once released.
        /// </summary>
        internal unsafe void* Native
        {
            get
            {
                return mNative;
            }
        }

        /// <summary>
        /// A holder of type T that owns the given native object from the start.
        /// </summary>
        internal static unsafe T Hold<T>(void* native) where T : NativeObjectHolder, new()
        {
            // T's parameterless constructor runs before the pointer is set, so during construction
            // the holder holds null; the new() constraint is what allows this generic creation of
            // each sealed subclass.
            T holder = new T();
            holder.mNative = native;
            return holder;
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization; it
        /// releases the native object through the same path as Dispose.
        /// </summary>
        ~NativeObjectHolder()
        {
            Dispose(false);
        }

        /// <summary>
        /// The pointer is cleared before the native call, so a second Dispose does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            void* native = mNative;
            // Clearing the field before the delete means a second release, from Dispose and then
            // the finalizer or from two Dispose calls, finds null and deletes nothing.
            mNative = null;
            if (native != null)
            {
                // Reached only for a non-null pointer, so a holder made with null, or one already
                // released, never passes null to the delete.
                Module1.delete(native, 0u);
            }
        }

        /// <summary>
        /// Two holders stand for the same native object when they hold the same address; a
        /// released holder holds none and matches no other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static unsafe bool SameNative(NativeObjectHolder a, NativeObjectHolder b)
        {
            // A null a.mNative returns false even when b is also released, so two released holders
            // never count as the same; for example, holders at addresses 0x10 and 0x10 match,
            // while two that hold null do not.
            if (a == null || b == null || a.mNative == null)
            {
                return false;
            }
            // Only the addresses are compared, not the holder types, so holders of two different
            // subclasses that hold the same address count as the same.
            return a.mNative == b.mNative;
        }

        /// <summary>
        /// The flag is not looked at: disposing and finalizing both release the native object in
        /// the same way.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the release so the finalizer will not run for a holder whose object is
            // already freed; if the release throws, finalization stays registered.
            GC.SuppressFinalize(this);
        }
    }

    // The holders the bridge's classes keep their native object in, one per native type.
    internal sealed class WorkgroupCallNativeHolder : NativeObjectHolder
    {
    }

    /// <summary>
    /// Like each holder below, it inherits all its behavior; its type only marks which native type
    /// the pointer is for, and nothing in the base checks it.
    /// </summary>
    internal sealed class FriendsAddedNotificationMessageNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class TonePlayerNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectAccountNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class AutoUpdateServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class MUCItemNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class SpeedDialBLFServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class PresenceInfoModifierNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectFindFriendsNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class NotificationMessageNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ExternalResourceServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectServiceSetupNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class LoggingServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class AccountEnabledToastNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class PBXFeaturesServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class DTMFServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class BoolEventListener : NativeObjectHolder
    {
    }

    internal sealed class WorkgroupEndpointNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class LoginProfileItemNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class FileTransferServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ChatParticipantNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ServiceAvailabilityNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class CynorenXImportNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class CallHistoryItemNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectSignInNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConversationServiceHandle : NativeObjectHolder
    {
    }

    internal sealed class BroadcastMessengerNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class SettingBlockNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class NotificationModelNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectInviteServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class JoinConversationModelNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class CheckForFriendsNotificationMessageNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectFriendNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class CallStatisticsNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class MUCListServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class DialPlanServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class IMSessionArchiveNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ChatInvitationNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class IMSessionNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectPasswordRecoveryNativeHolder : NativeObjectHolder
    {
    }

    internal sealed partial class AccountNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class DeskphoneServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class DiagnosticServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class E911ProvisioningHandle : NativeObjectHolder
    {
    }

    internal sealed class FeedbackNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class AccountFailedToastNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ArchiveItemNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class AccountServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectServiceInviteeNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class PhoneStatusServiceNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ArchiveContactNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class VccsSchedulingParticipantNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class VccsSchedulingParticipantSelectionNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class FriendDataNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class VccsSchedulingNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class PreferencesNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ConnectSignUpNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class NativeApiMessageService : NativeObjectHolder
    {
    }

    internal sealed class NativeFileTransferItem : NativeObjectHolder
    {
    }

    internal sealed class NativeFileTransferRequest : NativeObjectHolder
    {
    }

    internal sealed class NativeHidControl : NativeObjectHolder
    {
    }

    internal sealed class NativeHidControls : NativeObjectHolder
    {
    }

    internal sealed class NativeHidIndicator : NativeObjectHolder
    {
    }

    internal sealed class NativeHidIndicators : NativeObjectHolder
    {
    }

    internal sealed class NativeHidService : NativeObjectHolder
    {
    }

    internal sealed class NativeIMChatState : NativeObjectHolder
    {
    }

    internal sealed class NativeWorkgroupService : NativeObjectHolder
    {
    }

    internal sealed class NativeNotification : NativeObjectHolder
    {
    }

    internal sealed class NativeNotificationService : NativeObjectHolder
    {
    }

    internal sealed class NativePBXFeatureItem : NativeObjectHolder
    {
    }

    internal sealed class CallRecordingStoppedNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class RDPServiceNativePtr : NativeObjectHolder
    {
    }

    internal sealed class ScreenShareNativeHolder : NativeObjectHolder
    {
    }

    internal sealed class ScreenShareRDPViewerNativePtr : NativeObjectHolder
    {
    }

    internal sealed class UnmanagedHandle : NativeObjectHolder
    {
    }

    internal sealed class UserSettings : NativeObjectHolder
    {
    }

    internal sealed class ViewportProvider : NativeObjectHolder
    {
    }

    internal sealed class WeakPropertyManager : NativeObjectHolder
    {
    }

    /// <summary>
    /// Sealed like the others, with an implicit public parameterless constructor that meets the
    /// new() constraint of Hold&lt;T&gt;.
    /// </summary>
    internal sealed class SpeedDialBLFItemNativeHolder : NativeObjectHolder
    {
    }
}
