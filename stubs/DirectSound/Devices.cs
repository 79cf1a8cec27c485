// Stands in for Managed DirectX's DirectSound assembly (Microsoft.DirectX.DirectSound): the lists
// of sound devices and the capture device. No sound hardware is reached here, so the system has
// no capture or playback devices: the lists are empty and no capture device can be opened. Only
// the members the program calls are here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectSound
{
    /// <summary>
    /// One sound device: the GUID that opens it and the name it is shown under.
    /// </summary>
    public struct DeviceInformation
    {
        public Guid DriverGuid { get; private set; }

        public string Description { get; private set; }
    }

    /// <summary>
    /// The capture devices present when the list is made; there are none here.
    /// </summary>
    public class CaptureDevicesCollection : IEnumerable
    {
        private readonly List<DeviceInformation> mDevices = new List<DeviceInformation>();

        public int Count
        {
            get { return mDevices.Count; }
        }

        public DeviceInformation this[int index]
        {
            get { return mDevices[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return mDevices.GetEnumerator();
        }
    }

    /// <summary>
    /// The playback devices present when the list is made; there are none here.
    /// </summary>
    public class DevicesCollection : IEnumerable
    {
        private readonly List<DeviceInformation> mDevices = new List<DeviceInformation>();

        public IEnumerator GetEnumerator()
        {
            return mDevices.GetEnumerator();
        }
    }

    /// <summary>
    /// An open capture device, found by its driver GUID among the capture devices present.
    /// </summary>
    public class Capture : IDisposable
    {
        public Capture(Guid driverGuid)
        {
            foreach (DeviceInformation device in new CaptureDevicesCollection())
            {
                if (device.DriverGuid == driverGuid)
                {
                    return;
                }
            }
            throw new ArgumentException("No capture device has the driver GUID " + driverGuid + ".", "driverGuid");
        }

        /// <summary>
        /// Closes the device. No device is held open here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
