/*
 * Declares the public parameterless delegate types behind RemoteVideoService's events, so every
 * handler is called with no arguments. Inside that class, nested internal delegates hide names
 * such as VideoDroppedByRemoteDelegate, so those event types must be written with the kudu prefix
 * there.
 */
using System.Diagnostics.CodeAnalysis;

namespace kudu
{
	public delegate void VideoDroppedByRemoteDelegate();

	public delegate void RemoteDisplayNameUpdateDelegate();

	public delegate void VideoRequestFailedDelegate();

	
	

	public delegate void CurrentVideoUpdatedEventDelegate();
	public delegate void InitialVideoNegociationSucceededEventDelegate();
	public delegate void IncomingVideoCallAcceptedEventDelegate();
	public delegate void RemoteVideoStoppedEventDelegate();
	public delegate void RemoteVideoReceivedEventDelegate();
	public delegate void VideoRequestedByRemoteEventDelegate();
	public delegate void WaitingForRemoteVideoEventDelegate();
	public delegate void WaitingForInitialVideoNegociationResultEventDelegate();
	public delegate void VideoRequestAcceptedByRemoteEventDelegate();
	}
