/*
 * Holds small types used across the app: two routed-event argument classes that carry the
 * character of a DTMF key press or release, a settingsFeatures class that exposes feature flags as
 * bool properties, and FeaturesLock, which holds one shared settingsFeatures instance. Each flag
 * property asks the startup service's features service, on every read, whether the feature named
 * by the property is available. FeaturesLock creates its instance during type initialization, so
 * FeaturesLock.features is set before any code reads it.
 */
using System.Windows;
using System.Windows.Media.Animation;

namespace Kudu
{
	/// <summary>
	/// Misc stuff that have not found its way elsewhere yet
	/// </summary>

	#region Events

	public class DTMFKeyPressedEventArgs : RoutedEventArgs
	{
		private readonly char character;
		public char Character
		{
			get { return character; }
		}

		/// <summary>
		/// The routedEvent passed in decides which event these arguments are raised with, and the
		/// character is stored unchanged.
		/// </summary>
		public DTMFKeyPressedEventArgs(RoutedEvent routedEvent, char character)
			: base(routedEvent)
		{
			this.character = character;
		}
	}

	/// <summary>
	/// Mirrors DTMFKeyPressedEventArgs field for field; only the type differs.
	/// </summary>
	public class DTMFKeyReleasedEventArgs : RoutedEventArgs
	{
		private readonly char character;
		public char Character
		{
			get { return character; }
		}

		public DTMFKeyReleasedEventArgs(RoutedEvent routedEvent, char character)
			: base(routedEvent)
		{
			this.character = character;
		}
	}
	#endregion

	/// <summary>
	/// Every property follows one pattern: the getter passes a key equal to the property's own name
	/// to IsFeatureAvailable, and the setter is empty. No value is cached and no change
	/// notification is raised, so bound UI shows a changed feature only when the binding reads
	/// again.
	/// </summary>
	public class settingsFeatures
	{
	 	public bool alertListEnabled
	 	{
			// Renaming a property here leaves its feature key unchanged unless the string is
			// edited too.
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("alertListEnabled"); }
			// Assignments, whether from code or a binding, are accepted and have no effect.
			set { }
	 	}

	 	public bool allowAccountCreation
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("allowAccountCreation"); }
			set { }
	 	}

	 	public bool anonymousCallingEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("anonymousCallingEnabled"); }
			set { }
	 	}

	 	public bool callAutomationEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("callAutomationEnabled"); }
			set { }
	 	}

	 	public bool callPanelDropDown
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("callPanelDropDown"); }
			set { }
	 	}

	 	public bool callRecordingEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("callRecordingEnabled"); }
			set { }
	 	}

	 	public bool commandLineInterfaceEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("commandLineInterfaceEnabled"); }
			set { }
	 	}

	 	public bool conferencingEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("conferencingEnabled"); }
			set { }
	 	}

	 	public bool contactExportEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("contactExportEnabled"); }
			set { }
	 	}

	 	public bool contactImportEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("contactImportEnabled"); }
			set { }
	 	}

	 	public bool contactStorageEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("contactStorageEnabled"); }
			set { }
	 	}

	 	public bool directoryEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("directoryEnabled"); }
			set { }
	 	}

	 	public bool doNotDisturbPresenceEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("doNotDisturbPresenceEnabled"); }
			set { }
	 	}

	 	public bool forwardEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("forwardEnabled"); }
			set { }
	 	}

	 	public bool helpMenuHasLicenseKey
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("helpMenuHasLicenseKey"); }
			set { }
	 	}

	 	public bool imArchiveEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("imArchiveEnabled"); }
			set { }
	 	}

	 	public bool internationalizationEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("internationalizationEnabled"); }
			set { }
	 	}

	 	public bool loginEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("loginEnabled"); }
			set { }
	 	}

	 	public bool mediaEncryption
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("mediaEncryption"); }
			set { }
	 	}

	 	public bool multipleSipEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("multipleSipEnabled"); }
			set { }
	 	}

	 	public bool notAvailableForCallsPresenceEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("notAvailableForCallsPresenceEnabled"); }
			set { }
	 	}

	 	public bool presenceAgentEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("presenceAgentEnabled"); }
			set { }
	 	}

	 	public bool quickTransferEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("quickTransferEnabled"); }
			set { }
	 	}

	 	public bool referralEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("referralEnabled"); }
			set { }
	 	}

	 	public bool securityEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("securityEnabled"); }
			set { }
	 	}

	 	public bool showAdvertisement
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("showAdvertisement"); }
			set { }
	 	}

	 	public bool showRingerIcon
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("showRingerIcon"); }
			set { }
	 	}

	 	public bool skipAccountSettingWindow
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("skipAccountSettingWindow"); }
			set { }
	 	}

	 	public bool transfersEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("transfersEnabled"); }
			set { }
	 	}

	 	public bool videoEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("videoEnabled"); }
			set { }
	 	}

	 	public bool workgroupEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("workgroupEnabled"); }
			set { }
	 	}

	 	public bool xmppEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("xmppEnabled"); }
			set { }
	 	}

	 	public bool xmppFileTransferEnabled
	 	{
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("xmppFileTransferEnabled"); }
			set { }
	 	}

	 	public bool zoomEnabled
	 	{
			// Like the other flags, this goes through StartupService.Instance on every read, so
			// the startup service and its features service must exist whenever it is read.
			get { return kudu.StartupService.Instance.MyFeaturesService.IsFeatureAvailable("zoomEnabled"); }
			set { }
	 	}
	}

	//Features
	public class FeaturesLock
	{
	    /// <summary>
	    /// Static backing field, null until type initialization runs the instance initializer
	    /// below.
	    /// </summary>
	    private static settingsFeatures _features;

	    public static settingsFeatures features
	    {
	        get { return _features; }
	        private set { _features = value; }
	    }
		/// <summary>
		/// Each construction replaces the shared features object with a new one, so a FeaturesLock
		/// created outside the static instance also resets it.
		/// </summary>
		public FeaturesLock()
	    {
			features = new settingsFeatures();
	    }

	    /// <summary>
	    /// Static field initializers run in textual order, so _features is assigned here after
	    /// starting out as null. Reading features accesses a static field, which initializes the
	    /// type first.
	    /// </summary>
	    public static readonly FeaturesLock instance = new FeaturesLock();
	}
}
