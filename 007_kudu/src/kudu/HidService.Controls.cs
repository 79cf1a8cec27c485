using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace kudu
{
    public partial class HidService
    {
        private HidResumeEventDelegate eventHandler_HidResumeEvent;
        private bool mIsConfiguringControls;

        internal delegate void HidResumeCallback();

        /// <summary>
        /// The resume callback and its native registration, kept as the other eight are.
        /// </summary>
        private HidResumeCallback hidResumeCallback;
        private unsafe byte* unmanagedPointerHidResumeEvent;

        private void OnHidResumeEvent()
        {
            raise_HidResumeEvent();
        }

        /// <summary>
        /// The device's resume button was pressed.
        /// </summary>
        public event HidResumeEventDelegate HidResumeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.eventHandler_HidResumeEvent = (HidResumeEventDelegate)System.Delegate.Combine(this.eventHandler_HidResumeEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.eventHandler_HidResumeEvent = (HidResumeEventDelegate)System.Delegate.Remove(this.eventHandler_HidResumeEvent, value);
            }
        }

        protected void raise_HidResumeEvent()
        {
            HidResumeEventDelegate handler = this.eventHandler_HidResumeEvent;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// The button mappings of the device in use.
        /// </summary>
        public HidControls HidControlsDevice
        {
            get
            {
                if (_hidControls == null)
                {
                    _hidControls = new HidControls();
                }
                _hidControls.FollowDeviceInUse();
                return _hidControls;
            }
        }

        /// <summary>
        /// While set, a button pressed on the device is reported through HidControlSelectedEvent
        /// to be mapped, instead of doing its action.
        /// </summary>
        public bool IsConfiguringControls
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mIsConfiguringControls;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mIsConfiguringControls = value;
                Module1.SetHidConfiguring(value);
                NotifyPropertyChanged("IsConfiguringControls");
            }
        }

        /// <summary>
        /// The device in use is a speakerphone rather than a headset.
        /// </summary>
        public bool IsInSpeakerPhoneMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.IsHidSpeakerPhone();
            }
        }
    }
}
