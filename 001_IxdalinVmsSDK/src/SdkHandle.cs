using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Every SDK operation is done on a handle that references a device.
    /// With this handle it's possible to perform SDK operations on individual devices.
    /// These SDK handles can be gathered from the <see cref="IDeviceManager"> DeviceManager</see>.
    /// </summary>
    [Serializable]
    public class SdkHandle
    {
        /// <summary>
        /// The <see cref="Guid">Guid</see> that this handle references.
        /// </summary>
        public readonly Guid Id;

        /// <summary>
        /// The server Id from which the device associated with this handle is.
        /// </summary>
        public readonly Guid ServerId;

        /// <summary>
        /// Checks if the handle is Zero (<see cref="Guid.Empty">Guid.Empty</see>).
        /// </summary>
        public bool IsNull
        {
            // Checks only Id; ServerId is ignored.
            get { return Id == Guid.Empty; }
        }

        internal SdkHandle(Guid id, Guid serverId)
        {
            Id = id;
            ServerId = serverId;
        }

        /// <summary>
        /// This override is required for the dictionary operations!
        /// </summary>
        /// <param name="obj">
        /// The object to compare.
        /// </param>
        /// <returns>
        /// True if the objects are equal, false otherwise.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The exact runtime type must match, so a Camera and a DomeCamera with the same Id and
            // ServerId are not equal.
            if (ReferenceEquals(obj, null)) return false;
            return GetType() == obj.GetType() && ((SdkHandle) obj).Id == Id && ((SdkHandle)obj).ServerId == ServerId;
        }

        /// <summary>
        /// This override is required for the dictionary operations!
        /// </summary>
        /// <returns>
        /// Hash code.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same two fields as Equals. unchecked lets the multiplication by 397
                // wrap.
                return (Id.GetHashCode()*397) ^ ServerId.GetHashCode();
            }
        }

        /// <summary>
        /// Gets string representation of the object. Useful for logging purposes
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that contains the type of object.
        /// </returns>
        public override string ToString()
        {
            return string.Format("Id:{0}, ServerId:{1}", Id, ServerId);
        }
    }
}
