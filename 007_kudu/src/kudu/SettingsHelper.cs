using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// The settings provisioned for the account (its "jam" settings), by key such as
    /// "feature:special:do_not_show_domains".
    /// </summary>
    public static class SettingsHelper
    {
        private static readonly Dictionary<string, bool> jamBoolSettings = new Dictionary<string, bool>();

        /// <summary>
        /// A key that was not provisioned reads as false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool getJamBoolSetting(string key)
        {
            lock (jamBoolSettings)
            {
                bool value;
                return jamBoolSettings.TryGetValue(key, out value) && value;
            }
        }
    }
}
