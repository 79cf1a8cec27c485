/*
 * Enumerates four completion outcomes with fixed integer values zero through three.
 */
using System.Timers;

namespace kudu
{
    public enum CompleteReason
    {
        Complete = 0,
        CompleteWithIgnoredError = 1,
        CompleteWithoutServerCheck = 2,
        CompleteWithNoLicenseRequired = 3,
    }
}
