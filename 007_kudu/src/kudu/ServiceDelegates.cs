using System;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Reasons handed on with the startup service's login, logout and licence notifications.
    /// </summary>
    public enum LoginFailedReason
    {
    }

    public enum LogoutReason
    {
    }

    public enum LicenseFailedReason
    {
        NO_KEY,
        KEY_INVALID,
        KEY_EXPIRED,
        IDENTITY_FAILED,
        KEY_REQUEST_FAILED,
        INTERNAL_ERROR,
        LICENSE_COUNT_EXCEEDED,
        VER_EXPIRED,
        REQUEST_FAILED,
        BAD_DATA,
        AUTH_FAILED,
        BAD_REQUEST,
    }

    /// <summary>
    /// Event types of StartupService; each event carries the same name with the Delegate suffix.
    /// </summary>
    public delegate void StartupServiceInitializedDelegate();
    public delegate void StartupServiceTimebombExpiredDelegate();
    public delegate void StartupServiceStartedDelegate();
    public delegate void StartupServiceStoppedDelegate();
    public delegate void StartupServiceStartFailedDelegate();
    public delegate void StartupServiceLoginStartedDelegate();
    public delegate void StartupServiceLoginCancelledDelegate();
    public delegate void StartupServiceLoginFailedDelegate(LoginFailedReason reason, string message);
    public delegate void StartupServiceLoginSucceededDelegate(string data);
    public delegate void StartupServiceLoginProfileUpdatedDelegate(string profile);
    public delegate void StartupServiceResourceDownloadStartedDelegate();
    public delegate void StartupServiceResourceDownloadCompleteDelegate();
    public delegate void StartupServiceLogoutStartedDelegate(LogoutReason reason);
    public delegate void StartupServiceLogoutRequestedDelegate(LogoutReason reason);
    public delegate void StartupServiceLogoutCompleteDelegate();
    public delegate void StartupServiceLicenseValidationStartedDelegate();
    public delegate void StartupServiceLicenseValidationCompletedDelegate();
    public delegate void StartupServiceLicenseValidationFailedDelegate(LicenseFailedReason reason, string message, string url, string url_desc);
    public delegate void StartupServiceBringToFrontDelegate();
    public delegate void StartupServiceShowCallHistoryDelegate(string filter, [MarshalAs(UnmanagedType.U1)] bool update);
    public delegate void StartupServiceApplicationNeedsToTerminateDelegate();

    /// <summary>
    /// Event types of HidService, raised for the buttons of a USB headset or handset.
    /// </summary>
    public delegate void HidOnHookEventDelegate();
    public delegate void HidOffHookEventDelegate();
    public delegate void HidDisconnectCallEventDelegate();
    public delegate void HidDialEventDelegate();
    public delegate void HidKeyEnteredEventDelegate([MarshalAs(UnmanagedType.U2)] char key);
    public delegate void HidControlSelectedDelegate(uint value0, uint value1);
    public delegate void HidRedialDelegate();
    public delegate void HidBackspaceDelegate();

    /// <summary>
    /// Event types of DiagnosticService.
    /// </summary>
    public delegate void UploadingStandardLogDelegate();
    public delegate void StandardLogUploadCompleteDelegate([MarshalAs(UnmanagedType.U1)] bool success, string message);
    public delegate void UploadingLogFileDelegate();
    public delegate void LogFileUploadCompleteDelegate([MarshalAs(UnmanagedType.U1)] bool success, int result);
    public delegate void LoggingStartedUpdateDelegate([MarshalAs(UnmanagedType.U1)] bool started);
    public delegate void ConnectionToNetworkChangedDelegate();
    public delegate void CanSendStandardLogUpdateDelegate([MarshalAs(UnmanagedType.U1)] bool canSend);

    /// <summary>
    /// Event types of DeskphoneService for the outcome of a transfer (refer) request.
    /// </summary>
    public delegate void ReferSucceededDelegate(Account account, OutgoingReferSuccessInfo info);
    public delegate void ReferFailedDelegate(Account account, OutgoingReferFailureInfo info);

    public delegate void AlertToneCompletedDelegate(int tone);

    /// <summary>
    /// Event types of ConnectService.
    /// </summary>
    public delegate void IsConnectedEventDelegate([MarshalAs(UnmanagedType.U1)] bool isConnected);
    public delegate void IsSignedUpEventDelegate([MarshalAs(UnmanagedType.U1)] bool isSignedUp);
    public delegate void WebTokenChangedEventDelegate(string webToken);

    /// <summary>
    /// Event types of AccountService and ArchiveContact; they carry no data, so handlers re-read
    /// the state they need.
    /// </summary>
    public delegate void AccountStatusChangedDelegate();
    public delegate void AccountChangedDelegate();
    public delegate void ArchiveItemAddedDelegate();
    public delegate void ArchiveItemRemovedDelegate();
}
