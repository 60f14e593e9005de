using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a matrix device.
    /// </summary>
    [Serializable]
    public class Matrix : Device
    {
        /// <summary>
        /// Equal to another handle only with the same type, Id and ServerId.
        /// </summary>
        internal Matrix(Guid objectId, Guid serverId):base(objectId, serverId) {}
    }
}
