using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a sequence seed object.
    /// </summary>
    [Serializable]
    public class SequenceSeed : SdkHandle
    {
        /// <summary>
        /// Equal to another handle only with the same type, Id and ServerId.
        /// </summary>
        internal SequenceSeed(Guid objectId, Guid serverId):base(objectId, serverId){}
    }
}
