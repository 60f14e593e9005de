using System;
using Ixdalin.Vms.SDK.Internal;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// This class is used by the <see cref="IEventManager.Register">IEventManager.Register</see> method to spread information to all external programs from the SDK.
    /// </summary>
    /// <remarks>
    /// This class shouldn't implement from external programmers. It was strongly recommended to use the implementation of the MarshalAllRemoteObject class and to specify the abstract function "OnEvent".
    /// </remarks>
    public abstract class EventReceiver : MarshalByRefObject, IEventReceiver
    {
        /// <summary>
        /// A function that is executed by the SDK every time an event occurs.
        /// Overwrite this function to log events by creating a <see cref="EventReceiver">EventReceiver</see> subclass.
        /// </summary>
        /// <param name="eventData">The data of the event that occurred.</param>
        public abstract void OnEvent(EventData eventData);

        /// <summary>
        /// To have a permanently active objekt so that it's registered for the event logging
        /// </summary>
        /// <returns>Requested object reference and initial lifetime</returns>
        public override object InitializeLifetimeService()
        {
            // Returning null gives this remoted receiver an unlimited lease. Without it the
            // runtime disconnects the object and later OnEvent callbacks fail.
            return null;
        }
    }
}
