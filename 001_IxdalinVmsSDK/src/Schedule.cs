using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a schedule device.
    /// </summary>
    [Serializable]
    public class Schedule : Device
    {
        /// <summary>
        /// Equal to another handle only with the same type, Id and ServerId.
        /// </summary>
        internal Schedule(Guid objectId, Guid serverId):base(objectId, serverId){}
    }
}
