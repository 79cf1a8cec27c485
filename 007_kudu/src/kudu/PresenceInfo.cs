
namespace kudu
{
    /// <summary>
    /// The presence of one contact or participant as the views show it.
    /// </summary>
    public class PresenceInfo : PropertyImplementation
    {
        public enum StatusEnum
        {
            STATUS_PRESENCE_AVAILABLE = 0,
            STATUS_PRESENCE_AWAY = 1,
            STATUS_PRESENCE_BUSY = 2,
            STATUS_PRESENCE_DND = 3,
            STATUS_PRESENCE_ON_THE_PHONE = 4,
            STATUS_PRESENCE_NOT_AVAILABLE = 5,
            STATUS_PRESENCE_OFFLINE = 6,
            STATUS_PRESENCE_HOST_OFFLINE = 7,
        }

        private StatusEnum mStatus = StatusEnum.STATUS_PRESENCE_OFFLINE;

        /// <summary>
        /// Raises PropertyChanged only when the value changes.
        /// </summary>
        public StatusEnum Status
        {
            get
            {
                return mStatus;
            }
            internal set
            {
                if (mStatus != value)
                {
                    mStatus = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }
    }
}
