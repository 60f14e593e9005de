using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A container for objects of type <see cref="Device">Device</see> that also contains additional information.
    /// </summary>
    /// <typeparam name="T">The device type.</typeparam>
    [Serializable]
    public class DeviceInfo<T> where T : Device
    {
        /// <summary>
        /// The actual device.
        /// </summary>
        public readonly T Device;

        /// <summary>
        /// The name of the device.
        /// </summary>
        public readonly string Name;

        /// <summary>
        /// The network state of the device.
        /// </summary>
        public readonly ConnectionState State;

        /// <summary>
        /// The network address of the device.
        /// </summary>
        public readonly string NetworkAddress;

        /// <summary>
        /// The fields are public readonly and set only here. State is a snapshot from construction
        /// and never updates.
        /// </summary>
        internal DeviceInfo(T device, string name, ConnectionState state, string address)
        {
            Device = device;
            Name = name;
            State = state;
            NetworkAddress = address;
        }

        /// <summary>
        /// converts the device info to a human readable string.
        /// </summary>
        /// <returns>string representation of the device</returns>
        public override string ToString()
        {
            // A null Name or NetworkAddress prints as an empty segment, e.g. "Entrance -  -
            // Unknown".
            return string.Format("{0} - {1} - {2}", Name, NetworkAddress, State);
        }
    }
}
