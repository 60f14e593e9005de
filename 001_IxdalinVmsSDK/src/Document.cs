using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a document device.
    /// </summary>
    [Serializable]
    public class Document : SdkHandle
    {
        /// <summary>
        /// Derives from SdkHandle, not Device, so DeviceInfo&lt;T&gt; cannot hold it.
        /// </summary>
        internal Document(Guid objectId, Guid serverId):base(objectId, serverId){}
    }
}
