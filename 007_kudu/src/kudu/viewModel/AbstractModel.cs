using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    /// <summary>
    /// Base of the view models that wrap a native model; each subclass releases its own native
    /// wrapper in Dispose(bool) and passes the call on to this class.
    /// </summary>
    public abstract class AbstractModel : PropertyImplementation
    {
        private void OnDispose()
        {
            OnFinalize();
        }

        private void OnFinalize()
        {
        }

        /// <summary>
        /// The base disposal sits in finally, so it runs even if the local step throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Base of the view models that stand behind a window of their own.
    /// </summary>
    public abstract class AbstractWindowModel : AbstractModel
    {
    }
}
