using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to an input. It contains the objectId of the device.
    /// </summary>
    [Serializable]
    public class Input : Device
    {
        /// <summary>
        /// VirtualInput derives from this type, but Equals still tells the two apart by type.
        /// </summary>
        internal Input(Guid objectId, Guid serverId):base(objectId, serverId){}
    }
}
