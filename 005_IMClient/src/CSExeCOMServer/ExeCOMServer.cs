/*
 * Registers a COM class factory for the IM client class, then pumps Win32 messages until WM_QUIT
 * arrives, then revokes the registration. The factory is registered suspended and then made
 * available with CoResumeClassObjects. Lock and Unlock keep a shared object count, and the
 * decrement that reaches zero posts WM_QUIT to the thread recorded during registration. A timer
 * forces a garbage collection every five seconds while the server is registered.
 */
using System;
using System.Windows;
using System.Threading;
using System.Windows.Interop;

using IMClient;
using Microsoft.Office.Uc;

internal struct POINT
{
    public int X;
    public int Y;

    public POINT(int x, int y)
    {
        X = x;
        Y = y;
    }
}

namespace CSExeCOMServer
{
    public class ExeCOMServer
    {
        /// <summary>
        /// Win32 thread id captured in PreMessageLoop; Unlock posts WM_QUIT to this thread.
        /// </summary>
        private uint _nMainThreadID;
        /// <summary>
        /// Outstanding lock count, changed only through Interlocked in Lock and Unlock.
        /// </summary>
        private int _nLockCnt;

        /// <summary>
        /// Held in a field so PostMessageLoop can dispose it and stop the periodic collections.
        /// </summary>
        private Timer _gcTimer;

        /// <summary>
        /// Cookie from CoRegisterClassObject; zero means no registration to revoke.
        /// </summary>
        private uint _cookieIMClient;

        /// <summary>
        /// Created eagerly by the static initializer; the private constructor leaves Instance as
        /// the only way to reach an instance.
        /// </summary>
        private static ExeCOMServer _instance = new ExeCOMServer();

        private ExeCOMServer()
        {
        }

        public static ExeCOMServer Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The add and remove accessors do not store the handler, so nothing is ever invoked for
        /// subscribers.
        /// </summary>
        public event Microsoft.Office.Uc._IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged
        {
            add
            {
            }
            remove
            {
            }
        }
        private object syncRoot = new Object();

        static void GarbageCollect(Object stateInfo)
        {
            GC.Collect();
        }

        private void PreMessageLoop()
        {
            Log.WriteLog("value of IMClient.imClsid =" + IMClient.IMClient.imClsid.ToString());
            // MULTIPLEUSE lets one factory serve every activation, and SUSPENDED keeps it hidden
            // from clients until CoResumeClassObjects succeeds; any nonzero HRESULT is logged and
            // thrown.
            int hResult = COMNative.CoRegisterClassObject(ref IMClient.IMClient.imClsid,
                                                      new IMClientFactory(),
                                                      CLSCTX.LOCAL_SERVER,
                                                      REGCLS.MULTIPLEUSE | REGCLS.SUSPENDED,
                                                      out _cookieIMClient);
            if (hResult != 0)
            {
                Log.WriteLog($"ExeCOMServer::PreMessageLoop - error registering class object {hResult:X}");
                throw new ApplicationException($"CoRegisterClassObject failed w/err 0x{hResult:X}");
            }

            // If resuming fails, the registration made above is revoked before throwing.
            hResult = COMNative.CoResumeClassObjects();
            if (hResult != 0)
            {
                if (_cookieIMClient != 0)
                    COMNative.CoRevokeClassObject(_cookieIMClient);
                Log.WriteLog($"ExeCOMServer::PreMessageLoop - error resuming class object {hResult:X}");
                throw new ApplicationException($"CoResumeClassObjects failed w/err 0x{hResult:X}");
            }

            // Initialize thread counter
            _nMainThreadID = NativeMethod.GetCurrentThreadId();
            // Resets the count at registration time, so locks taken before this point are
            // discarded.
            _nLockCnt = 0;

            // First collection after 5000 ms, then every 5000 ms.
            _gcTimer = new Timer(GarbageCollect, null, 5000, 5000);
        }

        private void RunMessageLoop()
        {
            Log.WriteLog("ExeCOMServer::RunMessageLoop start");
            MSG msg;
            // GetMessage returns false on WM_QUIT, for example the one posted by Unlock, which
            // ends the loop.
            while (NativeMethod.GetMessage(out msg, IntPtr.Zero, 0, 0))
            {
                NativeMethod.TranslateMessage(ref msg);
                NativeMethod.DispatchMessage(ref msg);
            }
            Log.WriteLog("ExeCOMServer::RunMessageLoop end");
        }

        private void PostMessageLoop()
        {
            Log.WriteLog("ExeCOMServer::PostMessageLoop");
            if (_cookieIMClient != 0)
                COMNative.CoRevokeClassObject(_cookieIMClient);
            if (_gcTimer != null)
                _gcTimer.Dispose();
            Thread.Sleep(1000);
        }

        public void Run()
        {
            PreMessageLoop();
        }

        public int Lock()
        {
            // Returns the count after the increment.
            return Interlocked.Increment(ref _nLockCnt);
        }

        public int Unlock()
        {
            int nRet = Interlocked.Decrement(ref _nLockCnt);

            // Only the decrement that reaches zero posts WM_QUIT; for example, after two Lock
            // calls the first Unlock returns 1 and the second returns 0 and posts.
            if (nRet == 0)
            {
                NativeMethod.PostThreadMessage(_nMainThreadID, NativeMethod.WM_QUIT, UIntPtr.Zero, IntPtr.Zero);
            }
            return nRet;
        }

        public int GetLockCount()
        {
            return _nLockCnt;
        }
  
    }
}
