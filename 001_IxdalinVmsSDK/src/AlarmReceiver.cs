using System;
using Ixdalin.Vms.SDK.Internal;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// This class is used by the <see cref="IAlarmManager.Register">IAlarmManager.Register</see> method to spread information to all external programs from the SDK.
    /// </summary>
    /// <remarks>
    /// This class shouldn't be implemented by external programmers. It was strongly recommended to use the implementation of the MarshalAllRemoteObject class and to specify the abstract function "OnAlarm".
    /// </remarks>
    public abstract class AlarmReceiver : MarshalByRefObject, IAlarmReceiver
    {
        /// <summary>
        /// A function that is executed by the SDK every time an alarm occurs.
        /// Overwrite this function to log alarms by creating a <see cref="AlarmReceiver">AlarmReceiver</see> subclass.
        /// </summary>
        /// <param name="alarmData"> The Object with all required informations from SDK for the alarm</param>
        public abstract void OnAlarm(AlarmData alarmData);

        /// <summary>
        /// To have a permanently active objekt so that it's registered for the alarm logging
        /// </summary>
        /// <returns>Requested object reference and initial lifetime</returns>
        public override object InitializeLifetimeService()
        {
            // Returning null gives this remoted receiver an unlimited lease. Without it the
            // default lease expires and the runtime disconnects the object, so later OnAlarm
            // callbacks fail.
            return null;
        }
    }
}
