/*
 * Holds the anonymous-call flag and raises a change notice only when its value really flips.
 */
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class CallOptions
    {
        private bool mAnonymous;

        /// <summary>
        /// Calls placed from now on hide the caller's identity.
        /// </summary>
        public bool Anonymous
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mAnonymous;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writing back the same value, as a two-way binding does, raises no notice.
                if (mAnonymous != value)
                {
                    mAnonymous = value;
                    NotifyPropertyChanged("Anonymous");
                }
            }
        }
    }
}
