using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace kudu
{
    public partial class HidControls
    {
        private BasicCommand mSaveCommand;
        private BasicCommand mResetCommand;
        private string mLoadedDevice;

        /// <summary>
        /// The button mappings of the device in use, as saved last.
        /// </summary>
        internal HidControls()
        {
            mNative = new NativeHidControls();
            mFinalizeHelper = new FinalizeHelper();
            HidControlArray = new ObservableCollection<HidControl>();
            HidControlsActionArray = new Collection<HidControl.Action>();
            Load();
        }

        /// <summary>
        /// The name of the device in use; empty when none is.
        /// </summary>
        public string Name
        {
            get
            {
                return Module1.HidDeviceName();
            }
        }

        /// <summary>
        /// The device's buttons have been set up and saved at least once.
        /// </summary>
        public bool Configured
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return Module1.HasHidMappings(Name);
            }
        }

        /// <summary>
        /// The buttons mapped so far.
        /// </summary>
        public ObservableCollection<HidControl> Controls
        {
            get
            {
                return HidControlArray;
            }
        }

        /// <summary>
        /// Maps the button with the id given to an action, in place of any mapping it had.
        /// </summary>
        public void add(uint id, string description, HidControl.Action action)
        {
            remove(id);
            HidControlArray.Add(new HidControl(id, description, action));
            HidControlsActionArray.Add(action);
        }

        public void remove(uint id)
        {
            for (int i = HidControlArray.Count - 1; i >= 0; i--)
            {
                if (HidControlArray[i].Id == id)
                {
                    HidControlsActionArray.Remove(HidControlArray[i].ControlAction);
                    HidControlArray.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Stores the mappings for the device; the device's buttons act on them from now on.
        /// </summary>
        public BasicCommand SaveCommand
        {
            get
            {
                if (mSaveCommand == null)
                {
                    mSaveCommand = new kudu.viewModel.ActionCommand(new Action(Save));
                }
                return mSaveCommand;
            }
        }

        /// <summary>
        /// Drops the unsaved changes: the mappings read as saved last.
        /// </summary>
        public BasicCommand ResetCommand
        {
            get
            {
                if (mResetCommand == null)
                {
                    mResetCommand = new kudu.viewModel.ActionCommand(new Action(Load));
                }
                return mResetCommand;
            }
        }

        private void Save()
        {
            List<Tuple<uint, string, int>> mappings = new List<Tuple<uint, string, int>>();
            foreach (HidControl control in HidControlArray)
            {
                mappings.Add(Tuple.Create(control.Id, control.Description, (int)control.ControlAction));
            }
            Module1.SaveHidMappings(Name, mappings);
        }

        /// <summary>
        /// Once another device is in use, the mappings read are that device's.
        /// </summary>
        internal void FollowDeviceInUse()
        {
            if (mLoadedDevice != Name)
            {
                Load();
            }
        }

        private void Load()
        {
            mLoadedDevice = Name;
            HidControlArray.Clear();
            HidControlsActionArray.Clear();
            foreach (Tuple<uint, string, int> mapping in Module1.LoadHidMappings(Name))
            {
                add(mapping.Item1, mapping.Item2, (HidControl.Action)mapping.Item3);
            }
        }
    }
}
