using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to an analog monitor. It contains the guid of the device and can be used to executs operations on this device.
    /// </summary>
    [Serializable]
    public class AnalogMonitor : SdkHandle
    {
        /// <summary>
        /// Derives from SdkHandle directly, not Device, so it is never a Device.
        /// </summary>
        internal AnalogMonitor(Guid objectId, Guid serverId):base(objectId, serverId)
        {}
    }
}
