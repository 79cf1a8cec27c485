/*
 * Exposes IMClient as a COM object that Office uses to reach this program's IM features. When
 * regasm runs, Register and Unregister write or remove the local-server registration. At run time
 * IMClientFactory builds a new IMClient for each request. Each instance records its thread's
 * dispatcher, starts an API integration, and subscribes to the application's pre-exit event.
 * GetInterface hands out the client or automation object only while that integration is active.
 * Pre-exit stops the integration and raises OnShuttingDown to the COM event sinks.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Uc;
using System.Windows;
using kudu;
using System.Collections.Generic;
using kudu.viewModel;
using System.Windows.Interop;
using System.ComponentModel;

namespace IMClient
{
    /// <summary>
    /// COM object class implementing IUCOfficeIntegration & IUCOfficeIntegrationEvents
    /// </summary>
    [Guid("D42D4D3B-0BFC-4ED5-9D2F-6473F4290F3E"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_IUCOfficeIntegrationEvents))]
    [ProgId("IMClient"), ComVisible(true)]
    public class IMClient : IUCOfficeIntegration, _IUCOfficeIntegrationEvents
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComRegisterFunction()]
        public static void Register(System.Type t)
        {
            try
            {
                COMHelper.RegasmRegisterLocalServer(t);
            }
            catch (Exception e)
            {
                // The message is logged before rethrowing, so regasm still sees the registration
                // fail.
                Log.WriteLog(string.Format("IMClient::Register {0}", e.Message));
                throw e;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComUnregisterFunction()]
        public static void Unregister(System.Type t)
        {
            try
            {
                COMHelper.RegasmUnregisterLocalServer(t);
            }
            catch (Exception e)
            {
                Log.WriteLog(string.Format("IMClient::Unregister {0}", e.Message));
                throw e;
            }
        }

        /// <summary>
        /// Set by the constructor and cleared on pre-exit. While it is null, GetInterface refuses
        /// every request.
        /// </summary>
        kudu.ApiIntegration mApiIntegration;

        /// <summary>
        /// Equals the class's Guid attribute. The factory accepts it as a requested interface id.
        /// </summary>
        public static Guid imClsid = new Guid("D42D4D3B-0BFC-4ED5-9D2F-6473F4290F3E");

        public event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler OnShuttingDown;

        /// <summary>
        /// Indicate the features that the IM Client supports.
        /// </summary>
        /// <param name="features"></param>		
        /// <returns></returns>
        public OIFeature GetSupportedFeatures(string features)
        {
            // Returns the same fixed feature value whatever string is passed in.
            return (OIFeature)2247;
        }

        /// <summary>
        /// We return a <authenticationinfo> tag
        /// if it is version 15.0.0.0 or 16.0.0.0
        /// </summary>
        /// <param name="_version"></param>
        /// <returns></returns>
        public string GetAuthenticationInfo(string _version)
        {
            Log.WriteLog("IMClient::GetAuthenticationInfo(" + _version + ")");

            if ((_version == "15.0.0.0") || (_version == "16.0.0.0"))
            {
                return "<authenticationinfo>";
            }

            return null;
        }

        /// <summary>
        /// Initiate communication with Lync interfaces
        /// Supports ILyncClient and IAutomation, if any other interface is requested an exception is thrown.
        /// </summary>
        /// <param name="version"></param>
        /// <param name="iface"></param>
        /// <returns></returns>
        public object GetInterface(string version, OIInterface iface)
        {
            Log.WriteLog("IMClient::GetInterface(" + version + ")");

            // mApiIntegration becomes null after the application's pre-exit event, so interface requests after
            // shutdown begins fail here.
            if (mApiIntegration == null)
            {
                Log.WriteLog("No API interface!");
                throw new NotImplementedException();
            }

            // The same version gate as GetAuthenticationInfo. Any other version is logged and
            // rejected at the end of the method.
            if ((version == "15.0.0.0") || (version == "16.0.0.0"))
            {
                Tuple<string, BIValue> type;

                if (version == "15.0.0.0")
                {
                    BIValue ol13 = new BIValue("Outlook 2013");
                    type = Tuple.Create("version", ol13);
                }
                else if (version == "16.0.0.0")
                {
                    BIValue ol16 = new BIValue("Outlook 2016");
                    type = Tuple.Create("version", ol16);
                }
                else
                {
                    BIValue ol = new BIValue("Unsupported Outlook version");
                    type = Tuple.Create("version", ol);
                }
                List<Tuple<String, BIValue>> lParams = new List<Tuple<string, BIValue>>();
                lParams.Add(type);
                // Posts a usage event carrying the Outlook name for the version before the
                // interface is handed out.
                StartupService.Instance.MyPhoneService.MyBIEventsService.postEvent("OIOLV", lParams, "", "");

                List<Tuple<String, BIValue>> lParams2 = new List<Tuple<string, BIValue>>();
                lParams.Add(type);
                StartupService.Instance.MyPhoneService.MyBIEventsService.postEvent("OICON", lParams2, "", "");

                // Only the client and automation interfaces are served. NotImplementedException
                // reaches the COM caller as E_NOTIMPL.
                switch (iface)
                {
                    case OIInterface.oiInterfaceILyncClient:
                        return new CynorenOfficeImClient();
                    case OIInterface.oiInterfaceIAutomation:
                        return new CynorenOfficeAutomationClient(mApiIntegration);
                    default:
                        throw new NotImplementedException();
                }
            }
            Log.WriteLog("Unsupported version!");
            throw new NotImplementedException();
        }

        /// <summary>
        /// The program's UI thread, where Office's requests are served: the thread that made the
        /// IM client object. COM hands the class factory's requests to the thread that registered
        /// it, which is the program's UI thread (ExeCOMServer.Run).
        /// </summary>
        internal static System.Windows.Threading.Dispatcher UiDispatcher;

        /// <summary>
        /// Runs the action on the program's UI thread and returns once it has run; on that thread
        /// it runs at once.
        /// </summary>
        internal static void OnUiThread(Action action)
        {
            // UiDispatcher is null until the first IMClient is constructed, so this must not run
            // before then. A call on the UI thread runs inline. A call from any other thread
            // blocks at Send priority until the UI thread has run it.
            if (UiDispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                UiDispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, action);
            }
        }

        public IMClient()
            : base()
        {
            Log.WriteLog("IMClient::IMClient()");
            // Every new instance overwrites this static with the creating thread's dispatcher.
            UiDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            // The name "IMClient" must match the one passed to StopIntegration in the pre-exit
            // handler.
            mApiIntegration = StartupService.Instance.MyPhoneService.MyApiService.StartIntegration("IMClient");
            Loader.Instance.MyApplicationModel.PreExitEvent += MyApplicationModel_PreExitEvent;
        }
        ~IMClient()
        {
            Log.WriteLog("IMClient::~IMClient()");
        }

        private void MyApplicationModel_PreExitEvent()
        {
            Log.WriteLog("IMClient::MyApplicationModel_PreExitEvent()");
            // Cleared before stopping, so a GetInterface call that arrives during shutdown throws
            // instead of using a stopped integration.
            mApiIntegration = null;
            StartupService.Instance.MyPhoneService.MyApiService.StopIntegration("IMClient");
            // Unsubscribing makes this handler run at most once and stops the application model
            // from holding this object.
            Loader.Instance.MyApplicationModel.PreExitEvent -= MyApplicationModel_PreExitEvent;
            RaiseOnShuttingDownEvent();
        }

        internal void RaiseOnShuttingDownEvent()
        {
            // The event is null when no COM sink is connected. Exceptions from sinks are logged
            // and swallowed, so shutdown is not interrupted.
            if (OnShuttingDown != null)
            {
                try
                {
                    OnShuttingDown();
                }
                catch (System.Exception e)
                {
                    Log.WriteLog(string.Format("IMClient::RaiseOnShuttingDownEvent {0}", e.Message));
                }
            }
        }

        /// <summary>
        /// Implemented only to satisfy the interface. The public OnShuttingDown event is what
        /// ComSourceInterfaces exposes to sinks.
        /// </summary>
        void _IUCOfficeIntegrationEvents.OnShuttingDown()
        {
            // Event handlers not supported
        }
    }

    /// <summary>
    /// Sends messages to the application model's log, so logging needs Loader.Instance to be ready.
    /// </summary>
    class Log
    {
        public static void WriteLog(string message)
        {
            Loader.Instance.MyApplicationModel.WriteLogMessage(message);
        }
    }

    /// <summary>
    /// COM calls this factory to create IMClient objects.
    /// </summary>
    class IMClientFactory : IClassFactory
    {
        #region IClassFactory Members

        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            Log.WriteLog("IMClientFactory::CreateInstance()");
            // The out pointer is zeroed first, so any failure path leaves the caller with no
            // object.
            ppvObject = IntPtr.Zero;

            // Aggregation is not supported. The thrown exception reaches the COM caller as
            // CLASS_E_NOAGGREGATION.
            if (pUnkOuter != IntPtr.Zero)
            {
                Log.WriteLog("pUnkOuter not NULL!");
                Marshal.ThrowExceptionForHR(COMHelper.CLASS_E_NOAGGREGATION);
            }


            // Accepts the class id, IDispatch or IUnknown, and returns an IUCOfficeIntegration
            // pointer in every accepted case.
            if (riid == IMClient.imClsid ||
                riid == new Guid("00020400-0000-0000-c000-000000000046") ||
                riid == new Guid("00000000-0000-0000-C000-000000000046"))
            {
                // Each request builds a new IMClient, which starts another integration and
                // re-captures UiDispatcher.
                ppvObject = Marshal.GetComInterfaceForObject(new IMClient(), typeof(IUCOfficeIntegration));
            }
            else
            {
                Log.WriteLog("Unsupported interface requested!");
                Marshal.ThrowExceptionForHR(COMHelper.E_NOINTERFACE);
            }

            return COMHelper.S_OK;
        }

        /// <summary>
        /// The lock count is ignored. This always reports success without tracking locks.
        /// </summary>
        public int LockServer(bool fLock)
        {
            return COMHelper.S_OK;
        }

        #endregion
    }
}
