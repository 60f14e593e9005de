using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a device. It contains the guid of the device.
    /// </summary>
    [Serializable]
    public class Device : SdkHandle
    {
        /// <summary>
        /// Base for device handles. Equals still requires the exact same runtime type.
        /// </summary>
        internal Device(Guid objectId, Guid serverId) :base(objectId, serverId)
        {}
    }
}
