using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a compound event object. 
    /// </summary>
    /// <remarks>The CompoundEvent is just stored as symbol in the script context 
    /// and provides no methods to directly manipulate it.</remarks>
    [Serializable]
    public class CompoundEvent : Device
    {
        /// <summary>
        /// Two handles are equal only when type, Id and ServerId all match.
        /// </summary>
        internal CompoundEvent(Guid objectId, Guid serverId) : base(objectId, serverId) {}
    }
}
