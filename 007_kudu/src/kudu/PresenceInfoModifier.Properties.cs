namespace kudu
{
    public partial class PresenceInfoModifier
    {
        private PresenceInfo.StatusEnum mStatus = PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE;
        private string mMessage = "";

        /// <summary>
        /// The user's own presence; PropertyChanged tells of a change.
        /// </summary>
        public PresenceInfo.StatusEnum Status
        {
            get
            {
                return mStatus;
            }
            set
            {
                if (mStatus != value)
                {
                    mStatus = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// The note the user shows with the presence; PropertyChanged tells of a change.
        /// </summary>
        public string Message
        {
            get
            {
                return mMessage;
            }
            set
            {
                if (mMessage != value)
                {
                    mMessage = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }
    }
}
