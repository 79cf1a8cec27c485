/*
 * Holds one audio codec's details for the preferences: its name, description, bandwidth, sample
 * rate and PESQ score, all as given at construction, plus whether it is enabled.
 */
namespace Kudu.Preferences
{
    /// <summary>
    /// Only Enabled has a setter; the rest is fixed at construction.
    /// </summary>
    public class AudioCodec
    {
        bool enabled;
        string name;
        string description;
        /// <summary>
        /// Bandwidth and sample rate are kept as display strings rather than numbers, so no
        /// arithmetic or unit conversion happens here.
        /// </summary>
        string bandwidth;
        string sampleRate;
        /// <summary>
        /// A PESQ speech quality score, stored as given with no range check.
        /// </summary>
        float pesq;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        public string Bandwidth
        {
            get
            {
                return bandwidth;
            }
        }

        public string SampleRate
        {
            get
            {
                return sampleRate;
            }
        }

        public float Pesq
        {
            get
            {
                return pesq;
            }
        }

        /// <summary>
        /// Each argument is stored as is; a null string is kept and comes back as null from its
        /// getter.
        /// </summary>
        public AudioCodec(string name, string description, string bandwidth, string sampleRate, float pesq, bool enabled)
        {
            this.name = name;
            this.description = description;
            this.bandwidth = bandwidth;
            this.sampleRate = sampleRate;
            this.pesq = pesq;
            this.enabled = enabled;
        }
    }
}
