/*
 * Holds one video codec's preference entry: a name, description, CPU usage and quality fixed by
 * the constructor, plus an enabled flag that callers may switch afterwards.
 */
namespace Kudu.Preferences
{
    public class VideoCodec
    {
        bool enabled;
        string name;
        string description;
        uint cpuUsage;
        uint quality;

        /// <summary>
        /// Enabled is the only settable property, so toggling a codec never alters its other
        /// details.
        /// </summary>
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

        public uint CpuUsage
        {
            get
            {
                return cpuUsage;
            }
        }

        public uint Quality
        {
            get
            {
                return quality;
            }
        }
	
        /// <summary>
        /// Arguments are stored without checks; null strings pass through, and the unsigned numbers
        /// have no upper bound here.
        /// </summary>
        public VideoCodec(string name, string description, uint cpuUsage, uint quality, bool enabled)
        {
            this.name = name;
            this.description = description;
            this.cpuUsage = cpuUsage;
            this.quality = quality;
            this.enabled = enabled;
        }
    }
}
