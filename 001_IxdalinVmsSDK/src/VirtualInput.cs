using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a virtual input. 
    /// </summary>
    [Serializable]
    public class VirtualInput : Input
    {
        /// <summary>
        /// Never equals an Input with the same Id, because Equals compares exact types.
        /// </summary>
        internal VirtualInput(Guid objectId, Guid serverId) : base(objectId, serverId)
        {}
    }
}
