using System;

namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// Indicates the current state of an alarm.
    /// </summary>
    public enum AlarmState
    {
        /// <summary>
        /// The alarm is created.
        /// </summary>
        Created = 0,

        /// <summary>
        /// The alarm is active.
        /// </summary>
        Active = 1,

        /// <summary>
        /// The alarm is accepted.
        /// </summary>
        Accepted = 2,

        /// <summary>
        /// The alarm is in a workflow.
        /// </summary>
        Workflow = 3,

        /// <summary>
        /// The alarm is cleared.
        /// </summary>
        Cleared = 4,
    }

    /// <summary>
    /// Describes the image quality of a recording.
    /// </summary>
    public enum AsfQuality
    {
        /// <summary>
        /// Excellent image quality.
        /// </summary>
        Excellent = 0,

        /// <summary>
        /// Good image quality.
        /// </summary>
        Good = 1,

        /// <summary>
        /// Normal image quality.
        /// </summary>
        Normal = 2,
    }

    /// <summary>
    /// The result of an alarm manager method call.
    /// </summary>
    [Serializable]
    public enum ChangeStateResult
    {
        /// <summary>
        /// The operation was successful.
        /// </summary>
        Ok = 0,

        /// <summary>
        /// The operation failed because the state is already set.
        /// </summary>
        StateAlreadySet = 1,

        /// <summary>
        /// The operation failed because the alarm does not exist.
        /// </summary>
        NonExistingAlarm = 2,

        /// <summary>
        /// The operation failed because the operation is not allowed.
        /// </summary>
        NotAllowed = 3,

        /// <summary>
        /// The operation failed because the alarm forces a workflow.
        /// </summary>
        AlarmForcesWorkflow = 4,

        /// <summary>
        /// The operation failed because the alarm requires a comment.
        /// </summary>
        AlarmRequiresComment = 5,
    }

    /// <summary>
    /// Describes the connection state of a device.
    /// </summary>
    [Serializable]
    public enum ConnectionState
    {
        /// <summary>
        /// The state of the device is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The device is connected.
        /// </summary>
        Connected = 1,

        /// <summary>
        /// The device is disconnected.
        /// </summary>
        Disconnected = 2,

        /// <summary>
        /// The device is connected but the configured user is not authorized to use the device.
        /// </summary>
        NotAuthorized = 3,
    }

    /// <summary>
    /// Describes the document type.
    /// </summary>
    [Serializable]
    public enum DocumentType
    {
        /// <summary>
        /// The document references a map.
        /// </summary>
        Map = 0,

        /// <summary>
        /// The document references a HTML page.
        /// </summary>
        Html = 1,
    }

    /// <summary>
    /// Filters for alarm types.
    /// </summary>
    [Serializable]
    [Flags]
    public enum FilterAlarmType
    {
        /// <summary>
        /// Filters no alarm types.
        /// </summary>
        None = 0,

        /// <summary>
        /// Filters alarm types that triggers a camera recording.
        /// </summary>
        Record = 1,

        /// <summary>
        /// Filters alarm types that triggers a workflow.
        /// </summary>
        Workflow = 2,
    }
}
