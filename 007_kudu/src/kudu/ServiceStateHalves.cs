using System.Runtime.InteropServices;

namespace kudu
{
    public partial class DiagnosticService
    {
        private NetworkQualityEnum mLocalNetworkQuality = NetworkQualityEnum.UNKNOWN;
        private NetworkQualityEnum mRemoteNetworkQuality = NetworkQualityEnum.UNKNOWN;

        /// <summary>
        /// Quality of the network on this side of the call; UNKNOWN until it is measured.
        /// </summary>
        public NetworkQualityEnum LocalNetworkQuality
        {
            get
            {
                return mLocalNetworkQuality;
            }
        }

        /// <summary>
        /// Quality of the network on the remote side of the call; UNKNOWN until it is reported.
        /// </summary>
        public NetworkQualityEnum RemoteNetworkQuality
        {
            get
            {
                return mRemoteNetworkQuality;
            }
        }
    }

    public partial class ConnectService
    {
        private string mWebToken;

        /// <summary>
        /// The token the Connect web service issued for the signed-in user, or null.
        /// </summary>
        public string WebToken
        {
            get
            {
                return mWebToken;
            }
        }
    }
}

namespace kudu.viewModel
{
    public partial class LoginWindowModel
    {
        private string mPassword;

        public string Password
        {
            get
            {
                return mPassword;
            }
            set
            {
                if (mPassword != value)
                {
                    mPassword = value;
                    NotifyPropertyChanged("Password");
                }
            }
        }
    }
}
