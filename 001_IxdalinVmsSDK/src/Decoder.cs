using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// A handle to a decoder.
    /// </summary>
    [Serializable]
    public class Decoder : Device
    {
        /// <summary>
        /// The logical number stays internal and is not part of Equals, which compares only type,
        /// Id and ServerId.
        /// </summary>
        internal Decoder(Guid objectId, Guid serverId, int logNr)
            : base(objectId, serverId)
        {
            this.logNr = logNr;
        }

        #region internal properties

        /// <summary>
        /// the logical number
        /// </summary>
        private readonly int logNr;

        /// <summary>
        /// The logical number of the decoder.
        /// </summary>
        internal int LogNr
        {
            get { return logNr; }
        }

        #endregion
    }
}
