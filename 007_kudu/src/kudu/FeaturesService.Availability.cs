using System.Runtime.InteropServices;

namespace kudu
{
    public partial class FeaturesService
    {
        /// <summary>
        /// True when the account's profile makes the feature available; FeaturesChanged tells of a
        /// change.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsFeatureAvailable(string featureName)
        {
            return Module1.IsFeatureAvailable(mNativePtr, featureName);
        }
    }
}
