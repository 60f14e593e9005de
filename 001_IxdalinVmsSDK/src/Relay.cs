using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a relay device and the guid of the device.
    /// </summary>
    [Serializable]
    public class Relay : Device
    {
        /// <summary>
        /// Equal to another handle only with the same type, Id and ServerId.
        /// </summary>
        internal Relay(Guid objectId, Guid serverId) : base(objectId, serverId)
        {}
    }
}
