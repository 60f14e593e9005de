using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// The base class for all cameras. Contains the objectId that can be used
    /// to perform operations for this device.
    /// </summary>
    [Serializable]
    public class Camera : Device
    {
        /// <summary>
        /// Only this assembly creates cameras. DomeCamera derives from this type.
        /// </summary>
        internal Camera(Guid objectId, Guid serverId) : base(objectId, serverId)
        {
        }
    }
}
