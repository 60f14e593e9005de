using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Provides informations about continuous recordings.
    /// </summary>
    [Serializable]
    public class RecordingInfo
    {
        private readonly DateTime startTime;
        private readonly Camera camera;

        /// <summary>
        /// Both values are stored as given. StartTime keeps its DateTimeKind, and Camera compares
        /// by type, Id and ServerId.
        /// </summary>
        internal RecordingInfo(DateTime startTime, Camera camera)
        {
            this.startTime = startTime;
            this.camera = camera;
        }

        /// <summary>
        /// The start time of the recording.
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
        }

        /// <summary>
        /// The recording <see cref="Camera">Camera</see>.
        /// </summary>
        public Camera Camera
        {
            get { return camera; }
        }
    }
}
