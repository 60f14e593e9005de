using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a dome camera. It contains the guid of the device and can be used to executs operations on this device.
    /// </summary>
    [Serializable]
    public class DomeCamera : Camera
    {
        /// <summary>
        /// Never equals a Camera with the same Id, because Equals compares exact types.
        /// </summary>
        internal DomeCamera(Guid objectId, Guid serverId) : base(objectId, serverId)
        {}
    }
}
