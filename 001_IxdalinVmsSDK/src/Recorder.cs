using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a recorder object. The recorder is just stored as symbol in the script context 
    /// and provides no methods to directly manipulate it.
    /// </summary>
    [Serializable]
    public class Recorder : Device
    {
        /// <summary>
        /// Only a symbol handle; equality needs the same type, Id and ServerId.
        /// </summary>
        internal Recorder(Guid objectId, Guid serverId) : base(objectId, serverId) {}
    }
}
