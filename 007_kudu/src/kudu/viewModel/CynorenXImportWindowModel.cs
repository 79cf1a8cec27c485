/*
 * Window model with the standard dispose pattern: the finalizer calls Dispose(false), which runs
 * only the unmanaged release and base.Dispose(false), while Dispose(true) also releases managed
 * resources and the native holder.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace kudu.viewModel
{
    public class CynorenXImportWindowModel : AbstractWindowModel
    {
        ~CynorenXImportWindowModel()
        {
            Dispose(false);
        }

        private readonly CynorenXImportNativeHolder mNativePtr;

        /// <summary>
        /// Managed release also runs the unmanaged step, so the disposing path covers both.
        /// </summary>
        private void ReleaseManaged()
        {
            ReleaseUnmanaged();
        }

        private void ReleaseUnmanaged()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make base.Dispose(true) and the holder's Dispose run
                // even if an earlier step throws.
                try
                {
                    ReleaseManaged();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        ((IDisposable)mNativePtr).Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
