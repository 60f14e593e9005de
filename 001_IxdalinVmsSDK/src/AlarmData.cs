using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Stores all information about an alarm.
    /// </summary>
    [Serializable]
    public class AlarmData
    {
        /// <summary>
        /// The display name of the triggered alarm.
        /// </summary>
        private readonly string displayName;

        /// <summary>
        /// The unique id the alarm.
        /// </summary>
        private readonly Guid alarmId;

        /// <summary>
        /// The current state of the alarm.
        /// </summary>
        private readonly AlarmState state;

        /// <summary>
        /// The comment for the alarm.
        /// </summary>
        private readonly string comment;

        /// <summary>
        /// The color of the alarm in ARGB format.
        /// </summary>
        private readonly int colorArgb;

        /// <summary>
        /// The priority of the alarm.
        /// </summary>
        private readonly int priority;

        /// <summary>
        /// The device from which the alarm was triggered.
        /// </summary>
        private readonly Device device;

        /// <summary>
        /// The id of the server the alarm belongs to.
        /// </summary>
        private readonly Guid serverId;

        /// <summary>Creation of this Object should only be performed by the SDK itself. External Programmers have no need to do that!</summary>
        internal AlarmData(string displayName, Guid serverId, Guid alarmId, AlarmState state, string comment, int colorArgb, int priority,
            Device device)
        {
            // All fields are readonly and set only here, so an AlarmData is a fixed snapshot of
            // the alarm. A later accept, clear or comment on the server does not change this
            // object. Only code inside the SDK assembly can create one.
            this.displayName = displayName;
            this.priority = priority;
            this.device = device;
            this.colorArgb = colorArgb;
            this.comment = comment;
            this.alarmId = alarmId;
            this.state = state;
            this.serverId = serverId;
        }

        /// <summary>
        /// The id of the server the alarm belongs to.
        /// </summary>
        public Guid ServerId
        {
            get { return serverId; }
        }

        /// <summary>
        /// The current state of the alarm.
        /// </summary>
        public AlarmState State
        {
            get { return state; }
        }

        /// <summary>
        /// The device from which the alarm is triggered.
        /// </summary>
        public Device Device
        {
            get { return device; }
        }

        /// <summary>
        /// The priority of the alarm.
        /// </summary>
        public int Priority
        {
            get { return priority; }
        }

        /// <summary>
        /// The color of the alarm in ARGB format.
        /// </summary>
        public int ColorArgb
        {
            // Alpha, red, green and blue are packed into one int, one byte each, with alpha in the
            // top byte. For example, opaque red 0xFFFF0000 reads back as a negative int.
            get { return colorArgb; }
        }

        /// <summary>
        /// The comment that was added when the alarm changed its state the last time.
        /// </summary>
        public string Comment
        {
            get { return comment; }
        }

        /// <summary>
        /// The unique id of the alarm.
        /// </summary>
        public Guid AlarmId
        {
            get { return alarmId; }
        }

        /// <summary>
        /// The name of the triggered alarm.
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
        }
    }
}
