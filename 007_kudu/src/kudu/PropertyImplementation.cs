using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace kudu
{
    /// <summary>
    /// Base of the bridge's services and models: raises PropertyChanged for the views and carries
    /// the dispose pattern that subclasses extend through Dispose(bool).
    /// </summary>
    public abstract class PropertyImplementation : INotifyPropertyChanged, IDisposable
    {
        private PropertyChangedEventHandler mPropertyChanged;

        protected PropertyImplementation()
        {
        }

        ~PropertyImplementation()
        {
            Dispose(false);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChanged, value);
            }
        }

        /// <summary>
        /// Handlers run synchronously on the calling thread; the field is read once so an
        /// unsubscribe during the call cannot null it out.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = mPropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
