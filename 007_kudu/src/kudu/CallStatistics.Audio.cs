namespace kudu
{
    public partial class CallStatistics
    {
        /// <summary>
        /// The statistics of the audio the engine sends and receives in the current call.
        /// </summary>
        internal CallStatistics()
        {
            nativeStatistics = new CallStatisticsNativeHolder();
        }

        public string LocalAudioCodec
        {
            get
            {
                return Module1.AudioCodecInUse(false);
            }
        }

        public string RemoteAudioCodec
        {
            get
            {
                return Module1.AudioCodecInUse(true);
            }
        }

        /// <summary>
        /// Bits per second the own audio codec sends.
        /// </summary>
        public uint LocalAudioCodecBandwidth
        {
            get
            {
                return (uint)Module1.AudioStatistic(Module1.AudioStatisticLocalBandwidth);
            }
        }

        public uint RemoteAudioCodecBandwidth
        {
            get
            {
                return (uint)Module1.AudioStatistic(Module1.AudioStatisticRemoteBandwidth);
            }
        }

        /// <summary>
        /// The latency of the received audio now, in milliseconds.
        /// </summary>
        public uint LocalAudioCurrentLatency
        {
            get
            {
                return (uint)Module1.AudioStatistic(Module1.AudioStatisticLatency);
            }
        }

        /// <summary>
        /// The latency of the speaker, in milliseconds.
        /// </summary>
        public uint SpeakerAudioLatency
        {
            get
            {
                return (uint)Module1.AudioStatistic(Module1.AudioStatisticSpeakerLatency);
            }
        }

        /// <summary>
        /// The estimated quality of the received audio, on the mean opinion score scale.
        /// </summary>
        public float LocalAudioMOSScore
        {
            get
            {
                return (float)Module1.AudioStatistic(Module1.AudioStatisticMos);
            }
        }

        public uint LocalAudioPacketsReceived
        {
            get
            {
                return (uint)Module1.AudioStatistic(Module1.AudioStatisticPacketsReceived);
            }
        }

        public uint LocalAudioPacketsLost
        {
            get
            {
                return (uint)Module1.AudioStatistic(Module1.AudioStatisticPacketsLost);
            }
        }
    }
}
