namespace Ixdalin.Vms.SDK
{
    /// <summary>
    /// The AnalogMonitorManager provides methods to manage analog monitors.
    /// </summary>
    public interface IAnalogMonitorManager
    {
        /// <summary>
        /// Gets a handle to the monitor as identified by its logical number if there is any.
        /// </summary>
        /// <param name="nr">The logical number of the monitor.</param>
        /// <returns>The SDK handle to the monitor.</returns>
        AnalogMonitor GetAnalogMonitorByLogicalNumber(int nr);

        /// <summary>
        /// Displays a camera.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <param name="camera">The camera to display.</param>
        /// <returns>True if the camera was displayed.</returns>
        bool DisplayCamera(AnalogMonitor monitor, Camera camera);

        /// <summary>
        /// Clears the monitor.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        void Clear(AnalogMonitor monitor);

        /// <summary>
        /// Gets the current displayed camera.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <returns>The displayed camera.</returns>
        /// <remarks>
        /// This method returns null if no camera is displayed now.
        /// </remarks>
        Camera GetDisplayedCamera(AnalogMonitor monitor);

        /// <summary>
        /// Sets a text for the current camera.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <param name="text">The text to set.</param>
        void SetText(AnalogMonitor monitor, string text);

        /// <summary>
        /// Gets the volume of the monitor.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        int GetVolume(AnalogMonitor monitor);

        /// <summary>
        /// Sets the volume to the monitor.
        /// </summary>
        /// <param name="monitor">The monitor.</param>
        /// <param name="volume">The volume (0-100).</param>
        void SetVolume(AnalogMonitor monitor, int volume);
    }
}
