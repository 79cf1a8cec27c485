using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class FeaturesService
    {
        /// <summary>
        /// The names of the features the account's profile makes available; FeaturesChanged tells
        /// of a change.
        /// </summary>
        private readonly HashSet<string> mAvailableFeatures = new HashSet<string>();

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsFeatureAvailable(string featureName)
        {
            lock (mAvailableFeatures)
            {
                return mAvailableFeatures.Contains(featureName);
            }
        }
    }
}
