using System.Collections.Generic;
using Ixdalin.Vms.SDK.Internal;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// The AlarmManager provides methods to manage alarms.
    /// </summary>
    public interface IAlarmManager
    {
        /// <summary>
        /// Checks if alarm list is empty or not
        /// </summary>
        /// <returns>
        /// True if alarm list is empty, otherwise False.
        /// </returns>
        bool IsAlarmListEmpty();

        /// <summary>
        /// Checks if alarm list is empty or not for the relevant filter
        /// </summary>
        /// <returns>
        /// True if filtered alarm list is empty, otherwise False.
        /// </returns>
        bool IsAlarmListEmpty(FilterAlarmType filter);

        /// <summary>
        /// Gets an enumeration of all alarms. The resulting enumeration was the filter <see cref="FilterAlarmType.None">FilterAlarmType.None</see> applied.
        /// </summary>
        /// <returns>an enumeration of all alarms.</returns>
        IEnumerable<AlarmData> GetAlarms();

        /// <summary>
        /// Registers an alarm receiver for all alarms.
        /// </summary>
        /// <param name="alarmReceiver">The alarm receiver.</param>
        /// <returns>True when the alarm receiver was registered.</returns>
        bool Register(AlarmReceiver alarmReceiver);

        /// <summary>
        /// Unregister the alarm receiver for all alarms.
        /// </summary>
        /// <param name="alarmReceiver">The alarm receiver to unregister.</param>
        /// <remarks>
        /// This method returns true if the alarm receiver was registered before. Otherwise this method returns false.
        /// </remarks>
        bool Unregister(AlarmReceiver alarmReceiver);

        /// <summary>
        /// Accepts an alarm.
        /// </summary>
        /// <param name="alarmData">The alarm.</param>
        /// <returns>The result of the state change.</returns>
        ChangeStateResult Accept(AlarmData alarmData);

        /// <summary>
        /// Clears an alarm.
        /// </summary>
        /// <param name="alarmData">The alarm.</param>
        /// <returns>The result of the state change.</returns>
        ChangeStateResult Clear(AlarmData alarmData);

        /// <summary>
        /// Unaccepts an alarm.
        /// </summary>
        /// <param name="alarmData">The alarm.</param>
        /// <returns>The result of the state change.</returns>
        ChangeStateResult Unaccept(AlarmData alarmData);

        /// <summary>
        /// Gets the triggering event data of an alarm with AlarmState created for example.
        /// </summary>
        /// <param name="alarmData">The alarm.</param>
        /// <returns>The triggering EventData object wich often can be casted to a more specific type.</returns>
        /// <remarks>
        /// This method returns null if the alarm doesn't belong to any event.
        /// </remarks>
        EventData GetTriggeringEventData(AlarmData alarmData);
    }
}
