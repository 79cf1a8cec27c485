/*
 * Holds localized strings and paths for toast notifications, plus a ToastManager that raises
 * ActionTaken to managed listeners and keeps a per-contact avatar file cache. The manager stores
 * three callback delegates alongside pointers to their native connections and to a native toast
 * manager. ActionTaken subscriptions are combined under a lock on the manager.
 * updateAvatarFileCache writes or removes one JPEG per contact under ToastParams.AvatarPath.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Client.contacts;

namespace kudu
{
    public class ToastParams
    {
        public string LocalizedIncomingCall;

        public string LocalizedNewMessage;

        public string LocalizedNewSms;

        public string LocalizedPresenceAlert;

        public string LocalizedOnline;

        public string LocalizedOffline;

        public string LocalizedAvailable;

        public string LocalizedBusy;

        public string LocalizedAway;

        public string LocalizedIdle;

        public string LocalizedOnThePhone;

        public string LocalizedDnd;

        public string LocalizedNotAvailable;

        public string LocalizedOffWork;

        public string LocalizedBeRightBack;

        public string LocalizedInConferenceCall;

        public string LocalizedInMeeting;

        public string LocalizedDeviceChanged;

        public string LocalizedHeadset;

        public string LocalizedSpeaker;

        public string LocalizedRinger;

        public string LocalizedCamera;

        public string LocalizedNone;

        public string ApplicationPath;

        /// <summary>
        /// Directory for cached avatars; file names are built by plain concatenation with "/", so a
        /// trailing separator here yields a doubled one.
        /// </summary>
        public string AvatarPath;
    }

    public partial class ToastManager : IToastManager, IDisposable
    {
        internal unsafe delegate void OnActionTakenDelegate(std.NativeToast* toast);

        internal unsafe delegate void OnToastAddedDelegate(std.NativeToast* toast);

        internal unsafe delegate void OnToastRemovedDelegate(std.NativeToast* toast);

        /// <summary>
        /// Multicast list behind ActionTaken; it is null while nobody is subscribed.
        /// </summary>
        private ActionTakenDelegate mActionTaken;

        private OnActionTakenDelegate mOnActionTakenDelegate;
        private unsafe nul* mActionTakenConn;

        private OnToastAddedDelegate mOnToastAddedDelegate;
        private unsafe num* mToastAddedConn;

        private OnToastRemovedDelegate mOnToastRemovedDelegate;
        private unsafe nun* mToastRemovedConn;
        private unsafe winrtnotifications.ToastManager* mToastManager;

        private ToastParams mParams;

        private void DisposeManaged()
        {
        }

        public event ActionTakenDelegate ActionTaken
        {
            // Synchronized locks the manager instance, so concurrent add and remove calls cannot
            // overwrite each other's result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                mActionTaken = (ActionTakenDelegate)System.Delegate.Combine(mActionTaken, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                mActionTaken = (ActionTakenDelegate)System.Delegate.Remove(mActionTaken, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_ActionTaken(IToast.TypeEnum type, string argument)
        {
            // Copies the list first, so a removal on another thread between the check and the call
            // cannot make it null.
            ActionTakenDelegate handler = mActionTaken;
            if (handler != null)
            {
                handler(type, argument);
            }
        }

        private void updateAvatarFileCache(Entity entity)
        {
            if (entity != null)
            {
                // Creates and attaches a view state if the entity has none yet.
                TreeItemViewState viewState = TreeItemViewState.Get(entity);
                Field avatar = viewState.PrimaryFields.PrimaryAvatar;
                // For an AvatarPath of C:\cache and an Id of 42, this gives C:\cache/42.jpg.
                string fileName = mParams.AvatarPath + "/" + entity.Id + ".jpg";

                if (avatar != null && avatar.valueBlob.Length > 0)
                {
                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                    // Opened before the try, so a failure to create the file propagates to the
                    // caller. The file is also created or truncated before decoding starts, so a
                    // blob that fails to decode leaves an empty file behind.
                    FileStream file = new FileStream(fileName, FileMode.Create);

                    try
                    {
                        // Decodes the stored blob in any format BitmapImage accepts and re-encodes
                        // it as a single JPEG frame; any error in this step is swallowed.
                        MemoryStream stream = new MemoryStream(avatar.valueBlob);
                        BitmapImage image = new BitmapImage();
                        image.BeginInit();
                        image.StreamSource = stream;
                        image.EndInit();
                        encoder.Frames.Add(BitmapFrame.Create(image));
                        encoder.Save(file);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        file.Close();
                    }
                }
                else if (System.IO.File.Exists(fileName))
                {
                    try
                    {
                        System.IO.File.Delete(fileName);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        
        /// <summary>
        /// Only managed cleanup runs, and only on the explicit path.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
