/*
 * Exposes the user-scoped setting that stores the Outlook contact flags, through one shared,
 * synchronized settings instance.
 */
using System.Configuration;

namespace MeltaFen.ExternalContactFactories.Properties
{
    /// <summary>
    /// The user's settings of this assembly.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access to its setting values is thread-safe.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Empty until something is stored.
        /// </summary>
        [UserScopedSetting]
        public ExtraContactCollection OutlookContactDetails
        {
            get
            {
                ExtraContactCollection details = (ExtraContactCollection)this["OutlookContactDetails"];
                // When nothing is stored, an empty collection is created and written back. Later
                // changes to the returned object then go into the held setting value.
                if (details == null)
                {
                    details = new ExtraContactCollection();
                    this["OutlookContactDetails"] = details;
                }
                return details;
            }
            set { this["OutlookContactDetails"] = value; }
        }
    }
}
