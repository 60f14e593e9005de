using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Provides informations about a triggered recording.
    /// </summary>
    [Serializable]
    public class TriggeredRecordingData
    {
        /// <summary>
        /// Fixed after construction; only SDK code can build it, and callers read it only through
        /// the getters.
        /// </summary>
        private readonly Camera camera;
        private readonly RecordingType recordingType;
        private readonly DateTime startTime;
        private readonly DateTime stopTime;
        private readonly TimeSpan preEventTime;
        private readonly TimeSpan postEventTime;

        /// <summary>
        /// All values are stored as given. Nothing checks that StartTime precedes StopTime, or that
        /// the pre-event and post-event spans are zero or positive.
        /// </summary>
        internal TriggeredRecordingData(Camera camera, RecordingType recordingType, DateTime startTime,
            DateTime stopTime, TimeSpan preEventTime, TimeSpan postEventTime)
        {
            this.camera = camera;
            this.recordingType = recordingType;
            this.startTime = startTime;
            this.stopTime = stopTime;
            this.preEventTime = preEventTime;
            this.postEventTime = postEventTime;
        }

        /// <summary>
        /// The camera from which the recording was taken.
        /// </summary>
        public Camera Camera
        {
            get { return camera; }
        }

        /// <summary>
        /// The start time of the recording.
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
        }

        /// <summary>
        /// The stop time of the recording.
        /// </summary>
        public DateTime StopTime
        {
            get { return stopTime; }
        }

        /// <summary>
        /// The recording type.
        /// </summary>
        public RecordingType RecordingType
        {
            get { return recordingType; }
        }

        /// <summary>
        /// The amount of time before the event from which images are recorded.
        /// </summary>
        public TimeSpan PreEventTime
        {
            get { return preEventTime; }
        }

        /// <summary>
        /// The amount of time after the event from which images are recorded.
        /// </summary>
        public TimeSpan PostEventTime
        {
            get { return postEventTime; }
        }
    }
}
