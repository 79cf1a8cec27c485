using System.Collections.Generic;

namespace Kudu
{
	internal class StartupMachine
	{
		/// <summary>
		/// Created eagerly on first use of the type. Its constructor subscribes to
		/// StartupService.Instance, and nothing here ever unsubscribes, so the handlers stay
		/// attached for the life of the process.
		/// </summary>
		private static readonly StartupMachine mInstance = new StartupMachine();

		private StartupState mState;

		/// <summary>
		/// Indicates that the service has been initialized property and the UI can be started.
		/// </summary>
		public event kudu.StartupServiceInitializedDelegate Initialized;

		/// <summary>
		/// Indicates that the user license has expired
		/// </summary>
		public event kudu.StartupServiceTimebombExpiredDelegate TimebombExpired;

		/// <summary>
		/// Indicates that the softphone has been started and is ready for use.
		/// </summary>
		public event kudu.StartupServiceStartedDelegate Started;

		/// <summary>
		/// Indicates that the softphone has been stopped and is no longer in use.
		/// </summary>
		public event kudu.StartupServiceStoppedDelegate Stopped;

		/// <summary>
		/// Indicates that the authentication process started.
		/// </summary>
		public event kudu.StartupServiceLoginStartedDelegate LoginStarted;

		/// <summary>
		/// Indicates that the user wishes to stop the login process.
		/// </summary>
		public event kudu.StartupServiceLoginCancelledDelegate LoginCancelled;

		/// <summary>
		/// Indicates that the authentication process failed.
		/// </summary>
		public event kudu.StartupServiceLoginFailedDelegate LoginFailed;

		/// <summary>
		/// Indicates that the authentication process succeeded.
		/// </summary>
		public event kudu.StartupServiceLoginSucceededDelegate LoginSucceeded;

		/// <summary>
		/// Indicates that the license validation process started.
		/// </summary>
		public event kudu.StartupServiceLicenseValidationStartedDelegate LicenseValidationStarted;

		/// <summary>
		/// Indicates that the license validation process succeeded.
		/// </summary>
		public event kudu.StartupServiceLicenseValidationCompletedDelegate LicenseValidationCompleted;

		/// <summary>
		/// Indicates that the license validation process failed.
		/// </summary>
		public event kudu.StartupServiceLicenseValidationFailedDelegate LicenseValidationFailed;

		private StartupMachine()
		{
			// The initial state is set before any subscription, so a notification can never reach
			// a handler while mState is null.
			mState = Kudu.PreInitState.Instance;

			kudu.StartupService.Instance.StartupServiceInitialized +=
				new kudu.StartupServiceInitializedDelegate(OnInitialized);
			kudu.StartupService.Instance.StartupServiceTimebombExpired +=
				new kudu.StartupServiceTimebombExpiredDelegate(OnTimebombExpired);
			kudu.StartupService.Instance.StartupServiceStarted += 
				new kudu.StartupServiceStartedDelegate(OnStarted);
			kudu.StartupService.Instance.StartupServiceStopped += 
				new kudu.StartupServiceStoppedDelegate(OnStopped);
			kudu.StartupService.Instance.StartupServiceLoginStarted += 
				new kudu.StartupServiceLoginStartedDelegate(OnLoginStarted);
			kudu.StartupService.Instance.StartupServiceLoginCancelled += 
				new kudu.StartupServiceLoginCancelledDelegate(OnLoginCancelled);
			kudu.StartupService.Instance.StartupServiceLoginFailed += 
				new kudu.StartupServiceLoginFailedDelegate(OnLoginFailed);
			kudu.StartupService.Instance.StartupServiceLoginSucceeded += 
				new kudu.StartupServiceLoginSucceededDelegate(OnLoginSucceeded);
			kudu.StartupService.Instance.StartupServiceLicenseValidationStarted += 
				new kudu.StartupServiceLicenseValidationStartedDelegate(OnLicenseValidationStarted);
			kudu.StartupService.Instance.StartupServiceLicenseValidationCompleted += 
				new kudu.StartupServiceLicenseValidationCompletedDelegate(OnLicenseValidationCompleted);
			kudu.StartupService.Instance.StartupServiceLicenseValidationFailed += 
				new kudu.StartupServiceLicenseValidationFailedDelegate(OnLicenseValidationFailed);
		}

		/// <summary>
		/// Write-only and internal. Apart from the constructor, this is the only way mState
		/// changes. Every request and notification goes to whatever state is set at that moment.
		/// </summary>
		internal StartupState State
		{
			set
			{
				mState = value;
			}
		}

		public static StartupMachine Instance 
		{ 
			get 
			{
				return mInstance;
			}
		}

		/// <summary>
		/// Each request is handed to the current state together with this machine. What a request
		/// does therefore depends on the state, not on this class.
		/// </summary>
		public void Init()
		{
			mState.Init(this);
		}

		public void Login(kudu.LoginProfileItem profile, Dictionary<string, string> args)
		{
			mState.Login(this, profile, args);
		}

		public void CancelLogin()
		{
			mState.CancelLogin(this);
		}

		public void CheckLicense(string key)
		{
			mState.CheckLicense(this, key);
		}

		public void Start(string user)
		{
			mState.Start(this, user);
		}

		public void Stop()
		{
			mState.Stop(this);
		}

		private void OnInitialized()
		{
			// The state handles the notification before subscribers are raised. A state change
			// made here is already in effect when subscribers react, for example if they call
			// Start.
			mState.OnInitialized(this);

			if(Initialized != null)
			{
				Initialized();
			}
		}

		/// <summary>
		/// Unlike every other notification, the expired trial is not passed to the state. Only
		/// subscribers see it, and the state stays as it was.
		/// </summary>
		private void OnTimebombExpired()
		{
			if(TimebombExpired != null)
			{
				TimebombExpired();
			}
		}

		private void OnStarted()
		{
			mState.OnStarted(this);

			if(Started != null)
			{
				Started();
			}
		}

		private void OnStopped()
		{
			mState.OnStopped(this);

			if(Stopped != null)
			{
				Stopped();
			}
		}

		private void OnLoginStarted()
		{
			mState.OnLoginStarted(this);

			if(LoginStarted != null)
			{
				LoginStarted();
			}
		}

		private void OnLoginCancelled()
		{
			mState.OnLoginCancelled(this);

			if(LoginCancelled != null)
			{
				LoginCancelled();
			}
		}

		private void OnLoginFailed(kudu.LoginFailedReason reason, string message)
		{
			// The state receives no reason or message. Only subscribers get the failure details.
			mState.OnLoginFailed(this);

			if(LoginFailed != null)
			{
				LoginFailed(reason, message);
			}
		}

		private void OnLoginSucceeded(string data)
		{
			mState.OnLoginSucceeded(this);

			if(LoginSucceeded != null)
			{
				LoginSucceeded(data);
			}
		}

		private void OnLicenseValidationStarted()
		{
			mState.OnLicenseValidationStarted(this);

			if(LicenseValidationStarted != null)
			{
				LicenseValidationStarted();
			}
		}

		private void OnLicenseValidationCompleted()
		{
			mState.OnLicenseValidationCompleted(this);

			if(LicenseValidationCompleted != null)
			{
				LicenseValidationCompleted();
			}
		}

		private void OnLicenseValidationFailed(kudu.LicenseFailedReason reason, string message, string url, string url_desc)
		{
			mState.OnLicenseValidationFailed(this);

			if(LicenseValidationFailed != null)
			{
				LicenseValidationFailed(reason, message, url, url_desc);
			}
		}
	}
}
