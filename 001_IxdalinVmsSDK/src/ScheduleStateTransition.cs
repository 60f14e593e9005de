using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Provides informations about a current schedule transition. Each schedule class has its own timemeline and transitions.
    /// </summary>
    [Serializable]
    public struct ScheduleStateTransition
    {
        private readonly DateTime transitionTime;

        /// <summary>
        /// The time of the transition.
        /// </summary>
        public DateTime TransitionTime
        {
            get { return transitionTime; }
        }

        private readonly ScheduleStateTransitionType stateTransitionType;

        /// <summary>
        /// The state based on time.
        /// </summary>
        public ScheduleStateTransitionType StateTransitionType
        {
            get { return stateTransitionType; }
        }

        private readonly string scheduleDisplayName;

        /// <summary>
        /// The display name of the schedule.
        /// </summary>
        public string ScheduleDisplayName
        {
            get { return scheduleDisplayName; }
        }

        /// <summary>
        /// Provides informations about a current schedule transition. Each schedule class has its own timemeline and transitions.
        /// </summary>
        /// <param name="scheduleDisplayName">The name of the schedule.</param>
        /// <param name="transitionTime">The time of the transition</param>
        /// <param name="stateTransitionType">The schedule transition type</param>
        public ScheduleStateTransition(string scheduleDisplayName, DateTime transitionTime,
            ScheduleStateTransitionType stateTransitionType)
        {
            // For default(ScheduleStateTransition), the name is null, the time is
            // DateTime.MinValue and the type is the enum's zero value.
            this.scheduleDisplayName = scheduleDisplayName;
            this.transitionTime = transitionTime;
            this.stateTransitionType = stateTransitionType;
        }

        /// <summary>
        /// Gets string representation of this struct
        /// </summary>
        public override string ToString()
        {
            // A null or empty name prints as "unknown schedule", e.g. "unknown schedule <type at
            // time>".
            string displayName = string.IsNullOrEmpty(ScheduleDisplayName) ? "unknown schedule" : ScheduleDisplayName;
            return string.Format("{0} <{1} at {2}>", displayName, StateTransitionType, TransitionTime);
        }

        /// <summary>
        /// Checks, if a second ScheduleStateTransition object has the same values as this one.
        /// </summary>
        /// <param name="obj">The second ScheduleStateTransition object.</param>
        /// <returns>True, if the values of the ScheduleStateTransition objects are the same.</returns>
        public bool Equals(ScheduleStateTransition obj)
        {
            // Names compare ordinally and case-sensitively. DateTime.Equals compares ticks only,
            // so the same instant with a different DateTimeKind still counts as equal.
            return obj.transitionTime.Equals(transitionTime) &&
                   Equals(obj.stateTransitionType, stateTransitionType) &&
                   Equals(obj.scheduleDisplayName, scheduleDisplayName);
        }

        /// <summary>
        /// Checks, if the object is a ScheduleStateTransition with the same values as this one.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>True, if the object is a ScheduleStateTransition with the same values.</returns>
        public override bool Equals(object obj)
        {
            // Exact type check, so null or a boxed value of any other type is never equal.
            if (obj == null || obj.GetType() != typeof(ScheduleStateTransition)) return false;
            return Equals((ScheduleStateTransition)obj);
        }

        /// <summary>
        /// This override is required for the dictionary operations!
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap instead of throwing in a checked build.
            // Multiplying by 397 makes field order matter. The hash must use the same three fields
            // as Equals.
            unchecked
            {
                int result = transitionTime.GetHashCode();
                result = (result * 397) ^ stateTransitionType.GetHashCode();
                result = (result * 397) ^ (scheduleDisplayName != null ? scheduleDisplayName.GetHashCode() : 0);
                return result;
            }
        }

        /// <summary>
        /// Checks if two ScheduleStateTransition objects are equal.
        /// </summary>
        /// <param name="left">A ScheduleStateTransition object</param>
        /// <param name="right">A second ScheduleStateTransition object</param>
        /// <returns>True, if both ScheduleStateTransition objects are equal.</returns>
        public static bool operator ==(ScheduleStateTransition left, ScheduleStateTransition right)
        {
            // Uses the typed Equals, so comparing two structs does not box them.
            return left.Equals(right);
        }

        /// <summary>
        /// Checks if two ScheduleStateTransition objects are not equal.
        /// </summary>
        /// <param name="left">A ScheduleStateTransition object</param>
        /// <param name="right">A second ScheduleStateTransition object</param>
        /// <returns>True, if the ScheduleStateTransition objects are not equal.</returns>
        public static bool operator !=(ScheduleStateTransition left, ScheduleStateTransition right)
        {
            return !left.Equals(right);
        }
    }
}
