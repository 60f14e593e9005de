using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Provides methods to send sms.
    /// </summary>
    [Serializable]
    public class SmsProvider : SdkHandle
    {
        /// <summary>
        /// Derives from SdkHandle, not Device; only the SDK creates it.
        /// </summary>
        internal SmsProvider(Guid id, Guid serverId) : base(id, serverId) {}
    }
}
