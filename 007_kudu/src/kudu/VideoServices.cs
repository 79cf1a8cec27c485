/*
 * Bridges two native video services to managed code. Each class creates its native service through
 * Module1.CreateService. Then, for each native signal it listens to, it wraps a private on*
 * handler in an internal delegate, registers it with Module1.ListenService, and keeps both the
 * delegate and the returned connection pointer in fields. When a native signal fires, the on*
 * handler runs on the calling thread and raises the matching public event; LocalVideoService's
 * sending signal also sends PropertyChanged. Dispose or the finalizer runs ReleaseNative, which
 * passes connection pointers to a FinalizeHelper and nulls them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

using System.Diagnostics.CodeAnalysis;

using boost.posix_time;
using boost;


namespace kudu {
    /// <summary>
    /// Relays remote-video signals from the native melrivo.RemoteVideoService to twelve
    /// parameterless public events. The constructor is internal, so only code in this assembly
    /// creates instances.
    /// </summary>
    public unsafe class RemoteVideoService : global::kudu.PropertyImplementation
    {
        /// <summary>
        /// Subscriber lists for the public events, one field per event. Each stays null until a
        /// handler is added and becomes null again when the last handler is removed, which is why
        /// the raise_ methods check for null.
        /// </summary>
        private WaitingForRemoteVideoEventDelegate mWaitingForRemoteVideoEvent;
        private RemoteVideoStoppedEventDelegate mRemoteVideoStoppedEvent;
        private RemoteVideoReceivedEventDelegate mRemoteVideoReceivedEvent;
        private WaitingForInitialVideoNegociationResultEventDelegate mWaitingForInitialVideoNegociationResultEvent;
        private InitialVideoNegociationSucceededEventDelegate mInitialVideoNegociationSucceededEvent;
        private VideoRequestAcceptedByRemoteEventDelegate mVideoRequestAcceptedByRemoteEvent;
        private VideoRequestFailedDelegate mVideoRequestFailedEvent;
        private kudu.VideoDroppedByRemoteDelegate mVideoDroppedByRemoteEvent;
        private VideoRequestedByRemoteEventDelegate mVideoRequestedByRemoteEvent;
        private IncomingVideoCallAcceptedEventDelegate mIncomingVideoCallAcceptedEvent;
        private kudu.RemoteDisplayNameUpdateDelegate mRemoteDisplayNameUpdateEvent;
        private CurrentVideoUpdatedEventDelegate mCurrentVideoUpdatedEvent;
        /// <summary>
        /// Native service created in the constructor; every ListenService call receives this
        /// pointer.
        /// </summary>
        private melrivo.RemoteVideoService* mNativePtr;
        /// <summary>
        /// Each internal delegate is kept in a field next to its connection pointer, so it stays
        /// reachable for as long as this object is, while native code may still call through it.
        /// </summary>
        private RemoteVideoStoppedDelegate mRemoteVideoStoppedDelegate;
        /// <summary>
        /// Connection pointers returned by ListenService; ReleaseNative hands them to
        /// mFinalizeHelper and then sets the fields to null.
        /// </summary>
        private RemoteVideoStoppedConnection* mRemoteVideoStoppedConn;
        private WaitingForRemoteVideoDelegate mWaitingForRemoteVideoDelegate;
        private WaitingForRemoteVideoConnection* mWaitingForRemoteVideoConn;
        private RemoteVideoReceivedDelegate mRemoteVideoReceivedDelegate;
        private RemoteVideoReceivedConnection* mRemoteVideoReceivedConn;
        private RemoteDisplayNameUpdateDelegate mRemoteDisplayNameUpdateDelegate;
        private RemoteDisplayNameUpdateConnection* mRemoteDisplayNameUpdateConn;
        private WaitingForInitialVideoNegociationResultDelegate mWaitingForInitialVideoNegociationResultDelegate;
        private WaitingForInitialVideoNegociationResultConnection* mWaitingForInitialVideoNegociationResultConn;
        private InitialVideoNegociationSucceededDelegate mInitialVideoNegociationSucceededDelegate;
        private InitialVideoNegociationSucceededConnection* mInitialVideoNegociationSucceededConn;
        private VideoRequestAcceptedByRemoteDelegate mVideoRequestAcceptedByRemoteDelegate;
        private VideoRequestAcceptedByRemoteConnection* mVideoRequestAcceptedByRemoteConn;
        /// <summary>
        /// This listener is typed with the public kudu VideoRequestFailedDelegate, the same type as
        /// the VideoRequestFailedEvent field. No nested type of that name exists here, so the name
        /// resolves to the kudu one.
        /// </summary>
        private VideoRequestFailedDelegate mVideoRequestFailedDelegate;
        private VideoRequestFailedConnection* mVideoRequestFailedConn;
        private VideoDroppedByRemoteDelegate mVideoDroppedByRemoteDelegate;
        private VideoDroppedByRemoteConnection* mVideoDroppedByRemoteConn;
        private VideoRequestedByRemoteDelegate mVideoRequestedByRemoteDelegate;
        private VideoRequestedByRemoteConnection* mVideoRequestedByRemoteConn;
        private IncomingVideoCallAcceptedDelegate mIncomingVideoCallAcceptedDelegate;
        private IncomingVideoCallAcceptedConnection* mIncomingVideoCallAcceptedConn;
        private CurrentVideoUpdatedDelegate mCurrentVideoUpdatedDelegate;
        private CurrentVideoUpdatedConnection* mCurrentVideoUpdatedConn;
        /// <summary>
        /// Receives the connection pointers on release; it is disposed only on the explicit Dispose
        /// path.
        /// </summary>
        private readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Order matters here: the native service must exist before any ListenService call, since
        /// each call receives mNativePtr. If a later step throws, the object is still finalized,
        /// and ReleaseNative then posts the connections already stored while the rest are still
        /// null.
        /// </summary>
        internal RemoteVideoService() {
            // Created first so that ReleaseNative can rely on it even when the finalizer runs
            // after a constructor that threw partway.
            mFinalizeHelper = new FinalizeHelper();
            mNativePtr = Module1.CreateService<melrivo.RemoteVideoService>();
            // The delegate is stored before registration, so the field holds it for as long as the
            // connection exists.
            mRemoteVideoStoppedDelegate = new RemoteVideoStoppedDelegate(onRemoteVideoStopped);
            // ListenService returns a pointer of its generic argument type, which is kept for
            // ReleaseNative.
            mRemoteVideoStoppedConn = Module1.ListenService<RemoteVideoStoppedConnection>(mNativePtr, mRemoteVideoStoppedDelegate);
            mWaitingForRemoteVideoDelegate = new WaitingForRemoteVideoDelegate(onWaitingForRemoteVideo);
            mWaitingForRemoteVideoConn = Module1.ListenService<WaitingForRemoteVideoConnection>(mNativePtr, mWaitingForRemoteVideoDelegate);
            mRemoteVideoReceivedDelegate = new RemoteVideoReceivedDelegate(onRemoteVideoReceived);
            mRemoteVideoReceivedConn = Module1.ListenService<RemoteVideoReceivedConnection>(mNativePtr, mRemoteVideoReceivedDelegate);
            mRemoteDisplayNameUpdateDelegate = new RemoteDisplayNameUpdateDelegate(onRemoteDisplayNameUpdate);
            mRemoteDisplayNameUpdateConn = Module1.ListenService<RemoteDisplayNameUpdateConnection>(mNativePtr, mRemoteDisplayNameUpdateDelegate);
            mWaitingForInitialVideoNegociationResultDelegate = new WaitingForInitialVideoNegociationResultDelegate(onWaitingForInitialVideoNegociationResult);
            mWaitingForInitialVideoNegociationResultConn = Module1.ListenService<WaitingForInitialVideoNegociationResultConnection>(mNativePtr, mWaitingForInitialVideoNegociationResultDelegate);
            mInitialVideoNegociationSucceededDelegate = new InitialVideoNegociationSucceededDelegate(onInitialVideoNegociationSucceeded);
            mInitialVideoNegociationSucceededConn = Module1.ListenService<InitialVideoNegociationSucceededConnection>(mNativePtr, mInitialVideoNegociationSucceededDelegate);
            mVideoRequestAcceptedByRemoteDelegate = new VideoRequestAcceptedByRemoteDelegate(onVideoRequestAcceptedByRemote);
            mVideoRequestAcceptedByRemoteConn = Module1.ListenService<VideoRequestAcceptedByRemoteConnection>(mNativePtr, mVideoRequestAcceptedByRemoteDelegate);
            mVideoRequestFailedDelegate = new VideoRequestFailedDelegate(onVideoRequestFailed);
            mVideoRequestFailedConn = Module1.ListenService<VideoRequestFailedConnection>(mNativePtr, mVideoRequestFailedDelegate);
            mVideoDroppedByRemoteDelegate = new VideoDroppedByRemoteDelegate(onVideoDroppedByRemote);
            mVideoDroppedByRemoteConn = Module1.ListenService<VideoDroppedByRemoteConnection>(mNativePtr, mVideoDroppedByRemoteDelegate);
            mVideoRequestedByRemoteDelegate = new VideoRequestedByRemoteDelegate(onVideoRequestedByRemote);
            mVideoRequestedByRemoteConn = Module1.ListenService<VideoRequestedByRemoteConnection>(mNativePtr, mVideoRequestedByRemoteDelegate);
            mIncomingVideoCallAcceptedDelegate = new IncomingVideoCallAcceptedDelegate(onIncomingVideoCallAccepted);
            mIncomingVideoCallAcceptedConn = Module1.ListenService<IncomingVideoCallAcceptedConnection>(mNativePtr, mIncomingVideoCallAcceptedDelegate);
            mCurrentVideoUpdatedDelegate = new CurrentVideoUpdatedDelegate(onCurrentVideoUpdated);
            mCurrentVideoUpdatedConn = Module1.ListenService<CurrentVideoUpdatedConnection>(mNativePtr, mCurrentVideoUpdatedDelegate);
        }

        /// <summary>
        /// Used by the explicit Dispose path; it does the same work as the finalizer path's direct
        /// ReleaseNative call.
        /// </summary>
        private void OnDisposing() {
            ReleaseNative();
        }

        /// <summary>
        /// Hands connection pointers, each to its own numbered PostFinalize method on
        /// mFinalizeHelper, and nulls each field right after. A second call therefore passes null
        /// pointers instead of the same connection again.
        /// </summary>
        private void ReleaseNative() {
            mFinalizeHelper.PostFinalize375(mRemoteVideoStoppedConn);
            mRemoteVideoStoppedConn = null;
            mFinalizeHelper.PostFinalize376(mWaitingForRemoteVideoConn);
            mWaitingForRemoteVideoConn = null;
            mFinalizeHelper.PostFinalize377(mRemoteVideoReceivedConn);
            mRemoteVideoReceivedConn = null;
            mFinalizeHelper.PostFinalize378(mRemoteDisplayNameUpdateConn);
            mRemoteDisplayNameUpdateConn = null;
            mFinalizeHelper.PostFinalize379(mWaitingForInitialVideoNegociationResultConn);
            mWaitingForInitialVideoNegociationResultConn = null;
            mFinalizeHelper.PostFinalize380(mInitialVideoNegociationSucceededConn);
            mInitialVideoNegociationSucceededConn = null;
            mFinalizeHelper.PostFinalize381(mVideoRequestAcceptedByRemoteConn);
            mVideoRequestAcceptedByRemoteConn = null;
            mFinalizeHelper.PostFinalize382(mVideoRequestFailedConn);
            mVideoRequestFailedConn = null;
            mFinalizeHelper.PostFinalize383(mVideoDroppedByRemoteConn);
            mVideoDroppedByRemoteConn = null;
            mFinalizeHelper.PostFinalize384(mVideoRequestedByRemoteConn);
            mVideoRequestedByRemoteConn = null;
            mFinalizeHelper.PostFinalize385(mIncomingVideoCallAcceptedConn);
            mIncomingVideoCallAcceptedConn = null;
        }

		/// <summary>
		/// Add and remove are Synchronized, so they lock on this instance and concurrent
		/// subscriptions cannot lose each other's updates. Delegate.Combine on a null field yields
		/// just the new handler, and removing the last handler leaves null.
		/// </summary>
		public event WaitingForRemoteVideoEventDelegate WaitingForRemoteVideoEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mWaitingForRemoteVideoEvent = (WaitingForRemoteVideoEventDelegate) Delegate.Combine(mWaitingForRemoteVideoEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mWaitingForRemoteVideoEvent = (WaitingForRemoteVideoEventDelegate) Delegate.Remove(mWaitingForRemoteVideoEvent, value);
			}
		}

		[SpecialName]
		protected void raise_WaitingForRemoteVideoEvent() {
			WaitingForRemoteVideoEventDelegate handler = mWaitingForRemoteVideoEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onRemoteVideoStopped, which mRemoteVideoStoppedConn feeds.
		/// </summary>
		public event RemoteVideoStoppedEventDelegate RemoteVideoStoppedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mRemoteVideoStoppedEvent = (RemoteVideoStoppedEventDelegate) Delegate.Combine(mRemoteVideoStoppedEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mRemoteVideoStoppedEvent = (RemoteVideoStoppedEventDelegate) Delegate.Remove(mRemoteVideoStoppedEvent, value);
			}
		}

		[SpecialName]
		protected void raise_RemoteVideoStoppedEvent() {
			RemoteVideoStoppedEventDelegate handler = mRemoteVideoStoppedEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onRemoteVideoReceived, which mRemoteVideoReceivedConn feeds.
		/// </summary>
		public event RemoteVideoReceivedEventDelegate RemoteVideoReceivedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mRemoteVideoReceivedEvent = (RemoteVideoReceivedEventDelegate) Delegate.Combine(mRemoteVideoReceivedEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mRemoteVideoReceivedEvent = (RemoteVideoReceivedEventDelegate) Delegate.Remove(mRemoteVideoReceivedEvent, value);
			}
		}

		[SpecialName]
		protected void raise_RemoteVideoReceivedEvent() {
			RemoteVideoReceivedEventDelegate handler = mRemoteVideoReceivedEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onWaitingForInitialVideoNegociationResult, through its own connection.
		/// </summary>
		public event WaitingForInitialVideoNegociationResultEventDelegate WaitingForInitialVideoNegociationResultEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mWaitingForInitialVideoNegociationResultEvent = (WaitingForInitialVideoNegociationResultEventDelegate) Delegate.Combine(mWaitingForInitialVideoNegociationResultEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mWaitingForInitialVideoNegociationResultEvent = (WaitingForInitialVideoNegociationResultEventDelegate) Delegate.Remove(mWaitingForInitialVideoNegociationResultEvent, value);
			}
		}

		[SpecialName]
		protected void raise_WaitingForInitialVideoNegociationResultEvent() {
			WaitingForInitialVideoNegociationResultEventDelegate handler = mWaitingForInitialVideoNegociationResultEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onInitialVideoNegociationSucceeded, through
		/// mInitialVideoNegociationSucceededConn.
		/// </summary>
		public event InitialVideoNegociationSucceededEventDelegate InitialVideoNegociationSucceededEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mInitialVideoNegociationSucceededEvent = (InitialVideoNegociationSucceededEventDelegate) Delegate.Combine(mInitialVideoNegociationSucceededEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mInitialVideoNegociationSucceededEvent = (InitialVideoNegociationSucceededEventDelegate) Delegate.Remove(mInitialVideoNegociationSucceededEvent, value);
			}
		}

		[SpecialName]
		protected void raise_InitialVideoNegociationSucceededEvent() {
			InitialVideoNegociationSucceededEventDelegate handler = mInitialVideoNegociationSucceededEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onVideoRequestAcceptedByRemote, through
		/// mVideoRequestAcceptedByRemoteConn.
		/// </summary>
		public event VideoRequestAcceptedByRemoteEventDelegate VideoRequestAcceptedByRemoteEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mVideoRequestAcceptedByRemoteEvent = (VideoRequestAcceptedByRemoteEventDelegate) Delegate.Combine(mVideoRequestAcceptedByRemoteEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mVideoRequestAcceptedByRemoteEvent = (VideoRequestAcceptedByRemoteEventDelegate) Delegate.Remove(mVideoRequestAcceptedByRemoteEvent, value);
			}
		}

		[SpecialName]
		protected void raise_VideoRequestAcceptedByRemoteEvent() {
			VideoRequestAcceptedByRemoteEventDelegate handler = mVideoRequestAcceptedByRemoteEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onVideoRequestFailed; its event type is the same delegate type used for
		/// the native listener field.
		/// </summary>
		public event VideoRequestFailedDelegate VideoRequestFailedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mVideoRequestFailedEvent = (VideoRequestFailedDelegate) Delegate.Combine(mVideoRequestFailedEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mVideoRequestFailedEvent = (VideoRequestFailedDelegate) Delegate.Remove(mVideoRequestFailedEvent, value);
			}
		}

		[SpecialName]
		protected void raise_VideoRequestFailedEvent() {
			VideoRequestFailedDelegate handler = mVideoRequestFailedEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Written with the kudu prefix because, inside this class, the unqualified name refers to
		/// the nested internal delegate used for the native listener.
		/// </summary>
		public event kudu.VideoDroppedByRemoteDelegate VideoDroppedByRemoteEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mVideoDroppedByRemoteEvent = (kudu.VideoDroppedByRemoteDelegate) Delegate.Combine(mVideoDroppedByRemoteEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mVideoDroppedByRemoteEvent = (kudu.VideoDroppedByRemoteDelegate) Delegate.Remove(mVideoDroppedByRemoteEvent, value);
			}
		}

		[SpecialName]
		protected void raise_VideoDroppedByRemoteEvent() {
			kudu.VideoDroppedByRemoteDelegate handler = mVideoDroppedByRemoteEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onVideoRequestedByRemote, through mVideoRequestedByRemoteConn.
		/// </summary>
		public event VideoRequestedByRemoteEventDelegate VideoRequestedByRemoteEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mVideoRequestedByRemoteEvent = (VideoRequestedByRemoteEventDelegate) Delegate.Combine(mVideoRequestedByRemoteEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mVideoRequestedByRemoteEvent = (VideoRequestedByRemoteEventDelegate) Delegate.Remove(mVideoRequestedByRemoteEvent, value);
			}
		}

		[SpecialName]
		protected void raise_VideoRequestedByRemoteEvent() {
			VideoRequestedByRemoteEventDelegate handler = mVideoRequestedByRemoteEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onIncomingVideoCallAccepted, through mIncomingVideoCallAcceptedConn.
		/// </summary>
		public event IncomingVideoCallAcceptedEventDelegate IncomingVideoCallAcceptedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mIncomingVideoCallAcceptedEvent = (IncomingVideoCallAcceptedEventDelegate) Delegate.Combine(mIncomingVideoCallAcceptedEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mIncomingVideoCallAcceptedEvent = (IncomingVideoCallAcceptedEventDelegate) Delegate.Remove(mIncomingVideoCallAcceptedEvent, value);
			}
		}

		[SpecialName]
		protected void raise_IncomingVideoCallAcceptedEvent() {
			IncomingVideoCallAcceptedEventDelegate handler = mIncomingVideoCallAcceptedEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Also written with the kudu prefix, because a nested internal
		/// RemoteDisplayNameUpdateDelegate with the same name serves the native listener.
		/// </summary>
		public event kudu.RemoteDisplayNameUpdateDelegate RemoteDisplayNameUpdateEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mRemoteDisplayNameUpdateEvent = (kudu.RemoteDisplayNameUpdateDelegate) Delegate.Combine(mRemoteDisplayNameUpdateEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mRemoteDisplayNameUpdateEvent = (kudu.RemoteDisplayNameUpdateDelegate) Delegate.Remove(mRemoteDisplayNameUpdateEvent, value);
			}
		}

		[SpecialName]
		protected void raise_RemoteDisplayNameUpdateEvent() {
			kudu.RemoteDisplayNameUpdateDelegate handler = mRemoteDisplayNameUpdateEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised only by onCurrentVideoUpdated, through mCurrentVideoUpdatedConn.
		/// </summary>
		public event CurrentVideoUpdatedEventDelegate CurrentVideoUpdatedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mCurrentVideoUpdatedEvent = (CurrentVideoUpdatedEventDelegate) Delegate.Combine(mCurrentVideoUpdatedEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mCurrentVideoUpdatedEvent = (CurrentVideoUpdatedEventDelegate) Delegate.Remove(mCurrentVideoUpdatedEvent, value);
			}
		}

		[SpecialName]
		protected void raise_CurrentVideoUpdatedEvent() {
			CurrentVideoUpdatedEventDelegate handler = mCurrentVideoUpdatedEvent;
		
			if(handler!= null){
				handler();
			}		
		}

        /// <summary>
        /// Native callbacks land in these handlers, and each forwards to one raise_ method with no
        /// arguments. For example, a native remote-video-stopped signal reaches
        /// RemoteVideoStoppedEvent subscribers via onRemoteVideoStopped and then
        /// raise_RemoteVideoStoppedEvent.
        /// </summary>
        private void onRemoteVideoStopped() {
            raise_RemoteVideoStoppedEvent();
        }

        private void onWaitingForRemoteVideo() {
            raise_WaitingForRemoteVideoEvent();
        }

        private void onRemoteVideoReceived() {
            raise_RemoteVideoReceivedEvent();
        }

        private void onRemoteDisplayNameUpdate() {
            raise_RemoteDisplayNameUpdateEvent();
        }

        private void onWaitingForInitialVideoNegociationResult() {
            raise_WaitingForInitialVideoNegociationResultEvent();
        }

        private void onInitialVideoNegociationSucceeded() {
            raise_InitialVideoNegociationSucceededEvent();
        }

        private void onVideoRequestAcceptedByRemote() {
            raise_VideoRequestAcceptedByRemoteEvent();
        }

        private void onVideoRequestFailed() {
            raise_VideoRequestFailedEvent();
        }

        private void onVideoDroppedByRemote() {
            raise_VideoDroppedByRemoteEvent();
        }

        private void onVideoRequestedByRemote() {
            raise_VideoRequestedByRemoteEvent();
        }

        private void onIncomingVideoCallAccepted() {
            raise_IncomingVideoCallAcceptedEvent();
        }

        private void onCurrentVideoUpdated() {
            raise_CurrentVideoUpdatedEvent();
        }

        /// <summary>
        /// disposing is true when called from the public Dispose() and false when called from the
        /// base finalizer. In the explicit path, nested try/finally blocks make base.Dispose(true)
        /// and the disposal of mFinalizeHelper run even if releasing the connections throws, and
        /// the helper is disposed only after it has received them. The finalizer path releases the
        /// connections but leaves mFinalizeHelper undisposed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                        OnDisposing();
                }finally{
                    try {
                        base.Dispose(true);
                    }finally{
                        ((IDisposable)mFinalizeHelper).Dispose();
                    }
                }
            }else{
                try {
                        ReleaseNative();
                }finally{
                    base.Dispose(false);
                }
            }
                }

/// <summary>
/// Internal delegate types for the native listeners. Because they are nested inside
/// RemoteVideoService, they hide same-named kudu delegates within it.
/// </summary>
internal delegate void RemoteVideoStoppedDelegate();
internal delegate void WaitingForRemoteVideoDelegate();
internal delegate void RemoteVideoReceivedDelegate();
internal delegate void WaitingForInitialVideoNegociationResultDelegate();
internal delegate void InitialVideoNegociationSucceededDelegate();
internal delegate void VideoRequestAcceptedByRemoteDelegate();
internal delegate void VideoRequestFailed();
internal delegate void VideoDroppedByRemoteDelegate();
internal delegate void VideoRequestedByRemoteDelegate();
internal delegate void IncomingVideoCallAcceptedDelegate();
internal delegate void RemoteDisplayNameUpdateDelegate();
internal delegate void CurrentVideoUpdatedDelegate();
    }

    /// <summary>
    /// Relays the native local-video service's two signals. Sending changes surface as a
    /// PropertyChanged notice plus SendingMyVideoEvent, and state changes surface as
    /// StateChangedEvent.
    /// </summary>
    public unsafe class LocalVideoService : global::kudu.PropertyImplementation
    {
        private StateChangedEventDelegate mStateChangedEvent;
        private SendingMyVideoEventDelegate mSendingMyVideoEvent;
        private melrivo.LocalVideoService* mNativePtr;
        private bool mIsSendingMyVideo;
        private SendingMyVideoDelegate mSendingMyVideoDelegate;
        private SendingMyVideoConnection* mSendingMyVideoConn;
        private StateChangedDelegate mStateChangedDelegate;
        private StateChangedConnection* mStateChangedConn;
        private readonly FinalizeHelper mFinalizeHelper;

        /// <summary>
        /// Uses the same construction order as RemoteVideoService: helper first, then the native
        /// service, then each delegate stored and registered.
        /// </summary>
        internal LocalVideoService() {
            mFinalizeHelper = new FinalizeHelper();
            mNativePtr = Module1.CreateService<melrivo.LocalVideoService>();
            mSendingMyVideoDelegate = new SendingMyVideoDelegate(onSendingMyVideo);
            mSendingMyVideoConn = Module1.ListenService<SendingMyVideoConnection>(mNativePtr, mSendingMyVideoDelegate);
            mStateChangedDelegate = new StateChangedDelegate(onStateChanged);
            mStateChangedConn = Module1.ListenService<StateChangedConnection>(mNativePtr, mStateChangedDelegate);
        }

        private void OnDisposing() {
            ReleaseNative();
        }

        /// <summary>
        /// Posts both connections through their own PostFinalize variants and nulls them, so
        /// repeated calls pass null pointers.
        /// </summary>
        private void ReleaseNative() {
            mFinalizeHelper.PostFinalize386(mSendingMyVideoConn);
            mSendingMyVideoConn = null;
            mFinalizeHelper.PostFinalize387(mStateChangedConn);
            mStateChangedConn = null;
        }

		internal delegate void ResolutionChangedDelegate(int width, int height);

		/// <summary>
		/// Raised only from onSendingMyVideo, and only when the native side reports isSending as
		/// true.
		/// </summary>
		public event SendingMyVideoEventDelegate SendingMyVideoEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mSendingMyVideoEvent = (SendingMyVideoEventDelegate) Delegate.Combine(mSendingMyVideoEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mSendingMyVideoEvent = (SendingMyVideoEventDelegate) Delegate.Remove(mSendingMyVideoEvent, value);
			}
		}

		[SpecialName]
		protected void raise_SendingMyVideoEvent() {
			SendingMyVideoEventDelegate handler = mSendingMyVideoEvent;
		
			if(handler!= null){
				handler();
			}		
		}
		/// <summary>
		/// Raised from onStateChanged for every native state change, whatever the new state is.
		/// </summary>
		public event StateChangedEventDelegate StateChangedEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mStateChangedEvent = (StateChangedEventDelegate) Delegate.Combine(mStateChangedEvent, value);	
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mStateChangedEvent = (StateChangedEventDelegate) Delegate.Remove(mStateChangedEvent, value);
			}
		}

		[SpecialName]
		protected void raise_StateChangedEvent() {
			StateChangedEventDelegate handler = mStateChangedEvent;
		
			if(handler!= null){
				handler();
			}		
		}

        /// <summary>
        /// isSending arrives marshaled as a one-byte bool. PropertyChanged for "IsSendingMyVideo"
        /// is sent on every callback, but the event only when isSending is true. A callback with
        /// false notifies views and nothing else; with true, views are notified first and then
        /// SendingMyVideoEvent subscribers run.
        /// </summary>
        private void onSendingMyVideo([MarshalAs(UnmanagedType.U1)] bool isSending) {
            NotifyPropertyChanged("IsSendingMyVideo");
            if (isSending) {
                raise_SendingMyVideoEvent();
            }
        }

        /// <summary>
        /// The native state value is dropped here, so StateChangedEvent subscribers receive no
        /// indication of which state was entered.
        /// </summary>
        private void onStateChanged(melrivo.LocalVideoService.State state) {
            raise_StateChangedEvent();
        }

        /// <summary>
        /// Uses the same two-path disposal as RemoteVideoService.Dispose: explicit calls also
        /// dispose mFinalizeHelper after posting the connections, and finalizer calls do not.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                        OnDisposing();
                }finally{
                    try {
                        base.Dispose(true);
                    }finally{
                        ((IDisposable)mFinalizeHelper).Dispose();
                    }
                }
            }else{
                try {
                        ReleaseNative();
                }finally{
                    base.Dispose(false);
                }
            }
                }

/// <summary>
/// Public event types with no parameters, unlike the native-facing delegates declared below.
/// </summary>
public delegate void SendingMyVideoEventDelegate();
public delegate void StateChangedEventDelegate();
/// <summary>
/// Public state values numbered from 0, each one more than the previous: Idle 0,
/// WaitingForLocalVideo 1, ReceivingLocalVideo 2, VideoPaused 3, NoVideo 4.
/// </summary>
public enum StateEnum {
	Idle = (int) 0,
	WaitingForLocalVideo = (int) (Idle + 1),
	ReceivingLocalVideo = (int) (WaitingForLocalVideo + 1),
	VideoPaused = (int) (ReceivingLocalVideo + 1),
	NoVideo = (int) (VideoPaused + 1),
};
/// <summary>
/// Native-facing delegates. StateChangedDelegate receives the melrivo state value, and
/// SendingMyVideoDelegate marshals its bool as one byte, matching the U1 on onSendingMyVideo.
/// </summary>
internal delegate void StateChangedDelegate(melrivo.LocalVideoService.State state);
internal delegate void SendingMyVideoDelegate([MarshalAs(UnmanagedType.U1)] bool isSending);
    }
}
