using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a sequence object. 
    /// </summary>
    /// <remarks>The Sequence is just stored as symbol in the script context 
    /// and provides no methods to directly manipulate it.</remarks>
    [Serializable]
    public class Sequence : SdkHandle
    {
        /// <summary>
        /// Only a symbol handle; equality needs the same type, Id and ServerId.
        /// </summary>
        internal Sequence(Guid objectId, Guid serverId):base(objectId, serverId) {}
    }
}
