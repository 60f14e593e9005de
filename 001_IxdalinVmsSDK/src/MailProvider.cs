using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Provides methods to send mails.
    /// </summary>
    [Serializable]
    public class MailProvider : SdkHandle
    {
        /// <summary>
        /// Derives from SdkHandle, not Device; only the SDK creates it.
        /// </summary>
        internal MailProvider(Guid objectId, Guid serverId) : base(objectId, serverId) { }
    }
}
