using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace kudu
{
    public delegate void ApiMakeCallRequestedDelegate(string address, string displayName, [MarshalAs(UnmanagedType.U1)] bool video);
    public delegate void ApiShowRequestedDelegate();

    /// <summary>
    /// The phone as one integrating program drives it: calls and the call history are asked of the
    /// window that shows them, instant messages start at once.
    /// </summary>
    public class ApiIntegration
    {
        internal ApiIntegration()
        {
        }

        public event ApiMakeCallRequestedDelegate MakeCallRequested;
        public event ApiShowRequestedDelegate ShowRequested;

        /// <summary>
        /// Asks for a call to the address, shown under displayName (which may be null), with video
        /// when video is set.
        /// </summary>
        public void MakeCall(string address, string displayName, [MarshalAs(UnmanagedType.U1)] bool video)
        {
            ApiMakeCallRequestedDelegate handler = this.MakeCallRequested;
            if (handler != null)
            {
                handler(address, displayName, video);
            }
        }

        /// <summary>
        /// Starts an instant message conversation with the address, over XMPP when xmpp is set and
        /// over SIP otherwise, through the IM service, which opens its window.
        /// </summary>
        public void StartIM(string address, [MarshalAs(UnmanagedType.U1)] bool xmpp)
        {
            StartupService.Instance.MyPhoneService.MyIMService.NewIMSessionCommand.Execute(new NewImSessionCommandArg(address, xmpp));
        }

        /// <summary>
        /// Asks for the program's window with the recent call history.
        /// </summary>
        public void ShowCynoren()
        {
            ApiShowRequestedDelegate handler = this.ShowRequested;
            if (handler != null)
            {
                handler();
            }
        }
    }

    /// <summary>
    /// The integrations started by other programs, one per name.
    /// </summary>
    public class ApiService
    {
        private readonly Dictionary<string, ApiIntegration> mIntegrations = new Dictionary<string, ApiIntegration>();

        /// <summary>
        /// Starting a name that is already started hands back its running integration.
        /// </summary>
        public ApiIntegration StartIntegration(string name)
        {
            lock (mIntegrations)
            {
                ApiIntegration integration;
                if (!mIntegrations.TryGetValue(name, out integration))
                {
                    integration = new ApiIntegration();
                    mIntegrations.Add(name, integration);
                }
                return integration;
            }
        }

        /// <summary>
        /// Stopping a name that is not started does nothing.
        /// </summary>
        public void StopIntegration(string name)
        {
            lock (mIntegrations)
            {
                mIntegrations.Remove(name);
            }
        }
    }
}
