using System.Runtime.InteropServices;

namespace kudu.viewModel
{
    public partial class ApplicationModel
    {
        public delegate void PreExitEventHandler();
        public delegate void OfficeIntegrationStateEventHandler([MarshalAs(UnmanagedType.U1)] bool ready);

        private bool mOfficeIntegrationState;
        private OnOfficeIntegrationStateDelegate officeIntegrationStateCallback;
        private unsafe eys* officeIntegrationStateNative;
        private OnPreExitDelegate preExitCallback;
        private unsafe eyr* preExitNative;

        /// <summary>
        /// Takes the native application model's Office integration state and hands it the Office
        /// integration and pre-exit callbacks.
        /// </summary>
        internal unsafe ApplicationModel()
        {
            void* nativeModel = Module1.CreateService();
            this.mOfficeIntegrationState = Module1.IsOfficeIntegrationReady();
            this.officeIntegrationStateCallback = new OnOfficeIntegrationStateDelegate(this.OnOfficeIntegrationState);
            this.officeIntegrationStateNative = Module1.ListenService<eys>(nativeModel, this.officeIntegrationStateCallback);
            this.preExitCallback = new OnPreExitDelegate(this.OnPreExit);
            this.preExitNative = Module1.ListenService<eyr>(nativeModel, this.preExitCallback);
        }

        /// <summary>
        /// Raised when the application is about to exit.
        /// </summary>
        public event PreExitEventHandler PreExitEvent;

        /// <summary>
        /// Raised when Office integration becomes ready or stops being ready.
        /// </summary>
        public event OfficeIntegrationStateEventHandler OfficeIntegrationStateEvent;

        /// <summary>
        /// Whether Office integration is ready, as the native application model last reported.
        /// </summary>
        public bool OfficeIntegrationState
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mOfficeIntegrationState;
            }
        }

        /// <summary>
        /// Writes one line to the application's log.
        /// </summary>
        public void WriteLogMessage(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// The native application model's Office integration callback (OnOfficeIntegrationStateDelegate).
        /// </summary>
        private void OnOfficeIntegrationState([MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            mOfficeIntegrationState = enabled;
            NotifyPropertyChanged("OfficeIntegrationState");
            OfficeIntegrationStateEventHandler handler = this.OfficeIntegrationStateEvent;
            if (handler != null)
            {
                handler(enabled);
            }
        }

        /// <summary>
        /// The native application model's pre-exit callback (OnPreExitDelegate).
        /// </summary>
        private void OnPreExit()
        {
            PreExitEventHandler handler = this.PreExitEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
