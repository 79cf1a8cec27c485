namespace kudu
{
    public partial class HidControl
    {
        private readonly uint mId;
        private readonly string mDescription;
        private readonly Action mControlAction;

        /// <summary>
        /// A button of the device, under the id the device reports for it, with the name the user
        /// gave it and what it does.
        /// </summary>
        internal HidControl(uint id, string description, Action controlAction)
        {
            mNative = new NativeHidControl();
            mId = id;
            mDescription = description;
            mControlAction = controlAction;
        }

        public uint Id
        {
            get
            {
                return mId;
            }
        }

        public string Description
        {
            get
            {
                return mDescription;
            }
        }

        public Action ControlAction
        {
            get
            {
                return mControlAction;
            }
        }
    }
}
